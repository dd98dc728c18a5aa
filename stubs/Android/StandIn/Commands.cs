// Stand-in for a person at the device: reads one command a line (PLAN.md "The device"), acts on the running app
// and prints the screen after each command.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content.Res;
using Android.Support.Design.Widget;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;

namespace StandIn
{
    public static class Commands
    {
        private static readonly TimeSpan idleTimeout = TimeSpan.FromSeconds(20);
        private static int intentsPrinted;
        private static int notificationsPrinted;

        /// <summary>Runs commands from input until `quit` or its end, printing the screen after each.</summary>
        public static void Run(TextReader input, TextWriter output)
        {
            output.WriteLine(Execute("screen"));
            string line;
            while ((line = input.ReadLine()) != null)
            {
                if (line.Trim() == "quit")
                {
                    break;
                }
                if (line.Trim().Length == 0)
                {
                    continue;
                }
                output.WriteLine("> " + line.Trim());
                output.WriteLine(Execute(line));
                output.Flush();
            }
        }

        /// <summary>One command; answers the screen after it, or what was wrong with the command.</summary>
        public static string Execute(string line)
        {
            string error = null;
            try
            {
                error = Act(line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            Device.WaitIdle(idleTimeout);
            var screen = Device.RunOnUi(() => Screen.Render(Device.Current)) ?? "";
            foreach (var intent in Device.ExternalIntents.Skip(intentsPrinted))
            {
                screen += "[intent] " + intent + Environment.NewLine;
            }
            intentsPrinted = Device.ExternalIntents.Count;
            foreach (var notification in Device.Notifications.Skip(notificationsPrinted))
            {
                screen += "[notification] " + notification.Title + ": " + notification.Text + Environment.NewLine;
            }
            notificationsPrinted = Device.Notifications.Count;
            if (!Device.Running)
            {
                screen += "[app stopped]" + (Device.LastCrash != null ? " crash: " + Device.LastCrash.Message : "") + Environment.NewLine;
            }
            return (error != null ? "! " + error + Environment.NewLine : "") + screen;
        }

        private static string Act(string[] words)
        {
            string command = words.Length > 0 ? words[0] : "screen";
            string rest = words.Length > 1 ? words[1] : "";
            var args = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            switch (command)
            {
                case "screen":
                case "wait":
                    return null;
                case "tap":
                    return OnView(args, 1, Tap);
                case "longtap":
                    return OnView(args, 1, v => v.PerformLongClick());
                case "check":
                    return OnView(args, 1, v => v is CompoundButton && v.PerformClick());
                case "type":
                {
                    var parts = rest.Split(new[] { ' ' }, 2);
                    string text = parts.Length > 1 ? parts[1] : "";
                    return OnView(InItem(parts[0]), 1, v => v is TextView && ((TextView)v).Type(text));
                }
                case "pick":
                    return Pick(rest);
                case "refresh":
                    return OnView(args, 1, v => v is SwipeRefreshLayout && ((SwipeRefreshLayout)v).PerformRefresh());
                case "menu":
                    return Menu(rest.Trim());
                case "dialog":
                    return Device.RunOnUi(() => Dialog.Top != null && Dialog.Top.Press(rest.Trim())) ? null : "no such dialog button or item";
                case "back":
                    if (!Device.RunOnUi(() => Dialog.Top != null && Dialog.Top.Cancel()))
                    {
                        Device.Back();
                    }
                    return null;
                case "home":
                    Device.Home();
                    return null;
                case "resume":
                    Device.Resume();
                    return null;
                case "camera":
                case "gallery":
                    // No picker screen is shown: the paths, made absolute against the current
                    // directory, are queued up front as the next activity result.
                    Device.NextActivityResult.Enqueue(args.Select(Path.GetFullPath).ToArray());
                    return null;
                case "scan":
                    ZXing.Mobile.MobileBarcodeScanner.NextImage = Path.GetFullPath(rest.Trim());
                    return null;
                case "screenshot":
                {
                    var parts = rest.Split(new[] { ' ' }, 2);
                    return OnView(new[] { parts[0] }, 1, v => Screenshot.Save(v, parts.Length > 1 ? parts[1].Trim() : null));
                }
                case "push":
                    Device.Push(args.Select(a => a.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : ""));
                    return null;
                case "draw":
                    return Draw(args);
                case "hold":
                    return Hold(args);
                default:
                    return "unknown command: " + command;
            }
        }

        private static string OnView(string[] args, int indexArgument, Func<View, bool> action)
        {
            if (args.Length == 0)
            {
                return "which view?";
            }
            int? item = args.Length > indexArgument ? int.Parse(args[indexArgument]) : (int?)null;
            return Device.RunOnUi(() =>
            {
                var view = Screen.FindView(Device.Current, args[0], item);
                if (view == null)
                {
                    return "no visible view " + args[0] + (item != null ? " in item " + item : "");
                }
                return action(view) ? null : args[0] + " did not take it";
            });
        }

        /// <summary>A tap where the finger lands: the view takes it when it handles touches (clickable, or focusable
        /// in touch mode), else it goes on to its parent, as Android passes an unhandled touch up to the parent.</summary>
        private static bool Tap(View view)
        {
            for (var target = view; target != null; target = target.Parent as View)
            {
                if (target.PerformClick())
                {
                    return true;
                }
                if (target.Clickable || target.FocusableInTouchMode)
                {
                    return false;
                }
            }
            return false;
        }

        private static string Pick(string rest)
        {
            var parts = rest.Split(new[] { ' ' }, 2);
            string value = parts.Length > 1 ? parts[1] : "";
            return Device.RunOnUi(() =>
            {
                var dialog = Dialog.Top;
                if (dialog is DatePickerDialog && ((DatePickerDialog)dialog).Pick(value) || dialog is TimePickerDialog && ((TimePickerDialog)dialog).Pick(value))
                {
                    return null;
                }
                var target = InItem(parts[0]);
                var view = Screen.FindView(Device.Current, target[0], target.Length > 1 ? int.Parse(target[1]) : (int?)null);
                if (view == null)
                {
                    return "no visible view " + parts[0];
                }
                bool picked = view is Spinner ? ((Spinner)view).Pick(value)
                    : view is AutoCompleteTextView ? ((AutoCompleteTextView)view).Pick(value)
                    : view is NumberPicker && ((NumberPicker)view).Pick(value);
                return picked ? null : parts[0] + " has no " + value;
            });
        }

        /// <summary>"ID#N" (for type and pick, whose value may hold spaces): the view ID inside item N of the visible list.</summary>
        private static string[] InItem(string word)
        {
            int hash = word.LastIndexOf('#');
            return hash > 0 ? new[] { word.Substring(0, hash), word.Substring(hash + 1) } : new[] { word };
        }

        private static string Menu(string idName)
        {
            return Device.RunOnUi(() =>
            {
                var activity = Device.Current;
                if (activity == null)
                {
                    return "no activity";
                }
                if (idName == "home")
                {
                    activity.OnOptionsItemSelected(new MenuItemImpl(Android.Resource.Id.Home, 0, "home"));
                    return null;
                }
                int id = ResourceTable.Id("id", idName);
                foreach (var view in All(activity.ContentView))
                {
                    if (view is NavigationView && ((NavigationView)view).Menu.FindItem(id) != null)
                    {
                        return ((NavigationView)view).Select(id) ? null : idName + " is not shown";
                    }
                    if (view is BottomNavigationView && ((BottomNavigationView)view).Menu.FindItem(id) != null)
                    {
                        return ((BottomNavigationView)view).Select(id) ? null : idName + " is not shown";
                    }
                }
                // The item is made here and passed to the activity whether or not its options menu
                // holds it, where a user on a device could only pick an item the menu shows.
                return activity.OnOptionsItemSelected(new MenuItemImpl(id, 0, idName)) ? null : "no menu item " + idName;
            });
        }

        private static string Draw(string[] args)
        {
            var points = args.Skip(1).Select(p => p.Split(',')).Select(p => Tuple.Create(float.Parse(p[0]), float.Parse(p[1]))).ToList();
            if (points.Count == 0)
            {
                return "draw ID x1,y1 x2,y2 ...";
            }
            return OnView(new[] { args[0] }, 1, v =>
            {
                // These events go straight to the named view, so its parent views never get the
                // chance to intercept them that they get when Android dispatches a touch down from
                // the window's root.
                v.DispatchTouchEvent(new MotionEvent(MotionEventActions.Down, points[0].Item1, points[0].Item2));
                foreach (var point in points.Skip(1))
                {
                    v.DispatchTouchEvent(new MotionEvent(MotionEventActions.Move, point.Item1, point.Item2));
                }
                var last = points.Last();
                return v.DispatchTouchEvent(new MotionEvent(MotionEventActions.Up, last.Item1, last.Item2));
            });
        }

        /// <summary>A finger held on the view for the seconds given: touch down, the pause (off the UI thread), touch up.</summary>
        private static string Hold(string[] args)
        {
            double seconds;
            if (args.Length < 2 || !double.TryParse(args[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
            {
                return "hold ID SECONDS";
            }
            View held = null;
            var error = OnView(new[] { args[0] }, 1, v =>
            {
                held = v;
                // Down and Up both land at the view's point 0,0 with no Move between, unlike a
                // real finger, and they too skip the parents' chance to intercept.
                return v.DispatchTouchEvent(new MotionEvent(MotionEventActions.Down, 0, 0));
            });
            if (error != null)
            {
                return error;
            }
            System.Threading.Thread.Sleep(TimeSpan.FromSeconds(seconds));
            return Device.RunOnUi(() => held.DispatchTouchEvent(new MotionEvent(MotionEventActions.Up, 0, 0))) ? null : args[0] + " did not take it";
        }

        private static IEnumerable<View> All(View view)
        {
            if (view == null)
            {
                yield break;
            }
            yield return view;
            if (view is ViewGroup)
            {
                foreach (var child in ((ViewGroup)view).Children.ToList())
                {
                    foreach (var descendant in All(child))
                    {
                        yield return descendant;
                    }
                }
            }
        }
    }
}
