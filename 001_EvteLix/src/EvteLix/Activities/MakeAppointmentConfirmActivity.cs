/*
 * Confirms adding a task for a work order and sends it to the web service with a chosen start time
 * today. The work order arrives as JSON in the WorkOrder extra, and its number, address and
 * description are shown. Two number pickers hold the time. Hours are stored directly as 0 to 23,
 * while minutes are stored as an index into a list of five-minute labels, so minute values go
 * through ConvertMinuteToIndex or ConvertIndexToMinute. On success the activity returns Result.Ok
 * to its caller and closes; on failure it shows a toast and stays open.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Newtonsoft.Json;
using Serilog;
using EvteLix.Model;
using EvteLix.Tools;
using Math = System.Math;

namespace EvteLix.Activities
{
    [Activity(Label = "Taak toevoegen bevestigen", Theme = "@style/TalleNorAndroidBase")]
    public class MakeAppointmentConfirmActivity : BaseActivity
    {
        /// <summary>
        /// Because this field is declared here, the name workOrder in this class refers to the work
        /// order read from the intent, not to the inherited workOrder member that other activities
        /// use.
        /// </summary>
        private WorkOrder workOrder;
        private ImageButton saveButton;
        private NumberPicker npStartHours;
        private NumberPicker npStartMinutes;
        private TextView txtValidationMessage;

        /// <summary>
        /// Holds the twelve labels 00, 05 and so on up to 55; picker index i stands for minute i*5.
        /// </summary>
        protected string[] allMinutesInNumberPicker;
        protected const int numberPickerMinValue = 0;
        protected const int numberPickerMaxValueHours = 23;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_make_appointment_confirm);

            InitMenuWithBackButton();
            this.workOrder = JsonConvert.DeserializeObject<WorkOrder>(Intent.GetStringExtra("WorkOrder"));
            Log.Information("MakeAppointmentConfirmActivity started");

            SetToolBarColor(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar));

            InitButtons();
            InitTextFields();
            SetData();

            InitNumberPicker();
        }

        private void InitButtons()
        {
            saveButton = FindViewById<ImageButton>(Resource.Id.btnSave);
            saveButton.Click += BtnSave_Click;
        }

        private void InitNumberPicker()
        {
            npStartHours = FindViewById<NumberPicker>(Resource.Id.npStartHours);
            npStartMinutes = FindViewById<NumberPicker>(Resource.Id.npStartMinutes);

            allMinutesInNumberPicker = GetDisplayMinutes();

            npStartHours.MinValue = numberPickerMinValue;
            npStartHours.MaxValue = numberPickerMaxValueHours;
            npStartMinutes.MinValue = numberPickerMinValue;
            // Sets the maximum index to 11 for the twelve labels. SetDisplayedValues makes the
            // picker show those labels instead of the raw indices.
            npStartMinutes.MaxValue = allMinutesInNumberPicker.Length - 1;
            npStartMinutes.SetDisplayedValues(allMinutesInNumberPicker);

            InitStartValuesNumberPickers();
        }

        private void InitStartValuesNumberPickers()
        {
            // Both pickers at 0 means no time is set yet. The start time then comes from the last
            // end time saved in shared preferences, or from the current time when both saved parts
            // are 0.
            if (npStartHours.Value == 0 && npStartMinutes.Value == 0)
            {
                if (SharedPrefs.GetInt(
                        SharedPrefsKeys.UserMechanicLastSetEndTimeHours,
                        0) == 0 &&
                    SharedPrefs.GetInt(
                        SharedPrefsKeys.UserMechanicLastSetEndTimeMinutes,
                        0) == 0)
                {
                    npStartHours.Value = DateTime.Now.Hour;

                    // Rounds the current minute to the nearest multiple of five, capped at 55 so
                    // the result stays in the label list. For example, 13 gives round(2.6)=3, so
                    // 15, and 58 gives 60, which is capped to 55.
                    int minutes = Math.Min((int)Math.Round(DateTime.Now.Minute / 5.0) * 5, 55);
                    npStartMinutes.Value = ConvertMinuteToIndex(
                        minutes.ToString(),
                        allMinutesInNumberPicker);

                }
                else
                {
                    npStartHours.Value = SharedPrefs.GetInt(
                        SharedPrefsKeys.UserMechanicLastSetEndTimeHours,
                        0);
                    npStartMinutes.Value = ConvertMinuteToIndex(
                        SharedPrefs.GetInt(
                            SharedPrefsKeys.UserMechanicLastSetEndTimeMinutes,
                            0).ToString(),
                        allMinutesInNumberPicker);
                }
            }
            else
            {
                npStartMinutes.Value = ConvertMinuteToIndex(
                    npStartMinutes.Value.ToString(),
                    allMinutesInNumberPicker);
            }
        }

        private void InitTextFields()
        {
            txtValidationMessage = FindViewById<TextView>(Resource.Id.txtValidationMessage);
        }

        private void SetData()
        {
            FindViewById<TextView>(Resource.Id.txtOrder).Text = workOrder.Number + " | " + workOrder.ProjectNumber;
            FindViewById<TextView>(Resource.Id.txtLocation).Text = workOrder.CustomerAddress;
            FindViewById<TextView>(Resource.Id.txtDescription).Text = workOrder.WorkDescription;
        }

        protected string[] GetDisplayMinutes()
        {
            var displayMinutes = new System.Collections.Generic.List<string>();
            for (int i = 0; i <= 55; i += 5)
            {
                displayMinutes.Add(i.ToString("00"));
            }
            return displayMinutes.ToArray();
        }

        private int ConvertMinuteToIndex(string minute, string[] minutes)
        {
            // Pads a single digit so it matches the two-digit labels, so "5" becomes "05" at index
            // 1. Array.IndexOf returns -1 when the text is not one of the labels, such as "07".
            if (minute.Length == 1)
            {
                minute = "0" + minute;
            }
            return Array.IndexOf(minutes, minute);
        }

        private int ConvertIndexToMinute(int index, string[] minutes)
        {
            // For example, index 6 reads the label "30" and returns 30.
            return Convert.ToInt32(minutes[index]);

        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                var hoursAndMinutes = new TimeSpan(
                    npStartHours.Value,
                    ConvertIndexToMinute(npStartMinutes.Value, allMinutesInNumberPicker),
                    0);

                // Takes today's date at midnight and adds the picked time. For example, hours 14
                // with minute index 6 gives today at 14:30.
                var dateTime = DateTime.Now.Date.Add(hoursAndMinutes);

                bool success = PortusWebservice.AddTask(CurrentUser.Id, workOrder.WorkOrderId, dateTime);
                if (!success)
                {
                    Toast.MakeText(this, Application.Context.Resources.GetString(Resource.String.error_task_not_saved), ToastLength.Long).Show();
                    return;
                }

                var resultIntent = new Intent();
                resultIntent.PutExtra("Test", "test");
                SetResult(Result.Ok, resultIntent);
                Finish();
            }
            catch (Exception ex)
            {
                // Any exception, whether from the web call or from building the time, is logged
                // and reported with the same toast as a failed save, and the screen stays open.
                ShowToastMessage(Resource.String.error_task_not_saved);
                Log.Error(ex, "SaveTask - Could not save task");
            }
        }
    }
}
