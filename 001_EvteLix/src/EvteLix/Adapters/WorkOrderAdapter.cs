/*
 * Drives a RecyclerView that mixes appointments, with their work orders, and notes in one list of
 * plain objects. GetItemViewType gives 0 for an appointment and 1 for anything else.
 * OnCreateViewHolder builds the matching holder and captures the context and default text colours
 * that binding uses. Binding an appointment clears the recycled holder and shows either an empty
 * placeholder or the order's number, address, time, mechanic count, note, description, icon and
 * attachment-loading state. Clicks and long clicks go out as positions through events, and a tap
 * on the mechanic count opens the mechanics screen when more than one distinct employee is
 * planned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Text.Util;
using Android.Views;
using Android.Widget;
using Serilog;
using EvteLix.Activities;
using EvteLix.Helpers;
using EvteLix.ViewHolders;

namespace EvteLix.Adapters
{
    public class WorkOrderAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Both events carry only the adapter position, not the object at it.
        /// </summary>
        public event EventHandler<int> ItemClick;
        public event EventHandler<int> ItemLongClick;

        /// <summary>
        /// Set by OnCreateViewHolder, which runs before any holder of this adapter is bound or
        /// clicked; binding and OnClick_Mechanic both use it.
        /// </summary>
        private Context context;

        /// <summary>
        /// Holds Model.Appointment and Model.Note items; any other object gets view type 1 and then
        /// binds nothing.
        /// </summary>
        private List<object> workOrderScreenObjects = new List<object>();

        /// <summary>
        /// Colours of a freshly inflated mechanic TextView, used to undo the highlight and the
        /// fixed-time colour on recycled holders.
        /// </summary>
        private ColorStateList defaultTextColors;

        public WorkOrderAdapter(List<object> objects)
        {
            workOrderScreenObjects = objects;
        }

        public override int ItemCount => workOrderScreenObjects.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (holder == null)
            {
                return;
            }

            // Same as position >= Count, so out-of-range positions bind nothing.
            if (position < 0 || (position + 1) > workOrderScreenObjects.Count)
            {
                return;
            }

            // check if the item is a workorder, if so cast it and show the model
            if (workOrderScreenObjects[position] is Model.Appointment)
            {
                var vh = holder as WorkOrderViewHolder;

                // A holder of another type reaching this branch is logged and left unbound.
                if (vh == null)
                {
                    Log.Warning($"ViewHolder cast to WorkOrderViewHolder is null. ViewHolder type is {holder.GetType()}");
                    return;
                }

                var appointment = workOrderScreenObjects[position] as Model.Appointment;
                var workOrder = appointment.WorkOrder;

                // Holders are recycled, so fields from the previous appointment are cleared first.
                vh.ClearFields();

                // An order id below 1 shows the placeholder layout instead of the details, with
                // the icon and chevron hidden.
                if (workOrder.Id < 1)
                {
                    vh.LinearLayoutWorkOrderItem.Visibility = ViewStates.Gone;
                    vh.LinearLayoutWorkOrderItemEmpty.Visibility = ViewStates.Visible;
                    vh.ImageViewIconWorkOrder.Visibility = ViewStates.Gone;
                    vh.ImageViewChevron.Visibility = ViewStates.Gone;
                    return;
                }

                // Both layouts are set explicitly because a recycled holder may still show the
                // placeholder.
                vh.LinearLayoutWorkOrderItem.Visibility = ViewStates.Visible;
                vh.LinearLayoutWorkOrderItemEmpty.Visibility = ViewStates.Gone;
                vh.TextViewWorkOrderDescription.Text = workOrder.Number + " | " + workOrder.ProjectNumber + " | " + workOrder.Type;
                vh.TextViewWorkOrderCustomerAddress.Text = workOrder.CustomerAddress;

                // The three name lines are switched to visible only when their text is present,
                // and this method never hides them again.
                if (!string.IsNullOrEmpty(workOrder.CustomerAddressName))
                {
                    vh.TextViewWorkOrderCustomerAddressName.Visibility = ViewStates.Visible;
                    vh.TextViewWorkOrderCustomerAddressName.Text = workOrder.CustomerAddressName;
                }

                if (!string.IsNullOrEmpty(workOrder.CustomerAddressName2))
                {
                    vh.TextViewWorkOrderCustomerAddressName2.Visibility = ViewStates.Visible;
                    vh.TextViewWorkOrderCustomerAddressName2.Text = workOrder.CustomerAddressName2;
                }

                if (!string.IsNullOrEmpty(workOrder.CustomerAddressName3))
                {
                    vh.TextViewWorkOrderCustomerAddressName3.Visibility = ViewStates.Visible;
                    vh.TextViewWorkOrderCustomerAddressName3.Text = workOrder.CustomerAddressName3;
                }

                // Only the zipcode is trimmed, so trailing spaces before the comma are dropped.
                vh.TextViewWorkOrderCustomerZipcodeCity.Text = workOrder.CustomerAddressZipcode.Trim() + ", " + workOrder.CustomerAddressCity;

                var appointmentDate = DateHelper.ParseDateTime(appointment.Date);
                // When the date does not parse, the mechanic text and time are left as ClearFields
                // left them.
                if (appointmentDate.HasValue)
                {
                    // Counts distinct employees, so one employee listed twice counts once: ids 5,
                    // 5 and 8 give 2.
                    var uniqueMechanicsId = new List<int>();
                    foreach (var mechanic in appointment.Mechanics)
                    {
                        if (!uniqueMechanicsId.Contains(mechanic.EmployeeId))
                        {
                            uniqueMechanicsId.Add(mechanic.EmployeeId);
                        }
                    }

                    string mechanicText = string.Empty;
                    // Zero or one distinct employee both show the single-person text in the
                    // default look. Two or more get the button background and blue text, which
                    // matches the count at which OnClick_Mechanic opens the mechanics screen.
                    if (uniqueMechanicsId.Count < 2)
                    {
                        vh.TextViewMechanic.SetBackgroundResource(0);
                        vh.TextViewMechanic.SetTextColor(defaultTextColors);
                        mechanicText = "1 persoon ingepland";
                    }
                    else
                    {
                        mechanicText = $"{uniqueMechanicsId.Count} personen ingepland";
                        vh.TextViewMechanic.SetBackgroundResource(Resource.Drawable.mechanic_button_background);
                        vh.TextViewMechanic.SetTextColor(Color.ParseColor("#009FE5"));
                    }

                    vh.TextViewMechanic.Text = mechanicText;
                    vh.TextViewWorkOrderAppointment.Text = appointmentDate.Value.ToString("HH:mm") + " uur";

                    // Fixed appointments show the time in the fixed colour; others go back to the
                    // default colours so a recycled holder loses it.
                    if (appointment.Fixed)
                    {
                        var fixedAppointmentColor = ColorHelper.GetColor(context, Resource.Color.fixed_appointment);
                        vh.TextViewWorkOrderAppointment.SetTextColor(fixedAppointmentColor);
                    }
                    else
                    {
                        vh.TextViewWorkOrderAppointment.SetTextColor(defaultTextColors);
                    }
                }

                if (!string.IsNullOrEmpty(appointment.Note))
                {
                    vh.TextViewNote.Text = appointment.Note;
                    // Phone numbers in the note become tappable links; the description below gets
                    // the same.
                    Linkify.AddLinks(vh.TextViewNote, MatchOptions.PhoneNumbers);
                    vh.TextViewNote.Visibility = ViewStates.Visible;
                    vh.TextViewNoteLabel.Visibility = ViewStates.Visible;
                }

                if (!string.IsNullOrEmpty(workOrder.WorkDescription))
                {
                    vh.TextViewDescription.Text = workOrder.WorkDescription;
                    Linkify.AddLinks(vh.TextViewDescription, MatchOptions.PhoneNumbers);
                    vh.TextViewDescription.Visibility = ViewStates.Visible;
                    vh.TextViewDescriptionLabel.Visibility = ViewStates.Visible;
                }

                vh.ImageViewIconWorkOrder.SetImageResource(GetWorkOrderImage(appointment));

                // The spinner stays visible while the order's attachment task runs; Invisible
                // still keeps its space in the layout.
                if (workOrder.GetAttachmentsTask != null)
                {
                    vh.ProgressBarLoadingData.Visibility = workOrder.GetAttachmentsTask.IsCompleted ? ViewStates.Invisible : ViewStates.Visible;
                }
                else
                {
                    vh.ProgressBarLoadingData.Visibility = ViewStates.Invisible;
                }
            }
            else if (workOrderScreenObjects[position] is Model.Note)
            {
                var vh = holder as NoteViewHolder;

                if (vh == null)
                {
                    Log.Warning($"ViewHolder cast to NoteViewHolder is null. ViewHolder type is {holder.GetType()}");
                    return;
                }

                var note = workOrderScreenObjects[position] as Model.Note;

                vh.NoteTimeTextView.Text = note.Datum.ToString("HH:mm") + " uur";
                vh.NoteCommentTextView.Text = note.Opmerking;
            }
        }

        private int GetWorkOrderImage(Model.Appointment appointment)
        {
            // Inactive and unsent takes precedence over the type; after that, "tijdelijk" is
            // compared after lowercasing and trimming, so " Tijdelijk " matches.
            if (appointment.IsActive == false && appointment.IsSent == false)
            {
                return Resource.Drawable.ic_archived;
            }
            else if (appointment.WorkOrder.Type.ToLower().Trim() == "tijdelijk")
            {
                return Resource.Drawable.ic_worktemp;
            }

            return Resource.Drawable.ic_work;
        }

        public override int GetItemViewType(int position)
        {
            // Out-of-range positions are logged and treated as appointments.
            if (position >= workOrderScreenObjects.Count)
            {
                Log.Error($"GetItemViewType: position {position} is larger than or equal to the amount of workOrderScreenObjects, which is {workOrderScreenObjects.Count}");
                return 0;
            }

            if (workOrderScreenObjects[position] is Model.Appointment)
            {
                return 0;
            }

            // Anything that is not an appointment gets the note layout.
            return 1;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            context = parent.Context;
            RecyclerView.ViewHolder viewHolder = null;

            switch (viewType)
            {
                case 0:
                    // The captured colours are overwritten with each new appointment holder, but
                    // each time from an unstyled view.
                    viewHolder = new WorkOrderViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.WorkOrderItem, parent, false), OnClick_WorkOrderDetail, OnClick_Mechanic, OnLongClick_WorkOrderDetail);

                    // Get default textcolors from the mechanicTextView
                    defaultTextColors = (viewHolder as WorkOrderViewHolder).TextViewMechanic.TextColors;

                    break;
                case 1:
                    viewHolder = new NoteViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.NoteItem, parent, false));
                    break;
            }
            // For view types other than 0 and 1 this stays null.
            return viewHolder;
        }

        private void OnClick_Mechanic(int position)
        {
            string extraAppointmentId = "appointmentId";

            // Negative positions, such as RecyclerView's no-position value, are ignored.
            if (position < 0)
            {
                return;
            }

            if (!(workOrderScreenObjects[position] is Model.Appointment appointment))
            {
                return;
            }

            // Mechanics have to differ from each other for the mechanics button to become clickable
            var uniqueMechanicsId = new List<int>();
            foreach (var mechanic in appointment.Mechanics)
            {
                if (!uniqueMechanicsId.Contains(mechanic.EmployeeId))
                {
                    uniqueMechanicsId.Add(mechanic.EmployeeId);
                }
            }

            // Only appointments with at least two distinct employees open the mechanics screen,
            // which gets the appointment id under the key "appointmentId".
            if (uniqueMechanicsId.Count > 1)
            {
                var appointmentIntent = new Intent(context, typeof(MechanicsActivity));
                appointmentIntent.PutExtra(extraAppointmentId, appointment.AppointmentId);
                context.StartActivity(appointmentIntent);
            }
        }

        private void OnClick_WorkOrderDetail(int position)
        {
            ItemClick?.Invoke(this, position);
        }

        private void OnLongClick_WorkOrderDetail(int position)
        {
            ItemLongClick?.Invoke(this, position);
        }
    }
}
