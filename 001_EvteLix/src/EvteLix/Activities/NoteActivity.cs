using Android.App;
using Android.OS;
using Android.Widget;
using Serilog;
using System;
using Xamarin.Essentials;

namespace EvteLix.Activities
{
    /// <summary>
    /// Class for the "Notitie" page. On this page, users can add a new note to a work order
    /// </summary>
    [Activity(Label = "Notitie", Theme = "@style/CoCoAndroidBase")]
    public class NoteActivity : BaseActivity
    {
        private int userId;
        private int workOrderId;
        private EditText etNoteText;
        private ImageButton btnSaveNote;

        /// <inheritdoc />
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.NoteLayout);

            Log.Information("{activity} started.", nameof(NoteActivity));

            // Initialiseer de menubalk met de gewenste instellingen
            InitMenuWithBackButton();

            // Stel de kleur van de menubalk in
            SetToolBarColor(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.ToolBar));

            // De UI-elementen van deze activiteit uit de layout opsporen
            SetupUi();

            // Het opzetten van eventhandlers met de uit te voeren acties
            SetupEventHandlers();

            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                Toast.MakeText(this, Application.Context.Resources.GetString(Resource.String.NoInternetConnection), ToastLength.Long).Show();
                Finish();
            }
            else
            {
                workOrderId = Intent.GetIntExtra("WorkOrderId", 0);
                userId = Intent.GetIntExtra("UserId", 0);

                // Toetsenbord bij het laden tonen
                Window.SetSoftInputMode(Android.Views.SoftInput.StateVisible);
            }
        }

        /// <summary>
        /// Haalt de onderliggende UI elementen/views op uit de layout
        /// </summary>
        private void SetupUi()
        {
            etNoteText = FindViewById<EditText>(Resource.Id.etNote);
            btnSaveNote = FindViewById<ImageButton>(Resource.Id.ButtonSaveNote);
        }

        /// <summary>
        /// Koppel eventhandlers
        /// </summary>
        private void SetupEventHandlers()
        {
            btnSaveNote.Click += BtnSaveNote_Click;

            etNoteText.KeyPress += (sender, e) =>
            {
                e.Handled = false;

                // if we've got a simple key event, and it's the enter key.
                if (e.Event.Action == Android.Views.KeyEventActions.Down && e.KeyCode == Android.Views.Keycode.Enter)
                {
                    // show a toast message using the edit text
                    Toast.MakeText(this, etNoteText.Text, ToastLength.Short).Show();
                    e.Handled = true;
                }
            };
        }

        /// <summary>
        /// Als er geen internetverbinding is of er geen notitie is ingevuld, dan wordt er een melding gegeven
        /// Anders wordt de notitie via de webservice opgeslagen en wordt de activiteit afgesloten
        /// </summary>
        private void BtnSaveNote_Click(object sender, EventArgs e)
        {
            // Controleer verbinding
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                Toast.MakeText(this, Application.Context.Resources.GetString(Resource.String.NoInternetConnection), ToastLength.Long).Show();
            }
            else
            {
                // Geen lege notities opslaan.
                if (string.IsNullOrWhiteSpace(etNoteText.Text))
                {
                    Toast.MakeText(this, Application.Context.Resources.GetString(Resource.String.NoteMustBeEntered), ToastLength.Long).Show();
                }
                else
                {
                    try
                    {
                        if (!PortusWebservice.AddNote(CurrentUser.Id, userId, workOrderId, DateTime.Now, etNoteText.Text))
                        {
                            Toast.MakeText(this, Application.Context.Resources.GetString(Resource.String.NoteNotSavedTryAgain), ToastLength.Long).Show();
                        }
                        else
                        {
                            Finish();
                        }
                    }
                    catch (Exception exception)
                    {
                        // Melding gegeven aan gebruiker dat noot niet opgeslagen kan worden
                        ShowToastMessage(Resource.String.SaveNoteFailed);

                        Log.Error(exception, "SaveNote - Could not save note");
                    }
                }
            }
        }
    }
}
