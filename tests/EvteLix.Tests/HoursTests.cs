extern alias webservice;

using System;
using System.Collections.Generic;
using System.Linq;
using webservice::EvteLix.WebserviceStub;
using Xunit;

namespace EvteLix.Tests
{
    /// <summary>
    /// J15 hours as time blocks, J16 hours as totals: through the device against the web-service stand-in, whose
    /// configuration (GetConfiguratie_V3) picks the screen.
    /// </summary>
    public class HoursTests
    {
        public HoursTests()
        {
            TestApp.Start();
            TestApp.LogIn();
        }

        [Fact]
        public void TimeBlocksSaveForMyselfAndTheTeamLeadCopiesThemToEveryMechanicUpToTheUpload()
        {
            TestApp.LaunchAfterLogin();
            // Under the default configuration, work order row 2 opens the time-block screen.
            var screen = TestApp.Run("tap work_orders_recyclerview 2", "tap imageButtonAddHours");
            Assert.Contains("== AppointmentByTimeActivity \"UREN\"", screen);

            // 08:00 to 12:30 with half an hour of pause and an overtime hour type. The list then
            // shows the time span and the pause separately.
            screen = TestApp.Run("pick NumberPickerStartHours 8", "pick NumberPickerStartMinutes 00", "pick NumberPickerEndHours 12",
                "pick NumberPickerEndMinutes 30", "type txtPauseHours 0.5", "pick spinner_hourtypes Overwerk 125%", "tap ButtonSave");
            Assert.Contains("textViewTotalTime TextView \"08:00 - 12:30\"", screen);
            Assert.Contains("textViewTotalPauseHours TextView \"0.5\"", screen);

            // Row 1's hours screen lists two mechanics.
            screen = TestApp.Run("back", "tap work_orders_recyclerview 1", "tap imageButtonAddHours");
            Assert.Contains("MechanicName TextView \"Jan de Vries\"", screen);
            Assert.Contains("MechanicName TextView \"Piet Bakker\"", screen);

            // After the first mechanic's block is filled, the copy button puts it onto the
            // colleague, and the second mechanic is expanded to show it.
            screen = TestApp.Run("pick NpStartHours 8", "pick NpStartMinutes 00", "pick NpEndHours 12", "pick NpEndMinutes 30",
                "type PauseHoursText 0.5", "pick HourTypeSpinner Overwerk 125%", "tap CopyMechanicHoursButton", "tap MechanicNameButton 1");
            // Only the text after the second mechanic's name is checked, so these asserts see that
            // mechanic's fields and not the first one's.
            var piet = screen.Substring(screen.IndexOf("Piet Bakker", StringComparison.Ordinal));
            Assert.Contains("HourTypeSpinner Spinner \"Overwerk 125%\"", piet);
            Assert.Contains("NpStartHours NumberPicker \"8\"", piet);
            Assert.Contains("NpEndMinutes NumberPicker \"30\"", piet);
            Assert.Contains("PauseHoursText EditText \"0.5\"", piet);

            screen = TestApp.Run("tap ButtonSave");
            Assert.Contains("textViewTotalTime TextView \"08:00 - 12:30\"", screen);

            // The upload returns both appointments of the order.
            var hours = FinishAndUpload(2001);
            foreach (var appointmentId in new[] { 2001, 2002 })
            {
                var sent = hours[appointmentId];
                // Overwerk 125% arrives as hour type 2.
                Assert.Equal(2, sent.UurSoortID);
                Assert.Equal(0.5, sent.PauzeUren);
                // BeginTijd and EindTijd are Unix seconds. 12:30 minus 08:00 is 16200 s, or 4.5 h,
                // and less the 0.5 h pause that gives 4.0.
                Assert.Equal(4.0, (sent.EindTijd - sent.BeginTijd) / 3600d - sent.PauzeUren);
                // The Unix begin, read back as UTC, equals today 08:00 as a plain date-time, so
                // the wall-clock time is sent without a zone shift.
                Assert.Equal(DateTime.Today.AddHours(8), DateTimeOffset.FromUnixTimeSeconds(sent.BeginTijd).UtcDateTime);
            }
        }

