/*
 * Shows work order activities in a RecyclerView, one card per activity with its date, employee
 * name and description. OnCreateViewHolder inflates the card and wraps it in an
 * ActivityViewHolder. OnBindViewHolder then fills that holder from the activity at the given
 * position.
 */
using System.Collections.Generic;
using Android.Support.V7.Widget;
using EvteLix.ViewHolders;
using EvteLix.Model;
using Android.Views;
using Android.Text.Util;
using EvteLix.Helpers;

namespace EvteLix.Adapters
{
    public class ActivityAdapter : RecyclerView.Adapter
    {
        private List<WorkOrderActivity> activities = new List<WorkOrderActivity>();

        public ActivityAdapter(List<WorkOrderActivity> activities)
        {
            // The caller's list replaces the empty initial list, and ItemCount and binding read
            // this same list object.
            this.activities = activities;
        }

        public override int ItemCount
        {
            get { return activities.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var ActivityHolder = holder as ActivityViewHolder;
            // Only the date part of CreatedDate is shown, as returned by
            // DateHelper.RemoveTimeFromStringDate.
            ActivityHolder.TextViewActivityDate.Text = DateHelper.RemoveTimeFromStringDate(activities[position].CreatedDate);
            ActivityHolder.TextViewActivityEmployeeName.Text = activities[position].EmployeeName;
            ActivityHolder.TextViewActivityMDescription.Text = activities[position].Description;
            // Linkify scans the text the view holds at this moment, so it has to run after the
            // description is set. It turns phone numbers found in that text into tappable links.
            Linkify.AddLinks(ActivityHolder.TextViewActivityMDescription, MatchOptions.PhoneNumbers);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ActivityCardView, parent, false);
            ActivityViewHolder activityViewHolder = new ActivityViewHolder(itemView);
            return activityViewHolder;
        }
    }
}
