// Stand-in for Android.Views.ViewGroup (Mono.Android): a view holding child views, searched depth-first by id.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Android.Views
{
    public abstract class ViewGroup : View, IViewParent
    {
        internal readonly List<View> Children = new List<View>();
        private View touchTarget;

        protected ViewGroup(Context context) : base(context)
        {
        }

        protected ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public void AddView(View child)
        {
            // A child without params gets match-parent width and wrap-content height whatever the
            // group is. Android asks the group for its default params, which differ by group type.
            AddView(child, -1, child.LayoutParameters ?? new MarginLayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent));
        }

        public virtual void AddView(View child, int index, LayoutParams @params)
        {
            if (child.Parent != null)
            {
                throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            }
            child.LayoutParameters = @params;
            child.Parent = this;
            // An index past the end appends the child here. Android throws an
            // IndexOutOfBoundsException for it.
            if (index < 0 || index > Children.Count)
            {
                Children.Add(child);
            }
            else
            {
                Children.Insert(index, child);
            }
        }

        public void RemoveView(View view)
        {
            if (Children.Remove(view))
            {
                view.Parent = null;
            }
        }

        public void RemoveAllViews()
        {
            foreach (var child in Children)
            {
                child.Parent = null;
            }
            Children.Clear();
        }

        public virtual bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return false;
        }

        /// <summary>
        /// A touch event on the group: unless the group intercepts it, a down goes to the topmost visible child that
        /// takes it (the device has no geometry, so every child is under the finger) and the rest of the gesture to
        /// that child; else the group handles it as a view.
        /// </summary>
        internal override bool DispatchTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Down)
            {
                touchTarget = null;
                if (!OnInterceptTouchEvent(e))
                {
                    for (int i = Children.Count - 1; i >= 0; i--)
                    {
                        var child = Children[i];
                        if (child.Visibility == ViewStates.Visible && child.DispatchTouchEvent(e))
                        {
                            touchTarget = child;
                            return true;
                        }
                    }
                }
            }
            else if (touchTarget != null)
            {
                // Later events of the gesture are not offered to OnInterceptTouchEvent here.
                // Android can still take the gesture away from the child by intercepting a move.
                var target = touchTarget;
                if (e.Action == MotionEventActions.Up)
                {
                    touchTarget = null;
                }
                return target.DispatchTouchEvent(e);
            }
            return base.DispatchTouchEvent(e);
        }

        internal override View FindViewTraversal(int id)
        {
            if (id == Id)
            {
                return this;
            }
            foreach (var child in Children.ToArray())
            {
                var found = child.FindViewTraversal(id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }

            public int LeftMargin { get; set; }

            public int TopMargin { get; set; }

            public int RightMargin { get; set; }

            public int BottomMargin { get; set; }
        }
    }
}
