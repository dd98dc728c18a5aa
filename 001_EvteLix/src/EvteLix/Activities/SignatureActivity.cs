/*
 * Lets the user draw a signature for the current work order, or shows one already stored. An
 * intent extra chooses between the customer's signature and the other signature type. OnCreate
 * reads the extra and screen size, then sets up the buttons, the drawing panel and the customer
 * name field in that order, because later steps use the button and dimensions set earlier. Saving
 * crops and scales the drawing to a JPEG, stores it through ImageService and attaches it with the
 * name to the work order on a background task. It then finishes on the UI thread. Clearing deletes
 * the stored files, empties the image record and puts a fresh drawing panel in place; when
 * appointment.IsActive is false, the buttons are hidden and clearing does nothing.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Android.OS;
using System.IO;
using EvteLix.Model;
using EvteLix.Helpers;
using System;
using System.Threading.Tasks;
using EvteLix.Extensions;
using System.Linq;

namespace EvteLix.Activities
{
    [Activity(Label = "HANDTEKENING", Theme = "@style/TalleNorAndroidBase")]
    public class SignatureActivity : BaseActivity
    {
        /// <summary>
        /// True when the intent asked for the customer's signature. It picks the image type and
        /// file name, and decides whether the name field is shown and required.
        /// </summary>
        private bool isCustomerSignature;
        private DrawingPanel drawPanelSignature;
        private ImageView imageViewSignature;
        private LinearLayout linearLayoutSignature;
        private TextView txtCustomerName;
        private ImageButton btnSaveSignature;
        /// <summary>
        /// Drawing panel size in pixels, set by GetDeviceWidthHeight before any panel is made.
        /// </summary>
        private int width;
        private int height;
        /// <summary>
        /// Replaced in InitDrawingPanel by the stored image for this work order, which may be null
        /// when none exists.
        /// </summary>
        private Image image = new Image();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_signature);
            Serilog.Log.Information("SignatureActivity started");

            isCustomerSignature = Intent.GetBooleanExtra(BundleIsCustomerSignature, false);

            // Must run before InitDrawingPanel, which builds the panel from width and height.
            // InitButtons must also come first, because InitDrawingPanel hides btnSaveSignature.
            GetDeviceWidthHeight();
            InitMenuWithCloseButton();
            InitButtons();
            InitDrawingPanel();
            InitLayout();

            var toolbarSignature = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetToolBarColor(toolbarSignature);
        }

        private void InitButtons()
        {
            btnSaveSignature = FindViewById<ImageButton>(Resource.Id.btn_save_signature);
            btnSaveSignature.Click += BtnSaveSignature_Click;
            var btnClearSignature = FindViewById<Button>(Resource.Id.btn_clear_signature);
            btnClearSignature.Click += BtnClearSignature_Click;

            // An inactive appointment gets a read-only view, so both buttons are hidden.
            if (!appointment.IsActive)
            {
                btnSaveSignature.Visibility = Android.Views.ViewStates.Gone;
                btnClearSignature.Visibility = Android.Views.ViewStates.Gone;
            }
        }

        private void BtnClearSignature_Click(object sender, EventArgs e)
        {
            ClearSignature();
        }

        private void BtnSaveSignature_Click(object sender, EventArgs e)
        {
            SaveSignature();
        }

        private void InitDrawingPanel()
        {
            linearLayoutSignature = FindViewById<LinearLayout>(Resource.Id.lLayout_signature);
            imageViewSignature = FindViewById<ImageView>(Resource.Id.img_view_signature);
            imageViewSignature.Visibility = Android.Views.ViewStates.Visible;

            // Looks up the stored image for this work order and signature type. If it has a file,
            // the saved signature is shown as a bitmap and no drawing panel is made.
            var imageType = isCustomerSignature ? ImageType.CustomerSignature : ImageType.Signature;
            image = ImageService.GetImage(i => i.WorkOrderId == workOrder.WorkOrderId && i.ImageType == imageType, false);
            if (image != null && !string.IsNullOrEmpty(image.FilesystemPath))
            {
                var bitmap = BitmapFactory.DecodeFile(image.FilesystemPath);
                imageViewSignature.SetImageBitmap(bitmap);
                imageViewSignature.SetScaleType(ImageView.ScaleType.FitCenter);
                imageViewSignature.Visibility = Android.Views.ViewStates.Visible;
                btnSaveSignature.Visibility = Android.Views.ViewStates.Gone;


            }
            else if (appointment.IsActive)
            {
                // Only an active appointment without a stored signature file gets a panel.
                // Otherwise drawPanelSignature stays null and nothing new can be drawn or saved.
                drawPanelSignature = new DrawingPanel(linearLayoutSignature.Context, width, height);
                linearLayoutSignature.AddView(drawPanelSignature);
                imageViewSignature.Visibility = Android.Views.ViewStates.Gone;
            }
        }

        private void InitLayout()
        {
            txtCustomerName = FindViewById<TextView>(Resource.Id.txt_signature_name_customer);
            // The name field appears only for a customer signature and is prefilled with the name
            // already on the work order.
            txtCustomerName.Visibility = isCustomerSignature ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
            txtCustomerName.Text = workOrder.SignatureNameCustomer;

            if (!appointment.IsActive)
            {
                txtCustomerName.Enabled = false;
                txtCustomerName.Focusable = false;
            }
        }

        private void SaveSignature()
        {
            // Customer signatures need a name first; the error is set on the field and saving does
            // not start.
            if (string.IsNullOrEmpty(txtCustomerName.Text) && isCustomerSignature)
            {
                txtCustomerName.Error = Resources.GetString(Resource.String.customer_missing);
                return;
            }

            // A spinner that cannot be cancelled covers the screen while the save runs off the UI
            // thread.
            var progress = new ProgressDialog(this) { Indeterminate = true };
            progress.SetProgressStyle(ProgressDialogStyle.Spinner);
            progress.SetMessage(ApplicationContext.Resources.GetString(Resource.String.saving_document));
            progress.SetCancelable(false);
            progress.Show();

            // The local save fills image with the new bytes before SaveSignatureToWorkOrder
            // receives it, so these calls must stay in this order.
            Task.Run(() => {
                SaveSignatureToLocalDb();
                WorkOrderService.SaveSignatureToWorkOrder(workOrder.WorkOrderId, image, txtCustomerName.Text);
                MessageService.SendMessage(typeof(WorkOrderDetailsActivity), "SignaturesUpdated");

            }).ContinueWith((result) =>
            {
                // The continuation is not on the UI thread, so dismissing the spinner, the toast
                // and Finish go through RunOnUiThread. On a fault the activity stays open so the
                // user can try again.
                RunOnUiThread(() => {
                    progress.Dismiss();
                    if (result.IsFaulted)
                    {
                        Serilog.Log.Error(result.Exception, "Could not save the signature");
                        ShowToastMessage(Resource.String.could_not_save_changes);
                        return;
                    }
                    Finish();
                });
            });
        }

        /// <summary>
        /// Deletes the signature and thumbnail files, clears the image bytes and saves the emptied
        /// record. It also replaces the panel with a blank one and tells WorkOrderDetailsActivity
        /// that the signatures changed.
        /// </summary>
        private void ClearSignature()
        {
            if (!appointment.IsActive)
            {
                return;
            }

            // A stored signature hid this button in InitDrawingPanel; showing it again lets the
            // new drawing be saved.
            btnSaveSignature.Visibility = Android.Views.ViewStates.Visible;

            imageViewSignature.SetImageBitmap(null);
            imageViewSignature.Visibility = Android.Views.ViewStates.Gone;
            linearLayoutSignature.RemoveView(drawPanelSignature);
            drawPanelSignature = new DrawingPanel(linearLayoutSignature.Context, width, height);
            linearLayoutSignature.AddView(drawPanelSignature);

            if (image != null)
            {
                if (!string.IsNullOrEmpty(image.FilesystemPath))
                {
                    ImageService.RemoveImageFile(image.FilesystemPath);
                }
                if (!string.IsNullOrEmpty(image.ThumbnailFilesystemPath))
                {
                    ImageService.RemoveImageFile(image.ThumbnailFilesystemPath);
                }

                // The record itself is kept and saved with empty Source and Thumbnail, so a later
                // SaveSignatureToLocalDb reuses it instead of creating a new one.
                image.Source = null;
                image.Thumbnail = null;

                ImageService.SaveImage(image);
            }

            MessageService.SendMessage(typeof(WorkOrderDetailsActivity), "SignaturesUpdated");
        }

        private void GetDeviceWidthHeight()
        {
            var displayMetrics = new Android.Util.DisplayMetrics();
            WindowManager.DefaultDisplay.GetMetrics(displayMetrics);
            // Leaves a margin of 60 pixels in each direction; a 1080 by 1920 screen gives a 1020
            // by 1860 panel.
            height = displayMetrics.HeightPixels - 60;
            width = displayMetrics.WidthPixels - 60;
        }

        private void SaveSignatureToLocalDb()
        {
            // No panel means a stored signature is being shown or the appointment is inactive, so
            // there is no new drawing to save.
            if (drawPanelSignature == null)
            {
                return;
            }

            // A new record is made only when no image was found. Its name is the work order id
            // followed by _signature or _customersignature, with a .jpg extension.
            image = image ?? new Image
            {
                FileName = isCustomerSignature ? $"{workOrder.WorkOrderId}_customersignature": $"{workOrder.WorkOrderId}_signature",
                FileExtension = ".jpg",
            };

            using (var stream = new MemoryStream())
            {
                Bitmap bitmap;
                try
                {
                    bitmap = drawPanelSignature.Bitmap.Crop();
                }
                catch (Exception ex)
                {
                    Serilog.Log.Error(ex, "Could not create signature for workorder {workOrder}", workOrder.WorkOrderId);
                    return;
                }

                // The cropped drawing is stretched to 1000 by 1000 pixels whatever its shape, then
                // written as JPEG at quality 100.
                bitmap = Bitmap.CreateScaledBitmap(bitmap, 1000, 1000, true);
                bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, stream);

                var imageSource = stream.ToArray();

                // WorkOrderId and ImageType are set on every save, so both a reused and a new
                // record match the lookup in InitDrawingPanel.
                image.WorkOrderId = workOrder.WorkOrderId;
                image.Source = imageSource;
                image.ImageType = isCustomerSignature ? ImageType.CustomerSignature : ImageType.Signature;

                Serilog.Log.Information("Saving signature to filesystem");
                ImageService.SaveImage(image);
            }
        }
    }
}
