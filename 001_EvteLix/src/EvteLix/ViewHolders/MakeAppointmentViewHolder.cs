/*
 * Holds the card and text views of one work order row in the appointment list. A tap and a long
 * press go to two separate callbacks, and each receives the row's LayoutPosition at the moment of
 * the gesture.
 */
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using System;

namespace EvteLix.ViewHolders
{
    public class MakeAppointmentViewHolder : RecyclerView.ViewHolder
    {
        public CardView WorkOrderCard { get; set; }
        public TextView TextViewWorkOrderNumber { get; set; }
        public TextView TextViewWorkOrderCustomerAddress { get; set; }
        public TextView TextViewWorkOrderDescription { get; set; }

        public MakeAppointmentViewHolder(View itemView, Action<int> listener, Action<int> onLongClickWorkOrderDetail)
            : base(itemView)
        {
            WorkOrderCard = itemView.FindViewById<CardView>(Resource.Id.work_order_card);
            TextViewWorkOrderNumber = itemView.FindViewById<TextView>(Resource.Id.work_order_title_text);
            TextViewWorkOrderCustomerAddress = itemView.FindViewById<TextView>(Resource.Id.work_order_customer_address_text);
            TextViewWorkOrderDescription = itemView.FindViewById<TextView>(Resource.Id.work_order_description_text);
            itemView.Click += (sender, e) => listener(base.LayoutPosition);
            // The long press has its own callback, so the tap listener is not involved in that
            // gesture.
            itemView.LongClick += (sender, e) => onLongClickWorkOrderDetail(base.LayoutPosition);

        }

        /// <summary>
        /// Nulls the three texts so a reused holder shows no leftover work order before new data is
        /// bound. The card view itself is not reset here.
        /// </summary>
        public void ClearFields()
        {
            TextViewWorkOrderNumber.Text = null;
            TextViewWorkOrderDescription.Text = null;
            TextViewWorkOrderCustomerAddress.Text = null;
        }
    }
}
