/*
 * Lets the user pick colleagues from a list and send them to the server as additions to one
 * appointment. OnCreate reads the appointment id and time from the intent and wires the save
 * button. It then loads the colleagues on a background task and builds the list on the UI thread.
 * Tapping a row flips the Selected flag on the shared Employee objects. Save collects the flagged
 * user ids and sends them through the webservice, and the screen closes only when that call
 * returns true.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EvteLix.Adapters;
using EvteLix.Model;
using Log = Serilog.Log;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace EvteLix.Activities
{
    [Activity(Label = "COLLEGA TOEVOEGEN", Theme = "@style/CoCoAndroidBase")]
    public class AddColleagueToAppointmentActivity : BaseActivity
    {
        /// <summary>
        /// Shared by the list adapter, the tap handler and the save handler; stays null until the
        /// background load in OnCreate has finished.
        /// </summary>
        private List<Employee> colleagues;
        private ImageButton saveButton;
        private ListView lvColleagues;
        private ColleagueAdapter colleagueAdapter;
        private int appointmentId;
        private DateTime appointmentTime;
        /// <summary>
        /// User ids sent to the server, rebuilt from the Selected flags on every save.
        /// </summary>
        private List<int> medewerkers;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_add_colleague_to_appointment);
            // A missing extra gives 0; for the time, 0 ticks becomes DateTime.MinValue.
            appointmentId = Intent.GetIntExtra(BundleAppointmentId, 0);
            var at = Intent.GetLongExtra(BundleAppointmentTime, 0);
            appointmentTime = new DateTime(at);
            medewerkers = new List<int>();

            InitMenuWithBackButton();
            Log.Information("AddColleagueToAppointmentActivity started");

            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetToolBarColor(toolbar);
            InitButtons();
            // The webservice call runs off the UI thread, and the list views are only touched
            // afterwards through RunOnUiThread.
            Task.Run(() =>
            {
                SetData();
                RunOnUiThread(SetupViews);
            });
        }

        private void InitButtons()
        {
            saveButton = FindViewById<ImageButton>(Resource.Id.btnSave);
            saveButton.Click += BtnSave_Click;
        }

        private void SetData()
        {
            colleagues = PortusWebservice.GetColleagues();
        }

        private void SetupViews()
        {
            lvColleagues = FindViewById<ListView>(Resource.Id.lvColleagues);
            colleagueAdapter = new ColleagueAdapter(colleagues, appointmentId);
            lvColleagues.Adapter = colleagueAdapter;
            lvColleagues.ItemClick += LvColleagues_ItemClick;
        }

        private void LvColleagues_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The row's item id is used as a UserId, so this lookup only finds a colleague when
            // the adapter reports UserId as the item id; with no match, nothing toggles.
            var id = (int)lvColleagues.GetItemIdAtPosition(e.Position);
            var selectedColleague = colleagues.FirstOrDefault(c => c.UserId == id);

            if (selectedColleague != null)
                selectedColleague.Selected = !selectedColleague.Selected;

            // Redraws every row so the flipped Selected state shows up.
            colleagueAdapter.NotifyDataSetChanged();
        }

        private async void BtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so that a second save, for example after a failed one, does not
                // send duplicate ids.
                medewerkers.Clear();
                var selectedColleagues = colleagues.Where(c => c.Selected);

                foreach (var selectedColleague in selectedColleagues)
                {
                    medewerkers.Add(selectedColleague.UserId);
                }

                // The bool result says whether the server accepted the list: true closes the
                // screen, false shows a toast and keeps the selection for another try.
                var messageSend = await Task.Run(() => PortusWebservice.AddColleagueToAppointment(appointmentId, appointmentTime, medewerkers));

                if (messageSend)
                    Finish();
                else
                    ShowToastMessage(Resource.String.could_not_save_changes);
            }
            catch (Exception ex)
            {
                // A thrown exception gets a different string resource than a false result, and the
                // screen stays open.
                ShowToastMessage(Resource.String.toast_could_not_save_changes);
                Log.Error(ex, "SaveTask - Could not save task");
            }
        }
    }
}
