// Stand-in for Com.Nguyenhoanglam.Imagepicker.Model.Image (nguyenhoanglam ImagePicker binding): one picked image file.
using Android.OS;

namespace Com.Nguyenhoanglam.Imagepicker.Model
{
    public class Image : Java.Lang.Object, IParcelable
    {
        internal Image()
        {
        }

        public string Path { get; set; }
    }
}
