// Stand-in for Android.Widget.RadioGroup (Mono.Android): keeps one of its radio buttons checked.
using System;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    /// <summary>
    /// Keeps at most one RadioButton checked through checkedId, with protect stopping its own
    /// uncheck calls from re-entering ChildCheckedChanged.
    /// </summary>
    public class RadioGroup : LinearLayout
    {
        private int checkedId = -1;
        private bool protect;

        public RadioGroup(Context context) : base(context)
        {
        }

        public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public override void AddView(View child, int index, LayoutParams @params)
        {
            var button = child as RadioButton;
            if (button != null && button.Checked)
            {
                protect = true;
                if (checkedId != -1)
                {
                    SetCheckedState(checkedId, false);
                }
                protect = false;
                SetCheckedId(button.Id);
            }
            base.AddView(child, index, @params);
        }

        public void Check(int id)
        {
            if (id != -1 && id == checkedId)
            {
                return;
            }
            if (checkedId != -1)
            {
                SetCheckedState(checkedId, false);
            }
            if (id != -1)
            {
                SetCheckedState(id, true);
            }
            SetCheckedId(id);
        }

        public void ClearCheck()
        {
            Check(-1);
        }

        internal void ChildCheckedChanged(CompoundButton button, bool isChecked)
        {
            if (protect)
            {
                return;
            }
            protect = true;
            if (checkedId != -1 && checkedId != button.Id)
            {
                SetCheckedState(checkedId, false);
            }
            protect = false;
            // Android's group sets the checked id even when the change is an uncheck; here an
            // uncheck leaves checkedId as it was.
            if (isChecked)
            {
                SetCheckedId(button.Id);
            }
        }

        private void SetCheckedState(int id, bool isChecked)
        {
            // Looks only among direct children, whereas Android's findViewById also searches
            // nested views.
            var button = Children.FirstOrDefault(c => c.Id == id) as RadioButton;
            if (button != null)
            {
                protect = true;
                button.Checked = isChecked;
                protect = false;
            }
        }

        private void SetCheckedId(int id)
        {
            checkedId = id;
            CheckedChange?.Invoke(this, new CheckedChangeEventArgs(this, id));
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(RadioGroup group, int checkedId)
            {
                Group = group;
                CheckedId = checkedId;
            }

            public RadioGroup Group { get; private set; }

            public int CheckedId { get; private set; }
        }
    }
}
