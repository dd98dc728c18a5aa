/*
 * Collects customer details for a temporary task from a form and checks the required fields. It
 * then asks the user to confirm in a dialog. On yes, it sends the ticket to the webservice and
 * notifies the work orders screen. OnCreate wires the save button. BtnSave_Click builds the ticket
 * through CreateEmergencyTicket, which returns null when validation fails, and only a non-null
 * ticket leads to the confirmation dialog. The creatingTicket flag makes the handler ignore clicks
 * while one is being handled, and the dialog's buttons either close the activity or reset the
 * progress state.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using EvteLix.Model;
using Android.Support.V7.Widget;

namespace EvteLix.Activities
{
    [Activity(Label = "TIJDELIJKE TAAK", Theme = "@style/TalleNorAndroidBase")]
    public class EmergencyTicketActivity : BaseActivity
    {
        /// <summary>
        /// Set at the start of a save click and cleared at its end or by the dialog's No button; a
        /// click that arrives while it is true returns at once.
        /// </summary>
        private bool creatingTicket;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_emergency_ticket);
            InitMenuWithBackButton();
            Serilog.Log.Information("EmergencyTicketActivity started");

            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetToolBarColor(toolbar);

            InitButtons();

            // Asks for the soft keyboard to be visible when the window appears, so the user can
            // start typing into the form straight away.
            this.Window.SetSoftInputMode(SoftInput.StateVisible);
        }

        /// <summary>
        /// Reads the form fields and returns a ticket, or null when any required field is empty.
        /// Name, street, house number, residence and description are required; postcode and phone
        /// may be left empty.
        /// </summary>
        private EmergencyTicket CreateEmergencyTicket()
        {
            List<EditText> requiredFields = new List<EditText>();

            var TxtSchemaName = FindViewById<EditText>(Resource.Id.TxtSchemaName);
            requiredFields.Add(TxtSchemaName);
            
            var TxtSchemaStreet = FindViewById<EditText>(Resource.Id.TxtSchemaStreet);
            requiredFields.Add(TxtSchemaStreet);
               
            var TxtSchemaHouseNumber = FindViewById<EditText>(Resource.Id.TxtSchemaHouseNumber);
            requiredFields.Add(TxtSchemaHouseNumber);

            var TxtSchemaPostcode = FindViewById<EditText>(Resource.Id.TxtSchemaPostcode);

            var TxtSchemaResidence = FindViewById<EditText>(Resource.Id.TxtSchemaResidence);
            requiredFields.Add(TxtSchemaResidence);

            var TxtSchemaPhone = FindViewById<EditText>(Resource.Id.TxtSchemaPhone);

            var TxtSchemaDescription = FindViewById<EditText>(Resource.Id.TxtSchemaDescription);
            requiredFields.Add(TxtSchemaDescription);
            
            // The loop does not stop at the first empty field. If street and description are both
            // blank, both get the error marker and a single toast follows.
            bool isValid = true;
            foreach(EditText item in requiredFields)
            {
                if (string.IsNullOrEmpty(item.Text))
                {
                    item.Error = GetText(Resource.String.localization_enterfield);
                    isValid = false;
                }
            }

            if (!isValid)
            {
                ShowToastMessage(Resource.String.localization_you_are_missing_some_fields);
                return null;
            }
            
            // Copies the text of all seven fields and links the ticket to the signed-in user
            // through CurrentUser.Id.
            var emergencyTicket = new EmergencyTicket
            {
                Customer = TxtSchemaName.Text,
                StreetCustomer = TxtSchemaStreet.Text,
                HouseNumberCustomer = TxtSchemaHouseNumber.Text,
                PostalCodeCustomer = TxtSchemaPostcode.Text,
                CityCustomer = TxtSchemaResidence.Text,
                PhoneCustomer = TxtSchemaPhone.Text,
                Description = TxtSchemaDescription.Text,
                UserId = CurrentUser.Id,
            };

            return emergencyTicket;
        }

        private void InitButtons()
        {
            var btnSave = FindViewById<ImageButton>(Resource.Id.BtnSave);
            btnSave.Click += BtnSave_Click;
        }

        /// <summary>
        /// Builds the ticket and, if the form is valid, shows a confirmation dialog listing the
        /// address, place, phone and description.
        /// </summary>
        private void BtnSave_Click(object sender, System.EventArgs e)
        {
            if (creatingTicket)
            {
                return;
            }

            creatingTicket = true;
            var progressBar = FindViewById<ProgressBar>(Resource.Id.progressbar_emergency);
            progressBar.Visibility = ViewStates.Visible;

            var ticket = CreateEmergencyTicket();

            Serilog.Log.Information("Saving emergency ticket {ticket}", ticket);

            // A null ticket means validation has already marked the fields and shown a toast, so
            // no dialog is built.
            if(ticket != null)
            {
                // The field texts are read again here only to fill the dialog; they are the same
                // values CreateEmergencyTicket has just copied into the ticket.
                string strName = FindViewById<EditText>(Resource.Id.TxtSchemaName).Text;
                string strStreet = FindViewById<EditText>(Resource.Id.TxtSchemaStreet).Text;
                string strHousenumber = FindViewById<EditText>(Resource.Id.TxtSchemaHouseNumber).Text;
                string strPostcode = FindViewById<EditText>(Resource.Id.TxtSchemaPostcode).Text;
                string strResidence = FindViewById<EditText>(Resource.Id.TxtSchemaResidence).Text;
                string strPhone = FindViewById<EditText>(Resource.Id.TxtSchemaPhone).Text;
                string strDescription = FindViewById<EditText>(Resource.Id.TxtSchemaDescription).Text;

                var alert = new AlertDialog.Builder(this);
            
                alert.SetTitle(Resource.String.localization_verify_emergency_ticket);
                LayoutInflater inflater = this.LayoutInflater;
                View dialogCustomLayout = inflater.Inflate(Resource.Layout.dialog_emergency_ticket, null);

                // Street and house number are joined with a space, and postcode and residence with
                // a comma. For example, postcode "1234" and residence "Town" give "1234, Town".
                dialogCustomLayout.FindViewById<TextView>(Resource.Id.TxtCustomerAddress).Text = strStreet + " " + strHousenumber;
                dialogCustomLayout.FindViewById<TextView>(Resource.Id.TxtCustomerPlace).Text = strPostcode + ", " + strResidence;
                dialogCustomLayout.FindViewById<TextView>(Resource.Id.TxtCustomerPhone).Text = strPhone;
                dialogCustomLayout.FindViewById<TextView>(Resource.Id.TxtCustomerDescription).Text = strDescription;
                // Caps the shown description at five lines so a long text does not stretch the
                // dialog.
                dialogCustomLayout.FindViewById<TextView>(Resource.Id.TxtCustomerDescription).SetMaxLines(5);
                
                alert.SetView(dialogCustomLayout);
                alert.SetMessage("Weet u zeker dat dat u een tijdelijke taak aan wilt maken voor " + strName + " met de volgende gegevens?");
                alert.SetPositiveButton(Resource.String.yes, (senderAlert, args) => {

                    // The insert runs before the message and Finish, so the work orders screen is
                    // told only after the webservice call returns.
                    PortusWebservice.InsertEmergencyTicket(ticket);
                    // Notify WorkOrdersActivity that emergency ticket was added succesful.
                    MessageService.SendMessage(typeof(WorkOrdersActivity), "NewEmergencyTicket");

                    // Go back to the workordersview.
                    Finish();
                });

                // On no, the form stays open with its values, so the user can edit them and save
                // again.
                alert.SetNegativeButton(Resource.String.no, (senderAlert, args) => {
                    progressBar.Visibility = ViewStates.Gone;
                    creatingTicket = false;
                });

                Dialog dialog = alert.Create();
                dialog.Show();
            }

            // Show does not wait for a button press, so these lines run right after the dialog
            // appears, and also after a failed validation.
            progressBar.Visibility = ViewStates.Gone;
            creatingTicket = false;
        }
    }
}
