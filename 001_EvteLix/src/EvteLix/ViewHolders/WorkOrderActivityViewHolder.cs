/*
 * Keeps the employee name and description text views of a work-order activity row, looked up once
 * so an adapter can fill them without searching the view tree again.
 */
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using EvteLix.Model;

namespace EvteLix.ViewHolders
{
	public class WorkOrderActivityViewHolder : RecyclerView.ViewHolder
	{
		public TextView TextViewActivityEmployeeName { get; set; }
		public TextView TextViewActivityMDescription { get; set; }

		public WorkOrderActivityViewHolder(View itemView) : base(itemView)
		{
			TextViewActivityEmployeeName = itemView.FindViewById<TextView>(Resource.Id.textview_activity_employee_name);
			TextViewActivityMDescription = itemView.FindViewById<TextView>(Resource.Id.textview_activity_description);
		}
    }
}
