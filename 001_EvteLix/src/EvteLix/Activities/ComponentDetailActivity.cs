/*
 * Shows the details of one component, chosen by the id in the BundleComponentId intent extra.
 * GetIntExtra returns 0 when the extra is absent, and the component found is kept in a field that
 * SetFields reads.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using Serilog;
using EvteLix.Model;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace EvteLix.Activities
{
    [Activity(Label = "COMPONENT", Theme = "@style/TalleNorAndroidBase")]
    public class ComponentDetailActivity : BaseActivity
    {
        private Component component;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_component_detail);

            Log.Information($"{nameof(ComponentDetailActivity)} started");

            InitMenuWithBackButton();
            SetToolBarColor(FindViewById<Toolbar>(Resource.Id.toolbar));

            int componentId = Intent.GetIntExtra(BundleComponentId, 0);
            component = ComponentService.GetComponentById(componentId);

            SetFields();
        }

        private void SetFields()
        {
            // When no component is found, the error is logged and all four text views keep their
            // layout defaults.
            if (component == null)
            {
                Log.Error("Could not find component");
                return;
            }

            FindViewById<TextView>(Resource.Id.txtSerialNumber).Text = component.SerialNumber;
            FindViewById<TextView>(Resource.Id.txtBrand).Text = component.Brand;
            FindViewById<TextView>(Resource.Id.txtConstructionYear).Text = component.ConstructionYear;
            FindViewById<TextView>(Resource.Id.txtOperationStart).Text = component.StartOfOperation;
        }
    }
}
