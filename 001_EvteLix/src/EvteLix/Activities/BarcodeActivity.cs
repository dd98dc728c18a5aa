/*
 * Shows the work order number passed in the WorkOrderNumber intent extra as a CODE_39 barcode
 * image, with the number also shown as text; ZXing renders the bitmap at 300 by 200 with a margin
 * of 1.
 */
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using Serilog;
using ZXing.Common;
using ZXing.Mobile;

namespace EvteLix.Activities
{
    [Activity(Label = "BARCODE SCAN", Theme = "@style/CoCoAndroidBase")]
    public class BarcodeActivity : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        
            SetContentView(Resource.Layout.barcode_layout);

            InitMenuWithCloseButton();
            
            Log.Information("BarcodeActivity started");

            SetToolBarColor(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar));

            // The extra is encoded exactly as given, with no check before writing.
            var workOrderNumber = Intent.GetStringExtra("WorkOrderNumber");
            SetBarcode(workOrderNumber);
        }

        private void SetBarcode(string workOrderNumber)
        {
            var writer = new BarcodeWriter
            {
                Format = ZXing.BarcodeFormat.CODE_39,
                Options = new EncodingOptions
                {
                    Height = 200,
                    Width = 300,
                    Margin = 1,
                }
            };

            // Write turns the number into an Android bitmap at the size set in the options.
            Bitmap bitmap = writer.Write(workOrderNumber);

            var imgBarcode = FindViewById<ImageView>(Resource.Id.imgBarcode);
            imgBarcode.SetImageBitmap(bitmap);

            var number = FindViewById<TextView>(Resource.Id.txtBarcodeNumber);
            number.Text = workOrderNumber;
        }
    }
}
