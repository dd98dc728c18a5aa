/*
 * Builds a Base64 token from the UTF-8 bytes of username, password and license key joined by
 * colons with a trailing ":1", as in "a:b:c:1"; any null or empty part yields an empty string.
 */
using System;
using System.Text;

namespace EvteLix.Helpers
{
    public static class TokenHelper
    {
        public static string GetFullToken(string username, string passwd, string licenseKey)
        {
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(passwd) || string.IsNullOrEmpty(licenseKey))
            {
                return string.Empty;
            }

            else
            {
                return Convert.ToBase64String(Encoding.UTF8.GetBytes($"{username}:{passwd}:{licenseKey}:1"));
            }
        }
    }
}
