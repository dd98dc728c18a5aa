/*
 * Keeps the views of one work-order card in a list and connects the card's taps to the callbacks
 * that the creator passes in. The constructor looks up every text, layout, icon and progress view
 * once. It also wires three events: a tap on the card, a long press on the card and a tap on the
 * mechanic text. Each one passes the holder's current LayoutPosition to its delegate. ClearFields
 * resets the reusable text and the optional rows, so whatever binds next starts from blank content
 * and shows only the rows it turns on.
 */
using System;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using EvteLix.Model;

namespace EvteLix.ViewHolders
{
	public class WorkOrderViewHolder : RecyclerView.ViewHolder
	{
		public CardView WorkOrderCard { get; set; }
		public TextView TextViewWorkOrderDescription { get; set; }
		public TextView TextViewWorkOrderCustomerAddress { get; set; }
        public TextView TextViewWorkOrderCustomerAddressName { get; set; }
		public TextView TextViewWorkOrderCustomerAddressName2 { get; set; }
		public TextView TextViewWorkOrderCustomerAddressName3 { get; set; }
		public TextView TextViewWorkOrderCustomerZipcodeCity { get; set; }
		public TextView TextViewWorkOrderAppointment { get; set; }
		public TextView TextViewMechanic { get; set; }
        public TextView TextViewWorkOrderAppointmentDescription { get; set; }
		public TextView TextViewNote { get; set; }
		public TextView TextViewDescription { get; set; }
        public TextView TextViewAppointmentLabel { get; set; }
		public TextView TextViewNoteLabel { get; set; }
		public TextView TextViewDescriptionLabel { get; set; }
		public LinearLayout LinearLayoutWorkOrderItem { get; set; }
        public LinearLayout LinearLayoutWorkOrderItemEmpty { get; set; }
		public ImageView ImageViewIconWorkOrder { get; set; }
        public ImageView ImageViewChevron { get; set; }
        public ProgressBar ProgressBarLoadingData { get; set; }

        /// <summary>
        /// All three delegates must be non-null, because the handlers call them directly without
        /// any check.
        /// </summary>
        public WorkOrderViewHolder(View itemView, Action<int> onClickWorkOrderDetail, Action<int> onClickMechanic, Action<int> onLongClickWorkOrderDetail) : base(itemView)
		{
			WorkOrderCard = itemView.FindViewById<CardView>(Resource.Id.cardview_workorder);
			TextViewWorkOrderDescription = itemView.FindViewById<TextView>(Resource.Id.text_view_workorder_description);
			TextViewWorkOrderCustomerAddress = itemView.FindViewById<TextView>(Resource.Id.text_view_workorder_customer_address);
            TextViewWorkOrderCustomerAddressName = itemView.FindViewById<TextView>(Resource.Id.text_view_workorder_customer_address_name);
			TextViewWorkOrderCustomerAddressName2 = itemView.FindViewById<TextView>(Resource.Id.text_view_workorder_customer_address_name2);
			TextViewWorkOrderCustomerAddressName3 = itemView.FindViewById<TextView>(Resource.Id.text_view_workorder_customer_address_name3);
			TextViewWorkOrderCustomerZipcodeCity = itemView.FindViewById<TextView>(Resource.Id.workorder_customer_zipcode_city);
			TextViewWorkOrderAppointment = itemView.FindViewById<TextView>(Resource.Id.text_view_workorder_appointment);
			TextViewMechanic = itemView.FindViewById<TextView>(Resource.Id.text_view_workorder_mechanic);
			TextViewNote = itemView.FindViewById<TextView>(Resource.Id.text_view_workorder_note);
			TextViewDescription = itemView.FindViewById<TextView>(Resource.Id.text_view_workorder_description_full);
			TextViewAppointmentLabel = itemView.FindViewById<TextView>(Resource.Id.text_view_workorder_appointment_label);
			TextViewNoteLabel = itemView.FindViewById<TextView>(Resource.Id.text_view_workorder_note_label);
			TextViewDescriptionLabel = itemView.FindViewById<TextView>(Resource.Id.text_view_workorder_description_label);
			LinearLayoutWorkOrderItem = itemView.FindViewById<LinearLayout>(Resource.Id.workorder_item);
            LinearLayoutWorkOrderItemEmpty = itemView.FindViewById<LinearLayout>(Resource.Id.workorder_item_empty);
			ImageViewIconWorkOrder = itemView.FindViewById<ImageView>(Resource.Id.image_view_workorder_icon);
			ImageViewChevron = itemView.FindViewById<ImageView>(Resource.Id.image_view_workorder_chevron);
			ProgressBarLoadingData = itemView.FindViewById<ProgressBar>(Resource.Id.workorder_progress_bar);

			// Detect user clicks on the item view and report which item
			// was clicked (by layout position) to the listener:
			itemView.Click += (sender, e) => onClickWorkOrderDetail(this.LayoutPosition);

			itemView.LongClick += (sender, e) => onLongClickWorkOrderDetail(this.LayoutPosition);

            // This handler sits on the mechanic text alone. It reports the same position as the
            // card click, but through a separate callback.
            TextViewMechanic.Click += (sender, e) => onClickMechanic(this.LayoutPosition);
        }

		/// <summary>
		/// Text is set to null instead of an empty string, which clears each view. The appointment
		/// and mechanic texts are emptied but stay visible. The labels for appointment, the
		/// layouts, the icons and the progress bar are left as they are.
		/// </summary>
		public void ClearFields()
		{
			TextViewWorkOrderDescription.Text = null;
			TextViewWorkOrderCustomerAddress.Text = null;
            TextViewWorkOrderCustomerAddressName.Text = null;
            TextViewWorkOrderCustomerAddressName2.Text = null;
			TextViewWorkOrderCustomerAddressName3.Text = null;
			TextViewWorkOrderCustomerZipcodeCity.Text = null;
			TextViewWorkOrderAppointment.Text = null;
			TextViewMechanic.Text = null;
			TextViewNote.Text = null;
			TextViewDescription.Text = null;
            // Optional rows are hidden together with their labels, so a card whose item has no
            // note or description shows no empty heading.
            TextViewWorkOrderCustomerAddressName.Visibility = ViewStates.Gone;
			TextViewWorkOrderCustomerAddressName2.Visibility = ViewStates.Gone;
			TextViewWorkOrderCustomerAddressName3.Visibility = ViewStates.Gone;
			TextViewNote.Visibility = ViewStates.Gone;
			TextViewNoteLabel.Visibility = ViewStates.Gone;
			TextViewDescription.Visibility = ViewStates.Gone;
			TextViewDescriptionLabel.Visibility = ViewStates.Gone;
		}
	}
}
