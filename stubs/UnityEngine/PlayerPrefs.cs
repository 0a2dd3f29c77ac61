// Stand-in for Unity's PlayerPrefs, kept in a file named by UNITY_PLAYERPREFS (engine not available here).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string DefaultFile = "PlayerPrefs.txt";
        static Dictionary<string, object> values;
        static string loadedFrom;
        static bool dirty;

        static string FilePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS");
                return string.IsNullOrEmpty(path) ? DefaultFile : path;
            }
        }

        static PlayerPrefs()
        {
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => Save();
        }

        static Dictionary<string, object> Values
        {
            get
            {
                // Changing UNITY_PLAYERPREFS between calls saves the open file and reads the new
                // one.
                if (values != null && loadedFrom != FilePath)
                    Unload();
                if (values == null)
                    Load();
                return values;
            }
        }

        static void Load()
        {
            values = new Dictionary<string, object>();
            loadedFrom = FilePath;
            dirty = false;
            if (!File.Exists(loadedFrom))
                return;
            foreach (string line in File.ReadAllLines(loadedFrom, Encoding.UTF8))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3)
                    continue;
                string key = Unescape(parts[1]);
                string raw = Unescape(parts[2]);
                if (parts[0] == "int")
                    values[key] = int.Parse(raw, CultureInfo.InvariantCulture);
                else
                    values[key] = raw;
            }
        }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
                }
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        public static void Save()
        {
            if (values == null || !dirty)
                return;
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> pair in values)
            {
                string type = pair.Value is int ? "int" : "string";
                string raw = Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
                sb.Append(type).Append('\t').Append(Escape(pair.Key)).Append('\t').Append(Escape(raw)).Append('\n');
            }
            string dir = Path.GetDirectoryName(Path.GetFullPath(loadedFrom));
            Directory.CreateDirectory(dir);
            File.WriteAllText(loadedFrom, sb.ToString(), new UTF8Encoding(false));
            dirty = false;
        }

        internal static void Unload()
        {
            Save();
            values = null;
        }

        static void Set(string key, object value)
        {
            Values[key] = value;
            dirty = true;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value);
        }


        public static void SetString(string key, string value)
        {
            Set(key, value ?? "");
        }


        public static int GetInt(string key, int defaultValue)
        {
            object v;
            return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
        }



        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        public static string GetString(string key, string defaultValue)
        {
            object v;
            return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
        }

        public static void DeleteKey(string key)
        {
            if (Values.Remove(key))
                dirty = true;
        }

    }
}
