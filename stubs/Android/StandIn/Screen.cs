// Stand-in for the device's display: prints the activity's visible views, open dialog and new toasts as text lines,
// and finds a view by its id name for the typed input.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content.Res;
using Android.Support.Design.Widget;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace StandIn
{
    public static class Screen
    {
        private static int toastsPrinted;

        /// <summary>The screen as text: the activity and its title, every visible view (indented by depth), list items
        /// numbered #N, the open dialog, and the toasts shown since the last render.</summary>
        public static string Render(Activity activity)
        {
            var text = new StringBuilder();
            if (activity == null)
            {
                text.AppendLine("(no activity)");
            }
            else
            {
                text.AppendLine("== " + activity.GetType().Name + (string.IsNullOrEmpty(activity.Title) ? "" : " \"" + activity.Title + "\"") + " ==");
                if (activity.ContentView != null)
                {
                    RenderView(text, activity.ContentView, 1);
                }
            }
            List<Dialog> dialogs;
            // Dialog.Showing, Dialog.Top and Toast.Shown are records kept by this stub's Dialog
            // and Toast. Android's Dialog and Toast classes keep no list of open dialogs or shown
            // toasts.
            lock (Dialog.Showing)
            {
                dialogs = Dialog.Showing.ToList();
            }
            foreach (var dialog in dialogs)
            {
                RenderDialog(text, dialog, dialog == dialogs.Last());
            }
            lock (Toast.Shown)
            {
                foreach (var toast in Toast.Shown.Skip(toastsPrinted))
                {
                    text.AppendLine("[toast " + toast.Time.ToString("HH:mm:ss") + "] " + toast.Text);
                }
                toastsPrinted = Toast.Shown.Count;
            }
            return text.ToString();
        }

        /// <summary>The visible view with this id name, searched in the top dialog first, then in the activity; with
        /// itemIndex, inside item N of a visible list (the item itself when idName names the list).</summary>
        internal static View FindView(Activity activity, string idName, int? itemIndex)
        {
            var roots = new List<View>();
            var top = Dialog.Top;
            if (top?.ContentView != null)
            {
                roots.Add(top.ContentView);
            }
            if (activity?.ContentView != null)
            {
                roots.Add(activity.ContentView);
            }
            foreach (var root in roots)
            {
                var found = itemIndex == null
                    ? Visible(root).FirstOrDefault(v => Matches(v, idName))
                    : FindInItem(root, idName, itemIndex.Value);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private static View FindInItem(View root, string idName, int index)
        {
            foreach (var list in Visible(root).Where(IsList).Cast<ViewGroup>())
            {
                if (index >= list.Children.Count)
                {
                    continue;
                }
                var item = list.Children[index];
                if (Name(list) == idName)
                {
                    return item;
                }
                var found = Visible(item).FirstOrDefault(v => Matches(v, idName));
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>The visible views of a tree, depth-first (a closed drawer's views are not visible).</summary>
        private static IEnumerable<View> Visible(View view)
        {
            if (view.Visibility != ViewStates.Visible)
            {
                yield break;
            }
            yield return view;
            foreach (var child in VisibleChildren(view))
            {
                foreach (var descendant in Visible(child))
                {
                    yield return descendant;
                }
            }
        }

        private static IEnumerable<View> VisibleChildren(View view)
        {
            var group = view as ViewGroup;
            if (group == null)
            {
                return Enumerable.Empty<View>();
            }
            var drawer = view as DrawerLayout;
            var children = group.Children.ToList();
            return drawer != null && !drawer.IsDrawerOpen(0) ? children.Take(1) : children;
        }

        private static bool IsList(View view)
        {
            return view is RecyclerView || (view is ListView);
        }

        /// <summary>A view answers to its id name; a view without one (made in code) to its text.</summary>
        private static bool Matches(View view, string idName)
        {
            var name = Name(view);
            return name == idName || name == null && view is TextView && ((TextView)view).Text == idName;
        }

        /// <summary>The view's id name, or null when it has none.</summary>
        private static string Name(View view)
        {
            if (view.Id == -1 || view.Id == 0)
            {
                return null;
            }
            var name = ResourceTable.Name(view.Id);
            return name != null ? name.Item2 : XmlAttributeSet.FrameworkName(view.Id);
        }

        private static void RenderView(StringBuilder text, View view, int depth)
        {
            if (view.Visibility != ViewStates.Visible)
            {
                return;
            }
            text.Append(new string(' ', depth * 2)).AppendLine(Describe(view));
            RenderMenu(text, view, depth + 1);
            var children = VisibleChildren(view).ToList();
            if (IsList(view))
            {
                for (int i = 0; i < children.Count; i++)
                {
                    if (children[i].Visibility != ViewStates.Visible)
                    {
                        continue;
                    }
                    text.Append(new string(' ', (depth + 1) * 2)).AppendLine("#" + i + ItemBackground(children[i]));
                    RenderView(text, children[i], depth + 2);
                }
                return;
            }
            foreach (var child in children)
            {
                RenderView(text, child, depth + 1);
            }
        }

        /// <summary>A list item's background colour, when its adapter set one (a chosen row shows in another colour).</summary>
        private static string ItemBackground(View item)
        {
            return item.BackgroundColor == 0 ? "" : " [background #" + (item.BackgroundColor & 0xFFFFFF).ToString("X6") + "]";
        }

        private static string Describe(View view)
        {
            string className = view.GetType().Name;
            string name = Name(view);
            var parts = new List<string> { name == null ? className : name + " " + className };
            var textView = view as TextView;
            if (textView != null)
            {
                if (!string.IsNullOrEmpty(textView.Text))
                {
                    // The input type is checked here for the name "Password", whereas in
                    // Xamarin.Android TextView.InputType is an InputTypes flags enum value, not
                    // text.
                    bool password = textView.InputType != null && textView.InputType.Contains("Password");
                    parts.Add("\"" + (password ? new string('*', textView.Text.Length) : textView.Text.Replace("\n", "\\n")) + "\"");
                }
                else if (!string.IsNullOrEmpty(textView.Hint))
                {
                    parts.Add("hint \"" + textView.Hint + "\"");
                }
                if (textView.Error != null)
                {
                    parts.Add("error \"" + textView.Error + "\"");
                }
                if (textView.Links.Count > 0)
                {
                    parts.Add("links " + string.Join(" ", textView.Links));
                }
            }
            var compound = view as CompoundButton;
            if (compound != null && compound.Checked)
            {
                parts.Add("[checked]");
            }
            // Spinner.SelectedText, NumberPicker.DisplayedText, AutoCompleteTextView.DropDownShown
            // and AutoCompleteTextView.Suggestions are members of these stubs. The Android widgets
            // offer SelectedItem, GetDisplayedValues and IsPopupShowing instead.
            var spinner = view as Spinner;
            if (spinner != null)
            {
                parts.Add(spinner.SelectedText == null ? "(empty)" : "\"" + spinner.SelectedText + "\"");
            }
            var picker = view as NumberPicker;
            if (picker != null)
            {
                parts.Add("\"" + picker.DisplayedText + "\" (" + picker.MinValue + ".." + picker.MaxValue + ")");
            }
            // ImageView.Bitmap and ImageView.ImageResource are read back from this stub's
            // ImageView. Android's ImageView has no getter for the bitmap or resource id it was
            // given, only its Drawable.
            var image = view as ImageView;
            if (image != null)
            {
                if (image.Bitmap != null)
                {
                    parts.Add("[bitmap " + image.Bitmap.Width + "x" + image.Bitmap.Height + "]");
                }
                else if (image.ImageResource != 0)
                {
                    parts.Add("[" + ResourceTable.Name(image.ImageResource)?.Item2 + "]");
                }
            }
            var date = view as DatePicker;
            if (date != null)
            {
                parts.Add(date.Date.ToString("yyyy-MM-dd"));
            }
            var time = view as TimePicker;
            if (time != null)
            {
                parts.Add(time.Hour.ToString("00") + ":" + time.Minute.ToString("00"));
            }
            var refresh = view as SwipeRefreshLayout;
            if (refresh != null && refresh.Refreshing)
            {
                parts.Add("[refreshing]");
            }
            var drawer = view as DrawerLayout;
            if (drawer != null && drawer.IsDrawerOpen(0))
            {
                parts.Add("[drawer open]");
            }
            if (!view.Enabled)
            {
                parts.Add("[disabled]");
            }
            if (view.BackgroundColor != 0)
            {
                parts.Add("background #" + view.BackgroundColor.ToString("X8"));
            }
            var auto = view as AutoCompleteTextView;
            if (auto != null && auto.DropDownShown && auto.IsFocused)
            {
                parts.Add("suggestions: " + string.Join(" | ", auto.Suggestions.Take(20)));
            }
            return string.Join(" ", parts);
        }

        private static void RenderMenu(StringBuilder text, View view, int depth)
        {
            var menu = (view as NavigationView)?.MenuItems ?? (view as BottomNavigationView)?.MenuItems;
            if (menu == null)
            {
                return;
            }
            foreach (var item in menu.AllItems.Where(i => i.Visible && i.SubMenu == null))
            {
                var name = ResourceTable.Name(item.ItemId);
                text.Append(new string(' ', depth * 2))
                    .AppendLine("- " + (name?.Item2 ?? "item") + " \"" + item.Title + "\"" + (item.Checked ? " [checked]" : "") + (item.Enabled ? "" : " [disabled]"));
            }
        }

        private static void RenderDialog(StringBuilder text, Dialog dialog, bool top)
        {
            text.AppendLine((top ? "[dialog] " : "[dialog behind] ") + dialog.GetType().Name + (dialog.Title == null ? "" : " \"" + dialog.Title + "\""));
            var alert = dialog.Alert;
            if (alert != null)
            {
                if (alert.Message != null)
                {
                    text.AppendLine("  message \"" + alert.Message + "\"");
                }
                var progress = dialog as ProgressDialog;
                if (progress != null && !progress.Indeterminate)
                {
                    text.AppendLine("  progress " + progress.Progress + "/" + progress.Max);
                }
                if (alert.Items != null)
                {
                    for (int i = 0; i < alert.Items.Length; i++)
                    {
                        text.AppendLine("  item " + i + " \"" + alert.Items[i] + "\"");
                    }
                }
                string[] which = { "positive", "negative", "neutral" };
                for (int i = 0; i < 3; i++)
                {
                    var button = alert.Buttons[i];
                    if (button != null)
                    {
                        text.AppendLine("  button " + which[i] + " \"" + button.Text + "\"" + (button.Enabled ? "" : " [disabled]"));
                    }
                }
            }
            if (dialog.ContentView != null)
            {
                RenderView(text, dialog.ContentView, 1);
            }
        }
    }
}
