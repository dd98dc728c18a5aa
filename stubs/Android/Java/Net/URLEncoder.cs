// Stand-in for Java.Net.URLEncoder (Mono.Android): application/x-www-form-urlencoded encoding.
using System.Text;

namespace Java.Net
{
    public static class URLEncoder
    {
        public static string Encode(string s, string enc)
        {
            var result = new StringBuilder();
            // An unknown charset name throws .NET's ArgumentException here, where Java throws
            // UnsupportedEncodingException.
            foreach (byte b in Encoding.GetEncoding(enc).GetBytes(s))
            {
                char c = (char)b;
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '.' || c == '-' || c == '*' || c == '_')
                {
                    result.Append(c);
                }
                else if (c == ' ')
                {
                    result.Append('+');
                }
                else
                {
                    result.Append('%').Append(b.ToString("X2"));
                }
            }
            return result.ToString();
        }
    }
}
