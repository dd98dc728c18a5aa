// Stand-in for Android.Support.V4.Content.FileProvider (Xamarin.Android.Support.Compat): content:// URIs for the app's
// files, named from the file system root (content://authority/root/<absolute path>).
using Android.Content;

namespace Android.Support.V4.Content
{
    public class FileProvider : Java.Lang.Object
    {
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            return Android.Net.Uri.Parse("content://" + authority + "/root" + Android.Net.Uri.Encode(file.AbsolutePath));
        }
    }
}
