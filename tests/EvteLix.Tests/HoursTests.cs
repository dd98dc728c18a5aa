using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using EvteLix.Activities;
using EvteLix.Services.Appointments;
using EvteLix.Services.DatabaseMaintenance;
using EvteLix.Services.WorkOrders;
using EvteLix.Tools;
using StandIn;
using Xunit;

namespace EvteLix.Tests
{
    /// <summary>
    /// J15 hours as time blocks, J16 hours as totals: through the device against the web-service stand-in, whose
    /// configuration (GetConfiguratie_V3) picks the screen. Each test starts and ends with the app closed and an empty
    /// local database, as finishing WB1001 leaves it read-only on the device.
    /// </summary>
    public class HoursTests : IDisposable
    {
        public HoursTests()
        {
            TestApp.Start();
            CloseAppAndClearLocalData();
            TestApp.LogIn();
        }

        public void Dispose()
        {
            CloseAppAndClearLocalData();
            SharedPrefs.PutInt("UserMechanicLastSetEndTimeHours", 0);
            SharedPrefs.PutInt("UserMechanicLastSetEndTimeMinutes", 0);
        }

        [Fact]
        public void TimeBlocksSaveForMyselfAndTheTeamLeadCopiesThemToEveryMechanicUpToTheUpload()
        {
            OpenWorkOrdersAsAfterLogin();
            var screen = TestApp.Run("tap work_orders_recyclerview 2", "tap imageButtonAddHours");
            Assert.Contains("== AppointmentByTimeActivity \"UREN\"", screen);

            screen = TestApp.Run("pick NumberPickerStartHours 8", "pick NumberPickerStartMinutes 00", "pick NumberPickerEndHours 12",
                "pick NumberPickerEndMinutes 30", "type txtPauseHours 0.5", "pick spinner_hourtypes Overwerk 125%", "tap ButtonSave");
            Assert.Contains("textViewTotalTime TextView \"08:00 - 12:30\"", screen);
            Assert.Contains("textViewTotalPauseHours TextView \"0.5\"", screen);

            screen = TestApp.Run("back", "tap work_orders_recyclerview 1", "tap imageButtonAddHours");
            Assert.Contains("MechanicName TextView \"Jan de Vries\"", screen);
            Assert.Contains("MechanicName TextView \"Piet Bakker\"", screen);

            screen = TestApp.Run("pick NpStartHours 8", "pick NpStartMinutes 00", "pick NpEndHours 12", "pick NpEndMinutes 30",
                "type PauseHoursText 0.5", "pick HourTypeSpinner Overwerk 125%", "tap CopyMechanicHoursButton", "tap MechanicNameButton 1");
            var piet = screen.Substring(screen.IndexOf("Piet Bakker", StringComparison.Ordinal));
            Assert.Contains("HourTypeSpinner Spinner \"Overwerk 125%\"", piet);
            Assert.Contains("NpStartHours NumberPicker \"8\"", piet);
            Assert.Contains("NpEndMinutes NumberPicker \"30\"", piet);
            Assert.Contains("PauseHoursText EditText \"0.5\"", piet);

            screen = TestApp.Run("tap ButtonSave");
            Assert.Contains("textViewTotalTime TextView \"08:00 - 12:30\"", screen);

            var hours = FinishAndUpload(2001);
            foreach (var appointmentId in new[] { 2001, 2002 })
            {
                var sent = hours[appointmentId];
                Assert.Equal(2, sent.UurSoortID);
                Assert.Equal(0.5, sent.PauzeUren);
                Assert.Equal(4.0, (sent.EindTijd - sent.BeginTijd) / 3600d - sent.PauzeUren);
                Assert.Equal(DateTime.Today.AddHours(8), DateTimeOffset.FromUnixTimeSeconds(sent.BeginTijd).UtcDateTime);
            }
        }

        [Fact]
        public void TotalsSavePerMechanicAndHourTypeThroughTheDecimalFilterUpToTheUpload()
        {
            TestApp.Webservice.UseState(s =>
            {
                s.Configuratie.UurVerwerkingType = 1;
                s.Configuratie.Versie++;
            });
            OpenWorkOrdersAsAfterLogin();
            var screen = TestApp.Run("tap work_orders_recyclerview 1", "tap imageButtonAddHours");
            Assert.Contains("== AppointmentByHoursActivity \"UREN\"", screen);

            screen = TestApp.Run("type editTextHours 6", "pick HourTypeSpinner Overwerk 150%", "tap MechanicNameButton 1",
                "type editTextHours#1 7.255", "type TravelHoursText#1 1.5.5");
            Assert.Contains("editTextHours EditText \"7.25\"", screen);
            Assert.Contains("TravelHoursText EditText \"1.55\"", screen);

            screen = TestApp.Run("tap btnSaveAppointment");
            Assert.Contains("textViewTotalTime TextView \"6\"", screen);
            Assert.DoesNotContain("layoutPauseTime", screen);

            var hours = FinishAndUpload(2001);
            Assert.Equal(6, hours[2001].WerkUren);
            Assert.Equal(3, hours[2001].UurSoortID);
            Assert.Equal(7.25, hours[2002].WerkUren);
            Assert.Equal(1.55, hours[2002].ReisUren);
            Assert.Equal(1, hours[2002].UurSoortID);
        }

