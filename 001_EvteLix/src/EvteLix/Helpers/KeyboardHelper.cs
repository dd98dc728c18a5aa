/*
 * Hides the soft keyboard for the view that currently has focus in an activity, and does nothing
 * when no view has focus. The View overload casts the view's Context to Activity and uses that
 * activity's focused view, not the passed view. The Activity overload also returns early when the
 * focused view has no window token.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views.InputMethods;

namespace EvteLix.Helpers
{
    public static class KeyboardHelper
    {
        public static void HideKeyboard(Android.Views.View view)
        {
            var activity = (Activity)view.Context;

            if (activity.CurrentFocus == null)
            {
                return;
            }

            var inputMethodManager = (InputMethodManager)view.Context.GetSystemService(Context.InputMethodService);

            inputMethodManager.HideSoftInputFromWindow(activity.CurrentFocus.WindowToken, 0);
        }

        public static void HideKeyboard(Activity activity)
        {
            if (activity.CurrentFocus == null)
            {
                return;
            }

            IBinder windowToken = activity.CurrentFocus.WindowToken;

            if (windowToken == null)
            {
                return;
            }

            var inputMethodManager = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);

            inputMethodManager.HideSoftInputFromWindow(windowToken, 0);
        }
    }
}
