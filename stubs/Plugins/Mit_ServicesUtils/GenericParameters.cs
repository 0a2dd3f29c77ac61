// Stands in for the maker's services utilities SDK (Mit_ServicesUtils): GenericParameters.
using System.Collections.Generic;

namespace Mit_ServicesUtils
{
    public class GenericParameters
    {
        private Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void AddParameter(string key, object value)
        {
            parameters[key] = value;
        }

        public object TryGetParamterValue(string key, object defaultValue)
        {
            object value;
            if (parameters.TryGetValue(key, out value))
            {
                return value;
            }
            return defaultValue;
        }
    }
}
