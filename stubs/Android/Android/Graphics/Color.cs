// Stand-in for Android.Graphics.Color (Mono.Android): a 32-bit ARGB colour.
using System;
using System.Globalization;

namespace Android.Graphics
{
    public struct Color
    {
        private readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public static Color Black
        {
            get { return new Color(unchecked((int)0xFF000000)); }
        }

        public static Color White
        {
            get { return new Color(unchecked((int)0xFFFFFFFF)); }
        }

        public static Color Gray
        {
            get { return new Color(unchecked((int)0xFF888888)); }
        }

        public static Color LightGray
        {
            get { return new Color(unchecked((int)0xFFCCCCCC)); }
        }

        public static Color Red
        {
            get { return new Color(unchecked((int)0xFFFF0000)); }
        }

        public int ToArgb()
        {
            return argb;
        }

        public static implicit operator int(Color color)
        {
            return color.argb;
        }

        public static Color Rgb(int red, int green, int blue)
        {
            return new Color(unchecked((int)0xFF000000) | (red & 0xFF) << 16 | (green & 0xFF) << 8 | (blue & 0xFF));
        }

        /// <summary>"#RRGGBB" or "#AARRGGBB" (and the colour names Android knows); anything else is refused.</summary>
        public static Color ParseColor(string colorString)
        {
            if (colorString != null && colorString.StartsWith("#"))
            {
                uint value;
                string hex = colorString.Substring(1);
                if ((hex.Length == 6 || hex.Length == 8) && uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
                {
                    return new Color(unchecked((int)(hex.Length == 6 ? value | 0xFF000000 : value)));
                }
            }
            // This stub knows only these five names, while Android's parseColor also accepts
            // others such as blue, green, cyan, yellow, darkgray and silver.
            switch (colorString?.ToLowerInvariant())
            {
                case "black":
                    return Black;
                case "white":
                    return White;
                case "gray":
                case "grey":
                    return Gray;
                case "lightgray":
                case "lightgrey":
                    return LightGray;
                case "red":
                    return Red;
            }
            throw new ArgumentException("Unknown color");
        }

        internal System.Drawing.Color ToDrawing()
        {
            return System.Drawing.Color.FromArgb(argb);
        }

        public override string ToString()
        {
            return "#" + ((uint)argb).ToString("X8");
        }
    }
}
