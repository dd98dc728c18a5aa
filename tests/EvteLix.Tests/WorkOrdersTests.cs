extern alias webservice;

using System;
using System.Linq;
using System.Threading;
using EvteLix.Model;
using EvteLix.Services.Appointments;
using EvteLix.Services.Attachments;
using EvteLix.Services.DatabaseMaintenance;
using EvteLix.Services.Users;
using EvteLix.Services.WorkOrders;
using StandIn;
using webservice::EvteLix.WebserviceStub;
using Xunit;

namespace EvteLix.Tests
{
    /// <summary>
    /// J6 the day's work orders, J7 sync, J8 push and device registration, J9 appointment not due, J30 background
    /// upload, J34 day planning: through the device, against the web-service stand-in.
    /// </summary>
    public class WorkOrdersTests
    {
        public WorkOrdersTests()
        {
            // xUnit builds a new instance of this class for every Fact, so Start runs before each
            // test rather than once for the class.
            TestApp.Start();
        }

        [Fact]
        public void TheDayListsMyAppointmentsAndNotesAndBrowsesDays()
        {
            TestApp.LogIn();
            var screen = TestApp.Launch();
            // The screen is one string of view ids, view types and quoted texts, so checks match
            // the id and the exact text together; DayTitle builds the expected title for today.
            Assert.Contains("workorderFilterByDateTitle TextView \"" + DayTitle(DateTime.Today) + "\"", screen);
            Assert.Contains("note_comment TextView \"Vergeet het keuringsrapport van de Regenboog niet mee te nemen.\"", screen);
            Assert.Contains("text_view_workorder_description TextView \"WB1001 | P-501 | Onderhoud\"", screen);
            Assert.Contains("text_view_workorder_customer_address_name TextView \"Familie de Boer\"", screen);
            Assert.Contains("text_view_workorder_customer_address TextView \"Dorpsweg 4\"", screen);
            Assert.Contains("text_view_workorder_appointment TextView \"13:00 uur\"", screen);
            Assert.DoesNotContain("WB1003", screen);

            screen = TestApp.Run("tap btn_next");
            Assert.Contains("\"" + DayTitle(DateTime.Today.AddDays(1)) + "\"", screen);
            Assert.Contains("\"WB1004 | P-504 | Inspectie\"", screen);
            Assert.Contains("\"Morgen om 16:00 teamoverleg op kantoor.\"", screen);
            Assert.DoesNotContain("WB1001", screen);

            screen = TestApp.Run("tap btn_prev");
            Assert.Contains("\"" + DayTitle(DateTime.Today) + "\"", screen);
            Assert.Contains("\"WB1001 | P-501 | Onderhoud\"", screen);
            // The empty view is looked for by id alone, so its absence proves the list for today
            // is filled again.
            Assert.DoesNotContain("workorderFilterByDateEmptyView", screen);

            // Appointment 2005 and note 3 are given Dag 2 with a raised version; after a refresh
            // the next day must show only the empty view.
            TestApp.Webservice.UseState(state =>
            {
                state.Afspraken.Single(a => a.AfspraakID == 2005).Dag = 2;
                state.Afspraken.Single(a => a.AfspraakID == 2005).Versie++;
                state.Opmerkingen.Single(n => n.OpmerkingID == 3).Dag = 2;
                state.Opmerkingen.Single(n => n.OpmerkingID == 3).Versie++;
            });
            screen = TestApp.Run("refresh refreshLayout", "tap btn_next");
            Assert.Contains("workorderFilterByDateEmptyView TextView \"Geen taken gepland\"", screen);
            Assert.DoesNotContain("#0", screen);
        }

