// Stand-in for Android.Support.Design.Widget.BottomSheetDialog (Design library): a dialog sliding up from the bottom.
using Android.Content;

namespace Android.Support.Design.Widget
{
    public class BottomSheetDialog : Android.App.Dialog
    {
        public BottomSheetDialog(Context context) : base(context)
        {
        }
    }
}
