/*
 * Wraps the app's default Android shared preferences in static typed getters and setters. The
 * preferences object and one editor are created lazily on first use and then reused for every
 * call. Each setter writes through the shared editor and applies the change at once. DateTime
 * values are stored as their tick count in a long entry.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Preferences;

namespace EvteLix.Tools
{
    public static class SharedPrefs
    {
        /// <summary>
        /// Filled on the first read of Default. Application.Context must already be available by
        /// then.
        /// </summary>
        private static ISharedPreferences defaultSharedPreferences;
        /// <summary>
        /// The single editor shared by all Put methods. Each of them calls Apply right after its
        /// write.
        /// </summary>
        private static ISharedPreferencesEditor defaultEditor;

        public static ISharedPreferences Default
        {
            get
            {
                if (defaultSharedPreferences == null)
                {
                    defaultSharedPreferences = PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);
                }
                return defaultSharedPreferences;
            }
        }

        public static bool GetBoolean(string key, bool defValue = false)
        {
            return Default.GetBoolean(key, defValue);
        }

        public static float GetFloat(string key, float defValue = 0f)
        {
            return Default.GetFloat(key, defValue);
        }

        public static int GetInt(string key, int defValue = 0)
        {
            return Default.GetInt(key, defValue);
        }

        public static long GetLong(string key, long defValue = 0)
        {
            return Default.GetLong(key, defValue);
        }

        public static string GetString(string key, string defValue = "")
        {
            return Default.GetString(key, defValue);
        }

        public static ICollection<string> GetStringSet(string key, ICollection<string> defValue)
        {
            return Default.GetStringSet(key, defValue);
        }

        /// <summary>
        /// The default is turned into ticks so that a missing key gives back defValue. The result
        /// has DateTimeKind.Unspecified, so the original Kind is not kept.
        /// </summary>
        public static DateTime GetDateTime(string key, DateTime defValue)
        {
            return new DateTime(Default.GetLong(key, defValue.Ticks));
        }

        public static ISharedPreferencesEditor DefaultEditor
        {
            get
            {
                if (defaultEditor == null)
                {
                    // Edits the default preferences file, the same one that Default reads.
                    defaultEditor = PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context).Edit();
                }
                return defaultEditor;
            }
        }

        public static void PutBoolean(string key, bool b)
        {
            DefaultEditor.PutBoolean(key, b);
            // Apply puts the change into memory at once and writes it to disk asynchronously, so a
            // Get right after this already sees the new value.
            DefaultEditor.Apply();
        }

        public static void PutFloat(string key, float f)
        {
            DefaultEditor.PutFloat(key, f);
            DefaultEditor.Apply();
        }

        public static void PutInt(string key, int i)
        {
            DefaultEditor.PutInt(key, i);
            DefaultEditor.Apply();
        }

        public static void PutLong(string key, long l)
        {
            DefaultEditor.PutLong(key, l);
            DefaultEditor.Apply();
        }

        public static void PutString(string key, string s)
        {
            DefaultEditor.PutString(key, s);
            DefaultEditor.Apply();
        }

        public static void PutStringSet(string key, ICollection<string> ss)
        {
            DefaultEditor.PutStringSet(key, ss);
            DefaultEditor.Apply();
        }

        public static void PutDateTime(string key, DateTime dt)
        {
            // Stores the tick count, for example DateTime.MinValue becomes 0, and GetDateTime
            // reads it back with the same key.
            DefaultEditor.PutLong(key, dt.Ticks);
            DefaultEditor.Apply();
        }
    }
}
