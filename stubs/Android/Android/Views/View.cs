// Stand-in for Android.Views.View (Mono.Android): a node of the device's view tree, with its state and input events.
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        /// <summary>
        /// One static field holds the focused view for the whole process, so focusing any view
        /// unfocuses every other. Android keeps focus per window.
        /// </summary>
        private static View focused;
        private ViewStates visibility = ViewStates.Visible;
        private bool clickable;
        private event EventHandler click;

        public View(Context context)
        {
            Context = context;
            Id = -1;
            Enabled = true;
        }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
            var attributes = attrs as XmlAttributeSet;
            if (attributes != null)
            {
                int? id = attributes.GetId("id");
                if (id != null)
                {
                    Id = id.Value;
                }
                switch (attributes.Get("visibility"))
                {
                    case "invisible":
                        visibility = ViewStates.Invisible;
                        break;
                    case "gone":
                        visibility = ViewStates.Gone;
                        break;
                }
                Enabled = attributes.GetBool("enabled", true);
                clickable = attributes.GetBool("clickable", clickable);
                Focusable = attributes.GetBool("focusable", Focusable);
            }
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs)
        {
        }

        public event EventHandler Click
        {
            add
            {
                click += value;
                clickable = true;
            }
            remove
            {
                click -= value;
            }
        }

        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<FocusChangeEventArgs> FocusChange;
        public event EventHandler<KeyEventArgs> KeyPress;

        public Context Context { get; private set; }

        public virtual int Id { get; set; }

        public IViewParent Parent { get; internal set; }

        public virtual ViewStates Visibility
        {
            get { return visibility; }
            set { visibility = value; }
        }

        public virtual bool Enabled { get; set; }

        public bool Clickable
        {
            get { return clickable; }
            set { clickable = value; }
        }

        public bool Focusable { get; set; }

        public bool FocusableInTouchMode { get; set; }

        public bool IsFocused
        {
            get { return focused == this; }
        }

        public string TooltipText { get; set; }

        public bool NestedScrollingEnabled { get; set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        /// <summary>
        /// Width and height are fixed here: the full display width and a quarter of its height.
        /// Android gives the sizes from the last measure pass.
        /// </summary>
        public int MeasuredWidth
        {
            get { return Display.Metrics.WidthPixels; }
        }

        public int MeasuredHeight
        {
            get { return Display.Metrics.HeightPixels / 4; }
        }

        /// <summary>
        /// Any root view gets a new token the first time one is asked for. Android returns null for
        /// a view that is not attached to a window.
        /// </summary>
        public IBinder WindowToken
        {
            get
            {
                View root = this;
                while (root.Parent is View)
                {
                    root = (View)root.Parent;
                }
                return root.token ?? (root.token = new Binder());
            }
        }

        private IBinder token;

        internal int PaddingStart { get; private set; }

        /// <summary>The list (ListView, ExpandableListView, RecyclerView) this view is an item of, or null.</summary>
        internal ViewGroup ItemOf { get; set; }

        /// <summary>The item's position in its list (for an expandable list: its row).</summary>
        internal int ItemPosition { get; set; }

        /// <summary>An expandable list's group and child of this item (child -1 for a group row).</summary>
        internal int ItemGroup { get; set; } = -1;

        internal int ItemChild { get; set; } = -1;

        internal int BackgroundColor { get; private set; }

        internal int BackgroundResource { get; private set; }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewTraversal(id);
        }

        internal virtual View FindViewTraversal(int id)
        {
            return id == Id ? this : null;
        }

        public bool RequestFocus()
        {
            // Focusable and FocusableInTouchMode are not checked here. Android refuses focus to a
            // view that is not focusable.
            if (!Enabled || visibility != ViewStates.Visible)
            {
                return false;
            }
            if (focused == this)
            {
                return true;
            }
            var previous = focused;
            focused = this;
            previous?.FocusChange?.Invoke(previous, new FocusChangeEventArgs(true, false));
            FocusChange?.Invoke(this, new FocusChangeEventArgs(true, true));
            return true;
        }

        public void ClearFocus()
        {
            if (focused == this)
            {
                focused = null;
                FocusChange?.Invoke(this, new FocusChangeEventArgs(true, false));
            }
        }

        public void SetBackgroundColor(Color color)
        {
            BackgroundColor = color.ToArgb();
        }

        public void SetBackgroundResource(int resid)
        {
            BackgroundResource = resid;
        }

        /// <summary>
        /// Only the start padding is kept; top, end and bottom are dropped.
        /// </summary>
        public void SetPaddingRelative(int start, int top, int end, int bottom)
        {
            PaddingStart = start;
        }

        public void BringToFront()
        {
            var parent = Parent as ViewGroup;
            if (parent != null)
            {
                parent.Children.Remove(this);
                parent.Children.Add(this);
            }
        }

        /// <summary>
        /// Nothing happens here, while Android schedules a layout pass.
        /// </summary>
        public void RequestLayout()
        {
        }

        /// <summary>
        /// A disabled clickable view does not take the event here, though Android's onTouchEvent
        /// still consumes it. No click is performed on an up event either, unlike Android.
        /// </summary>
        public virtual bool OnTouchEvent(MotionEvent e)
        {
            return Enabled && clickable;
        }

        public virtual void Draw(Canvas canvas)
        {
        }

        /// <summary>A tap on the view, as the user does it: nothing happens when the view is disabled.</summary>
        internal virtual bool PerformClick()
        {
            if (!Enabled)
            {
                return false;
            }
            if (this != focused && FocusableInTouchMode)
            {
                RequestFocus();
            }
            if (click == null)
            {
                var expandable = ItemOf as Android.Widget.ExpandableListView;
                if (expandable != null)
                {
                    return expandable.PerformItemTap(this);
                }
                var list = ItemOf as Android.Widget.AdapterView;
                return list != null && list.PerformItemClick(this, ItemPosition);
            }
            click(this, EventArgs.Empty);
            return true;
        }

        internal bool PerformLongClick()
        {
            if (!Enabled || LongClick == null)
            {
                return false;
            }
            var args = new LongClickEventArgs(true);
            LongClick(this, args);
            return args.Handled;
        }

        /// <summary>A touch event: the Touch listeners first, else the view's own OnTouchEvent.</summary>
        internal virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (Touch != null && Enabled)
            {
                var args = new TouchEventArgs(true, e);
                Touch(this, args);
                if (args.Handled)
                {
                    return true;
                }
            }
            return OnTouchEvent(e);
        }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled)
            {
                Handled = handled;
            }

            public bool Handled { get; set; }
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }

            public MotionEvent Event { get; private set; }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool handled, bool hasFocus)
            {
                HasFocus = hasFocus;
            }

            public bool HasFocus { get; private set; }
        }

        public class KeyEventArgs : EventArgs
        {
            public bool Handled { get; set; }

            public Keycode KeyCode { get; private set; }

            public KeyEvent Event { get; private set; }
        }
    }
}