        [Fact]
        public void TotalsSavePerMechanicAndHourTypeThroughTheDecimalFilterUpToTheUpload()
        {
            // With UurVerwerkingType 1, and a raised Versie before the launch, the app shows the
            // totals screen.
            TestApp.Webservice.UseState(s =>
            {
                s.Configuratie.UurVerwerkingType = 1;
                s.Configuratie.Versie++;
            });
            TestApp.LaunchAfterLogin();
            var screen = TestApp.Run("tap work_orders_recyclerview 1", "tap imageButtonAddHours");
            Assert.Contains("== AppointmentByHoursActivity \"UREN\"", screen);

            // The first mechanic gets 6 hours at Overwerk 150%. Fields with the #1 suffix belong
            // to the second mechanic, where 7.255 and then 1.5.5 are typed to exercise the decimal
            // filter.
            screen = TestApp.Run("type editTextHours 6", "pick HourTypeSpinner Overwerk 150%", "tap MechanicNameButton 1",
                "type editTextHours#1 7.255", "type TravelHoursText#1 .5", "type TravelHoursText#1 1.5.5");
            // The filter keeps at most two decimals: 7.255 is shown as 7.25.
            Assert.Contains("editTextHours EditText \"7.25\"", screen);
            // 1.5.5 ends as 1.55, keeping only the first decimal point.
            Assert.Contains("TravelHoursText EditText \"1.55\"", screen);

            screen = TestApp.Run("tap btnSaveAppointment");
            // The total shows plain hours, and this process has no pause field.
            Assert.Contains("textViewTotalTime TextView \"6\"", screen);
            Assert.DoesNotContain("layoutPauseTime", screen);

            var hours = FinishAndUpload(2001);
            Assert.Equal(6, hours[2001].WerkUren);
            // Overwerk 150% arrives as type 3, while the second mechanic, whose type was left as
            // it was, goes up as type 1.
            Assert.Equal(3, hours[2001].UurSoortID);
            Assert.Equal(7.25, hours[2002].WerkUren);
            Assert.Equal(1.55, hours[2002].ReisUren);
            Assert.Equal(1, hours[2002].UurSoortID);
        }

        [Fact]
        public void TimeBlocksRefuseAnEndBeforeTheStartOrTooLongAPauseAndTravelAndKilometresFollowTheConfiguration()
        {
            TestApp.LaunchAfterLogin();
            // An end of 07:00 against a start of 08:00 is refused.
            var screen = TestApp.Run("tap work_orders_recyclerview 2", "tap imageButtonAddHours", "pick NumberPickerStartHours 8",
                "pick NumberPickerStartMinutes 00", "pick NumberPickerEndHours 7", "tap ButtonSave");
            Assert.Contains("] De eindtijd ligt voor de begintijd.", screen);

            // 08:00 to 09:00 is one hour worked, against a pause of 1.25 hours, so the save is
            // refused and the screen stays open.
            screen = TestApp.Run("pick NumberPickerEndHours 9", "pick NumberPickerEndMinutes 00", "type txtPauseHours 1.25", "tap ButtonSave");
            Assert.Contains("] De pauze is langer dan de gewerkte tijd.", screen);
            Assert.Contains("== AppointmentByTimeActivity", screen);

            TestApp.Webservice.UseState(s =>
            {
                // With these two types, travel and kilometres show filled in but disabled. The
                // second pair set below hides both fields, on the details screen and on the hours
                // screen.
                s.Configuratie.ReisuurType = 4;
                s.Configuratie.KilometerType = 3;
                s.Configuratie.Versie++;
            });
            TestApp.LaunchAfterLogin();
            screen = TestApp.Run("tap work_orders_recyclerview 1", "tap imageButtonAddHours");
            Assert.Contains("TravelHoursText EditText \"0.5\" [disabled]", screen);
            Assert.Contains("KilometersText EditText \"24\" [disabled]", screen);

            TestApp.Webservice.UseState(s =>
            {
                s.Configuratie.ReisuurType = 2;
                s.Configuratie.KilometerType = 1;
                s.Configuratie.Versie++;
            });
            TestApp.LaunchAfterLogin();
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
            // Only the id changes at first, and a launch takes that configuration. The next change
            // keeps id 7 and raises the version.
            TestApp.Webservice.UseState(s => s.Configuratie.ConfiguratieID = 7);
            TestApp.LaunchAfterLogin();
            TestApp.Webservice.UseState(s =>
            {
                s.Configuratie.UurVerwerkingType = 1;
                s.Configuratie.Versie++;
            });
            TestApp.LaunchAfterLogin();

            var screen = TestApp.Run("tap work_orders_recyclerview 2", "tap imageButtonAddHours");
            // The totals screen appears, so the hour process changed even though the configuration
            // id differs from the default.
            Assert.Contains("== AppointmentByHoursActivity", screen);
        }

        /// <summary>
        /// From the open work order: adds an activity on its screen, finishes the appointment as the details screen does
        /// once its checks pass (the checklist is another job), then pulls to refresh on the work orders, which sends what
        /// is finished. Answers the hours the stand-in holds per appointment.
        /// </summary>
        private static Dictionary<int, Afspraak> FinishAndUpload(int appointmentId)
        {
            TestApp.Run("tap imageButtonAddActivity", "type txtActivityDescription Ketel gereinigd", "tap imageButtonAddActivity");

            var workOrderId = TestApp.FinishAppointment(appointmentId).WorkOrderId;

            var screen = TestApp.Run("back", "refresh refreshLayout");
            Assert.Contains("== WorkOrdersActivity", screen);
            // Only rows with Dag 0 are kept, and ToDictionary throws if two kept rows share an
            // AfspraakID.
            return TestApp.State.Afspraken.Where(a => a.WerkbonID == workOrderId && a.Dag == 0).ToDictionary(a => a.AfspraakID);
        }
    }
}
