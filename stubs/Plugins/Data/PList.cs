// Stands in for the maker's plist reader (Data.PList), handing the parsing on to the plist-cil package.
using System.Collections.Generic;
using System.Text;
using Claunia.PropertyList;

namespace Data
{
    public class PList
    {
        private NSObject node;

        public PList(string text)
        {
            node = PropertyListParser.Parse(Encoding.UTF8.GetBytes(text));
        }

        private PList(NSObject node)
        {
            this.node = node;
        }

        public ICollection<string> Keys
        {
            get
            {
                NSDictionary dictionary = node as NSDictionary;
                return dictionary != null ? dictionary.Keys : (ICollection<string>)new string[0];
            }
        }

        // A missing key, or a node that is not a dictionary, gives null.
        public PList this[string key]
        {
            get
            {
                NSDictionary dictionary = node as NSDictionary;
                NSObject child;
                if (dictionary == null || !dictionary.TryGetValue(key, out child))
                {
                    return null;
                }
                return new PList(child);
            }
        }

        public string Str
        {
            get
            {
                NSString value = node as NSString;
                return value != null ? value.Content : node.ToString();
            }
        }

        public bool ContainsKey(string key)
        {
            NSDictionary dictionary = node as NSDictionary;
            return dictionary != null && dictionary.ContainsKey(key);
        }
    }
}
