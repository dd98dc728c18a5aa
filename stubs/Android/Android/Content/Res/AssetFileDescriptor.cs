// Stand-in for Android.Content.Res.AssetFileDescriptor (Mono.Android): an opened content file.
using System.IO;

namespace Android.Content.Res
{
    public class AssetFileDescriptor : Java.Lang.Object
    {
        private readonly string path;

        internal AssetFileDescriptor(string path)
        {
            this.path = path;
        }

        public Stream CreateInputStream()
        {
            // Whole file; Android reads only the declared offset and length.
            return new FileStream(path, FileMode.Open, FileAccess.Read);
        }
    }
}
