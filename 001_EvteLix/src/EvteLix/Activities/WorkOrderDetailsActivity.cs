/*
 * Shows one work order with its appointment and lets the user edit its parts or close it. OnCreate
 * fills the screen from the inherited workOrder and appointment. Materials, signatures and the
 * activity description load on background tasks that post their results back to the UI thread, and
 * MessageService notices aimed at this activity type re-run those same loaders later. When the
 * appointment is not active the screen runs in a look-around mode, where edit buttons are hidden
 * or swapped for search icons. Two reusable bottom-sheet views route their options through
 * BottomSheet_OptionSelected, and the finish button runs a chain of checks before marking the
 * appointment finished and closing the screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Text.Util;
using Android.Views;
using Android.Widget;
using Serilog;
using EvteLix.AdapterWrappers;
using EvteLix.Adapters;
using EvteLix.Dialogs;
using EvteLix.Model;
using EvteLix.Services;
using EvteLix.Tools;

namespace EvteLix.Activities
{
    /// <summary>
    /// Detail screen for a single work order. Nearly every method branches on appointment.IsActive:
    /// an active appointment can be edited, and an inactive one is view-only ("look around"),
    /// unless it was already sent, in which case its stored finished state is shown.
    /// </summary>
    [Activity(Label = "TAAK", Theme = "@style/CoCoAndroidBase")]
    public class WorkOrderDetailsActivity : BaseActivity
    {
        private ImageButton takeOrPickPhotoImageButton;
        private View bottomSheetEditOptionsView;
        private View bottomSheetMoreOptionsView;
        /// <summary>
        /// The most recently created sheet dialog. CreateBottomSheetMenu replaces it on every
        /// bottom-navigation tap, so Finish, the StartActivity overrides and
        /// BottomSheet_OptionSelected only ever act on the newest one.
        /// </summary>
        private BottomSheetDialog bottomSheetDialog;
        private TextView bottomSheetSignatureOption;
        private TextView bottomSheetSignatureClientOption;
        private TextView bottomSheetHoursOption;
        private TextView bottomSheetPhotosOption;
        private TextView bottomSheetBarcodeOption;
        private TextView bottomSheetAddNoteOption;
        private TextView bottomSheetMaterialsOption;
        private TextView bottomSheetTasksOption;
        private TextView bottomSheetComponentsOption;
        private TextView bottomSheetAttachmentsOption;
        private TextView bottomSheetInspectionReportOption;
        private TextView bottomSheetOnlineDossierOption;
        private TextView bottomSheetOrderedMaterialsOption;
        private BottomNavigationView bottomNavigation;
        /// <summary>
        /// Keeps the last loaded selection between SetMaterials calls. It is replaced only while
        /// the MaterialsSynced preference is true, so with that flag off it stays null and the
        /// placeholder text is shown.
        /// </summary>
        private List<Material> materials;
        /// <summary>
        /// The radio choice is read by GetFinishedAppointmentReferences inside Task.Run, and it
        /// decides both whether finishing may proceed and the WorkFinished value that is saved.
        /// </summary>
        private RadioGroup radioGroupIsFinished;
        private RadioButton radioButtonIsFinishedNo;
        private RadioButton radioButtonIsFinishedYes;

        /// <summary>
        /// The order of steps matters. The layout must be set before any FindViewById call.
        /// InitButtons sets the look-around icons that SetSignatures later leaves untouched for
        /// inactive appointments. InitBottomSheetMenus must run before the barcode option is used,
        /// because it assigns that field.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.lo_workorder_details);

            // Stores a blocking flag and this work order's id in shared preferences when the
            // screen opens; nothing in this class resets them.
            SharedPrefs.PutBoolean(SharedPrefsKeys.BlockSyncing, true);
            SharedPrefs.PutInt(SharedPrefsKeys.BlockSyncWorkOrderId, workOrder.WorkOrderId);

            Log.Information("WorkOrderDetailsActivity OnCreate started");

            InitMenuWithBackButton();
            InitButtons();
            InitBottomMenu();
            InitBottomSheetMenus();
            SetToolBarColor(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbarCustomMenu));

            SetFields();

            Log.Information("WorkOrderDetailsActivity OnCreate::SetWorkOrderAsNotNew() started");
            // Runs in the background and is not awaited, so the screen finishes loading without
            // waiting for this update.
            Task.Factory.StartNew(() => WorkOrderService.SetWorkOrderAsNotNew(workOrder.WorkOrderId));
            // Subscribed only after SetFields, so a notice raised during the first load does not
            // trigger a second refresh. OnDestroy detaches the handler again.
            MessageService.MessageReceived += MessageService_OnMessageReceived;

            Log.Information("WorkOrderDetailsActivity OnCreate::Get EnableBarcodeButtonInMenu from SharedPrefs");
            bool enableBarcodeButtonInMenu = SharedPrefs.GetBoolean(SharedPrefsKeys.EnableBarcodeButtonInMenu, false);

            Log.Information($"WorkOrderDetailsActivity OnCreate::EnableBarcodeButtonInMenu is {enableBarcodeButtonInMenu}");
            // The preference defaults to false, so the barcode option stays hidden unless the
            // preference has been explicitly enabled. HideUnnecessaryMoreOptionsMenuItems never
            // changes this option.
            bottomSheetBarcodeOption.Visibility = enableBarcodeButtonInMenu ? ViewStates.Visible : ViewStates.Gone;

            Log.Information("WorkOrderDetailsActivity OnCreate finished");
        }

        /// <summary>
        /// Closes any open bottom sheet before the activity ends, so the dialog is not left
        /// attached to a finishing window.
        /// </summary>
        public override void Finish()
        {
            bottomSheetDialog?.Dismiss();
            base.Finish();
        }

        /// <summary>
        /// Every navigation from this screen goes through one of the two StartActivity overloads,
        /// so overriding both ensures any open sheet is dismissed before another screen opens.
        /// </summary>
        public override void StartActivity(Intent intent)
        {
            bottomSheetDialog?.Dismiss();
            base.StartActivity(intent);
        }

        public override void StartActivity(Intent intent, Bundle options)
        {
            bottomSheetDialog?.Dismiss();
            base.StartActivity(intent, options);
        }

        /// <summary>
        /// Handles broadcast refresh notices. The notice must name this activity's type, and
        /// unknown message strings are ignored. The loaders called here return tasks that are not
        /// awaited; each one posts its own UI update.
        /// </summary>
        private void MessageService_OnMessageReceived(object sender, MessageService.MessageReceivedEventArgs e)
        {
            // Every subscriber receives every message, so this type check is what limits the
            // notice to the screen it was addressed to.
            if (e.ActivityType == GetType())
            {
                switch (e.Message)
                {
                    case "HoursUpdated":
                        SetTravelHours();
                        break;
                    case "MaterialsUpdated":
                        SetMaterials();
                        break;
                    case "ActivitiesUpdated":
                        SetActivities();
                        break;
                    case "SignaturesUpdated":
                        SetSignatures();
                        break;
                }
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // The option fields are assigned from these views in InitBottomSheetMenus, so the null
            // checks guard the case where OnCreate stopped before the sheets were set up.
            if (bottomSheetEditOptionsView != null)
            {
                bottomSheetSignatureOption.Click -= BottomSheet_OptionSelected;
                bottomSheetSignatureClientOption.Click -= BottomSheet_OptionSelected;
                bottomSheetHoursOption.Click -= BottomSheet_OptionSelected;
                bottomSheetPhotosOption.Click -= BottomSheet_OptionSelected;
                bottomSheetMaterialsOption.Click -= BottomSheet_OptionSelected;
                bottomSheetTasksOption.Click -= BottomSheet_OptionSelected;
            }

            if (bottomSheetMoreOptionsView != null)
            {
                bottomSheetComponentsOption.Click -= BottomSheet_OptionSelected;
                bottomSheetAttachmentsOption.Click -= BottomSheet_OptionSelected;
                bottomSheetInspectionReportOption.Click -= BottomSheet_OptionSelected;
                bottomSheetOnlineDossierOption.Click -= BottomSheet_OptionSelected;
                bottomSheetOrderedMaterialsOption.Click -= BottomSheet_OptionSelected;
                bottomSheetBarcodeOption.Click -= BottomSheet_OptionSelected;
            }

            // Detaching here stops later messages from calling into this destroyed activity and
            // from keeping a reference to it.
            MessageService.MessageReceived -= MessageService_OnMessageReceived;
        }

        /// <summary>
        /// Fills the static header fields, then starts the three background loaders and sets up the
        /// finished radio group and the photo dialog. It blocks at the end until the loaders have
        /// posted their UI work.
        /// </summary>
        private void SetFields()
        {
            Log.Information("WorkOrderDetailsActivity SetFields started");

            FindViewById<TextView>(Resource.Id.textWorkOrderNumber).Text = workOrder.Number;
            FindViewById<TextView>(Resource.Id.textProjectNumber).Text = workOrder.ProjectNumber;
            FindViewById<TextView>(Resource.Id.textWorkOrderType).Text = workOrder.Type;
            FindViewById<TextView>(Resource.Id.textProjectmanager).Text = workOrder.Projectmanager;
            var textWorkOrderDescription = FindViewById<TextView>(Resource.Id.textWorkOrderDescription);
            textWorkOrderDescription.Text = workOrder.WorkDescription;
            // Turns phone numbers inside the free-text description into tappable links.
            Linkify.AddLinks(textWorkOrderDescription, MatchOptions.PhoneNumbers);

            SetAddress();
            // These three run concurrently on worker threads. SetTravelHours runs synchronously
            // because it reloads the appointment and writes the views directly.
            var setMaterialsTask = SetMaterials();
            var setSignaturesTask = SetSignatures();
            var setActivitiesTask = SetActivities();
            SetTravelHours();

            radioGroupIsFinished = FindViewById<RadioGroup>(Resource.Id.radioGroupIsFinished);
            radioButtonIsFinishedNo = FindViewById<RadioButton>(Resource.Id.radioButtonIsFinishedNo);
            radioButtonIsFinishedYes = FindViewById<RadioButton>(Resource.Id.radioButtonIsFinishedYes);

            // For an inactive appointment the choice cannot be changed. If it was already sent,
            // the stored WorkFinished value is mirrored. For example, WorkFinished = true checks
            // "yes" and unchecks "no". If it was not sent, both buttons keep their layout state.
            if (!appointment.IsActive)
            {
                radioButtonIsFinishedNo.Enabled = false;
                radioButtonIsFinishedYes.Enabled = false;
                if (appointment.IsSent)
                {
                    radioButtonIsFinishedNo.Checked = !appointment.WorkOrder.WorkFinished;
                    radioButtonIsFinishedYes.Checked = appointment.WorkOrder.WorkFinished;
                }
            }

            PickOrTakePhotoDialog = new PickOrTakePhotoDialog(this);

            // Photo callback for the inherited dialog. It ignores the bitmap bytes and image it
            // receives and always opens PhotoActivity in Photo mode.
            PickOrChoosePhotoAction = (bitmapBytes, image) =>
            {
                Intent intent = new Intent(this, typeof(PhotoActivity));
                intent.PutExtra(BundleImageType, (int)ImageType.Photo);
                StartActivity(intent);
            };

            // Each loader's outer task ends as soon as it has handed its UI update to
            // RunOnUiThread, so this wait covers the database reads of SetMaterials and
            // SetActivities. The UI updates themselves run only after SetFields returns, because
            // this call blocks the UI thread. SetSignatures's lookups may still be running when
            // the wait ends.
            Task.WaitAll(setMaterialsTask, setSignaturesTask, setActivitiesTask);
        }

        /// <summary>
        /// Reloads the appointment, finds the mechanic row for it and fills the hours, pause and
        /// kilometre views according to the user's configuration. Each missing piece (user,
        /// appointment, configuration, reloaded appointment, mechanic) is logged and stops the
        /// update, leaving the views unchanged.
        /// </summary>
        private void SetTravelHours()
        {
            if (CurrentUser == null)
            {
                Log.Error($"CurrentUser is null.");
                return;
            }

            if (appointment == null)
            {
                Log.Error($"appointment is null.");
                return;
            }

            PortusConfiguration portusConfiguration = PortusConfigurationService.GetConfigurationByUserId(CurrentUser.Id);

            if (portusConfiguration == null)
            {
                Log.Error($"portusConfiguration is null for CurrentUser with ID {CurrentUser.Id}.");
                return;
            }

            int appointmentId = appointment.AppointmentId;

            // Overwrites the shared appointment field with a fresh database copy. Everything that
            // later reads the field (look-around checks, the finish flow and the menus) then sees
            // this reloaded instance.
            appointment = AppointmentService.GetAppointmentByAppointmentId(appointmentId, true, true, true);

            if (appointment == null)
            {
                Log.Error($"appointment returned from database is null for AppointmentId {appointmentId}.");
                return;
            }

            // Matches on EmployeeAppointmentId equal to the appointment id. FirstOrDefault returns
            // the first matching row without checking which employee it belongs to.
            Mechanic mechanic = appointment.Mechanics.FirstOrDefault(m => m.EmployeeAppointmentId == appointment.AppointmentId);

            if (mechanic == null)
            {
                // Builds the diagnostic list of ids for the log. For example, ids 5 and 7 give "5,
                // 7, ", with the trailing separator included.
                IEnumerable<int> ids = appointment.Mechanics.Select(m => m.EmployeeAppointmentId);

                string contains = "";

                foreach (int employeeAppointmentId in ids)
                {
                    contains += $"{employeeAppointmentId}, ";
                }

                Log.Error(
                    $"The appointment returned from database does not contain a mechanic with this appointments ID: {appointment.AppointmentId}. " +
                    $"Appointment contains: {contains}"
                );
                return;
            }

            // The travel row is hidden only for the WorkOnly travel type. Negative or zero hours
            // are shown as "0": for example, TravelHours -1 displays "0", and 2.5 displays "2.5".
            FindViewById<LinearLayout>(Resource.Id.layoutTravelTime).Visibility = portusConfiguration.TravelType == TravelType.WorkOnly ? ViewStates.Gone : ViewStates.Visible;
            FindViewById<TextView>(Resource.Id.textViewTotalTravelHours).Text = mechanic.TravelHours > 0 ? mechanic.TravelHours.ToString() : 0.ToString();

            // Hours mode shows one total and has no pause row. Any other process type shows the
            // start–end range plus the pause hours.
            if (portusConfiguration.HourProcessType == HourProcessType.Hours)
            {
                FindViewById<TextView>(Resource.Id.textViewTotalTime).Text = mechanic.WorkHours > 0 ? mechanic.WorkHours.ToString() : 0.ToString();
                FindViewById<LinearLayout>(Resource.Id.layoutPauseTime).Visibility = ViewStates.Gone;
            }
            else
            {
                // The "00" format pads each part to two digits. For example, start 8:05 and end
                // 16:30 appear as "08:05 - 16:30".
                string startTimeHours = mechanic.StartTimeHours.ToString("00");
                string startTimeMinutes = mechanic.StartTimeMinutes.ToString("00");
                string endTimeHours = mechanic.EndTimeHours.ToString("00");
                string endTimeMinutes = mechanic.EndTimeMinutes.ToString("00");

                FindViewById<TextView>(Resource.Id.textViewTotalTime).Text = $"{startTimeHours}:{startTimeMinutes} - {endTimeHours}:{endTimeMinutes}";
                FindViewById<TextView>(Resource.Id.textViewTotalPauseHours).Text = mechanic.PauseHours > 0 ? mechanic.PauseHours.ToString() : 0.ToString();
            }

            var totalKilometers = FindViewById<TextView>(Resource.Id.textViewTotalKilometers);

            // Kilometres follow the same rule of clamping non-positive values to "0". When the
            // kilometres type is None, the whole row is removed.
            if (portusConfiguration.KilometersType != KilometersType.None)
            {
                totalKilometers.Text = mechanic != null && mechanic.Kilometers <= 0 ? "0" : mechanic.Kilometers.ToString();
            }
            else
            {
                FindViewById<LinearLayout>(Resource.Id.layoutKilometers).Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Loads this user's activity for the work order off the UI thread and then updates the
        /// description card on it. The returned task completes once the UI update has been posted,
        /// not when it has run.
        /// </summary>
        private Task SetActivities()
        {
            return Task.Factory.StartNew(() =>
            {
                var activity = ActivityService.GetActivityFromLocalDb(workOrder.WorkOrderId, CurrentUser.Id);

                RunOnUiThread(() =>
                {
                    var textActivityDescription = FindViewById<TextView>(Resource.Id.textWorkOrderActivityDescription);
                    textActivityDescription.Visibility = ViewStates.Visible;

                    // With a description present, the text is restyled to sit flush left with
                    // margins cleared and 8 dp of padding. For example, at a display density of
                    // 2.0 that is 16 px on each side. Without a description, the placeholder
                    // prompt is shown instead.
                    if (activity != null && !string.IsNullOrEmpty(activity.Description))
                    {
                        textActivityDescription.Text = activity.Description;
                        var layoutParams = textActivityDescription.LayoutParameters;

                        if (layoutParams is ViewGroup.MarginLayoutParams)
                        {
                            var marginLayoutParams = layoutParams as ViewGroup.MarginLayoutParams;
                            marginLayoutParams.SetMargins(0, 0, 0, 0);
                        }

                        textActivityDescription.Gravity = GravityFlags.Left;
                        float paddingPixels = Android.Util.TypedValue.ApplyDimension(Android.Util.ComplexUnitType.Dip, 8, Resources.DisplayMetrics);
                        textActivityDescription.SetPaddingRelative((int)paddingPixels, (int)paddingPixels, (int)paddingPixels, (int)paddingPixels);
                    }
                    else
                    {
                        textActivityDescription.Text = GetString(Resource.String.PleaseAddAnActivity);
                    }
                });
            });
        }

        /// <summary>
        /// Looks up the repairer and customer signature images in parallel and marks each signature
        /// button as done or pending. The two lookups are started before the UI update is queued,
        /// so they overlap with each other and with the wait in SetFields.
        /// </summary>
        private Task SetSignatures()
        {
            return Task.Factory.StartNew(() =>
            {
                var getSignatureTask = Task<Image>.Factory.StartNew(() => ImageService.GetImage(i => i.WorkOrderId == workOrder.WorkOrderId && i.ImageType == ImageType.Signature, false));
                var getSignatureCustomerTask = Task<Image>.Factory.StartNew(() => ImageService.GetImage(i => i.WorkOrderId == workOrder.WorkOrderId && i.ImageType == ImageType.CustomerSignature, false));

                RunOnUiThread(() =>
                {
                    // Inactive appointments keep the search icons set in InitButtons. This early
                    // return runs before Result is read, so the lookups are never waited on in
                    // that case.
                    if (!appointment.IsActive)
                    {
                        return;
                    }

                    // Reading Result on the UI thread waits here if the lookup has not finished
                    // yet.
                    Image image = getSignatureTask.Result;

                    var imageButtonSignatureRepairer = FindViewById<ImageButton>(Resource.Id.imageButtonSignatureRepairer);

                    // A signature counts as present only when an image row exists and it has a
                    // non-empty file path. A row without a path still shows the pending icon.
                    if (image != null && !string.IsNullOrEmpty(image.FilesystemPath))
                    {
                        imageButtonSignatureRepairer.SetImageResource(Resource.Drawable.ic_checklist_done);
                    }
                    else
                    {
                        imageButtonSignatureRepairer.SetImageResource(Resource.Drawable.ic_inspection);
                    }

                    Image imageCustomer = getSignatureCustomerTask.Result;
                    var imageButtonSignatureCustomer = FindViewById<ImageButton>(Resource.Id.imageButtonSignatureCustomer);

                    if (imageCustomer != null && !string.IsNullOrEmpty(imageCustomer.FilesystemPath))
                    {
                        imageButtonSignatureCustomer.SetImageResource(Resource.Drawable.ic_checklist_done);
                    }
                    else
                    {
                        imageButtonSignatureCustomer.SetImageResource(Resource.Drawable.ic_inspection);
                    }
                });
            });
        }

        /// <summary>
        /// Refreshes the materials card. Data is read only when materials have been synced. The
        /// list or the placeholder text is then shown on the UI thread.
        /// </summary>
        private Task SetMaterials()
        {
            return Task.Factory.StartNew(() =>
            {
                if (SharedPrefs.GetBoolean(SharedPrefsKeys.MaterialsSynced, false))
                {
                    // Orders the selection by quantity, largest first. For example, quantities 1,
                    // 5 and 2 are listed as 5, 2, 1.
                    materials = MaterialService.GetSelectedMaterials(appointment.AppointmentId).OrderByDescending(m => m.Quantity).ToList();
                }

                RunOnUiThread(() =>
                {
                    var textMaterialDescription = FindViewById<TextView>(Resource.Id.textWorkOrderMaterialDescription);
                    var recyclerViewListMaterials = FindViewById<RecyclerView>(Resource.Id.recyclerViewListMaterials);

                    if (materials != null && materials.Any())
                    {
                        recyclerViewListMaterials.Visibility = ViewStates.Visible;

                        // A new layout manager and adapter are created on every refresh, so each
                        // MaterialsUpdated notice rebuilds the list from the current snapshot.
                        var layoutManager = new LinearLayoutManager(this);
                        recyclerViewListMaterials.SetLayoutManager(layoutManager);

                        var adapter = new MaterialAdapter(materials, layoutManager, false);
                        recyclerViewListMaterials.SetAdapter(adapter);
                        // Turning nested scrolling off lets the surrounding page scroll the list
                        // together with the other cards instead of the list scrolling on its own.
                        recyclerViewListMaterials.NestedScrollingEnabled = false;

                        textMaterialDescription.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        recyclerViewListMaterials.Visibility = ViewStates.Gone;
                        textMaterialDescription.Text = GetString(Resource.String.PleaseAddMaterials);
                        textMaterialDescription.Visibility = ViewStates.Visible;
                    }
                });
            });
        }

        /// <summary>
        /// Fills the customer address block. The optional name lines and phone numbers disappear
        /// when empty, while the street line and the zipcode/city line are always shown.
        /// </summary>
        private void SetAddress()
        {
            AddAddressIfNotEmpty(workOrder.CustomerAddressName, Resource.Id.textWorkOrderName);
            AddAddressIfNotEmpty(workOrder.CustomerAddressName2, Resource.Id.textWorkOrderName2);
            AddAddressIfNotEmpty(workOrder.CustomerAddressName3, Resource.Id.textWorkOrderName3);

            var textAddress = FindViewById<TextView>(Resource.Id.textWorkOrderAddress);
            textAddress.Text = workOrder.CustomerAddress;
            // The street line opens a map search for the full address through
            // TextWorkOrderAddress_Click.
            textAddress.Click += TextWorkOrderAddress_Click;
            textAddress.SetBackgroundResource(Resource.Drawable.base_textview_link_background);

            // The zipcode is trimmed but the city is not. For example, "1234 AB " and "Town" give
            // "1234 AB, Town".
            FindViewById<TextView>(Resource.Id.textWorkOrderZipcodeCity).Text = workOrder.CustomerAddressZipcode.Trim() + ", " + workOrder.CustomerAddressCity;

            AddPhoneNumberIfNotEmpty(workOrder.CustomerAddressPhone1, Resource.Id.textWorkOrderAddressTel);
            AddPhoneNumberIfNotEmpty(workOrder.CustomerAddressPhone2, Resource.Id.textWorkOrderAddressTel2);
        }

        /// <summary>
        /// Null and empty names both hide the line, so blank optional name fields leave no gap in
        /// the block.
        /// </summary>
        private void AddAddressIfNotEmpty(string addressName, int textViewId)
        {
            if (string.IsNullOrEmpty(addressName))
            {
                FindViewById<TextView>(textViewId).Visibility = ViewStates.Gone;
            }
            else
            {
                FindViewById<TextView>(textViewId).Text = addressName;
            }
        }

        /// <summary>
        /// A number that is present becomes a tappable link. The shared click handler decides which
        /// number to dial from the view id, not from the displayed text.
        /// </summary>
        private void AddPhoneNumberIfNotEmpty(string phoneNumber, int textViewId)
        {
            if (string.IsNullOrEmpty(phoneNumber))
            {
                FindViewById<TextView>(textViewId).Visibility = ViewStates.Gone;
            }
            else
            {
                var textPhoneNumber = FindViewById<TextView>(textViewId);
                textPhoneNumber.Text = phoneNumber;
                textPhoneNumber.Click += TextWorkOrderPhoneNumber_Click;
                textPhoneNumber.SetBackgroundResource(Resource.Drawable.base_textview_link_background);
            }
        }

        /// <summary>
        /// Builds a "geo:" search query from address, zipcode and city joined with '+' and
        /// URL-encoded as UTF-8. The 0,0 coordinates make a map app search by the query text. If
        /// the resolve check fails, it falls back to a browser map link from
        /// GetLinkToGoogleMapsFromWorkOrderAddress.
        /// </summary>
        private void TextWorkOrderAddress_Click(object sender, EventArgs e)
        {
            string addressEncoded = workOrder.CustomerAddress.Trim().Replace(' ', '+');
            string zipcodeEncoded = workOrder.CustomerAddressZipcode.Trim().Replace(' ', '+');
            string cityNameEncoded = workOrder.CustomerAddressCity.Trim().Replace(' ', '+');
            Android.Net.Uri addressGeo = Android.Net.Uri.Parse($"geo:0,0?q={Java.Net.URLEncoder.Encode(addressEncoded + "+" + zipcodeEncoded + "+" + cityNameEncoded, "UTF-8")}");
            Intent intent = new Intent(Intent.ActionView);

            if (intent.ResolveActivity(PackageManager) != null)
            {
                StartActivity(new Intent(Intent.ActionView, addressGeo));
            }
            else
            {
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(GetLinkToGoogleMapsFromWorkOrderAddress(workOrder))));
            }

        }

        /// <summary>
        /// Opens the dialer prefilled with the number, without placing the call. The second phone
        /// view maps to CustomerAddressPhone2, and any other sender maps to CustomerAddressPhone1.
        /// </summary>
        private void TextWorkOrderPhoneNumber_Click(object sender, EventArgs e)
        {
            string phoneNumber = workOrder.CustomerAddressPhone1;

            if (((TextView)sender).Id == Resource.Id.textWorkOrderAddressTel2)
            {
                phoneNumber = workOrder.CustomerAddressPhone2;
            }

            Android.Net.Uri tel = Android.Net.Uri.Parse($"tel:{phoneNumber}");
            StartActivity(new Intent(Intent.ActionDial, tel));
        }

        /// <summary>
        /// Inflates the bottom navigation. The items act as buttons that open sheets, so the group
        /// is made non-checkable afterwards and no item stays highlighted after a tap.
        /// </summary>
        private void InitBottomMenu()
        {
            bottomNavigation = FindViewById<BottomNavigationView>(Resource.Id.bottomNavigation);
            bottomNavigation.InflateMenu(Resource.Menu.menu_bottom_navigation);
            bottomNavigation.NavigationItemSelected += BottomNavigation_NavigationItemSelected;

            // The group must be checkable for SetChecked to take effect. The flag is turned off
            // again right after the two calls below.
            bottomNavigation.Menu.SetGroupCheckable(0, true, false);

            // Items must be checked in order to unselect others
            bottomNavigation.Menu.GetItem(0).SetChecked(true);
            bottomNavigation.Menu.GetItem(1).SetChecked(true);

            bottomNavigation.Menu.SetGroupCheckable(0, false, false);

            // In look-around mode the first item is relabelled with a search icon and the
            // look-around title. Its id is unchanged, so it still opens the edit sheet.
            if (!appointment.IsActive)
            {
                bottomNavigation.Menu.GetItem(0).SetIcon(Resource.Drawable.ic_search);
                bottomNavigation.Menu.GetItem(0).SetTitle(Resource.String.LookAround);
            }
        }

        /// <summary>
        /// Each tap re-prepares the cached sheet view and shows it in a brand-new dialog. Click
        /// handlers attached in InitBottomSheetMenus stay in place because the same view objects
        /// are reused. Items other than the two sheets do nothing.
        /// </summary>
        private void BottomNavigation_NavigationItemSelected(object sender, BottomNavigationView.NavigationItemSelectedEventArgs e)
        {
            switch (e.Item.ItemId)
            {
                case Resource.Id.navigation_bottom_edit:
                    SetupBottomSheetEditOptionsMenu();
                    CreateBottomSheetMenu(bottomSheetEditOptionsView);
                    break;
                case Resource.Id.navigation_bottom_more_options:
                    SetupBottomSheetMoreOptionsMenu();
                    CreateBottomSheetMenu(bottomSheetMoreOptionsView);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Wires each action to both its image button and its surrounding card or layout, so a tap
        /// anywhere on the card has the same effect. Inactive appointments then switch to
        /// look-around presentation.
        /// </summary>
        private void InitButtons()
        {
            var buttonConfirmFinishWorkOrder = FindViewById<ImageButton>(Resource.Id.buttonConfirmFinishWorkOrder);
            buttonConfirmFinishWorkOrder.Click += BtnFinishWorkOrder_Click;

            var imageButtonAddActivity = FindViewById<ImageButton>(Resource.Id.imageButtonAddActivity);
            imageButtonAddActivity.Click += BtnAddActivity_Click;

            FindViewById<CardView>(Resource.Id.cardViewActivity).Click += BtnAddActivity_Click;

            var imageButtonSignature = FindViewById<ImageButton>(Resource.Id.imageButtonSignatureRepairer);
            imageButtonSignature.Click += BtnSignature_Click;
            FindViewById<LinearLayout>(Resource.Id.layoutSignatureRepairer).Click += BtnSignature_Click;

            var imageButtonSignatureCustomer = FindViewById<ImageButton>(Resource.Id.imageButtonSignatureCustomer);
            imageButtonSignatureCustomer.Click += BtnSignatureCustomer_Click;
            FindViewById<LinearLayout>(Resource.Id.layoutSignatureCustomer).Click += BtnSignatureCustomer_Click;

            var imageButtonMaterials = FindViewById<ImageButton>(Resource.Id.imageButtonMaterials);
            imageButtonMaterials.Click += BtnMaterials_Click;
            FindViewById<CardView>(Resource.Id.cardViewMaterials).Click += BtnMaterials_Click;

            var imageButtonAppointments = FindViewById<ImageButton>(Resource.Id.imageButtonAddHours);
            imageButtonAppointments.Click += BtnAppointments_Click;
            FindViewById<CardView>(Resource.Id.cardViewHours).Click += BtnAppointments_Click;

            takeOrPickPhotoImageButton = FindViewById<ImageButton>(Resource.Id.takeOrPickPhoto);
            takeOrPickPhotoImageButton.Click += TakeOrPickPhotoImageButton_OnClick;

            // Everything below applies only to inactive appointments. Edit-only buttons are hidden
            // and the remaining ones show a search icon.
            if (appointment.IsActive)
            {
                return;
            }

            imageButtonAddActivity.SetImageResource(Resource.Drawable.ic_search);
            imageButtonSignatureCustomer.SetImageResource(Resource.Drawable.ic_search);
            imageButtonSignature.SetImageResource(Resource.Drawable.ic_search);
            imageButtonMaterials.Visibility = ViewStates.Gone;
            imageButtonAppointments.Visibility = ViewStates.Gone;
            takeOrPickPhotoImageButton.Visibility = ViewStates.Gone;

            // The finish button stays visible for an inactive appointment only if it was already
            // sent.
            if (!appointment.IsSent)
            {
                buttonConfirmFinishWorkOrder.Visibility = ViewStates.Gone;
            }
        }

        private void TakeOrPickPhotoImageButton_OnClick(object sender, EventArgs e)
        {
            PickOrTakePhotoDialog.Show();
        }

        /// <summary>
        /// Opens hours entry in the form that matches the user's hour process type. A missing
        /// configuration falls through to the time-range screen, the same as any type other than
        /// Hours.
        /// </summary>
        private void BtnAppointments_Click(object sender, EventArgs e)
        {
            if (ShouldBlockNextActivityIfNeeded())
            {
                return;
            }

            PortusConfiguration portusConfiguration = PortusConfigurationService.GetConfigurationByUserId(CurrentUser.Id);

            if (portusConfiguration != null && portusConfiguration.HourProcessType == HourProcessType.Hours)
            {
                Intent intent = new Intent(this, typeof(AppointmentByHoursActivity));
                StartActivity(intent);
            }
            else
            {
                Intent intent = new Intent(this, typeof(AppointmentByTimeActivity));
                StartActivity(intent);
            }
        }

        /// <summary>
        /// Blocked in look-around mode. It also refuses with a message until materials have been
        /// synced, which matches SetMaterials not loading anything before that point.
        /// </summary>
        private void BtnMaterials_Click(object sender, EventArgs e)
        {
            if (ShouldBlockNextActivityIfNeeded())
            {
                return;
            }

            if (!SharedPrefs.GetBoolean(SharedPrefsKeys.MaterialsSynced, false))
            {
                RunOnUiThread(() => ShowToastMessage(Resource.String.MaterialNotSynced));
                return;
            }

            Intent intent = new Intent(this, typeof(MaterialActivity));
            StartActivity(intent);
        }

        private void BtnSignatureCustomer_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(SignatureActivity));
            intent.PutExtra(BundleIsCustomerSignature, true);
            StartActivity(intent);
        }

        private void BtnSignature_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(SignatureActivity));
            intent.PutExtra(BundleIsCustomerSignature, false);
            StartActivity(intent);
        }

        /// <summary>
        /// Asks for confirmation before finishing. Only the positive button starts the validation
        /// and save in GetFinishedAppointmentReferences, with the progress bar visible while it
        /// runs. Cancel just shows a message that the order was not completed.
        /// </summary>
        private void BtnFinishWorkOrder_Click(object sender, EventArgs e)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this);

            alert.SetTitle(ApplicationContext.Resources.GetString(Resource.String.Attention));
            alert.SetMessage(ApplicationContext.Resources.GetString(Resource.String.AreYouSureWorkOrderIsCompleted));
            alert.SetPositiveButton(ApplicationContext.Resources.GetString(Resource.String.CompleteWorkorder), async (senderAlert, args) =>
            {
                Log.Information("FinishWorkorderButton Yes clicked");
                ProgressBar progressBar = FindViewById<ProgressBar>(Resource.Id.progressBarSendingData);
                progressBar.Visibility = ViewStates.Visible;
                await GetFinishedAppointmentReferences(appointment.AppointmentId);
                progressBar.Visibility = ViewStates.Gone;
            });

            alert.SetNegativeButton(ApplicationContext.Resources.GetString(Resource.String.Cancel), (senderAlert, args) =>
            {
                ShowToastMessage(Resource.String.WorkOrderNotCompleted);
            });

            AlertDialog alertDialog = alert.Create();
            alertDialog.Show();
        }

        private void BtnAddActivity_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(ActivitiesActivity));
            StartActivity(intent);
        }

        /// <summary>
        /// Validates the appointment in a fixed order and, if every check passes, saves it as
        /// finished and closes the screen. Each failing check shows its own message and returns
        /// null. The local appointment variable shadows the field, so only the freshly loaded copy
        /// is modified and saved.
        /// </summary>
        private Task<Appointment> GetFinishedAppointmentReferences(int appointmentId)
        {
            return Task.Run(async () =>
            {
                Log.Information("FinishWorkOrderItems with local appointmentId {appointmentId}", appointmentId);

                // The user must first choose yes or no. With neither radio button checked, nothing
                // else is checked.
                if (!radioButtonIsFinishedYes.Checked && !radioButtonIsFinishedNo.Checked)
                {
                    Log.Information($"WorkOrder is not complete - finished status missing");
                    RunOnUiThread(() =>
                    {
                        ShowToastMessage(Resource.String.CheckNotComplete);
                    });

                    return null;
                }

                // The configuration is fetched in parallel with the appointment load and only
                // awaited when the hour check needs it.
                Task<PortusConfiguration> getPortusConfigurationTask = Task.Run(() => PortusConfigurationService.GetConfigurationByUserId(CurrentUser.Id));

                Appointment appointment = AppointmentService.GetAppointmentByAppointmentId(appointmentId, true, true, true);

                if (appointment == null)
                {
                    Log.Error("Coud not find local appointment with id {appointmentId}", appointmentId);
                    RunOnUiThread(() =>
                    {
                        ShowToastMessage(Resource.String.CheckNotComplete);
                    });

                    return null;
                }

                // The hour check looks only at the current user's mechanic row for this
                // appointment. Process types other than the two listed skip it.
                switch ((await getPortusConfigurationTask).HourProcessType)
                {
                    case HourProcessType.TimeSchedule:
                        // A time schedule counts as missing only when start and end are both
                        // exactly 00:00. For example, 00:00–00:15 passes.
                        if (appointment.Mechanics.Any(m => m.EmployeeId == CurrentUser.Id && m.EmployeeAppointmentId == appointment.AppointmentId && m.StartTimeHours == 0 && m.StartTimeMinutes == 0 && m.EndTimeHours == 0 && m.EndTimeMinutes == 0))
                        {
                            Log.Information("WorkOrder is not complete - time is missing");

                            RunOnUiThread(() =>
                            {
                                ShowToastMessage(Resource.String.TimeNotComplete);
                            });
                            return null;
                        }

                        break;
                    case HourProcessType.Hours:
                        // In hours mode only negative work hours fail, so a value of 0 is
                        // accepted.
                        if (appointment.Mechanics.Any(m => m.EmployeeId == CurrentUser.Id && m.EmployeeAppointmentId == appointment.AppointmentId && m.WorkHours < 0))
                        {
                            Log.Information("WorkOrder is not complete - work hours are missing");

                            RunOnUiThread(() =>
                            {
                                ShowToastMessage(Resource.String.TimeNotComplete);
                            });
                            return null;
                        }
                        break;
                }

                Task<WorkOrderActivity> getWorkOrderActivityTask = Task.Run(() => ActivityService.GetActivityFromLocalDb(appointment.WorkOrderId, CurrentUser.Id));
                Task<List<Question>> getQuestionsTask = Task.Run(() => CheckListService.GetLocalQuestions(appointment.WorkOrderId, true));

                Task.Run(() => ImageService.GetImages(i => i.WorkOrderId == appointment.WorkOrderId && i.ImageType == ImageType.Photo, false));

                // Finishing requires an activity record for this work order and user. Its
                // description may still be empty.
                if (await getWorkOrderActivityTask == null)
                {
                    Log.Information("WorkOrder is not complete - activity missing");

                    RunOnUiThread(() =>
                    {
                        ShowToastMessage(Resource.String.ActivityNotComplete);
                    });
                    return null;
                }

                List<Question> questions = await getQuestionsTask;

                // The checklist is inspected only when at least one answer is explicitly marked as
                // not validated. Questions with no answer give null here and do not trigger the
                // check on their own.
                if (questions.Any(i => i.Answer?.IsValidated == false))
                {
                    bool checklistValid = true;

                    foreach (Question question in questions)
                    {
                        var questionAdapterWrapper = new QuestionAdapterWrapper
                        {
                            Question = question
                        };

                        // A question fails when it has an answer object, is not a free-text
                        // question, and either has no answer value or is incomplete according to
                        // QuestionAdapterWrapper. The first failure stops the loop.
                        if (questionAdapterWrapper.Question.Answer != null && questionAdapterWrapper.Question.Type != QuestionType.Text && (!questionAdapterWrapper.HasAnswer || questionAdapterWrapper.IsNotComplete))
                        {
                            Log.Information("Validation - question with id {questionId} has missing values", questionAdapterWrapper.Question.Id);
                            checklistValid = false;
                            break;
                        }
                    }

                    //  If has all validations & checked yes OR unchecked yes (not complete order)
                    if (!checklistValid)
                    {
                        // With an invalid checklist, "yes" is always refused, and "no" is refused
                        // unless the work order allows completion with an incomplete checklist.
                        // For example, "no" plus CompleteOrderWithIncompleteChecklist = true
                        // continues with only a log entry.
                        if (radioButtonIsFinishedYes.Checked || (radioButtonIsFinishedNo.Checked && !appointment.WorkOrder.CompleteOrderWithIncompleteChecklist))
                        {
                            Log.Information("WorkOrder is not complete - answers missing, abort.");

                            RunOnUiThread(() =>
                            {
                                ShowToastMessage(Resource.String.WorkOrderCannotBeCompletedIfAnswersUnanswered);
                            });
                            return null;
                        }

                        Log.Information("WorkOrder {WorkOrderId} is not complete - checklistValid: False. Continue radioButtonIsFinishedYes.Checked: {Checked}, CompleteOrderWithIncompleteChecklist: {CompleteOrderWithIncompleteChecklist}.", workOrder.WorkOrderId, radioButtonIsFinishedYes.Checked, appointment.WorkOrder.CompleteOrderWithIncompleteChecklist);
                    }
                }

                List<Deviation> deviations = new List<Deviation>();

                foreach (Question question in questions)
                {
                    List<Deviation> deviationsMelding = BaseActivity.DeviationService.GetDeviationsByQuestionId(question.Id);

                    if (deviationsMelding.Any())
                    {
                        // Add break downs
                        deviationsMelding.ForEach(d => deviations.Add(d));
                    }
                }

                // Saves the user's choice. The appointment is marked finished and no longer active
                // in either case, so after this point it can only be viewed in look-around mode.
                appointment.WorkOrder.WorkFinished = radioButtonIsFinishedYes.Checked;

                appointment.IsFinished = true;
                appointment.IsActive = false;

                WorkOrderService.Update(appointment.WorkOrder);
                WorkOrderService.Update(appointment);

                // Add messages
                MessageService.SendMessage(typeof(WorkOrdersActivity), "WorkOrderFinished");

                // Closes this screen directly from the validation task after saving. The returned
                // appointment is what the awaiting confirm handler receives.
                Finish();

                return appointment;
            });
        }

        /// <summary>
        /// Returns true and shows a message for inactive appointments. Callers must stop when it
        /// returns true. It guards hours and materials entry, including the hours option reached
        /// from the bottom sheet.
        /// </summary>
        private bool ShouldBlockNextActivityIfNeeded()
        {
            if (!appointment.IsActive)
            {
                ShowToastMessage(Resource.String.LookAroundCannotDoThisAction);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Fallback web map link. Spaces in the address and zipcode become '+', and all three parts
        /// are joined with '+'. The trimmed city keeps its inner spaces.
        /// </summary>
        private string GetLinkToGoogleMapsFromWorkOrderAddress(WorkOrder workOrder)
        {
            string address = workOrder.CustomerAddress.Trim().Replace(' ', '+');
            string zipcode = workOrder.CustomerAddressZipcode.Trim().Replace(' ', '+');
            string cityName = workOrder.CustomerAddressCity.Trim();
            return $"https://www.google.nl/maps/place/{address}+{zipcode}+{cityName}";
        }

        /// <summary>
        /// Inflates the sheet layout on first use without a parent. On later calls it detaches the
        /// cached view from the container of the previous dialog, because a view can have only one
        /// parent and adding it to a new dialog would otherwise fail.
        /// </summary>
        private View GetBottomSheetView(View view, int layoutId)
        {
            if (view == null)
            {
                view = LayoutInflater.Inflate(layoutId, null);
            }
            else
            {
                (view.Parent as ViewGroup)?.RemoveView(view);
            }

            return view;
        }

        /// <summary>
        /// Creates a new dialog for every opening instead of reusing the old one. The field then
        /// points at this newest dialog for later dismissal.
        /// </summary>
        private void CreateBottomSheetMenu(View view)
        {
            bottomSheetDialog = new BottomSheetDialog(this);
            bottomSheetDialog.SetContentView(view);
            bottomSheetDialog.Show();
        }

        /// <summary>
        /// Both views must exist before the handlers look up their children. The handler setup runs
        /// once, and later reopening only re-parents the same views.
        /// </summary>
        private void InitBottomSheetMenus()
        {
            SetupBottomSheetEditOptionsMenu();
            SetupBottomSheetMoreOptionsMenu();
            SetupBottomSheetEditOptionsHandlers();
            SetupBottomSheetMoreOptionsHandlers();
        }

        private void SetupBottomSheetEditOptionsMenu()
        {
            bottomSheetEditOptionsView = GetBottomSheetView(bottomSheetEditOptionsView, Resource.Layout.bottom_sheet_edit_options_menu);
        }

        private void SetupBottomSheetMoreOptionsMenu()
        {
            bottomSheetMoreOptionsView = GetBottomSheetView(bottomSheetMoreOptionsView, Resource.Layout.bottom_sheet_more_options_menu);
        }

        private void SetupBottomSheetEditOptionsHandlers()
        {
            bottomSheetSignatureOption = bottomSheetEditOptionsView.FindViewById<TextView>(Resource.Id.textBottomSheetSignature);
            bottomSheetSignatureClientOption = bottomSheetEditOptionsView.FindViewById<TextView>(Resource.Id.textBottomSheetClientSignature);
            bottomSheetHoursOption = bottomSheetEditOptionsView.FindViewById<TextView>(Resource.Id.textBottomSheetHours);
            bottomSheetMaterialsOption = bottomSheetEditOptionsView.FindViewById<TextView>(Resource.Id.textBottomSheetMaterials);
            bottomSheetTasksOption = bottomSheetEditOptionsView.FindViewById<TextView>(Resource.Id.textBottomSheetTasks);

            // Hours and materials are edit actions, so look-around mode removes them from the edit
            // sheet.
            if (!appointment.IsActive)
            {
                bottomSheetHoursOption.Visibility = ViewStates.Gone;
                bottomSheetMaterialsOption.Visibility = ViewStates.Gone;
            }

            bottomSheetSignatureOption.Click += BottomSheet_OptionSelected;
            bottomSheetSignatureClientOption.Click += BottomSheet_OptionSelected;
            bottomSheetHoursOption.Click += BottomSheet_OptionSelected;
            bottomSheetMaterialsOption.Click += BottomSheet_OptionSelected;
            bottomSheetTasksOption.Click += BottomSheet_OptionSelected;
        }

        private void SetupBottomSheetMoreOptionsHandlers()
        {
            bottomSheetComponentsOption = bottomSheetMoreOptionsView.FindViewById<TextView>(Resource.Id.textBottomSheetComponents);
            bottomSheetAttachmentsOption = bottomSheetMoreOptionsView.FindViewById<TextView>(Resource.Id.textBottomSheetAttachments);
            bottomSheetInspectionReportOption = bottomSheetMoreOptionsView.FindViewById<TextView>(Resource.Id.textBottomSheetInspectionReport);
            bottomSheetOnlineDossierOption = bottomSheetMoreOptionsView.FindViewById<TextView>(Resource.Id.textBottomSheetOnlineDossier);
            bottomSheetOrderedMaterialsOption = bottomSheetMoreOptionsView.FindViewById<TextView>(Resource.Id.textBottomSheetOrderedMaterials);
            bottomSheetPhotosOption = bottomSheetMoreOptionsView.FindViewById<TextView>(Resource.Id.textBottomSheetPhotos);
            bottomSheetBarcodeOption = bottomSheetMoreOptionsView.FindViewById<TextView>(Resource.Id.textBottomSheetBarcode);
            bottomSheetAddNoteOption = bottomSheetMoreOptionsView.FindViewById<TextView>(Resource.Id.textBottomSheetAddNote);

            // The note option is shown only for an active appointment whose work order has a
            // positive project manager user id, because that id is passed on to the note screen.
            bottomSheetAddNoteOption.Visibility = appointment.IsActive && appointment.WorkOrder.ProjectManagerUserId > 0 ? ViewStates.Visible : ViewStates.Gone;

            HideUnnecessaryMoreOptionsMenuItems();

            bottomSheetComponentsOption.Click += BottomSheet_OptionSelected;
            bottomSheetAttachmentsOption.Click += BottomSheet_OptionSelected;
            bottomSheetInspectionReportOption.Click += BottomSheet_OptionSelected;
            bottomSheetOnlineDossierOption.Click += BottomSheet_OptionSelected;
            bottomSheetOrderedMaterialsOption.Click += BottomSheet_OptionSelected;
            bottomSheetPhotosOption.Click += BottomSheet_OptionSelected;
            bottomSheetBarcodeOption.Click += BottomSheet_OptionSelected;
            bottomSheetAddNoteOption.Click += BottomSheet_OptionSelected;
        }

        /// <summary>
        /// Starts three independent background lookups and hides each option whose data is empty.
        /// The dossier check uses fields already in memory and runs at once. These calls run during
        /// OnCreate, so an option can stay visible briefly until its lookup finishes.
        /// </summary>
        private void HideUnnecessaryMoreOptionsMenuItems()
        {
            Task<List<Component>>.Factory.StartNew(() => ComponentService.GetLocalComponents(appointment.WorkOrderId))
                .ContinueWith(getComponentsTask =>
                {
                    // If the lookup threw, Result rethrows inside this continuation and the option
                    // keeps its current visibility.
                    List<Component> components = getComponentsTask.Result;

                    if (components == null || !components.Any())
                    {
                        RunOnUiThread(() => bottomSheetComponentsOption.Visibility = ViewStates.Gone);
                    }
                });

            Task<List<Question>>.Factory.StartNew(() => CheckListService.GetLocalQuestions(appointment.WorkOrderId, false))
                .ContinueWith(getQuestionsTask =>
                {
                    List<Question> questions = getQuestionsTask.Result;

                    // The inspection report option is hidden when there are no questions, when the
                    // user is not head responsible, or when the checklist itself is already an
                    // inspection report.
                    if (questions == null || !questions.Any() || !appointment.HeadResponsible || appointment.WorkOrder.Checklist.IsInspectionReport)
                    {
                        RunOnUiThread(() => bottomSheetInspectionReportOption.Visibility = ViewStates.Gone);
                    }
                });

            Task<List<MaterialOrdered>>.Factory.StartNew(() => MaterialService.GetMaterialsOrdered(appointment.WorkOrderId))
                .ContinueWith(getOrderedMaterialsTask =>
                {
                    List<MaterialOrdered> orderedMaterials = getOrderedMaterialsTask.Result;

                    if (orderedMaterials == null || !orderedMaterials.Any())
                    {
                        RunOnUiThread(() => bottomSheetOrderedMaterialsOption.Visibility = ViewStates.Gone);
                    }
                });

            // The online dossier needs a positive location id and dossier access for the current
            // user. Without either, the option is hidden.
            if (workOrder.LocationId <= 0 || !CurrentUser.HasDossierAccess)
            {
                RunOnUiThread(() => bottomSheetOnlineDossierOption.Visibility = ViewStates.Gone);
            }
        }

        /// <summary>
        /// Delegates BottomSheet menu option clicks to the correct Activity
        /// </summary>
        private void BottomSheet_OptionSelected(object sender, System.EventArgs e)
        {
            // Dispatch is by view id, so the same handler serves every option in both sheets. Ids
            // not listed fall through and only hide the sheet.
            int viewId = ((View)sender).Id;

            switch (viewId)
            {
                case Resource.Id.textBottomSheetSignature:
                    Intent intentSignature = new Intent(this, typeof(SignatureActivity));
                    StartActivity(intentSignature);
                    break;
                case Resource.Id.textBottomSheetClientSignature:
                    Intent intentClientSignature = new Intent(this, typeof(SignatureActivity));
                    intentClientSignature.PutExtra(BundleIsCustomerSignature, true);
                    StartActivity(intentClientSignature);
                    break;
                // Goes through the regular hours button logic, so the look-around block and the
                // configuration-based screen choice also apply here.
                case Resource.Id.textBottomSheetHours:
                    BtnAppointments_Click(this, null);
                    break;
                case Resource.Id.textBottomSheetPhotos:
                    Intent takeOrSelectPhotos = new Intent(this, typeof(PhotoActivity));
                    takeOrSelectPhotos.PutExtra(BundleImageType, (int)ImageType.Photo);
                    StartActivity(takeOrSelectPhotos);
                    break;
                case Resource.Id.textBottomSheetMaterials:
                    Intent intentMaterial = new Intent(this, typeof(MaterialActivity));
                    StartActivity(intentMaterial);
                    break;
                case Resource.Id.textBottomSheetTasks:
                    Intent intentActivity = new Intent(this, typeof(ActivitiesActivity));
                    StartActivity(intentActivity);
                    break;
                case Resource.Id.textBottomSheetComponents:
                    Intent intentComponent = new Intent(this, typeof(ComponentActivity));
                    StartActivity(intentComponent);
                    break;
                case Resource.Id.textBottomSheetAttachments:
                    Intent intentAttachment = new Intent(this, typeof(AttachmentActivity));
                    StartActivity(intentAttachment);
                    break;
                case Resource.Id.textBottomSheetInspectionReport:
                    // Finish runs before the checklist screen is started, so this detail screen is
                    // closed rather than kept under ChecklistActivity.
                    Finish();
                    Intent intentInspectionReport = new Intent(this, typeof(ChecklistActivity));
                    StartActivity(intentInspectionReport);
                    break;
                case Resource.Id.textBottomSheetOnlineDossier:
                    // Fetches an authentication token for the user and location and appends it as
                    // the auth query parameter of the dossier login URL, built on the domain
                    // derived from the configured sub-domain.
                    string token = PortusWebservice.GetAuthenticationTokenByUserId(CurrentUser.Id, workOrder.LocationId);
                    PortusConfiguration configuration = PortusConfigurationService.GetConfigurationByUserId(CurrentUser.Id);
                    Intent intentOnlineDossier = new Intent(Intent.ActionView, Android.Net.Uri.Parse($"{GetDomain(configuration.SubDomain)}/onlinedossier/account/login?auth={token}"));
                    StartActivity(intentOnlineDossier);
                    break;
                case Resource.Id.textBottomSheetOrderedMaterials:
                    Intent intentOrderedMaterials = new Intent(this, typeof(MaterialOrderedActivity));
                    StartActivity(intentOrderedMaterials);
                    break;
                case Resource.Id.textBottomSheetBarcode:
                    Intent intentBarcode = new Intent(this, typeof(BarcodeActivity));
                    // The barcode screen receives the work order's BoekNummer under the
                    // "WorkOrderNumber" key.
                    intentBarcode.PutExtra("WorkOrderNumber", workOrder.BoekNummer);
                    StartActivity(intentBarcode);
                    break;
                case Resource.Id.textBottomSheetAddNote:
                    Intent intentNote = new Intent(this, typeof(NoteActivity));
                    intentNote.PutExtra("WorkOrderId", workOrder.WorkOrderId);
                    intentNote.PutExtra("UserId", workOrder.ProjectManagerUserId);
                    StartActivity(intentNote);
                    break;

            }

            // Runs for every option, after the selected screen has been started. The StartActivity
            // overrides have normally dismissed the dialog already.
            bottomSheetDialog.Hide();
        }
    }
}
