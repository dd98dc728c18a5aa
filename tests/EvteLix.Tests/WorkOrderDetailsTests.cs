/*
 * Drives the app through TestApp's device commands and checks the returned screen text, including
 * messages marked "] " and intents logged as "[intent]". The constructor runs TestApp.Start before
 * each test. Each test then stores a user with LogIn, and LaunchAfterLogin syncs and opens the
 * work-order list before Open taps a work order. Some steps a person would do on other screens are
 * written straight into the local database by helpers instead: hours, an activity line, checklist
 * answers and signatures. Results are checked on the server through its client or through its
 * state file.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using EvteLix.Model;
using EvteLix.RENVITROAndroidWebService;
using EvteLix.Services.CheckLists;
using EvteLix.Services.Users;
using EvteLix.Services.WorkOrders;
using Newtonsoft.Json;
using Xunit;
using Image = EvteLix.Model.Image;

namespace EvteLix.Tests
{
    /// <summary>
    /// J11-J14, J25, J27-J29: the work-order details and the screens it opens, through the device against the
    /// web-service stand-in. Each test starts from a wiped local database and the full sync a login ends with.
    /// </summary>
    public class WorkOrderDetailsTests
    {
        /// <summary>
        /// xUnit builds the class once per test, so each test starts with the app closed, a wiped
        /// database, reset settings and a new server on the run's port.
        /// </summary>
        public WorkOrderDetailsTests()
        {
            TestApp.Start();
        }

        [Fact]
        public void DetailsShowTheWorkOrderAndAColleaguesAppointmentIsReadOnly()
        {
            TestApp.LogIn();
            TestApp.LaunchAfterLogin();
            var screen = TestApp.Open("WB1001");
            Assert.Contains("== WorkOrderDetailsActivity \"TAAK\"", screen);
            foreach (var shown in new[] { "textWorkOrderNumber TextView \"WB1001\"", "textProjectNumber TextView \"P-501\"",
                "textWorkOrderType TextView \"Onderhoud\"", "textProjectmanager TextView \"Sanne Jansen\"",
                "textWorkOrderDescription TextView \"Jaarlijks onderhoud cv-installatie in de ketelruimte.\"",
                "textWorkOrderName TextView \"Het Anker, complex Zuid\"", "textWorkOrderAddress TextView \"Kerkstraat 12\"",
                "textWorkOrderZipcodeCity TextView \"1234 AB, Amsterdam\"", "textWorkOrderAddressTel TextView \"0201112233\"", "textWorkOrderAddressTel2 TextView \"0651234567\"" })
            {
                Assert.Contains(shown, screen);
            }

            // LogOff followed by LogIn as employee 2 switches the active user, and
            // LaunchAfterLogin syncs again for that user. For this user WB1001 shows only a view
            // mode: there is no add-hours button, the finished choice is disabled, and tapping the
            // hours card shows a refusal while the details screen stays open.
            TestApp.LogOff();
            TestApp.LogIn(2, "p.bakker");
            TestApp.LaunchAfterLogin();
            screen = TestApp.Open("WB1001");
            Assert.Contains("textWorkOrderNumber TextView \"WB1001\"", screen);
            Assert.Contains("navigation_bottom_edit \"Bekijken\"", screen);
            Assert.DoesNotContain("imageButtonAddHours", screen);
            Assert.Contains("radioButtonIsFinishedYes RadioButton \"Ja\" [disabled]", screen);
            screen = TestApp.Run("tap cardViewHours");
            Assert.Contains("] Deze taak is alleen te bekijken; deze actie is niet mogelijk.", screen);
            Assert.Contains("== WorkOrderDetailsActivity", screen);
        }

        [Fact]
        public void MechanicsCountListsThePlannedMechanicsAndTappingOneDialsThem()
        {
            TestApp.LogIn();
            var list = TestApp.LaunchAfterLogin();
            // ItemOf finds the list item number of the WB1001 row, and tapping that row's mechanic
            // text opens the mechanics list.
            var screen = TestApp.Run("tap text_view_workorder_mechanic " + TestApp.ItemOf(list, "WB1001"));
            Assert.Contains("== MechanicsActivity \"MONTEURS\"", screen);
            Assert.Contains("MechanicName TextView \"Jan de Vries\"", screen);
            Assert.Contains("MechanicPhone TextView \"0623456789\"", screen);

            // ItemOf takes the last "#N" line above the first line that contains "Piet Bakker", so
            // the tap goes to that item's phone view.
            screen = TestApp.Run("tap MechanicPhone " + TestApp.ItemOf(screen, "Piet Bakker"));
            Assert.Contains("[intent] Intent { act=android.intent.action.DIAL dat=tel:0623456789 }", screen);
        }

        [Fact]
        public void AddressOpensTheMapsAndPhoneNumberTheDialer()
        {
            TestApp.LogIn();
            TestApp.LaunchAfterLogin();
            TestApp.Open("WB1001");

            var screen = TestApp.Run("tap textWorkOrderAddress");
            // Street, zip code and city are joined with "+" into a maps place address. Each phone
            // field dials its own number.
            Assert.Contains("[intent] Intent { act=android.intent.action.VIEW dat=https://www.google.nl/maps/place/Kerkstraat+12+1234+AB+Amsterdam }", screen);
            screen = TestApp.Run("tap textWorkOrderAddressTel");
            Assert.Contains("[intent] Intent { act=android.intent.action.DIAL dat=tel:0201112233 }", screen);
            screen = TestApp.Run("tap textWorkOrderAddressTel2");
            Assert.Contains("[intent] Intent { act=android.intent.action.DIAL dat=tel:0651234567 }", screen);
        }

        [Fact]
        public void ActivityIsListedOnTheDetailsAndReachesTheStandInAfterFinishing()
        {
            // Employee 2's WB1003 has appointment 2004. Its activities screen already lists one
            // activity before anything is added.
            var user = TestApp.LogIn(2, "p.bakker");
            TestApp.LaunchAfterLogin();
            TestApp.Open("WB1003");

            var screen = TestApp.Run("tap imageButtonAddActivity");
            Assert.Contains("recyclerViewActivities", screen);
            Assert.Contains("textViewActivityMDescription TextView \"Radiatorkranen in de winkel vastgezet; lekkage onder het raam gemeld.\"", screen);
            // Saving with an empty description shows a prompt in txtSaveActivity instead of
            // saving.
            screen = TestApp.Run("tap imageButtonAddActivity");
            Assert.Contains("txtSaveActivity TextView \"Vul een omschrijving van de werkzaamheden in.\"", screen);
            screen = TestApp.Run("type txtActivityDescription Vier radiatoren vervangen en ontlucht.", "tap imageButtonAddActivity");
            Assert.Contains("textWorkOrderActivityDescription TextView \"Vier radiatoren vervangen en ontlucht.\"", screen);

            // The hours 07:30 to 11:00 are stored directly, so the finish passes its hours check.
            TestApp.PutHours(2004, 2, 7, 30, 11, 0);
            // "dialog positive" confirms the finish question. The app then returns to the list and
            // reports WB1003 as sent.
            screen = TestApp.Run("check radioButtonIsFinishedYes", "tap buttonConfirmFinishWorkOrder", "dialog positive");
            Assert.Contains("== WorkOrdersActivity", screen);
            Assert.Contains("] Taak WB1003 is verzonden.", screen);

            // Reading work order 1003 back from the server and matching on employee 2 and the
            // typed text proves the activity was uploaded with the finish.
            var activities = TestApp.Server(user).GetWerkbonData(new Werkbon { WerkbonID = 1003 }).Werkzaamheden;
            Assert.Contains(activities, a => a.MedewerkerID == 2 && a.Omschrijving == "Vier radiatoren vervangen en ontlucht.");
        }

        [Fact]
        public void NoteReachesTheProjectManagerAndAnEmptyOneIsRefused()
        {
            var user = TestApp.LogIn();
            TestApp.LaunchAfterLogin();
            TestApp.Open("WB1001");

            // The note screen opens from the bottom more-options menu. An empty save shows a
            // prompt and stays on the screen, while a filled one returns to the details.
            var screen = TestApp.Run("menu navigation_bottom_more_options", "tap textBottomSheetAddNote");
            Assert.Contains("== NoteActivity \"Notitie\"", screen);
            screen = TestApp.Run("tap ButtonSaveNote");
            Assert.Contains("] Vul eerst een notitie in.", screen);
            screen = TestApp.Run("type etNote Graag een extra radiator bestellen.", "tap ButtonSaveNote");
            Assert.Contains("== WorkOrderDetailsActivity", screen);

            // Employee 3's notes must hold the typed text, preceded by the work order number and
            // the mechanic's name.
            var notes = TestApp.Server(user).GetNotes(3);
            Assert.Contains(notes, n => n.Opmerking == "Werkbon WB1001 (Jan de Vries): Graag een extra radiator bestellen.");
        }

        [Fact]
        public void OnlineDossierAndHourPortalOpenInTheBrowserWithATokenFromTheStandIn()
        {
            TestApp.LogIn();
            var screen = TestApp.LaunchAfterLogin();
            // The hour portal is opened from the main menu and the online dossier from the
            // details' more-options menu. Each must give a VIEW intent whose auth value is a token
            // that comes from the server.
            screen = TestApp.Run("menu home", "menu nav_time_registration");
            AssertPortalIntent(screen, "https://voorbeeld.workorders.example/uren/account/login?auth=");

            TestApp.Open("WB1001");
            screen = TestApp.Run("menu navigation_bottom_more_options", "tap textBottomSheetOnlineDossier");
            AssertPortalIntent(screen, "https://voorbeeld.workorders.example/onlinedossier/account/login?auth=");

            // More than 15 minutes after the login the portal logs in again, which the stand-in refuses: the login shows.
            TestApp.LaunchAfterLogin();
            // LastLoggedIn is moved back 20 minutes and saved, so opening the portal logs in
            // again. The server refuses that login, so the login screen must appear, without the
            // unexpected-error text.
            var users = new UserService();
            var user = users.GetActiveUser();
            user.LastLoggedIn = DateTime.Now.AddMinutes(-20);
            users.Update(user);
            screen = TestApp.Run("menu home", "menu nav_time_registration");
            Assert.Contains("== LoginActivity", screen);
            Assert.DoesNotContain("onverwachte fout", screen);
        }

        [Fact]
        public void FinishingChecksHoursActivityAndChecklistThenUploadsHoursAndSignatures()
        {
            TestApp.LogIn();
            TestApp.LaunchAfterLogin();
            TestApp.Open("WB1002");
            // Each attempt is the finish tap followed by "dialog positive". The checks appear in
            // this order: the finished choice, the confirmation, the hours, an activity and the
            // checklist. Each missing piece stops the finish with its own message.
            const string finish = "tap buttonConfirmFinishWorkOrder";

            var screen = TestApp.Run(finish, "dialog positive");
            Assert.Contains("] Geef eerst aan of de werkzaamheden gereed zijn.", screen);
            screen = TestApp.Run("check radioButtonIsFinishedYes", finish);
            Assert.Contains("message \"Weet u zeker dat u deze taak wilt afronden?\"", screen);
            screen = TestApp.Run("dialog positive");
            Assert.Contains("] Vul eerst de uren in.", screen);

            // From 13:00 to 16:30 is 12600 seconds, and the state must later give (EindTijd −
            // BeginTijd) / 3600 = 3.5.
            TestApp.PutHours(2003, 1, 13, 0, 16, 30);
            screen = TestApp.Run(finish, "dialog positive");
            Assert.Contains("] Vul eerst de uitgevoerde werkzaamheden in.", screen);

            TestApp.Run("tap imageButtonAddActivity", "type txtActivityDescription Warmtepomp gereset en sensor vervangen.", "tap imageButtonAddActivity");
            screen = TestApp.Run(finish, "dialog positive");
            Assert.Contains("] De taak kan niet worden afgerond zolang er vragen onbeantwoord zijn.", screen);

            // WB1002's answers and signatures are written straight into the local database, as
            // their screens would store them.
            AnswerChecklist(1002);
            PutSignatures(1002);
            // WB1001 is answered too but not finished: its answers stay on the device.
            AnswerChecklist(1001);
            screen = TestApp.Run(finish, "dialog positive");
            Assert.Contains("== WorkOrdersActivity", screen);
            Assert.DoesNotContain("\"WB1002 | P-502 | Storing\"", screen);
            Assert.Contains("] Taak WB1002 is verzonden.", screen);
            // State deserialises the server's state file, so these asserts see what the server
            // stored rather than what a client call returns.
            var state = TestApp.State;
            var sent = state.Werkbonnen.Single(w => w.WerkbonID == 1002);
            Assert.Equal(1, sent.WerkbonWerkGereed);
            Assert.Equal(Convert.ToBase64String(Signature), sent.WerkbonHandtekeningUitvoerder);
            Assert.Equal(Convert.ToBase64String(Signature), sent.WerkbonHandtekeningOpdrachtgever);
            Assert.Equal("Familie de Boer", sent.WerkbonNaamOpdrachtgever);
            var hours = state.Afspraken.Single(a => a.AfspraakID == 2003);
            Assert.Equal(3.5, (hours.EindTijd - hours.BeginTijd) / 3600d);
            Assert.Equal(0, state.ControlelijstVragen.Single(q => q.ControlelijstVraagID == 5002).Voldoet01);

            // The finished work order is not sent again.
            screen = TestApp.Run("refresh refreshLayout") + TestApp.Run("wait");
            // The refresh screen and the wait screen are concatenated so that both are checked.
            // Neither may contain ERROR or the WB1002 row, so a sync after the finish leaves the
            // finished work order out.
            Assert.DoesNotContain("ERROR", screen);
            Assert.DoesNotContain("\"WB1002 | P-502 | Storing\"", screen);
        }

        /// <summary>
        /// The same bytes are saved as both signatures, and they are compared in base64 against
        /// both stored signature fields.
        /// </summary>
        private static readonly byte[] Signature = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGNgAAAAAgAB4iG8MwAAAABJRU5ErkJggg==");

        /// <summary>Answers every question of the work order's checklist, as the checklist screen's view holders store them.</summary>
        private static void AnswerChecklist(int workOrderId)
        {
            // CheckListService needs the Android context that TestDevice's static constructor set.
            var checklist = new CheckListService(Android.App.Application.Context);
            // Each question is marked changed and stored, and then its answer is saved by type.
            // YesNo gets Yes, Open gets fixed text, and MultipleChoice gets the first option's id.
            // Any other type gets no answer.
            foreach (var question in checklist.GetLocalQuestions(workOrderId, false))
            {
                question.HasChanged = true;
                checklist.Update(question);
                var answer = question.Answer;
                switch (question.Type)
                {
                    case QuestionType.YesNo:
                        answer.AnswerType = AnswerType.Yes;
                        checklist.SaveAnswerYesNo(answer);
                        break;
                    case QuestionType.Open:
                        answer.AnswerOpenQuestion = "Sensor defect.";
                        checklist.SaveAnswerOpenQuestion(answer);
                        break;
                    case QuestionType.MultipleChoice:
                        // First() throws if a multiple-choice question has no options.
                        answer.AnswerId = answer.AnswerMultipleChoice.First().ChecklistQuestionAnswerId;
                        checklist.SaveSelectedOption(answer);
                        break;
                }
            }
        }

        /// <summary>The mechanic's and the customer's signature, as the signature screen stores them.</summary>
        private static void PutSignatures(int workOrderId)
        {
            var workOrders = new WorkOrderService();
            // The mechanic's signature is saved without a name. The customer's is saved with
            // "Familie de Boer", which the server must store as WerkbonNaamOpdrachtgever.
            workOrders.SaveSignatureToWorkOrder(workOrderId, new Image { WorkOrderId = workOrderId, ImageType = ImageType.Signature, Source = Signature });
            workOrders.SaveSignatureToWorkOrder(workOrderId, new Image { WorkOrderId = workOrderId, ImageType = ImageType.CustomerSignature, Source = Signature }, "Familie de Boer");
        }

        /// <summary>A browser intent to the portal address with a token the stand-in handed out (kept in its state file).</summary>
        private static void AssertPortalIntent(string screen, string address)
        {
            // After the escaped address the pattern takes exactly 32 lowercase hex characters,
            // followed by " }". Group 1 is the token.
            var intent = Regex.Match(screen, @"\[intent\] Intent \{ act=android\.intent\.action\.VIEW dat=" + Regex.Escape(address) + @"([0-9a-f]{32}) \}");
            Assert.True(intent.Success, screen);
            var token = intent.Groups[1].Value;
            // The token must occur somewhere in the serialised server state, which shows it was
            // issued by the server.
            Assert.Contains(token, JsonConvert.SerializeObject(TestApp.State));
        }
    }
}
