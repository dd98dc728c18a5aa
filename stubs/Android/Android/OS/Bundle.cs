// Stand-in for Android.OS.Bundle (Mono.Android): typed key/value storage (saved state, Intent extras).
using System.Collections.Generic;

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
        /// <summary>
        /// A null key throws in this stub's Dictionary, while Android's Bundle accepts one.
        /// </summary>
        internal readonly Dictionary<string, object> Values;

        public Bundle()
        {
            Values = new Dictionary<string, object>();
        }

        internal Bundle(Bundle other)
        {
            Values = new Dictionary<string, object>(other.Values);
        }

        internal T Get<T>(string key, T defaultValue)
        {
            object value;
            return Values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
        }

        public int GetInt(string key, int defaultValue)
        {
            return Get(key, defaultValue);
        }

        public string GetString(string key)
        {
            return Get<string>(key, null);
        }

        public void PutInt(string key, int value)
        {
            Values[key] = value;
        }

        public void PutString(string key, string value)
        {
            Values[key] = value;
        }
    }
}