        [Fact]
        public void TheFullSyncStoresEverythingPullToRefreshTakesChangesAndTheCleanerRemovesWhatIsGone()
        {
            TestApp.LogIn();
            TestApp.Webservice.UseState(state =>
            {
                var print = new OpgeslagenBestand { BestandID = 905, WerkbonID = 1001, ID = 905, Naam = "Werkbon", Extensie = ".txt", FileType = 5, Versie = 1 };
                state.WriteFile(print, new byte[] { 0x57, 0x42 });
                state.Bestanden.Add(print);
            });
            var screen = TestApp.LaunchAfterLogin();
            Assert.Contains("toolbar Toolbar background #FF005A8A", screen);
            Assert.Contains("\"WB1002 | P-502 | Storing\"", screen);
            var stored = new DatabaseMaintenanceService();
            Assert.Equal(6, stored.GetAll<Material>().Count);
            Assert.NotEmpty(stored.GetAll<TaskTemplate>());
            Assert.NotEmpty(stored.GetAll<HourType>());
            Assert.Contains(stored.GetAll<Attachment>(), a => a.WorkOrderId == 1001);
            // The sync lists the work-order prints it holds by their type.
            Assert.Equal(905, new AttachmentService(Android.App.Application.Context).GetLocalAttachments(1001, AttachmentType.WorkOrderPrint).Single().FileId);
            // The stored configuration must hold exactly one row after the sync.
            Assert.Equal("voorbeeld", stored.GetAll<PortusConfiguration>().Single().SubDomain);

            // One appointment is moved to a new time, one is given to employee 1, and one is moved
            // to Dag 14; each change raises Versie.
            TestApp.Webservice.UseState(state =>
            {
                var moved = state.Afspraken.Single(a => a.AfspraakID == 2001);
                moved.Tijd = "09:30";
                moved.Versie++;
                var added = state.Afspraken.Single(a => a.AfspraakID == 2004);
                added.MedewerkerID = 1;
                added.Tijd = "15:00";
                added.Versie++;
                var gone = state.Afspraken.Single(a => a.AfspraakID == 2003);
                gone.Dag = 14;
                gone.Versie++;
            });
            screen = TestApp.Run("refresh refreshLayout");
            Assert.Contains("\"09:30 uur\"", screen);
            Assert.Contains("\"WB1003 | P-503 | Onderhoud\"", screen);
            Assert.Contains("\"15:00 uur\"", screen);
            // Pull-to-refresh takes WB1002 off the list.
            Assert.DoesNotContain("\"WB1002 |", screen);
            // WB1002 is still in the local database after pull-to-refresh, because only the
            // relaunch below removes it.
            Assert.NotNull(new WorkOrderService().GetWorkOrderByWorkorderId(1002, false));

            // A relaunch after login runs the full sync again; then the work order, its checklists
            // and the questions of checklist 402 must all be gone.
            TestApp.LaunchAfterLogin();
            Assert.Null(new WorkOrderService().GetWorkOrderByWorkorderId(1002, false));
            Assert.DoesNotContain(stored.GetAll<Checklist>(), c => c.WorkOrderId == 1002);
            Assert.DoesNotContain(stored.GetAll<Question>(), q => q.ChecklistId == 402);
        }

        [Fact]
        public void ANewFirebaseTokenIsRegisteredAndAPushRefreshesTheList()
        {
            TestApp.LogIn();
            TestApp.Launch();
            var registered = DeviceKey(1);
            Assert.Equal(Firebase.Iid.FirebaseInstanceId.Instance.Token, registered);

            // The "wait" command gives the app time to send the new token, so the stored key must
            // change and still match the token.
            Device.ChangeFirebaseToken();
            TestApp.Run("wait");
            Assert.NotEqual(registered, DeviceKey(1));
            Assert.Equal(Firebase.Iid.FirebaseInstanceId.Instance.Token, DeviceKey(1));

            MoveAppointment(2003, "14:00");
            // With the app in the foreground, a push of type 2 reloads the list at once and shows
            // the update message.
            var screen = TestApp.Run("push pushType=2");
            Assert.Contains("\"14:00 uur\"", screen);
            Assert.Contains("] De gegevens zijn bijgewerkt.", screen);

            // Once the app is sent home, the same push only posts a notification; the new time
            // appears after resume.
            TestApp.Run("home");
            MoveAppointment(2003, "14:30");
            screen = TestApp.Run("push pushType=2");
            Assert.Contains("[notification] Nieuwe gegevens: ", screen);
            Assert.DoesNotContain("De gegevens zijn bijgewerkt.", screen);
            screen = TestApp.Run("resume");
            Assert.Contains("\"14:30 uur\"", screen);
        }

