// Stand-in for Android.OS.Environment (Mono.Android): the shared storage folders, under <device folder>/storage.
namespace Android.OS
{
    public static class Environment
    {
        public const string DirectoryDownloads = "Download";
        public const string DirectoryPictures = "Pictures";

        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            return new Java.IO.File(System.IO.Path.Combine(Android.Content.Context.DeviceFolder, "storage", type));
        }
    }
}
