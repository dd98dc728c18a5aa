// Stand-in for Android.Graphics.Bitmap and BitmapFactory (Mono.Android): a decoded image, held by System.Drawing.
using System.IO;

namespace Android.Graphics
{
    public class Bitmap : Java.Lang.Object
    {
        internal Bitmap(System.Drawing.Bitmap image)
        {
            Image = image;
        }

        internal System.Drawing.Bitmap Image { get; }
    }

    public static class BitmapFactory
    {
        public static Bitmap DecodeFile(string pathName)
        {
            if (!File.Exists(pathName))
            {
                return null;
            }
            try
            {
                using (var stream = new MemoryStream(File.ReadAllBytes(pathName)))
                using (var decoded = new System.Drawing.Bitmap(stream))
                {
                    return new Bitmap(new System.Drawing.Bitmap(decoded));
                }
            }
            catch (System.ArgumentException)
            {
                return null;
            }
        }
    }
}
