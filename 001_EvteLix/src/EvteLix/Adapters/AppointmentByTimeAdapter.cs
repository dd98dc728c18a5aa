/*
 * Binds one card per mechanic for entering appointment time: pause hours, travel hours, kilometers
 * and an hour type picked from a spinner. OnCreateViewHolder saves the parent's Context and builds
 * each holder with hourTypeItems. OnBindViewHolder gives the holder its wrapper, mechanic,
 * configuration, hour types and Context, then fills the text fields. The holder then sets up its
 * number pickers, shows or hides fields and fills its spinner. Last, the mechanic's stored hour
 * type is selected in the spinner when it is set and found.
 */
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using System.Collections.Generic;
using System.Linq;
using EvteLix.AdapterWrappers;
using EvteLix.Model;
using EvteLix.ViewHolders;

namespace EvteLix.Adapters
{
    class AppointmentByTimeAdapter : RecyclerView.Adapter
    {
        List<MechanicAdapterWrapper> mechanicWrappers;
        PortusConfiguration portusConfiguration;
        List<HourType> hourTypeItems;
        /// <summary>
        /// Set in OnCreateViewHolder and passed to each holder while binding, so it is null until a
        /// holder has been created.
        /// </summary>
        private Context context;

        /// <summary>
        /// currentUser is accepted but not stored; ownership of a card comes from each wrapper's
        /// CurrentUser flag.
        /// </summary>
        public AppointmentByTimeAdapter(List<MechanicAdapterWrapper> mechanicWrappers, User currentUser, 
            PortusConfiguration portusConfiguration)
        {
            this.mechanicWrappers = mechanicWrappers;
            this.portusConfiguration = portusConfiguration;
        }

        public override int ItemCount
        {
            get { return mechanicWrappers.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var typeHolder = holder as AppointmentByTimeViewHolder;

            typeHolder.ViewHolderMechanicWrapper = mechanicWrappers[position];
            Mechanic mechanic = mechanicWrappers[position].Mechanic;
            typeHolder.ViewHolderMechanic = mechanic;

            typeHolder.portusConfiguration = portusConfiguration;

            typeHolder.HourTypeItems = hourTypeItems;
            typeHolder.context = context;

            typeHolder.MechanicName.Text = mechanic.Name;

            // A negative value shows an empty field, while zero and above show the number. For
            // example, -1 gives "" and 0 gives "0".
            typeHolder.PauseHoursText.Text = mechanic.PauseHours >= 0 ? mechanic.PauseHours.ToString() : "";
            typeHolder.TravelHoursText.Text = mechanic.TravelHours >= 0 ? mechanic.TravelHours.ToString() : "";
            typeHolder.KilometersText.Text = mechanic.Kilometers >= 0 ? mechanic.Kilometers.ToString() : "";

            // Both branches set the toggle button because recycled holders would otherwise keep
            // the previous mechanic's visibility.
            if (typeHolder.ViewHolderMechanicWrapper.CurrentUser)
            {
                typeHolder.ToggleVisibilityButton.Visibility = ViewStates.Gone;
            }
            else
            {
                typeHolder.ToggleVisibilityButton.Visibility = ViewStates.Visible;
            }

            // The number pickers are initialised before fields are shown or hidden and before the
            // spinner is filled. The spinner has to be filled before the selection lookup below
            // uses hourTypesAdapter.
            typeHolder.InitStartValuesNumberPickers();
            typeHolder.ShowOrHideFields();
            typeHolder.PopulateSpinnerHourTypes();

            // An id below 1 counts as no stored hour type, so the default spinner selection stays.
            if (mechanic.EmployeeAppointmentHourTypeId < 1)
            {
                return;
            }
            // The spinner adapter is searched by name, so the id is first matched to an HourType.
            // An unknown id leaves the selection as it is.
            HourType hourType = typeHolder.HourTypeItems.FirstOrDefault(w => w.HourTypeID == mechanic.EmployeeAppointmentHourTypeId);
            if (hourType == null)
            {
                return;
            }
            // If the matched name sits at index 1 in hourTypesAdapter, the spinner selects its
            // second entry.
            int hourTypeIndex = typeHolder.hourTypesAdapter.GetPosition(hourType.Name);
            typeHolder.HourTypeSpinner.SetSelection(hourTypeIndex);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            context = parent.Context;

            return new AppointmentByTimeViewHolder(LayoutInflater
                .From(parent.Context)
                .Inflate(Resource.Layout.MechanicByTimeCardView, parent, false), hourTypeItems);
        }
    }
}
