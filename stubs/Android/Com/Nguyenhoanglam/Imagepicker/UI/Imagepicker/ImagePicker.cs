// Stand-in for Com.Nguyenhoanglam.Imagepicker.UI.Imagepicker.ImagePicker (nguyenhoanglam ImagePicker binding): starts the
// picker screen; the device answers its intent (action PICK below) with the "ImagePickerImages" list, request code 100.
using Android.App;
using Android.Content;

namespace Com.Nguyenhoanglam.Imagepicker.UI.Imagepicker
{
    public class ImagePicker : Java.Lang.Object
    {
        /// <summary>The picker screen's intent action.</summary>
        internal const string ActionPick = "com.nguyenhoanglam.imagepicker.PICK";

        /// <summary>The request code of the picker's result, as the library uses it.</summary>
        internal const int RequestCode = 100;

        public static Builder With(Activity activity)
        {
            return new Builder(activity);
        }

        public class Builder : Java.Lang.Object
        {
            private readonly Activity activity;
            private readonly Intent intent = new Intent(ActionPick);

            internal Builder(Activity activity)
            {
                this.activity = activity;
                intent.PutExtra("FolderMode", false);
                intent.PutExtra("MultipleMode", true);
                intent.PutExtra("MaxSize", 9999);
                intent.PutExtra("ShowCamera", true);
            }

            public Builder SetFolderMode(bool folderMode)
            {
                intent.PutExtra("FolderMode", folderMode);
                return this;
            }

            public Builder SetFolderTitle(string folderTitle)
            {
                intent.PutExtra("FolderTitle", folderTitle);
                return this;
            }

            public Builder SetImageTitle(string imageTitle)
            {
                intent.PutExtra("ImageTitle", imageTitle);
                return this;
            }

            public Builder SetMultipleMode(bool multipleMode)
            {
                intent.PutExtra("MultipleMode", multipleMode);
                return this;
            }

            public Builder SetMaxSize(int maxSize)
            {
                intent.PutExtra("MaxSize", maxSize);
                return this;
            }

            public Builder SetShowCamera(bool showCamera)
            {
                intent.PutExtra("ShowCamera", showCamera);
                return this;
            }

            public void Start()
            {
                activity.StartActivityForResult(intent, RequestCode);
            }
        }
    }
}
