using EvteLix.Services.Users;
using Xunit;

namespace EvteLix.Tests
{
    /// <summary>
    /// J10 colleagues on an appointment, J31 emergency work order, J32 plan myself on a work order, J33 follow-up task:
    /// through the device against the web-service stand-in, as a user runs them.
    /// </summary>
    public class NewWorkTests
    {
        public NewWorkTests()
        {
            TestApp.Start();
        }

        [Fact]
        public void TwoColleaguesAddedToAnAppointmentComeBackAmongItsMechanics()
        {
            TestApp.LogIn();
            TestApp.Launch();
            // A long tap on row 2 opens its action dialog, and the chosen item opens the colleague
            // screen.
            var screen = TestApp.Run("longtap work_orders_recyclerview 2", "dialog Collega toevoegen");
            Assert.Contains("== AddColleagueToAppointmentActivity", screen);
            Assert.Contains("textView TextView \"Kees Smit\"", screen);

            screen = TestApp.Run("tap lvColleagues 1", "tap lvColleagues 2");
            // Each tapped colleague row is expected to be highlighted with the #009FE5 background.
            Assert.Contains("#1 [background #009FE5]", screen);
            Assert.Contains("#2 [background #009FE5]", screen);

            screen = TestApp.Run("tap btnSave", "refresh refreshLayout", "tap text_view_workorder_mechanic 2");
            Assert.Contains("== MechanicsActivity", screen);
            Assert.Contains("Piet Bakker", screen);
            Assert.Contains("Kees Smit", screen);
        }

        [Fact]
        public void EmergencyTicketRefusesEmptyRequiredFieldsAndComesBackAsAWorkOrder()
        {
            TestApp.LogIn();
            TestApp.Launch();
            // Only the name is filled in, so saving must flag the other required fields.
            var screen = TestApp.Run("menu home", "menu nav_emergency_ticket", "type TxtSchemaName Fam. Smit", "tap BtnSave");
            Assert.Contains("TxtSchemaStreet EditText hint \"Straat\" error \"Vul dit veld in\"", screen);
            // The postcode line ends right after its hint, so no error is shown on it.
            Assert.Contains("TxtSchemaPostcode EditText hint \"Postcode\"" + System.Environment.NewLine, screen);
            Assert.Contains("Niet alle velden zijn ingevuld.", screen);
            // No confirmation dialog may open while required fields are empty.
            Assert.DoesNotContain("[dialog]", screen);

            screen = TestApp.Run("type TxtSchemaStreet Lindelaan", "type TxtSchemaHouseNumber 7", "type TxtSchemaResidence Diemen",
                "type TxtSchemaDescription Lekkage in de keuken", "tap BtnSave");
            // With all required fields filled, saving shows a summary with the address instead of
            // errors.
            Assert.DoesNotContain("error", screen);
            Assert.Contains("TxtCustomerAddress TextView \"Lindelaan 7\"", screen);

            // Confirming sends the ticket; it returns as a work order whose title holds
            // "Tijdelijk".
            screen = TestApp.Run("dialog positive");
            Assert.Contains("== WorkOrdersActivity", screen);
            Assert.Contains("| Tijdelijk\"", screen);
            Assert.Contains("text_view_workorder_customer_address_name TextView \"Fam. Smit\"", screen);
            Assert.Contains("text_view_workorder_customer_address TextView \"Lindelaan 7\"", screen);
            Assert.Contains("\"Lekkage in de keuken\"", screen);
        }

        [Fact]
        public void MakeAppointmentSearchesAWorkOrderAndPlansTheUserOnItToday()
        {
            TestApp.LogIn();
            TestApp.Launch();
            // The search term matches only work order 1002, so 1001 must not be listed.
            var screen = TestApp.Run("menu home", "menu nav_make_appointment", "type etSearchTerm aalsmeer", "tap btnSearch");
            Assert.Contains("work_order_title_text TextView \"WB1002 | P-502\"", screen);
            Assert.DoesNotContain("WB1001", screen);

            // Selecting the found order and picking 16:45 as start time fills the appointment
            // form.
            screen = TestApp.Run("tap rvOrders 0", "pick npStartHours 16", "pick npStartMinutes 45");
            Assert.Contains("txtOrder TextView \"WB1002 | P-502\"", screen);

            screen = TestApp.Run("tap btnSave");
            Assert.Contains("== WorkOrdersActivity", screen);
            // After saving, the new appointment shows the picked time in the work-order list.
            Assert.Contains("text_view_workorder_appointment TextView \"16:45 uur\"", screen);
        }

        [Fact]
        public void FollowUpTasksFromATemplateAndInFreeTextComeBackAsWorkOrders()
        {
            TestApp.LogIn();
            TestApp.Launch();
            // Picking a template fills the work description with that template's text.
            var screen = TestApp.Run("longtap work_orders_recyclerview 2", "dialog Nieuwe taak", "pick spinnerTaskTemplates Nazorg");
            Assert.Contains("txtWorkDescription EditText \"Controle van de installatie na de reparatie.\"", screen);

            screen = TestApp.Run("tap saveButton");
            // Saving shows a summary with the template name before the final confirmation.
            Assert.Contains("textTaskTemplateName TextView \"Nazorg\"", screen);
            screen = TestApp.Run("dialog positive");
            Assert.Contains("== WorkOrdersActivity", screen);
            Assert.Contains("\"Controle van de installatie na de reparatie.\"", screen);

            // A second task without a template, using free text only, follows the same
            // save-and-confirm path.
            screen = TestApp.Run("longtap work_orders_recyclerview 2", "dialog Nieuwe taak", "type txtWorkDescription Radiator vervangen", "tap saveButton", "dialog positive");
            Assert.Contains("\"Radiator vervangen\"", screen);
        }

        [Fact]
        public void AUserNotAllowedSeesNoNewWorkActions()
        {
            // The four flags are changed on the user object and stored with SetCurrentUser before
            // Launch, so the app reads them when it starts.
            var user = TestApp.LogIn();
            user.AuthorizedToMakeEmergencyTicket = false;
            user.AuthorizedToMakeAppointment = false;
            user.AuthorizedToMakeNewWorkOrderTask = false;
            user.AuthorizedToAddColleague = false;
            new UserService().SetCurrentUser(user);
            TestApp.Launch();

            var screen = TestApp.Run("longtap work_orders_recyclerview 2");
            // Without the flags, the long-tap dialog still lists "Afspraak retour" first but
            // neither new task nor colleague.
            Assert.Contains("item 0 \"Afspraak retour\"", screen);
            Assert.DoesNotContain("Nieuwe taak", screen);
            Assert.DoesNotContain("Collega toevoegen", screen);

            // The dialog is cancelled first, so the navigation menu can open.
            screen = TestApp.Run("dialog Annuleren", "menu home");
            Assert.Contains("nav_logout", screen);
            Assert.DoesNotContain("nav_emergency_ticket", screen);
            Assert.DoesNotContain("nav_make_appointment", screen);
        }
    }
}
