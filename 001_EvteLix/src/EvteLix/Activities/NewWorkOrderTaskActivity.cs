/*
 * Builds a new task for an existing work order and sends it to the web service. The work order id
 * and its schedule text come from Intent extras. Local task templates, sorted by name, fill a
 * spinner whose selection copies a template's work description into the text field. Save validates
 * the fields and shows a confirmation dialog. On confirm the task is sent only when
 * Xamarin.Essentials reports internet access, after which WorkOrdersActivity is notified and the
 * activity finishes with Result.Ok.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Serilog;
using EvteLix.Model;
using Xamarin.Essentials;
namespace EvteLix.Activities
{
    [Activity(Label = "NIEUWE TAAK", Theme = "@style/TalleNorAndroidBase")]
    public class NewWorkOrderTaskActivity : BaseActivity
    {
        private int workOrderId;
        private string workOrderScheduledText;
        private Spinner spinnerTaskTemplates;
        private EditText txtWorkDescription;
        private List<TaskTemplate> taskTemplates = new List<TaskTemplate>();
        /// <summary>
        /// The spinner's only entry when no templates are loaded.
        /// </summary>
        private const string EmptyTaskTemplateText = "- Geen taaksjablonen -";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.NewTaskLayout);
            var appointmentCardView = FindViewById<CardView>(Resource.Id.appointmentCardView);
            appointmentCardView.Visibility = ViewStates.Gone;

            InitMenuWithBackButton();
            Log.Information("NewWorkOrderTaskActivity started");
            SetToolBarColor(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.mainToolbar));

            // A missing extra yields 0, which CreateNewWorkOrder rejects as an invalid work order
            // id.
            workOrderId = Intent.GetIntExtra(BundleWorkOrderId, 0);
            workOrderScheduledText = Intent.GetStringExtra(BundleWorkOrderScheduleText);

            // Templates must be loaded before InitSpinners builds the spinner from them.
            SetData();
            InitTextFields();
            InitButtons();
            InitSpinners();
        }
        private void SetData()
        {
            try
            {
                // On any exception taskTemplates stays the empty list it was initialised with and
                // a toast appears, so the spinner falls back to the placeholder.
                taskTemplates = TaskTemplateService.GetLocalTaskTemplates().OrderBy(r => r.Name).ToList();
            }
            catch
            {
                ShowToastMessage(Resource.String.NoTaskTemplatesFound);
                Log.Information("Error on GetLocalTaskTemplates");
            }
        }

        private void InitTextFields()
        {
            txtWorkDescription = FindViewById<EditText>(Resource.Id.txtWorkDescription);
        }

        void InitButtons()
        {
            var btnSave = FindViewById<ImageButton>(Resource.Id.saveButton);
            btnSave.Click += BtnSave_Click;
        }

        private void InitSpinners()
        {
            spinnerTaskTemplates = FindViewById<Spinner>(Resource.Id.spinnerTaskTemplates);
            AddSpinnerItemsToSpinner(spinnerTaskTemplates, taskTemplates.Select(x => x.Name).ToList(), EmptyTaskTemplateText);
            spinnerTaskTemplates.ItemSelected += spinnerTaskTemplates_ItemSelected;
        }

        /// <summary>
        /// With items, a blank entry is inserted at position 0 to mean no template, so spinner
        /// position p maps to taskTemplates[p - 1]. Example: templates A and B give "", A, B, and
        /// position 2 selects B. With no items the spinner holds only emptyText. The caller passes
        /// a new list from ToList, so the insert does not shift taskTemplates.
        /// </summary>
        private void AddSpinnerItemsToSpinner(Spinner spinner, List<string> spinnerItems, string emptyText)
        {
            if (spinnerItems.Any())
            {
                spinnerItems.Insert(0, "");
            }
            else
            {
                Log.Information("Could not find any " + emptyText);
                spinnerItems = new List<string> { emptyText };
            }
            var adapter = new ArrayAdapter<string>(this, Resource.Layout.color_spinner_layout, spinnerItems.ToArray());
            adapter.SetDropDownViewResource(Resource.Layout.color_spinner_layout);
            spinner.Adapter = adapter;
        }

        private void spinnerTaskTemplates_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Position 0 is the blank or placeholder entry; selecting it clears the description,
            // so going back to it discards typed text.
            if (spinnerTaskTemplates.SelectedItemPosition == 0)
            {
                txtWorkDescription.Text = "";
                return;
            }
            TaskTemplate template = taskTemplates[spinnerTaskTemplates.SelectedItemPosition - 1];
            txtWorkDescription.Text = template.WorkDescription;
            // Puts the cursor after the copied text.
            txtWorkDescription.SetSelection(txtWorkDescription.Text.Length);
        }

        /// <summary>
        /// Returns null after a toast when the description is empty or the work order id is not
        /// positive. Otherwise it builds the task from the work order id, the description and, if a
        /// template is selected, its TaskTemplateId.
        /// </summary>
        private WorkOrderTaskTemplate CreateNewWorkOrder()
        {
            if (string.IsNullOrEmpty(txtWorkDescription.Text) || workOrderId <= 0)
            {
                ShowToastMessage(Resource.String.WorkOrderTaskCreationFieldsMissing);
                return null;
            }
            WorkOrderTaskTemplate template = new WorkOrderTaskTemplate();
            // An ArrayAdapter's item id equals its position, so an id above 0 means a real
            // template was chosen; otherwise TaskTemplateId keeps its default.
            if (spinnerTaskTemplates.SelectedItemId > 0)
            {
                template.TaskTemplateId = taskTemplates[spinnerTaskTemplates.SelectedItemPosition - 1].TaskTemplateId;
            }
            template.WorkOrderId = workOrderId;
            template.WorkDescription = txtWorkDescription.Text;
            return template;
        }

        /// <summary>
        /// Sending happens only in the dialog's positive button handler, which runs after this
        /// method has returned, so the catch below does not cover the web service call.
        /// </summary>
        void BtnSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                Log.Information("Saving new workorder");
                var progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);
                progressBar.Visibility = ViewStates.Visible;

                var newworkorder = CreateNewWorkOrder();
                // Also logs when validation failed and the result is null.
                Log.Information("New workorder created: {@newWorkOrder}", newworkorder);
                if (newworkorder != null)
                {
                    AlertDialog.Builder builder = new AlertDialog.Builder(this);
                    builder.SetTitle(Resource.String.ConfirmWorkOrderCreationTitle);

                    //dialog interface
                    View v = LayoutInflater.Inflate(Resource.Layout.ConfirmWorkOrderCreationLayout, null);
                    v.FindViewById<TextView>(Resource.Id.textAppointmentDate).Text = workOrderScheduledText;
                    if (newworkorder.TaskTemplateId > 0)
                    {
                        // Finds the template name by id rather than by spinner position.
                        v.FindViewById<TextView>(Resource.Id.textTaskTemplateName).Text = taskTemplates.FirstOrDefault(x => x.TaskTemplateId == newworkorder.TaskTemplateId).Name;
                    }
                    v.FindViewById<TextView>(Resource.Id.textWorkOrderDescription).Text = newworkorder.WorkDescription;
                    v.FindViewById<TextView>(Resource.Id.textWorkOrderDescription).SetMaxLines(5);
                    builder.SetView(v);

                    builder.SetMessage("Weet u zeker dat dat u een nieuwe taak aan wilt maken met de volgende gegevens?");

                    builder.SetPositiveButton(Resource.String.Confirm, (senderAlert, args) =>
                    {
                        // Without internet access nothing is sent and the user stays on the form.
                        if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                        {
                            var result = PortusWebservice.CreateNewWorkOrder(CurrentUser.Id, newworkorder);
                            if (result)
                            {
                                // On success the work orders screen is told about the new task and
                                // the caller receives Result.Ok.
                                MessageService.SendMessage(typeof(WorkOrdersActivity), "NewWorkOrder");
                                SetResult(Result.Ok);
                                Finish();
                            }
                            else
                            {
                                Log.Information("Sending new workordertask unsuccesful");
                                ShowToastMessage(Resource.String.WorkOrderTaskSendingMislukt);
                            }
                        }
                        else
                        {
                            Log.Information("Sending new workordertask unsuccesful no internet");
                            ShowToastMessage(Resource.String.WorkOrderTaskSendingMislukt_NoInternetConnection);
                        }
                    });
                    builder.SetNegativeButton(Resource.String.Cancel, (senderAlert, args) =>
                    {
                        progressBar.Visibility = ViewStates.Gone;
                        return;
                    });
                    var dialog = builder.Create();
                    dialog.Show();
                }
                // Show returns without waiting for a button, so the progress bar is hidden as soon
                // as the dialog appears, or right after failed validation.
                progressBar.Visibility = ViewStates.Gone;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "[EXCEPTION] {ex}", ex);
                ShowToastMessage(Resource.String.WorkOrderTaskSendingFailed);
            }
        }
    }
}
