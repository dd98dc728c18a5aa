/*
 * Supplies spinner rows for a list of colleagues, each showing the colleague's name with a
 * background colour that marks whether the colleague is selected. Row ids are the colleagues'
 * UserId values. GetItem returns null, so callers identify a row by its position or its id.
 */
using Android.Content;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using EvteLix.Model;

namespace EvteLix.Adapters
{
    class ColleagueAdapter : BaseAdapter
    {
        private List<Employee> colleagues;
        int appointmentId;

        public ColleagueAdapter(List<Employee> colleagues, int appointmentId)
            : base()
        {
            this.colleagues = colleagues;
            this.appointmentId = appointmentId;
        }

        public override int Count
        {
            get { return this.colleagues.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // Always null, so callers map a position back to the colleague themselves.
            return null;
        }

        public override long GetItemId(int position)
        {
            // The row id is the colleague's UserId, so a listener that receives an id gets a
            // UserId rather than a position.
            return colleagues[position].UserId;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View row = convertView;
            // convertView is a row handed back for reuse; a new row is inflated only when none is
            // available.
            if (row == null)
            {
                row = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.colleague_item_for_spinner, parent, false);
            }

            Employee colleague = colleagues[position];
            row.FindViewById<TextView>(Resource.Id.textView).Text = colleague.Name;

            // Both branches set the background because a reused row may still carry the colour of
            // the colleague it showed before. Selected must be exactly true to get the selected
            // colour.
            if (colleague.Selected == true)
            {
                Color color = new Color(ContextCompat.GetColor(parent.Context, Resource.Color.DefaultColor));
                row.SetBackgroundColor(color);
            }
            else
            {
                Color color = new Color(ContextCompat.GetColor(parent.Context, Resource.Color.SpinnerItem));
                row.SetBackgroundColor(color);
            }

            return row;
        }
    }
}
