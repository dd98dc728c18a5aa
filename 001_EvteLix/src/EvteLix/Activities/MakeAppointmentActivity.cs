/*
 * Searches work orders by a typed term through the web service. The user can open a result in a
 * confirmation screen, or long-press it to create a new task. Results replace the contents of the
 * workOrders list held by the adapter, sorted by Number. The confirmation screen is started for a
 * result, and when it returns OK this activity also returns OK and closes.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using EvteLix.Adapters;
using EvteLix.Model;
using Result = Android.App.Result;

namespace EvteLix.Activities
{
    [Activity(Theme = "@style/CoCoAndroidBase", Label = "NIEUWE TAAK TOEVOEGEN")]
    public class MakeAppointmentActivity : BaseActivity
    {
        /// <summary>
        /// Request code that OnActivityResult matches to recognise a reply from the confirmation
        /// screen.
        /// </summary>
        private const int AddWorkOrderRequestCode = 202;

        private MakeAppointmentAdapter adapter;
        private List<WorkOrder> workOrders;

        private EditText etSearchTerm;
        private Button btnSearch;

        //Showing Dialog
        private List<string> dialogItems;
        private AlertDialog alertDialog;
        /// <summary>
        /// Set false when the long-press dialog is shown, and true after Cancel dismisses it, so
        /// Dismiss is called at most once per showing.
        /// </summary>
        private bool dialogIsDismissed;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.MakeAppointmentLayout);

            SetToolBarColor(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.mainToolBar));

            etSearchTerm = FindViewById<EditText>(Resource.Id.etSearchTerm);

            btnSearch = FindViewById<Button>(Resource.Id.btnSearch);
            btnSearch.Click += btnSearch_Click;

            // At first, present an empty set of work orders
            workOrders = new List<WorkOrder>();

            InitRecyclerView();
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Passes success back to the caller and closes. Other results leave the search screen
            // open.
            if (requestCode == AddWorkOrderRequestCode && resultCode == Result.Ok)
            {
                SetResult(Result.Ok);
                Finish();
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchWorkOrders(etSearchTerm.Text);
        }

        private void SearchWorkOrders(string searchTerm)
        {
            try
            {
                // A synchronous call from the click handler. Any exception, including one from
                // sorting, ends in the catch: a no-connection toast is shown and the previous
                // results stay.
                var webserviceWorkOrders = PortusWebservice.SearchWorkOrders(searchTerm);
                var orderedWebserviceWorkOrders = webserviceWorkOrders.OrderBy(x => x.Number).ToList();

                workOrders.Clear();
                workOrders.AddRange(orderedWebserviceWorkOrders);

                adapter.NotifyDataSetChanged();
            }
            catch
            {
                ShowToastMessage(Resource.String.webservice_no_connection);
                Log.Information($"Error on SearchWorkOrders");
            }

        }

        private void InitRecyclerView()
        {
            RecyclerView recyclerView = FindViewById<RecyclerView>(Resource.Id.rvOrders);
            LinearLayoutManager layoutManager = new LinearLayoutManager(this);
            recyclerView.SetLayoutManager(layoutManager);
            recyclerView.NestedScrollingEnabled = false;

            adapter = new MakeAppointmentAdapter(workOrders);

            recyclerView.SetAdapter(adapter);
            adapter.ItemClick += Adapter_ItemClick;
            adapter.ItemLongClick += OnItemLongClick;
        }

        private void Adapter_ItemClick(object sender, int position)
        {
            // The position indexes straight into workOrders, the list the adapter displays.
            OpenConfirmationScreen(workOrders[position]);
        }

        private void OpenConfirmationScreen(WorkOrder workOrder)
        {
            var intent = new Intent(this, typeof(MakeAppointmentConfirmActivity));
            // The work order travels as JSON in the extra named WorkOrder.
            intent.PutExtra("WorkOrder", JsonConvert.SerializeObject(workOrder));
            StartActivityForResult(intent, AddWorkOrderRequestCode);
        }

        private void OnItemLongClick(object sender, int position)
        {
            Log.Information($"MakeAppointmentActivity::OnItemLongClick() - Clicked position {position}");

            var wo = workOrders[position];

            // Users without AuthorizedToMakeNewWorkOrderTask get no dialog on long press.
            if (UserService.GetActiveUser().AuthorizedToMakeNewWorkOrderTask)
            {
                // Stores the pick in the inherited workOrder field, which Handler later passes to
                // OpenCreateNewTaskPage.
                workOrder = wo;
                Log.Information($"MakeAppointmentActivity::OnItemLongClick() - task: {wo.WorkOrderId}");

                Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
                builder.SetTitle(Resource.String.title_dialog_longclick_choice);

                dialogItems = new List<string>() {
                    GetText(Resource.String.title_dialog_longclick_choice_new_work_order_task),
                    GetText(Resource.String.title_dialog_longclick_choice_cancel)
                };

                // Handler receives the index of the tapped item in e.Which, and dialogItems maps
                // it back to its label.
                builder.SetItems(dialogItems.ToArray(), Handler);
                alertDialog = builder.Create();
                alertDialog.Show();
                dialogIsDismissed = false;
            }
        }


        private void Handler(object sender, DialogClickEventArgs e)
        {
            var selectedItem = dialogItems[e.Which];
            // The branch is chosen by comparing the item text with these literals, so it depends
            // on what the resource strings resolve to. Any other text does nothing.
            if (selectedItem == "Nieuwe taak")
            {
                Log.Information("OrderCreateTask clicked");
                OpenCreateNewTaskPage(workOrder);
            }
            else if (selectedItem == "Annuleren")
            {
                Log.Information("Annuleren clicked");
                if (dialogIsDismissed == false)
                {
                    alertDialog.Dismiss();
                    dialogIsDismissed = true;
                }
            }
        }
    }
}
