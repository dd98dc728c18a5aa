// Stand-in for Android.Util.Base64 (Mono.Android): Base64 decoding.
using System;

namespace Android.Util
{
    public static class Base64
    {
        public static byte[] Decode(string str, Base64Flags flags)
        {
            return Convert.FromBase64String(str);
        }
    }
}
