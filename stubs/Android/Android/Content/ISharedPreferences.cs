// Stand-in for Android.Content.ISharedPreferences and its editor (Mono.Android): key/value settings kept in an
// XML file under the device folder, as Android keeps them in shared_prefs/.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.Content
{
    public interface ISharedPreferences
    {
        bool GetBoolean(string key, bool defValue);
        float GetFloat(string key, float defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        string GetString(string key, string defValue);
        ICollection<string> GetStringSet(string key, ICollection<string> defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values);
        void Apply();
    }

    internal class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        private static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();
        private readonly string path;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly Dictionary<string, object> pending = new Dictionary<string, object>();

        private SharedPreferences(string path)
        {
            this.path = path;
            if (File.Exists(path))
            {
                foreach (var element in XDocument.Load(path).Root.Elements())
                {
                    values[(string)element.Attribute("name")] = Parse(element);
                }
            }
        }

        public static SharedPreferences Open(string path)
        {
            lock (open)
            {
                SharedPreferences preferences;
                if (!open.TryGetValue(path, out preferences) || (!File.Exists(path) && preferences.values.Count > 0))
                {
                    preferences = new SharedPreferences(path);
                    open[path] = preferences;
                }
                return preferences;
            }
        }

        private static object Parse(XElement element)
        {
            string value = (string)element.Attribute("value");
            switch (element.Name.LocalName)
            {
                case "boolean": return bool.Parse(value);
                case "float": return float.Parse(value, CultureInfo.InvariantCulture);
                case "int": return int.Parse(value, CultureInfo.InvariantCulture);
                case "long": return long.Parse(value, CultureInfo.InvariantCulture);
                case "set": return element.Elements("string").Select(e => e.Value).ToList();
                default: return element.Value;
            }
        }

        private T Get<T>(string key, T defValue)
        {
            lock (values)
            {
                object value;
                // A stored value of another type gives defValue here, while Android throws
                // ClassCastException, for example when GetInt reads a key written with PutString.
                return values.TryGetValue(key, out value) && value is T ? (T)value : defValue;
            }
        }

        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public float GetFloat(string key, float defValue) => Get(key, defValue);
        public int GetInt(string key, int defValue) => Get(key, defValue);
        public long GetLong(string key, long defValue) => Get(key, defValue);
        public string GetString(string key, string defValue) => Get(key, defValue);
        public ICollection<string> GetStringSet(string key, ICollection<string> defValue) => Get<List<string>>(key, null) ?? defValue;
        /// <summary>
        /// Every editor is this same object, so all editors share one pending set, and one editor's
        /// Apply also writes another's uncommitted puts. Android gives each Edit call its own
        /// editor.
        /// </summary>
        public ISharedPreferencesEditor Edit() => this;

        private ISharedPreferencesEditor Put(string key, object value)
        {
            lock (values)
            {
                pending[key] = value;
            }
            return this;
        }

        public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
        public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);
        public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
        public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
        public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
        /// <summary>
        /// The values are kept as a list, so duplicates survive, while Android stores a set that
        /// holds each string once.
        /// </summary>
        public ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values) => Put(key, values?.ToList());

        /// <summary>
        /// Writes the file before returning, while Android's Apply updates memory at once and
        /// writes to disk in the background.
        /// </summary>
        public void Apply()
        {
            Commit();
        }

        public bool Commit()
        {
            lock (values)
            {
                foreach (var change in pending)
                {
                    if (change.Value == null)
                    {
                        values.Remove(change.Key);
                    }
                    else
                    {
                        values[change.Key] = change.Value;
                    }
                }
                pending.Clear();

                var root = new XElement("map", values.Select(v => ToElement(v.Key, v.Value)));
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                new XDocument(root).Save(path);
                return true;
            }
        }

        private static XElement ToElement(string key, object value)
        {
            var name = new XAttribute("name", key);
            switch (value)
            {
                case bool b: return new XElement("boolean", name, new XAttribute("value", b.ToString().ToLowerInvariant()));
                case float f: return new XElement("float", name, new XAttribute("value", f.ToString(CultureInfo.InvariantCulture)));
                case int i: return new XElement("int", name, new XAttribute("value", i.ToString(CultureInfo.InvariantCulture)));
                case long l: return new XElement("long", name, new XAttribute("value", l.ToString(CultureInfo.InvariantCulture)));
                case List<string> set: return new XElement("set", name, set.Select(s => new XElement("string", s)));
                default: return new XElement("string", name, value.ToString());
            }
        }
    }
}
