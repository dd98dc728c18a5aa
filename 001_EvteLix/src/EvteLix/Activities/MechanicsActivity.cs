/*
 * Lists the distinct mechanics of the current appointment and lets the user dial the one they tap.
 * OnCreate reduces appointment.Mechanics to one entry per EmployeeId before the recycler is built.
 * The click handler indexes into that reduced list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using Serilog;
using EvteLix.Adapters;
using EvteLix.Model;

namespace EvteLix.Activities
{
    [Activity(Label = "MONTEURS", Theme = "@style/TalleNorAndroidBase")]
    public class MechanicsActivity : BaseActivity
    {
        private List<Mechanic> mechanics;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_mechanics);

            InitMenuWithCloseButton();
            Log.Information("MechanicsActivity started");

            InitMenuWithBackButton();

            SetToolBarColor(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar));

            // The first pass collects each EmployeeId once, in order of first appearance. The
            // second pass takes the first mechanic with each id. For example, A(1), B(2), A
            // again(1) gives [A, B].
            List<int> mechanicIds = new List<int>();
            foreach (Mechanic mechanic in appointment.Mechanics)
            {
                if (!mechanicIds.Contains(mechanic.EmployeeId))
                {
                    mechanicIds.Add(mechanic.EmployeeId);
                }
            }

            this.mechanics = new List<Mechanic>();
            foreach (int id in mechanicIds)
            {
                this.mechanics.Add(appointment.Mechanics.FirstOrDefault(m => m.EmployeeId == id));
            }

            InitRecyclerView();
        }

        private void InitRecyclerView()
        {
            // With no mechanics, a toast is shown and no adapter is attached, so the list stays
            // empty.
            if (mechanics == null || !mechanics.Any())
            {
                ShowToastMessage(Resource.String.error_no_mechanics_known);
                return;
            }

            RecyclerView recyclerView = FindViewById<RecyclerView>(Resource.Id.vCheckListTypeRecycler);
            LinearLayoutManager layoutManager = new LinearLayoutManager(this);
            recyclerView.SetLayoutManager(layoutManager);

            var mechanicAdapter = new MechanicAdapter(mechanics);
            recyclerView.SetAdapter(mechanicAdapter);
            mechanicAdapter.ItemClick += OnItemClick;
        }

        private void OnItemClick(object sender, int position)
        {
            Mechanic mechanic = mechanics[position];

            if (!string.IsNullOrEmpty(mechanic.Phone))
            {
                // ActionDial opens the dialer with the number already filled in; the user still
                // has to start the call.
                var mySpecificUri = Android.Net.Uri.Parse("tel:" + mechanic.Phone);
                StartActivity(new Android.Content.Intent(Intent.ActionDial, mySpecificUri));
            }
            else
            {
                ShowToastMessage(Resource.String.error_no_mechanics_with_phonenumber);
            }
        }
    }
}