        [Fact]
        public void AfspraakRetourMarksTheAppointmentNotDueAndTheUploadSendsItOnce()
        {
            TestApp.LogIn();
            // ItemOf finds the list position of WB1002 on the launched screen, and the long tap
            // targets that position.
            var screen = TestApp.Run("longtap work_orders_recyclerview " + TestApp.ItemOf(TestApp.Launch(), "WB1002"));
            Assert.Contains("[dialog] AlertDialog \"Kies een actie\"", screen);
            Assert.Contains("item 0 \"Afspraak retour\"", screen);

            screen = TestApp.Run("dialog Afspraak retour");
            Assert.Contains("] De afspraak is retour gemeld.", screen);
            Assert.DoesNotContain("\"WB1002 |", screen);
            Assert.True(Appointment(2003).NietUitgevoerd);

            TestApp.Run("refresh refreshLayout");
            Assert.Equal(2, Appointment(2003).Versie);
        }

        [Fact]
        public void LongTapOffersOnlyWhatTheUserMayDoAndNothingOnATemporaryWorkOrder()
        {
            // The permissions are cleared and saved as the current user before launch, so the
            // long-tap menu is built without those entries.
            var user = TestApp.LogIn();
            user.AuthorizedToMakeNewWorkOrderTask = false;
            user.AuthorizedToAddColleague = false;
            new UserService().SetCurrentUser(user);
            var screen = TestApp.Run("longtap work_orders_recyclerview " + TestApp.ItemOf(TestApp.Launch(), "WB1001"));
            Assert.Contains("item 1 \"Annuleren\"", screen);
            Assert.DoesNotContain("Nieuwe taak", screen);
            Assert.DoesNotContain("Collega toevoegen", screen);
            // Choosing Annuleren must close the dialog without opening another one.
            Assert.DoesNotContain("[dialog]", TestApp.Run("dialog Annuleren"));

            TestApp.Webservice.UseState(state =>
            {
                // Only the appointment's version is raised, not the work order's, yet the refresh
                // must still bring in the temporary type.
                state.Werkbonnen.Single(w => w.WerkbonID == 1002).WerkbonType = "Tijdelijk";
                state.Afspraken.Single(a => a.AfspraakID == 2003).Versie++;
            });
            screen = TestApp.Run("longtap work_orders_recyclerview " + TestApp.ItemOf(TestApp.Run("refresh refreshLayout"), "WB1002"));
            Assert.Contains("message \"Voor een tijdelijke taak zijn geen acties beschikbaar.\"", screen);
            Assert.DoesNotContain("Afspraak retour", screen);
            // The negative button closes the message dialog, so the test does not end with it
            // open.
            TestApp.Run("dialog negative");
        }

        [Fact]
        public void TheUploadCycleRunsByItselfAndKeepsWhatItCouldNotSend()
        {
            TestApp.LogIn();
            var item = TestApp.ItemOf(TestApp.Launch(), "WB1002");
            var port = TestApp.Webservice.Port;
            string folder = null;
            TestApp.Webservice.UseState(state => folder = state.Folder);
            TestApp.Webservice.Stop();

            // With the server stopped, the retour cannot be sent: WB1002 stays listed while the
            // local appointment is already marked NotDue.
            var screen = TestApp.Run("longtap work_orders_recyclerview " + item, "dialog Afspraak retour");
            Assert.Contains("\"WB1002 | P-502 | Storing\"", screen);
            Assert.True(new AppointmentService().GetAppointmentByAppointmentId(2003, false, false, false).NotDue);

            var restarted = WebserviceServer.Start(port, folder);
            try
            {
                var sent = false;
                // Polls once a second for up to 40 seconds and stops early once the restarted
                // server shows the appointment as not done.
                for (var second = 0; second < 40 && !sent; second++)
                {
                    Thread.Sleep(1000);
                    restarted.UseState(state => sent = state.Afspraken.Single(a => a.AfspraakID == 2003).NietUitgevoerd);
                }
                Assert.True(sent);
                // Once the upload has gone through, a refresh must drop WB1002 from the list.
                Assert.DoesNotContain("\"WB1002 |", TestApp.Run("refresh refreshLayout"));
            }
            finally
            {
                // Stops the restarted server even when an assertion above fails.
                restarted.Stop();
            }
        }

