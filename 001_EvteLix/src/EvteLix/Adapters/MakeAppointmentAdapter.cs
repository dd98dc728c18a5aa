/*
 * Shows work orders as cards with number and project, customer address and description, and raises
 * ItemClick or ItemLongClick with the position. OnCreateViewHolder gives each holder one callback
 * for taps and one for long taps. OnBindViewHolder checks the holder, position and holder type
 * first. It then clears the card and fills it from the work order at that position.
 */
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using EvteLix.Model;
using EvteLix.ViewHolders;

namespace EvteLix.Adapters
{
    public class MakeAppointmentAdapter : RecyclerView.Adapter
    {
        private Context context;
        List<Model.WorkOrder> workOrderScreenObjects = new List<Model.WorkOrder>();

        public event EventHandler<int> ItemClick;
        public event EventHandler<int> ItemLongClick;

        public MakeAppointmentAdapter(List<Model.WorkOrder> objects)
        {
            workOrderScreenObjects = objects;
        }

        public override int ItemCount
        {
            get { return workOrderScreenObjects.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Binding stops quietly when no holder is given.
            if(holder == null)
            {
                return;
            }
            // position+1 > Count is the same as position >= Count. For example, with 5 work
            // orders, position 5 returns without binding.
            if (position < 0 || position+1 > workOrderScreenObjects.Count)
            {
                return;
            }
            var typeHolder = holder as MakeAppointmentViewHolder;
            // A holder of another type makes the cast give null. That case is logged with the
            // actual holder type and binding stops.
            if (typeHolder == null)
            {
                Serilog.Log.Warning(string.Format("ViewHolder cast to MakeAppointmentViewHolder is null. ViewHolder type is {0}", holder.GetType()));
                return;
            }


            // The number line joins two values with " | ". For example, number 123 and project P1
            // show as "123 | P1".
            WorkOrder selectedWorkOrder = workOrderScreenObjects[position];
            // Clear all fields
            typeHolder.ClearFields();
            // Re-set the fields/text
            typeHolder.TextViewWorkOrderNumber.Text = selectedWorkOrder.Number + " | " + selectedWorkOrder.ProjectNumber;
            typeHolder.TextViewWorkOrderCustomerAddress.Text = selectedWorkOrder.CustomerAddress;
            typeHolder.TextViewWorkOrderDescription.Text = selectedWorkOrder.WorkDescription;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            context = parent.Context;

            var itemView = LayoutInflater
                .From(parent.Context).Inflate(Resource.Layout.MakeAppointmentCardView, parent, false);

            // The holder reports short taps and long taps separately; they are forwarded to
            // ItemClick and ItemLongClick.
            MakeAppointmentViewHolder workOrderViewHolder = new MakeAppointmentViewHolder(itemView, OnClick_WorkOrderDetail, OnLongClick_WorkOrderDetail);
          
            return workOrderViewHolder;
        }

        /// <summary>
        /// Raises ItemClick with the tapped position only when a handler is subscribed.
        /// </summary>
        void OnClick_WorkOrderDetail(int position)
        {
            if(ItemClick != null)
                ItemClick(this, position);
        }

        /// <summary>
        /// Raises ItemLongClick with the long-pressed position only when a handler is subscribed.
        /// </summary>
        void OnLongClick_WorkOrderDetail(int position)
        {
            if (ItemLongClick != null)
                ItemLongClick(this, position);
        }
    }
}
