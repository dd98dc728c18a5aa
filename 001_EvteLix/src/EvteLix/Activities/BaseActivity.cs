/*
 * Base Android activity that screens extend for shared startup, photo handling, navigation and
 * login upkeep. The first OnCreate in the process builds a set of static services that every
 * subclass then shares. OnCreate also loads the appointment and work order named by the intent's
 * appointment id, and the StartActivity overrides forward that id to each screen started from
 * here. Camera and gallery results come back through OnActivityResult, are turned upright using
 * their EXIF orientation, compressed, downscaled and stored through SavePhotoToDB. OnResume binds
 * SendDataService and sends the user back to the login screen once a day, and CurrentUser logs in
 * again in the background once the last login is 15 minutes old.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Nguyenhoanglam.Imagepicker.Model;
using EvteLix.Dialogs;
using EvteLix.Fragments;
using EvteLix.Helpers;
using EvteLix.Model;
using EvteLix.Services;
using EvteLix.Services.Activities;
using EvteLix.Services.Appointments;
using EvteLix.Services.Attachments;
using EvteLix.Services.CheckLists;
using EvteLix.Services.Components;
using EvteLix.Services.Deviations;
using EvteLix.Services.DatabaseMaintenance;
using EvteLix.Services.HourTypes;
using EvteLix.Services.Images;
using EvteLix.Services.Materials;
using EvteLix.Services.Notes;
using EvteLix.Services.PortusConfigurations;
using EvteLix.Services.TaskTemplates;
using EvteLix.Services.Users;
using EvteLix.Services.WorkOrders;
using EvteLix.Tools;
using ExifInterface = Android.Media.ExifInterface;
using Orientation = Android.Media.Orientation;
using AlertDialog = Android.App.AlertDialog;
using Image = Com.Nguyenhoanglam.Imagepicker.Model.Image;
using Platform = Xamarin.Essentials.Platform;
using File = Java.IO.File;
using FileNotFoundException = System.IO.FileNotFoundException;
using System.Threading.Tasks;

namespace EvteLix.Activities
{
    /// <summary>
    /// The attribute registers the type as an activity; subclasses set their own layout before
    /// calling any Init*Menu helper, because those helpers look up views with FindViewById.
    /// </summary>
    [Activity(Label = "TalleNorAndroidBase")]
    public class BaseActivity : AppCompatActivity
    {
        /// <summary>
        /// Cached per activity instance and created lazily by PortusWebservice or CurrentUser from
        /// the stored, encrypted user token.
        /// </summary>
        private SymeriaAndroidWebservice symeriaWebservice;

        /// <summary>
        /// Created and bound at most once per activity instance in OnResume, and unbound again in
        /// OnDestroy.
        /// </summary>
        protected SendDataServiceConnection sendDataServiceConnection;

        /// <summary>
        /// Set in OnCreate only when the intent carries a nonzero appointment id; otherwise both
        /// stay null.
        /// </summary>
        protected WorkOrder workOrder;
        /// <summary>
        /// SavePhotoToDB reads appointment.WorkOrderId, so any screen that saves photos must be
        /// opened with an appointment id.
        /// </summary>
        protected Appointment appointment;

        protected DrawerLayout drawerLayout;
        protected NavigationView navigationView;

        /// <summary>
        /// Its LatestPhotoPath names the file the camera writes to; OnSaveInstanceState and
        /// OnRestoreInstanceState carry that path across activity recreation.
        /// </summary>
        protected PickOrTakePhotoDialog PickOrTakePhotoDialog;

        /// <summary>
        /// Optional hook run by SavePhotoToDB just before storing; whatever image it returns is the
        /// one that gets saved.
        /// </summary>
        protected Func<Model.Image, Model.Image> BeforeSavePhotoAction;

        /// <summary>
        /// Called only after a camera photo is saved, with the full compressed bytes and the stored
        /// record; picked gallery images never trigger it.
        /// </summary>
        protected Action<byte[], Model.Image> PickOrChoosePhotoAction;

        // Services
        protected static UserService UserService { get; private set; }
        /// <summary>
        /// These statics are shared by every subclass in the process; OnCreate fills them all at
        /// once while UserService is still null, so UserService serves as the initialised flag and
        /// none of them may be read before the first OnCreate.
        /// </summary>
        protected static WorkOrderService WorkOrderService { get; private set; }
        protected static MaterialService MaterialService { get; private set; }
        protected static ActivityService ActivityService { get; private set; }
        protected static AppointmentService AppointmentService { get; private set; }
        protected static AttachmentService AttachmentService { get; private set; }
        protected static ComponentService ComponentService { get; private set; }
        protected static ImageService ImageService { get; private set; }
        protected static CheckListService CheckListService { get; private set; }
        protected static DeviationService DeviationService { get; private set; }
        protected static DatabaseMaintenanceService DatabaseMaintenanceService { get; private set; }
        protected static PortusConfigurationService PortusConfigurationService { get; private set; }
        protected static NoteService NoteService { get; private set; }
        protected static MessageService MessageService { get; private set; }
        protected static NotificationService NotificationService { get; private set; }
        protected static TaskTemplateService TaskTemplateService { get; private set; }
        protected static HourTypeService HourTypeService { get; private set; }

        // Action links
        protected const string UrlHours = "/uren";
        protected const string UrlOnlineDossier = "/onlinedossier";
        /// <summary>
        /// Time registration joins these as domain + UrlHours + UrlParamLogin, followed by an auth
        /// query parameter carrying the token.
        /// </summary>
        protected const string UrlParamLogin = "/account/login";

        // Bundle keys
        protected const string BundleAppointmentId = "appointmentId";
        /// <summary>
        /// Intent extra keys; the StartActivity overrides copy the BundleAppointmentId value onto
        /// each outgoing intent, so child screens load the same appointment.
        /// </summary>
        protected const string BundleIsCustomerSignature = "isCustomerSignature";
        protected const string BundleImageType = "imageType";
        protected const string BundleDeviation = "deviation";
        protected const string BundleQuestionId = "questionId";
        protected const string BundleComponentId = "componentId";
        protected const string BundleOrderNumber = "orderNumber";
        protected const string BundleWorkOrderId = "workOrderId";
        protected const string BundleWorkOrderScheduleText = "workOrderScheduleText";
        protected const string BundleAppointmentTime = "appointmentTime";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Xamarin.Essentials has to be initialised with the activity before its Connectivity
            // and permission APIs are used by this class.
            Platform.Init(this, savedInstanceState);
            Serilog.Log.Information(GetType().Name + " started");
            // Only the first activity created in the process builds the services, so
            // AttachmentService, ImageService and CheckListService are constructed with that first
            // activity as their context.
            if (UserService == null)
            {
                UserService = new UserService();
                WorkOrderService = new WorkOrderService();
                MaterialService = new MaterialService();
                ActivityService = new ActivityService();
                ComponentService = new ComponentService();
                AppointmentService = new AppointmentService();
                AttachmentService = new AttachmentService(this);
                ImageService = new ImageService(this);
                CheckListService = new CheckListService(this);
                DeviationService = new DeviationService();
                DatabaseMaintenanceService = new DatabaseMaintenanceService();
                PortusConfigurationService = new PortusConfigurationService();
                NoteService = new NoteService();
                MessageService = new MessageService();
                TaskTemplateService = new TaskTemplateService();
                HourTypeService = new HourTypeService();
                // The notification service comes from the application object, and the cast throws
                // if the application is not a PortusApp.
                NotificationService = ((EvteLix.App.PortusApp)Application).NotificationService;
            }
            // Keeps the soft keyboard hidden when the screen opens and locks every subclass to
            // portrait.
            Window.SetSoftInputMode(SoftInput.StateHidden);
            RequestedOrientation = ScreenOrientation.Portrait;
            // An id of 0 means no appointment; GetAppointmentId logs an error for it, but creation
            // goes on with appointment and workOrder left null.
            var appointmentId = GetAppointmentId();
            if (appointmentId != 0)
            {
                appointment = AppointmentService.GetAppointmentByAppointmentId(appointmentId, true, true, true);
                // The work order is taken from the loaded appointment rather than looked up
                // separately.
                workOrder = appointment.WorkOrder;
            }
        }

        protected string GetDomain(string subdomain)
        {
            // Builds an https base address by putting the subdomain in front of a fixed host; it
            // has no trailing slash, so callers append paths that start with "/".
            return "https://" + subdomain + ".workorders.example";
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            Serilog.Log.Information("{class} - {method} {requestCode} {resultCode}", "BaseActivity", "OnActivityResult", requestCode, resultCode);
            // Only the two photo request codes are handled, and only with Result.Ok; other codes,
            // such as 202 from OpenCreateNewTaskPage, just reach the base call.
            if (requestCode == Constants.TakePhotoAction || requestCode == Constants.PickPhotoAction)
            {
                if (resultCode == Result.Ok)
                {
                    try
                    {
                        // The camera branch runs synchronously on the UI thread and reads the file
                        // the camera wrote at LatestPhotoPath.
                        if (requestCode == Constants.TakePhotoAction)
                        {
                            Serilog.Log.Information("Photo path: {latestPhotoPath}", PickOrTakePhotoDialog.LatestPhotoPath);
                            // A missing EXIF orientation tag falls back to Normal, which
                            // RotateBitmap treats as its default case.
                            int orientation = new ExifInterface(PickOrTakePhotoDialog.LatestPhotoPath).GetAttributeInt(ExifInterface.TagOrientation, (int)Orientation.Normal);
                            var originalBitmap = BitmapFactory.DecodeFile(PickOrTakePhotoDialog.LatestPhotoPath);
                            var rotatedBitmap = RotateBitmap(originalBitmap, orientation);
                            var rotatedBitmapBytes = BitmapHelper.CompressBitmap(rotatedBitmap);
                            // Both bitmaps are recycled once their pixels have been compressed
                            // into bytes, and nothing reads them afterwards.
                            originalBitmap.Recycle();
                            rotatedBitmap.Recycle();
                            // The copy bounded to 1920 by 1080 is what gets stored; the full
                            // compressed bytes only reach PickOrChoosePhotoAction.
                            var thumbnailBytes = BitmapHelper.CreateThumbnailFromBitmap(rotatedBitmapBytes, 1920f, 1080f, 100, 2);
                            var image = SavePhotoToDB(thumbnailBytes);
                            // The camera's file is deleted once the photo is in the database, so
                            // LatestPhotoPath then points to nothing.
                            var file = new File(PickOrTakePhotoDialog.LatestPhotoPath);
                            if (file.Exists())
                            {
                                file.Delete();
                            }
                            PickOrChoosePhotoAction?.Invoke(rotatedBitmapBytes, image);
                        }
                        if (requestCode == Constants.PickPhotoAction)
                        {
                            // Picked images are processed on a worker thread and not awaited, so
                            // the catch below covers only the camera branch; ProcessPickedImages
                            // handles its own errors.
                            Task.Run(() => ProcessPickedImages(data));
                        }
                    }
                    catch (Exception ex)
                    {
                        Serilog.Log.Error(ex, "Exception occured while processing image in {class} - {method}. {exceptionMessage}", "BaseActivity", "OnActivityResult", ex.Message);
                        // The toast is posted through RunOnUiThread so this code works from any
                        // thread.
                        RunOnUiThread(() => ShowToastMessage(Resource.String.NoImage));
                    }
                }
            }
        }

        /// <summary>
        /// Same pipeline as the camera branch, except the source file is kept and no callback runs;
        /// it is called from worker threads, so the toast is marshalled to the UI thread.
        /// </summary>
        public async Task ProcessPickedImage(Image image)
        {
            Serilog.Log.Information("ProcessPickedImage: " + image.Path);
            if (image != null)
            {
                try
                {
                    Serilog.Log.Information("Photo path: {latestPhotoPath}", image.Path);
                    int orientation = new ExifInterface(image.Path).GetAttributeInt(ExifInterface.TagOrientation, (int)Orientation.Normal);
                    var originalBitmap = BitmapFactory.DecodeFile(image.Path);
                    var rotatedBitmap = RotateBitmap(originalBitmap, orientation);
                    var rotatedBitmapBytes = BitmapHelper.CompressBitmap(rotatedBitmap);
                    originalBitmap.Recycle();
                    rotatedBitmap.Recycle();
                    var thumbnailBytes = BitmapHelper.CreateThumbnailFromBitmap(rotatedBitmapBytes, 1920f, 1080f, 100, 2);
                    // The stored record is not used further here.
                    SavePhotoToDB(thumbnailBytes);
                }
                catch (Exception ex)
                {
                    Serilog.Log.Error(ex, "Exception occured while processing image in {class} - {method}. {exceptionMessage}", "BaseActivity", "OnActivityResult", ex.Message);
                    RunOnUiThread(() => ShowToastMessage(Resource.String.NoImage));
                }
            }
        }

        /// <summary>
        /// Each picked image is processed in turn, and each one finishes before the next starts.
        /// Failures caught inside ProcessPickedImage only show a toast and the loop goes on; an
        /// exception that escapes it stops the loop, so the remaining images are not saved.
        /// </summary>
        public async Task ProcessPickedImages(Intent data)
        {

            // The picker returns its selection as a parcelable list under this extra name.
            var imagePickerImages = data.GetParcelableArrayListExtra("ImagePickerImages");
            // Logs 0 when the extra is missing.
            Serilog.Log.Information($"PickPhotoAction: {imagePickerImages?.Count ?? 0} images");
            if (imagePickerImages != null)
            {
                foreach (Image pickedImage in imagePickerImages)
                {
                    try
                    {
                        await Task.Run(() => ProcessPickedImage(pickedImage));
                    }
                    catch (Exception ex)
                    {
                        Serilog.Log.Error(ex, "Exception occured while processing image in {class} - {method}. {exceptionMessage}", "BaseActivity", "OnActivityResult", ex.Message);
                        RunOnUiThread(() => ShowToastMessage(Resource.String.NoImage));
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Turns an EXIF orientation into a rotation, with a separate mapping for
        /// WorkOrderDetailsActivity and PhotoActivity. Rotate90 gives 90° elsewhere but none there;
        /// Rotate180 gives 180° everywhere; Rotate270 gives 270° elsewhere but 180° there.
        /// </summary>
        public Bitmap RotateBitmap(Bitmap bitmap, int orientation)
        {
            Matrix matrix = new Matrix();
            switch (orientation)
            {
                case (int)Orientation.Rotate90:
                    if (!(this is WorkOrderDetailsActivity) && !(this is PhotoActivity))
                    {
                        matrix.PostRotate(90);
                    }
                    break;
                case (int)Orientation.Rotate180:
                    matrix.PostRotate(180);
                    break;
                case (int)Orientation.Rotate270:
                    if (this is WorkOrderDetailsActivity || this is PhotoActivity)
                    {
                        matrix.PostRotate(180);
                    }
                    else
                    {
                        matrix.PostRotate(270);
                    }
                    break;
                // Normal, undefined and the mirrored EXIF values land here and get no rotation,
                // except on the two special screens, where a taller-than-wide bitmap, such as 3024
                // wide by 4032 high, is turned 270°.
                default:
                    if (this is WorkOrderDetailsActivity || this is PhotoActivity)
                    {
                        if (bitmap.Height > bitmap.Width)
                        {
                            // Afbeelding is tijdens het maken in liggende stand gemaakt, back part.
                            // Voor dit specifieke toestel was deze setting nodig.
                            matrix.PostRotate(270);
                        }
                    }
                    break;
            }
            // Always returns a new bitmap built through the matrix with filtering on; for 90° and
            // 270° the width and height of the result are swapped.
            return Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height, matrix, true);
        }

        /// <summary>
        /// Android calls this after OnCreate, so the path is restored only if the subclass already
        /// created PickOrTakePhotoDialog in OnCreate; otherwise it is lost.
        /// </summary>
        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
            if (PickOrTakePhotoDialog != null)
            {
                PickOrTakePhotoDialog.LatestPhotoPath = savedInstanceState.GetString("LatestPhotoPath");
            }
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // Only a non-null path is stored, so a restore before any photo was taken reads null.
            if (PickOrTakePhotoDialog != null && PickOrTakePhotoDialog.LatestPhotoPath != null)
            {
                outState.PutString("LatestPhotoPath", PickOrTakePhotoDialog.LatestPhotoPath);
            }
        }

        /// <summary>
        /// Detaches the drawer handler and unbinds the send-data service before the base teardown
        /// runs.
        /// </summary>
        protected override void OnDestroy()
        {
            if (navigationView != null)
            {
                navigationView.NavigationItemSelected -= NavigationView_NavigationItemSelected;
            }
            if (sendDataServiceConnection != null)
            {
                UnbindService(sendDataServiceConnection);
            }
            base.OnDestroy();
        }

        /// <summary>
        /// Binds once per instance; AutoCreate starts SendDataService if it is not running, and
        /// SendDataServiceConnection_ServiceConnected runs when the binding completes.
        /// </summary>
        protected override void OnResume()
        {
            if (sendDataServiceConnection == null)
            {
                sendDataServiceConnection = new SendDataServiceConnection();
                sendDataServiceConnection.ServiceConnected += SendDataServiceConnection_ServiceConnected;
                var sendDataServiceIntent = new Intent(this, typeof(SendDataService));
                BindService(sendDataServiceIntent, sendDataServiceConnection, Bind.AutoCreate);
            }

            var user = UserService.GetActiveUser();
            if (user != null)
            {
                // Forces a new login when the last login was on an earlier day, or when
                // CurrentUser has set the UserMustLogout flag.
                if (user.LastLoggedIn.Date != DateTime.Today || SharedPrefs.GetBoolean(SharedPrefsKeys.UserMustLogout, false))
                {
                    // Clearing the extras removes the appointment id, so the StartActivity
                    // override does not pass it on to the login screen.
                    Intent.ReplaceExtras(new Bundle());
                    UserService.LogOffUser(user);
                    var loginIntent = new Intent(this, typeof(LoginActivity));
                    // ClearTask together with NewTask empties the back stack, so Back cannot
                    // return to the screens of the logged-off user.
                    loginIntent.AddFlags(ActivityFlags.ClearTask);
                    loginIntent.AddFlags(ActivityFlags.NewTask);
                    StartActivity(loginIntent);
                    Finish();
                }
            }
            base.OnResume();
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Forwarding the result to Xamarin.Essentials lets its pending permission requests
            // complete.
            Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        /// <summary>
        /// Empty hook that subclasses override to use the bound send-data service.
        /// </summary>
        protected virtual void SendDataServiceConnection_ServiceConnected(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the current appointment id onto the outgoing intent, replacing any value already
        /// set there, and hides the keyboard before the new screen opens.
        /// </summary>
        public override void StartActivity(Intent intent)
        {
            var appointmentId = Intent.GetIntExtra(BundleAppointmentId, 0);
            if (appointmentId != 0)
            {
                intent.PutExtra(BundleAppointmentId, appointmentId);
            }
            KeyboardHelper.HideKeyboard(this);
            base.StartActivity(intent);
        }

        public override void StartActivity(Intent intent, Bundle options)
        {
            // Same forwarding as the overload without options.
            var appointmentId = Intent.GetIntExtra(BundleAppointmentId, 0);
            if (appointmentId != 0)
            {
                intent.PutExtra(BundleAppointmentId, appointmentId);
            }
            KeyboardHelper.HideKeyboard(this);
            base.StartActivity(intent, options);
        }

        public override void Finish()
        {
            KeyboardHelper.HideKeyboard(this);
            // Dismisses the photo dialog so it does not outlive the finishing activity.
            PickOrTakePhotoDialog?.Dismiss();
            base.Finish();
        }

        public override void FinishActivity(int requestCode)
        {
            KeyboardHelper.HideKeyboard(this);
            base.FinishActivity(requestCode);
        }

        /// <summary>
        /// The token is stored encrypted and decrypted before use. An empty token gives null;
        /// CurrentUser checks the token first, so its own call never gets null.
        /// </summary>
        protected SymeriaAndroidWebservice InitSymeriaAndroidWebservice(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                Serilog.Log.Error("Could not establish Symeria webservice connection. Token is missing");
                return null;
            }
            return new SymeriaAndroidWebservice(CryptographyHelper.Decrypt(token));
        }

        /// <summary>
        /// Opening the task page needs internet access; request code 202 is not handled by
        /// OnActivityResult in this class.
        /// </summary>
        public void OpenCreateNewTaskPage(WorkOrder workorder)
        {
            if (Xamarin.Essentials.Connectivity.NetworkAccess == Xamarin.Essentials.NetworkAccess.Internet)
            {
                var parameters = new Intent(this, typeof(NewWorkOrderTaskActivity));
                parameters.PutExtra(BundleWorkOrderId, workorder.WorkOrderId);
                parameters.PutExtra(BundleWorkOrderScheduleText, workorder.ScheduleText);
                StartActivityForResult(parameters, 202);
            }
            else
            {
                ShowToastMessage(Resource.String.Offline);
            }
        }

        protected void SetToolBarColor(Android.Support.V7.Widget.Toolbar toolbar)
        {
            if (toolbar == null)
            {
                return;
            }
            // An empty or invalid color code leaves the theme's toolbar and status bar colors
            // unchanged.
            var colorCode = GetCustomColorCode();
            if (!string.IsNullOrEmpty(colorCode) && ColorHelper.IsValidColorCode(colorCode))
            {
                var parsedColor = Android.Graphics.Color.ParseColor(colorCode);
                toolbar.SetBackgroundColor(parsedColor);
                Window.SetStatusBarColor(parsedColor);
            }
        }

        protected void SetButtonColor(Android.Widget.Button button)
        {
            if (button == null)
            {
                return;
            }
            // Uses the same configured color as the toolbar, or leaves the button as it is.
            var colorCode = GetCustomColorCode();
            if (!string.IsNullOrEmpty(colorCode) && ColorHelper.IsValidColorCode(colorCode))
            {
                button.SetBackgroundColor(Android.Graphics.Color.ParseColor(colorCode));
            }
        }

        /// <summary>
        /// The configured value is expected as '#' followed by alpha and three bytes in reverse
        /// order. Trace: "#FF112233" loses "#FF" to give "112233", which is reordered to "#332211".
        /// Any other length, or no current user, gives an empty string. Reading CurrentUser may
        /// trigger a background login.
        /// </summary>
        private string GetCustomColorCode()
        {
            if (CurrentUser != null)
            {
                var colorCode = PortusConfigurationService.GetToolbarColor(CurrentUser.Id);
                if (!string.IsNullOrEmpty(colorCode) && colorCode.Length == 9)
                {
                    // Delete alpha
                    colorCode = colorCode.Substring(3);

                    // Bytes are in wrong order. Blue and red are swapped.
                    // Switch it back
                    string blueHexDigits = colorCode.Substring(0, 2);
                    string greenHexDigits = colorCode.Substring(2, 2);
                    string redHexDigits = colorCode.Substring(4, 2);

                    return "#" + redHexDigits + greenHexDigits + blueHexDigits;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Uses the thumbnail path first and then the full file path; with neither, or with a null
        /// image, the view is cleared. The view's measured size sets the target for sampled
        /// decoding. Returns the image given, or null when loading throws.
        /// </summary>
        protected Model.Image SetImage(Model.Image image, ImageView imageView)
        {
            try
            {
                var filesystemPath = string.Empty;

                if (image != null && !string.IsNullOrEmpty(image.ThumbnailFilesystemPath))
                {
                    filesystemPath = image.ThumbnailFilesystemPath;
                }
                else if (image != null && !string.IsNullOrEmpty(image.FilesystemPath))
                {
                    filesystemPath = image.FilesystemPath;
                }

                if (!string.IsNullOrEmpty(filesystemPath))
                {
                    var imageViewWidth = imageView.MeasuredWidth;
                    var imageViewHeight = imageView.MeasuredHeight;

                    var widthInPixels = PixelHelper.ConvertDipInPixels(this, imageViewWidth);
                    var heightInPixels = PixelHelper.ConvertDipInPixels(this, imageViewHeight);
                    imageView.SetImageBitmap(BitmapHelper.DecodeSampledBitmapFromFile(filesystemPath, (int)widthInPixels, (int)heightInPixels));
                }
                else
                {
                    imageView.SetImageBitmap(null);
                }
                return image;
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "BaseActivity - could not set image with");
                return null;
            }
        }

        /// <summary>
        /// Both file names come from one GUID, so the photo and its "_thumbnail" file stay paired.
        /// </summary>
        protected Model.Image SavePhotoToDB(byte[] bitmapBytes)
        {
            var guid = Guid.NewGuid().ToString();
            Model.Image image = new Model.Image
            {
                WorkOrderId = appointment.WorkOrderId,
                ImageType = ImageType.Photo,
                Source = bitmapBytes,
                Created = DateTime.Now,
                FileName = guid,
                ThumbnailFileName = $"{guid}_thumbnail",
                FileExtension = ".jpg"
            };

            // With null bytes the record is returned without a thumbnail and without being saved.
            if (image.Source != null)
            {
                // The stored thumbnail is bounded to 600 by 600, separate from the larger copy
                // passed in.
                image.Thumbnail = BitmapHelper.CreateThumbnailFromBitmap(bitmapBytes, 600f, 600f);
                if (BeforeSavePhotoAction != null)
                {
                    image = BeforeSavePhotoAction(image);
                }
                Serilog.Log.Information("Save image - workOrderId {workOrderId}, type = {imageType}", 
                    image.WorkOrderId, image.ImageType.ToString());
                // The record returned by the service replaces the local one, so callers get the
                // saved version.
                image = ImageService.SaveImage(image);
            }
            return image;
        }

        /// <summary>
        /// Needs a layout holding toolbar, nav_view and drawerLayout; with the menu icon set, Home
        /// toggles the drawer in OnOptionsItemSelected.
        /// </summary>
        protected void InitMainMenu()
        {
            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.ic_menu_white);

            navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
            navigationView.InflateMenu(Resource.Menu.menu_activity_base);
            navigationView.NavigationItemSelected += NavigationView_NavigationItemSelected;

            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawerLayout);
            // Bringing the drawer to the front keeps it drawn above its sibling views when it
            // opens.
            drawerLayout.BringToFront();
            drawerLayout.RequestLayout();

            HideUnAuthorizedMenuItems();
        }

        /// <summary>
        /// Same drawer setup without a navigation view, so the drawer opens and closes but no menu
        /// handler is attached.
        /// </summary>
        protected void InitMenu()
        {
            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.ic_menu_white);

            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawerLayout);
            drawerLayout.BringToFront();
            drawerLayout.RequestLayout();
        }

        /// <summary>
        /// drawerLayout stays null, so the Home button acts as Back in OnOptionsItemSelected.
        /// </summary>
        protected void InitMenuWithBackButton()
        {
            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.ic_back);
        }

        /// <summary>
        /// Same behavior as the back-button variant, only with a close icon.
        /// </summary>
        protected void InitMenuWithCloseButton()
        {
            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.ic_close);
        }

        protected void InitMenuWithHomeButtonDisabled()
        {
            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayShowHomeEnabled(false);
        }

        /// <summary>
        /// Handles drawer menu choices; screens that talk to the server first check for internet
        /// access, and the drawer is closed afterwards whichever item was picked.
        /// </summary>
        private void NavigationView_NavigationItemSelected(object sender, NavigationView.NavigationItemSelectedEventArgs e)
        {
            switch (e.MenuItem.ItemId)
            {
                case Resource.Id.nav_emergency_ticket:
                    {
                        StartActivity(typeof(EmergencyTicketActivity));
                        break;
                    }
                case Resource.Id.nav_task:
                    if (Xamarin.Essentials.Connectivity.NetworkAccess == Xamarin.Essentials.NetworkAccess.Internet)
                    {
                        StartActivity(typeof(NewWorkOrderTaskActivity));
                    }
                    else
                    {
                        ShowToastMessage(Resource.String.Offline);
                    }
                    break;
                case Resource.Id.nav_make_appointment:
                    if (Xamarin.Essentials.Connectivity.NetworkAccess == Xamarin.Essentials.NetworkAccess.Internet)
                    {
                        StartActivityForResult(typeof(MakeAppointmentActivity), Constants.MakeAppointment);
                    }
                    else
                    {
                        ShowToastMessage(Resource.String.Offline);
                    }
                    break;
                case Resource.Id.nav_employee_planning:
                    if (Xamarin.Essentials.Connectivity.NetworkAccess == Xamarin.Essentials.NetworkAccess.Internet)
                    {
                        StartActivity(typeof(EmployeeOverviewActivity));
                    }
                    else
                    {
                        ShowToastMessage(Resource.String.Offline);
                    }
                    break;
                case Resource.Id.nav_time_registration:
                    {
                        var user = CurrentUser;
                        if (user == null)
                        {
                            // The re-login was refused: CurrentUser opened the login
                            break;
                        }
                        // PortusWebservice creates the webservice lazily from the current user's
                        // token on first use.
                        var token = PortusWebservice.GetAuthenticationTokenByUserId(user.Id);
                        var subdomain = PortusConfigurationService.GetConfigurationByUserId(user.Id).SubDomain;
                        // Opens the time registration page in the browser, passing the token as
                        // the auth query value so the site can log the user in.
                        var i = new Intent(Intent.ActionView, Android.Net.Uri.Parse($"{GetDomain(subdomain)}{UrlHours}{UrlParamLogin}?auth={token}"));
                        StartActivity(i);
                        break;
                    }
                case Resource.Id.nav_logout:
                    {
                        // Declared before the builder so both button lambdas can dismiss the
                        // dialog; it is assigned the dialog that Show returns.
                        AlertDialog dialog = null;
                        var builder = new AlertDialog.Builder(this);
                        dialog = builder
                            .SetTitle(Resource.String.LogOut)
                            .SetMessage(GetString(Resource.String.ConfirmLogOut))
                            .SetPositiveButton(Resource.String.OK, (dialogSender, args) =>
                            {
                                UserService.LogOffUser(CurrentUser);
                                StartActivity(typeof(LoginActivity));
                                Finish();
                                dialog.Dismiss();
                            })
                            .SetNegativeButton(Resource.String.Cancel, (dialogSender, args) => { dialog.Dismiss(); })
                            .Show();
                        break;
                    }
                case Resource.Id.nav_log_messages:
                    StartActivity(typeof(LogFilesActivity));
                    break;
                case Resource.Id.nav_database_maintenance:
                    StartActivity(typeof(DatabaseMaintenanceActivity));
                    break;
                case Resource.Id.nav_app_update:
                    StartActivity(typeof(AppUpdateActivity));
                    break;
                default:
                    break;
            }
            drawerLayout.CloseDrawers();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // With no drawer, Home goes back; with a drawer, it closes the drawer when open and
            // opens it otherwise.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                if (drawerLayout == null)
                {
                    KeyboardHelper.HideKeyboard(this);
                    OnBackPressed();
                }
                else if (drawerLayout.IsDrawerOpen((int)GravityFlags.Start))
                {
                    drawerLayout.CloseDrawers();
                }
                else
                {
                    drawerLayout.OpenDrawer((int)GravityFlags.Start);
                }
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Reads the stored user directly rather than CurrentUser, so no background login happens;
        /// nav_task is hidden for every user.
        /// </summary>
        private void HideUnAuthorizedMenuItems()
        {
            var user = UserService.GetActiveUser();
            navigationView.Menu.FindItem(Resource.Id.nav_emergency_ticket)?.SetVisible(user.AuthorizedToMakeEmergencyTicket);
            navigationView.Menu.FindItem(Resource.Id.nav_task)?.SetVisible(false);
            navigationView.Menu.FindItem(Resource.Id.nav_make_appointment)?.SetVisible(user.AuthorizedToMakeAppointment);
            navigationView.Menu.FindItem(Resource.Id.nav_employee_planning)?.SetVisible(user.HasDagPlanningAccess);
        }

        protected int GetAppointmentId()
        {
            // 0 means the extra is absent; callers treat it as no appointment.
            var appointmentId = Intent.GetIntExtra(BundleAppointmentId, 0);
            Serilog.Log.Information($"BaseActivity::GetAppointmentId() - Got appointmentId of {appointmentId}");
            if (appointmentId == 0)
            {
                Serilog.Log.Error("Could not get appointmentId from intent");
            }
            return appointmentId;
        }

        protected int GetChecklistQuestionId()
        {
            // Returns 0 when no question id was passed.
            return Intent.GetIntExtra(BundleQuestionId, 0);
        }

        protected void ShowToastMessage(int resourceIdString)
        {
            // Uses the application context, so the toast still shows after this activity has
            // finished.
            Toast.MakeText(ApplicationContext, ApplicationContext.Resources.GetString(resourceIdString), ToastLength.Long).Show();
        }

        /// <summary>
        /// Created once per instance from the current user's token and kept; reading it can trigger
        /// the background login in CurrentUser.
        /// </summary>
        public SymeriaAndroidWebservice PortusWebservice
        {
            get
            {
                if (symeriaWebservice == null)
                {
                    symeriaWebservice = InitSymeriaAndroidWebservice(CurrentUser.Token);
                }
                return symeriaWebservice;
            }
        }

        /// <summary>
        /// Returns null when there is no stored user or its token is empty. A last login on an
        /// earlier day sets UserMustLogout, which OnResume acts on. An active user whose last login
        /// is at least 15 minutes old is logged in again. Example: last login 10:00, read at 10:15,
        /// so a new login is made.
        /// </summary>
        protected User CurrentUser
        {
            get
            {
                var user = UserService.GetActiveUser();
                if (user == null || string.IsNullOrEmpty(user.Token))
                {
                    return null;
                }
                if (user.LastLoggedIn.Date != DateTime.Today)
                {
                    SharedPrefs.PutBoolean(SharedPrefsKeys.UserMustLogout, true);
                }
                if (user.IsActive)
                {
                    // Laatste login langer dan 15 minuten geleden.
                    var isNeededLogin = user.LastLoggedIn.AddMinutes(15) <= DateTime.Now;
                    if (isNeededLogin)
                    {
                        if (symeriaWebservice == null)
                        {
                            symeriaWebservice = InitSymeriaAndroidWebservice(user.Token);
                            // The 3-second timeout is set only when the webservice is created
                            // here, not when PortusWebservice created it first.
                            symeriaWebservice.SetRequestTimeout(3000);
                        }
                        try
                        {
                            user = symeriaWebservice.Login(user.UserName, user.Password,
                                CryptographyHelper.Decrypt(user.Token), user.LicenseKey, AppVersion, AndroidVersion, AppVersionCode, AndroidModel);
                            // A successful login is stored and returned; a null reply opens the
                            // login screen and this returns null.
                            if (user != null)
                            {
                                UserService.Update(user);
                            }
                            else
                            {
                                StartActivity(typeof(LoginActivity));
                                return null;
                            }
                        }
                        catch
                        {
                            // we're offline. Update LastLoggedin date
                            user.LastLoggedIn = DateTime.Now;
                            UserService.Update(user);
                            return user;
                        }
                    }
                }
                return user;
            }
        }


        /// <summary>
        /// Version name and code come from the installed package and are sent along with each
        /// login.
        /// </summary>
        protected string AppVersion => PackageManager.GetPackageInfo(PackageName, 0).VersionName;

        protected int AppVersionCode => PackageManager.GetPackageInfo(PackageName, 0).VersionCode;

        /// <summary>
        /// The device's Android ID, read from the secure settings provider.
        /// </summary>
        protected string AndroidId => Settings.Secure.GetString(ContentResolver, Settings.Secure.AndroidId);

        protected string AndroidModel => Build.Model;

        protected string AndroidVersion => Build.VERSION.Release;
    }
}