        [Fact]
        public void DayPlanningShowsAColleaguesDayReadOnlyUntilStopped()
        {
            TestApp.LogIn();
            TestApp.Launch();
            var screen = TestApp.Run("menu nav_employee_planning");
            Assert.Contains("emplist_TextView_TeamName TextView \"Team Noord\"", screen);
            Assert.Contains("textView TextView \"Jan de Vries\"", screen);
            Assert.Contains("textView TextView \"Piet Bakker\"", screen);

            // Index 2 of the driver list opens Piet Bakker's day, shown with his name in the title
            // and a stop button.
            screen = TestApp.Run("tap elvDrivers 2");
            Assert.Contains("== WorkOrdersActivity \"TAKEN - Piet Bakker\"", screen);
            Assert.Contains("btn_stop_impersonation ImageButton", screen);
            Assert.Contains("\"WB1003 | P-503 | Onderhoud\"", screen);
            Assert.DoesNotContain("\"WB1002 |", screen);
            // While viewing a colleague's day, the ic_work icon is absent, and the colleague's
            // note replaces the user's own.
            Assert.DoesNotContain("[ic_work]", screen);
            Assert.Contains("\"De bedrijfsbus staat vandaag in de garage aan de Industrieweg.\"", screen);
            Assert.DoesNotContain("Vergeet het keuringsrapport", screen);

            // Stopping returns to the user's own title, work orders and note, and the stop button
            // is removed.
            screen = TestApp.Run("tap btn_stop_impersonation");
            Assert.Contains("== WorkOrdersActivity \"TAKEN\"", screen);
            Assert.DoesNotContain("btn_stop_impersonation", screen);
            Assert.Contains("\"WB1002 | P-502 | Storing\"", screen);
            Assert.DoesNotContain("WB1003", screen);
            Assert.Contains("\"Vergeet het keuringsrapport van de Regenboog niet mee te nemen.\"", screen);
            Assert.DoesNotContain("De bedrijfsbus", screen);
        }

        private static string DayTitle(DateTime day)
        {
            // Joins the Dutch weekday name, a space and the date as dd-MM-yyyy, so the expected
            // title does not depend on the culture of the test machine.
            return new System.Globalization.CultureInfo("nl-NL").DateTimeFormat.GetDayName(day.DayOfWeek) + " " + day.ToString("dd-MM-yyyy");
        }

        private static string DeviceKey(int employeeId)
        {
            string key = null;
            // Returns null when employee has no device row; SingleOrDefault throws if there is
            // more than one.
            TestApp.Webservice.UseState(state => key = state.Apparaten.SingleOrDefault(a => a.MedewerkerID == employeeId)?.DeviceKey);
            return key;
        }

        private static Afspraak Appointment(int appointmentId)
        {
            Afspraak appointment = null;
            TestApp.Webservice.UseState(state => appointment = state.Afspraken.Single(a => a.AfspraakID == appointmentId));
            return appointment;
        }

        private static void MoveAppointment(int appointmentId, string time)
        {
            TestApp.Webservice.UseState(state =>
            {
                // Sets the new time and raises the version together, the same way the other state
                // edits in these tests do.
                var appointment = state.Afspraken.Single(a => a.AfspraakID == appointmentId);
                appointment.Tijd = time;
                appointment.Versie++;
            });
        }
    }
}