        [Fact]
        public void TimeBlocksRefuseAnEndBeforeTheStartOrTooLongAPauseAndTravelAndKilometresFollowTheConfiguration()
        {
            OpenWorkOrdersAsAfterLogin();
            var screen = TestApp.Run("tap work_orders_recyclerview 2", "tap imageButtonAddHours", "pick NumberPickerStartHours 8",
                "pick NumberPickerStartMinutes 00", "pick NumberPickerEndHours 7", "tap ButtonSave");
            Assert.Contains("] De eindtijd ligt voor de begintijd.", screen);

            screen = TestApp.Run("pick NumberPickerEndHours 9", "type txtPauseHours 1.25", "tap ButtonSave");
            Assert.Contains("] De pauze is langer dan de gewerkte tijd.", screen);
            Assert.Contains("== AppointmentByTimeActivity", screen);

            TestApp.Webservice.UseState(s =>
            {
                s.Configuratie.ReisuurType = 4;
                s.Configuratie.KilometerType = 3;
                s.Configuratie.Versie++;
            });
            OpenWorkOrdersAsAfterLogin();
            screen = TestApp.Run("tap work_orders_recyclerview 1", "tap imageButtonAddHours");
            Assert.Contains("TravelHoursText EditText \"0.5\" [disabled]", screen);
            Assert.Contains("KilometersText EditText \"24\" [disabled]", screen);

            TestApp.Webservice.UseState(s =>
            {
                s.Configuratie.ReisuurType = 2;
                s.Configuratie.KilometerType = 1;
                s.Configuratie.Versie++;
            });
            OpenWorkOrdersAsAfterLogin();
            screen = TestApp.Run("tap work_orders_recyclerview 1");
            Assert.DoesNotContain("layoutTravelTime", screen);
            Assert.DoesNotContain("layoutKilometers", screen);
            screen = TestApp.Run("tap imageButtonAddHours");
            Assert.DoesNotContain("TravelHoursText", screen);
            Assert.DoesNotContain("KilometersText", screen);
        }

        [Fact]
        public void AChangedHourProcessReachesTheAppAtTheNextSyncWhateverTheConfigurationId()
        {
            TestApp.Webservice.UseState(s => s.Configuratie.ConfiguratieID = 7);
            OpenWorkOrdersAsAfterLogin();
            TestApp.Webservice.UseState(s =>
            {
                s.Configuratie.UurVerwerkingType = 1;
                s.Configuratie.Versie++;
            });
            OpenWorkOrdersAsAfterLogin();

            var screen = TestApp.Run("tap work_orders_recyclerview 2", "tap imageButtonAddHours");
            Assert.Contains("== AppointmentByHoursActivity", screen);
        }

        /// <summary>
        /// Closes every screen, so the upload service they bound goes and the next one talks to this test's stand-in,
        /// and wipes the local database as the app's database screen does.
        /// </summary>
        private static void CloseAppAndClearLocalData()
        {
            Device.RunOnUi(() => Device.Current?.FinishAffinity());
            TestApp.Run("wait");
            new DatabaseMaintenanceService().ClearData();
        }

        /// <summary>Opens the work orders as the login does: the one-time syncs reset, a new task with a full sync.</summary>
        private static void OpenWorkOrdersAsAfterLogin()
        {
            SharedPrefs.PutBoolean("MaterialsSyncing", false);
            SharedPrefs.PutBoolean("MaterialsSynced", false);
            SharedPrefs.PutBoolean("TaskTemplatesSyncing", false);
            SharedPrefs.PutBoolean("TaskTemplatesSynced", false);
            SharedPrefs.PutBoolean("HourTypesSyncing", false);
            SharedPrefs.PutBoolean("HourTypesSynced", false);
            Device.RunOnUi(() =>
            {
                var context = Android.App.Application.Context;
                var intent = new Intent(context, typeof(WorkOrdersActivity));
                intent.AddFlags(ActivityFlags.NewTask);
                intent.AddFlags(ActivityFlags.ClearTask);
                intent.PutExtra("DoFullRefresh", true);
                context.StartActivity(intent);
            });
            TestApp.Run("wait");
        }

        /// <summary>
        /// From the open work order: adds an activity on its screen, finishes the appointment as the details screen does
        /// once its checks pass (the checklist is another job), then pulls to refresh on the work orders, which sends what
        /// is finished. Answers the hours the stand-in holds per appointment.
        /// </summary>
        private static Dictionary<int, Sent> FinishAndUpload(int appointmentId)
        {
            TestApp.Run("tap imageButtonAddActivity", "type txtActivityDescription Ketel gereinigd", "tap imageButtonAddActivity");

            var appointment = new AppointmentService().GetAppointmentByAppointmentId(appointmentId, true, true, true);
            appointment.WorkOrder.WorkFinished = true;
            appointment.IsFinished = true;
            appointment.IsActive = false;
            var workOrders = new WorkOrderService();
            workOrders.Update(appointment.WorkOrder);
            workOrders.Update(appointment);

            var screen = TestApp.Run("back", "refresh refreshLayout");
            Assert.Contains("== WorkOrdersActivity", screen);

            var hours = new Dictionary<int, Sent>();
            TestApp.Webservice.UseState(s =>
            {
                foreach (var afspraak in s.Afspraken.Where(a => a.WerkbonID == appointment.WorkOrderId && a.Dag == 0))
                {
                    hours[afspraak.AfspraakID] = new Sent
                    {
                        UurSoortID = afspraak.UurSoortID,
                        WerkUren = afspraak.WerkUren,
                        PauzeUren = afspraak.PauzeUren,
                        ReisUren = afspraak.ReisUren,
                        BeginTijd = afspraak.BeginTijd,
                        EindTijd = afspraak.EindTijd
                    };
                }
            });
            return hours;
        }

        /// <summary>One mechanic's hours as the stand-in stored them from UpdateWerkbonV12.</summary>
        private class Sent
        {
            public int UurSoortID;
            public double WerkUren;
            public double PauzeUren;
            public double ReisUren;
            public long BeginTijd;
            public long EindTijd;
        }
    }
}
