/*
 * Lists the components of the current work order and opens a detail screen for the one the user
 * taps. OnCreate calls GetComponents before InitRecyclerView, because the recycler setup uses that
 * list to choose between showing rows and showing a no-records message. A tap is matched by
 * position against the same list given to the adapter. The tapped component's id is passed to
 * ComponentDetailActivity in the BundleComponentId extra.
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
using EvteLix.Adapters;
using EvteLix.Model;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace EvteLix.Activities
{
    [Activity(Label = "COMPONENTEN", Theme = "@style/TalleNorAndroidBase")]
    public class ComponentActivity : BaseActivity
    {
        /// <summary>
        /// Starts empty rather than null. GetComponents replaces it with the service result, and
        /// both the adapter and the click handler index into it, so their positions line up.
        /// </summary>
        private List<Component> components = new List<Component>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_component);

            Log.Information($"{nameof(ComponentActivity)} started");

            InitMenuWithBackButton();
            SetToolBarColor(FindViewById<Toolbar>(Resource.Id.toolbar));

            GetComponents();
            InitRecyclerView();
        }

        private void InitRecyclerView()
        {
            var recyclerView = FindViewById<RecyclerView>(Resource.Id.recyclerView);
            var noRecordsMessage = FindViewById<TextView>(Resource.Id.noRecordsMessage);

            // An empty list hides the recycler and shows the no-records text, so no adapter or
            // click handler is attached.
            if (components == null || !components.Any())
            {
                recyclerView.Visibility = ViewStates.Gone;
                noRecordsMessage.Visibility = ViewStates.Visible;
                noRecordsMessage.Text = this.ApplicationContext.Resources.GetString(Resource.String.no_component_records);
            }
            else
            {
                recyclerView.Visibility = ViewStates.Visible;
                noRecordsMessage.Visibility = ViewStates.Gone;

                LinearLayoutManager layoutManager = new LinearLayoutManager(this);
                recyclerView.SetLayoutManager(layoutManager);

                var componentAdapter = new ComponentAdapter(components);
                recyclerView.SetAdapter(componentAdapter);
                componentAdapter.ItemClick += OnItemClick;
            }
        }

        private void OnItemClick(object sender, int position)
        {
            Component component = components[position];
            // Only components with a positive id open the detail screen; tapping one with id 0 or
            // less does nothing.
            if (component.Id > 0)
            {
                Intent intent = new Intent(this, typeof(ComponentDetailActivity));
                intent.PutExtra(BundleComponentId, component.Id);
                StartActivity(intent);
            }

        }

        private void GetComponents()
        {
            components = ComponentService.GetLocalComponents(workOrder.WorkOrderId);

            if (!components.Any())
            {
                Log.Information($"{nameof(GetComponents)} - nothing found");
            }
        }
    }
}
