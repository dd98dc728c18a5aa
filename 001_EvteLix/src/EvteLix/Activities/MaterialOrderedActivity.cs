/*
 * Shows a read-only list of the materials ordered for the current work order. OnCreate loads them
 * through MaterialService, then builds the RecyclerView, which gives way to an empty-result
 * message when nothing was found.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Serilog;
using EvteLix.Adapters;
using EvteLix.Model;

namespace EvteLix.Activities
{
    [Activity(Label = "BESTELDE MATERIALEN", Theme = "@style/TalleNorAndroidBase")]
    public class MaterialOrderedActivity : BaseActivity
    {
        /// <summary>
        /// Filled once by GetOrderedMaterials, which must run before InitRecyclerView reads it.
        /// </summary>
        private List<MaterialOrdered> materials = new List<MaterialOrdered>();
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            
            // Create your application here
            SetContentView(Resource.Layout.MaterialOrderedLayout);
            InitMenuWithBackButton();
            Log.Information("MaterialOrderedActivity started");
            GetOrderedMaterials();
            InitRecyclerView();
            SetToolBarColor(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.mainToolbar));
        }

        private void InitRecyclerView()
        {
            var recyclerView = FindViewById<RecyclerView>(Resource.Id.recyclerView);
            var emptyResultText = FindViewById<TextView>(Resource.Id.emptyText);

            // A null or empty list hides the RecyclerView, shows the empty text and creates no
            // adapter.
            if (materials == null || !materials.Any())
            {
                recyclerView.Visibility = ViewStates.Gone;
                emptyResultText.Visibility = ViewStates.Visible;
                emptyResultText.Text = ApplicationContext.Resources.GetString(Resource.String.MaterialOrderedEmptyResult);
                return;
            }

            recyclerView.Visibility = ViewStates.Visible;
            emptyResultText.Visibility = ViewStates.Gone;
            LinearLayoutManager layoutManager = new LinearLayoutManager(this);
            recyclerView.SetLayoutManager(layoutManager);

            // No item click handler is attached here.
            MaterialOrderedAdapter adapter = new MaterialOrderedAdapter(materials);
            recyclerView.SetAdapter(adapter);
        }

        private void GetOrderedMaterials()
        {
            materials = MaterialService.GetMaterialsOrdered(workOrder.WorkOrderId);
            // An empty result is only logged; the empty message itself is set in InitRecyclerView.
            if (!materials.Any())
            {
                Log.Information("GetOrderedMaterials - Could not find any ordered materials for workorder {workOrderId}", workOrder.WorkOrderId);
            }
        }
    }
}
