/*
 * Drives the login screen: it prefills or fetches a license key, checks the entered fields, and
 * signs the user in through the Symeria web service before opening the work-order list. Each
 * action (login or sending log files) builds an encrypted token from the username, the MD5-hashed
 * password and the license key, then creates a fresh web-service client from it. That client is
 * stored in a field that later steps reuse. Network calls run on background tasks, and results
 * come back to the UI thread through RunOnUiThread. While a request runs, the form is locked by
 * DisableInput and unlocked by EnableInput. SharedPrefs flags are reset on a successful login so
 * later screens start their syncing from scratch.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.App;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Views.InputMethods;
using Serilog;
using EvteLix.Exceptions;
using EvteLix.Helpers;
using EvteLix.Tools;
using Task = System.Threading.Tasks.Task;

namespace EvteLix.Activities
{
    /// <summary>
    /// Login screen; the navigation drawer, AndroidId, the app/device version values and
    /// SharedPrefs used here come from BaseActivity.
    /// </summary>
    [Activity(Theme = "@style/LoginScreen", Label = "LOGIN")]
    public class LoginActivity : BaseActivity
    {
        private Button loginButton;
        private TextView sendLogLink;
        private EditText txtLicenseKey;
        private TextInputLayout txtLayoutLicenseKey;
        private EditText txtUsername;
        private EditText txtPassword;
        private TextView lblLoginError;
        private SwipeRefreshLayout swipeRefreshLayout;

        /// <summary>
        /// Filled by InitLicenseKey from UserService; when non-null, its username and license key
        /// are shown in the form.
        /// </summary>
        private Model.User lastLoggedInUser;

        /// <summary>
        /// Replaced on every Login or SendLogFiles call, because the client is built from a token
        /// that depends on the current field values.
        /// </summary>
        Services.SymeriaAndroidWebservice symeriaWebService;

        /// <summary>
        /// SetupViews must run before the other Init steps, since they all use the view fields it
        /// assigns.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Login);
            Log.Information("LoginActivity started");

            SetupViews();

            InitLoginMenu();

            InitButtons();
            InitLicenseKey();
        }

        /// <summary>
        /// Prefers the last logged-in user's key; otherwise asks the web service for a key
        /// registered to this device's AndroidId.
        /// </summary>
        private void InitLicenseKey()
        {
            lastLoggedInUser = UserService.GetLastLoggedInUser();

            if (lastLoggedInUser != null)
            {
                txtUsername.Text = lastLoggedInUser.UserName;
                txtLicenseKey.Text = lastLoggedInUser.LicenseKey;
            }
            else
            {
                // No credentials are known yet, so the token is built without them just to reach
                // GetLicenseKey.
                var fullToken = TokenHelper.GetFullToken("", "", "");

                try
                {
                    // Any failure is only logged and leaves the license field as it was, so the
                    // user can still type a key by hand.
                    txtLicenseKey.Text = InitSymeriaAndroidWebservice(CryptographyHelper.Encrypt(fullToken)).GetLicenseKey(AndroidId);
                }
                catch
                {
                    Log.Error("Could not get license key from Symeria");
                }
            }

            // When a key is known, its field is hidden. Done is set on the password so the
            // keyboard finishes on that field instead of moving to the hidden one.
            if (!string.IsNullOrEmpty(txtLicenseKey.Text))
            {
                txtLayoutLicenseKey.Visibility = ViewStates.Gone;
                txtPassword.ImeOptions = ImeAction.Done;
            }
        }

        private void SetupViews()
        {
            txtLicenseKey = FindViewById<EditText>(Resource.Id.txtLicenseKey);
            txtLayoutLicenseKey = FindViewById<TextInputLayout>(Resource.Id.txtLayoutLicenseKey);
            txtUsername = FindViewById<EditText>(Resource.Id.txtUsername);
            txtPassword = FindViewById<EditText>(Resource.Id.txtPassword);
            lblLoginError = FindViewById<TextView>(Resource.Id.lblLoginError);
            loginButton = FindViewById<Button>(Resource.Id.loginButton);
            sendLogLink = FindViewById<TextView>(Resource.Id.sendLogs);
            swipeRefreshLayout = FindViewById<SwipeRefreshLayout>(Resource.Id.swiperefresh);
            // The swipe layout only shows the busy spinner; disabling it stops the user from
            // starting a refresh by pulling.
            swipeRefreshLayout.Enabled = false;
        }

        /// <summary>
        /// Detaches the handlers attached in InitButtons and InitLoginMenu, so the destroyed
        /// activity is no longer referenced by its views.
        /// </summary>
        protected override void OnDestroy()
        {
            loginButton.Click -= BtnLogin_Click;
            sendLogLink.Click -= BtnSendLogFiles_Click;
            
            if (navigationView != null)
            {
                navigationView.NavigationItemSelected -= NavigationView_NavigationItemSelectedLogin;
            }

            base.OnDestroy();
        }

        private void InitButtons()
        {
            loginButton.Click += BtnLogin_Click;
            sendLogLink.Click += BtnSendLogFiles_Click;
        }

        /// <summary>
        /// Checks username, then password, then license key, and stops at the first failure, so
        /// only one error message shows at a time. Username and password fail on whitespace-only
        /// text; the license key fails only when empty.
        /// </summary>
        public bool CheckFields()
        {
            if (string.IsNullOrWhiteSpace(txtUsername.Text))
            {
                Log.Information("Username is required");
                lblLoginError.Text = GetString(Resource.String.username_required);
                return false;
            }

            if (string.IsNullOrWhiteSpace(txtPassword.Text))
            {
                Log.Information("Password is required");
                lblLoginError.Text = GetString(Resource.String.password_required);
                return false;
            }

            // Shows the license field again in case InitLicenseKey hid it, so the user can fill it
            // in.
            if (string.IsNullOrEmpty(txtLicenseKey.Text))
            {
                Log.Information("LicenseKey is required");
                txtLayoutLicenseKey.Visibility = ViewStates.Visible;
                lblLoginError.Text = GetString(Resource.String.license_key_required);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Returns true only when the user is logged in and no app update is needed. Each failure
        /// writes its reason to lblLoginError and returns false instead of throwing.
        /// </summary>
        async Task<bool> Login()
        {
            var checkFields = CheckFields();

            if (!checkFields)
            {
                return false;
            }

            // The web service receives only this MD5 hash, never the plain password; the same hash
            // goes into both the token and the Login call.
            var passwd = CryptographyHelper.GetMd5Hash(txtPassword.Text);
            var fullToken = TokenHelper.GetFullToken(txtUsername.Text, passwd, txtLicenseKey.Text);

            symeriaWebService = InitSymeriaAndroidWebservice(CryptographyHelper.Encrypt(fullToken));

            // Registering the license key for this device is best effort: a false result or an
            // exception is logged, and the login goes ahead anyway.
            try
            {
                var registerLicenceKeyResult = symeriaWebService.RegisterLicenseKey(AndroidId, txtLicenseKey.Text);
                if (!registerLicenceKeyResult)
                {
                    Log.Information("User {username} could not register the license key", txtUsername.Text);
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "Could not register license key");
            }

            Model.User user;

            // Network errors are sorted by WebExceptionStatus. DNS or connect failures show the
            // no-internet message, a timeout shows the timeout message, and every other exception
            // shows the generic unknown error.
            try
            {
                user = await LoginToSymeria(passwd, fullToken);
            }
            catch (Exception e)
            {
                if (e is WebException)
                {
                    if ((e as WebException).Status == WebExceptionStatus.NameResolutionFailure || (e as WebException).Status == WebExceptionStatus.ConnectFailure)
                    {
                        Log.Error("No internet connection");
                        lblLoginError.Text = GetString(Resource.String.error_no_internet);
                        return false;
                    }

                    if ((e as WebException).Status == WebExceptionStatus.Timeout)
                    {
                        Log.Error("Connection timed out");
                        lblLoginError.Text = GetString(Resource.String.error_timed_out);
                        return false;
                    }

                    Log.Error("Connection failed");
                    lblLoginError.Text = GetString(Resource.String.unknown_error);
                    return false;
                }

                Log.Error(e, "Login - Could not log in");
                lblLoginError.Text = GetString(Resource.String.unknown_error);
                return false;
            }

            // A null user, with no exception, means the service turned down the credentials.
            if (user == null)
            {
                Log.Error("Invalid credentials with username {username}", txtUsername.Text);
                lblLoginError.Text = GetString(Resource.String.username_invalid);
                return false;
            }

            // If this setting can't be fetched, the barcode menu button stays off rather than the
            // login failing.
            try
            {
                var showBarcode = await Task.Run(() => symeriaWebService.GetBarcodeWeergevenInMenu());
                SharedPrefs.PutBoolean(SharedPrefsKeys.EnableBarcodeButtonInMenu, showBarcode);
            }
            catch (Exception e)
            {
                Log.Error(e, $"Login - Could not determine wether to show the barcodebutton in the menu for user Id {user.Id}. Defaulting to false.");
                SharedPrefs.PutBoolean(SharedPrefsKeys.EnableBarcodeButtonInMenu, false);
            }

            // Clears leftover logout, sync and end-time state from any earlier session, so the
            // next screens start fresh for this user.
            UserService.SetCurrentUser(user);
            SharedPrefs.PutBoolean(SharedPrefsKeys.UserMustLogout, false);
            SharedPrefs.PutBoolean(SharedPrefsKeys.BlockSyncing, false);
            SharedPrefs.PutBoolean(SharedPrefsKeys.MaterialsSyncing, false);
            SharedPrefs.PutInt(SharedPrefsKeys.BlockSyncWorkOrderId, 0);
            SharedPrefs.PutInt(SharedPrefsKeys.UserMechanicLastSetEndTimeHours, 0);
            SharedPrefs.PutInt(SharedPrefsKeys.UserMechanicLastSetEndTimeMinutes, 0);

            Log.Information("User {user} is logged in", txtUsername.Text);

            // When an update is required, the updater is started and false is returned, so the
            // click handler does not open the work-order screen.
            if (user.ShouldUpdate)
            {
                new AppUpdater().Update(this);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs the blocking Login call on the thread pool. It reads the text fields from that
        /// thread and uses the symeriaWebService that Login has just assigned.
        /// </summary>
        Task<Model.User> LoginToSymeria(string passwd, string token)
        {
            return Task.Run(() =>
            {
                return symeriaWebService.Login(txtUsername.Text, passwd, token, txtLicenseKey.Text, base.AppVersion, base.AndroidVersion, base.AppVersionCode, base.AndroidModel);
            });
        }

        /// <summary>
        /// Checks the fields and builds the client the same way Login does, then uploads the log
        /// files for the entered username. Returns false and shows an error if the upload throws.
        /// </summary>
        async Task<bool> SendLogFiles()
        {
            var checkFields = CheckFields();

            if (!checkFields)
            {
                return false;
            }

            var passwd = CryptographyHelper.GetMd5Hash(txtPassword.Text);
            var fullToken = TokenHelper.GetFullToken(txtUsername.Text, passwd, txtLicenseKey.Text);

            symeriaWebService = InitSymeriaAndroidWebservice(CryptographyHelper.Encrypt(fullToken));

            // The catch runs on a background thread, so the error label is set through
            // RunOnUiThread.
            return await Task.Run(() =>
            {
                try
                {
                    symeriaWebService.SendLogFiles(LogHelper.GetLogFiles(), 0, txtUsername.Text);
                    return true;
                }
                catch (Exception e)
                {
                    Log.Error(e, "Could not send logfiles");
                    RunOnUiThread(() => { lblLoginError.Text = ApplicationContext.Resources.GetString(Resource.String.error_log_files_send); });
                    return false;
                }
            });
        }

        /// <summary>
        /// The username field's key listener is saved before DisableInput clears it, so EnableInput
        /// can give it back afterwards.
        /// </summary>
        private void BtnLogin_Click(object sender, EventArgs e)
        {
            var listener = txtUsername.KeyListener;

            DisableInput();
            swipeRefreshLayout.Refreshing = true;
            // This continuation is not marshalled to the UI thread, so only the code inside
            // RunOnUiThread below touches views.
            Login().ContinueWith(t =>
            {
                var canLogin = t.Result;

                if (canLogin)
                {
                    // These sync flags are cleared so the work-order screen reloads materials,
                    // task templates and hour types for the new session.
                    AppointmentService.ReEvaluateAppointmentIsActive();

                    SharedPrefs.PutBoolean(SharedPrefsKeys.MaterialsSyncing, false);
                    SharedPrefs.PutBoolean(SharedPrefsKeys.MaterialsSynced, false);
                    SharedPrefs.PutBoolean(SharedPrefsKeys.TaskTemplatesSyncing, false);
                    SharedPrefs.PutBoolean(SharedPrefsKeys.TaskTemplatesSynced, false);
                    SharedPrefs.PutBoolean(SharedPrefsKeys.HourTypesSyncing, false);
                    SharedPrefs.PutBoolean(SharedPrefsKeys.HourTypesSynced, false);

                    // NewTask with ClearTask removes this login screen from the back stack.
                    // DoFullRefresh asks the next screen for a full reload.
                    var intent = new Intent(this, typeof(WorkOrdersActivity));
                    intent.AddFlags(ActivityFlags.NewTask);
                    intent.AddFlags(ActivityFlags.ClearTask);
                    intent.PutExtra("DoFullRefresh", true);
                    StartActivity(intent);
                }

                // Input is unlocked after every outcome, success or failure, so the form never
                // stays frozen.
                RunOnUiThread(() => 
                {
                    swipeRefreshLayout.Refreshing = false;
                    EnableInput(listener); 
                });
            });
        }

        /// <summary>
        /// Same locking pattern as BtnLogin_Click, but on success it only shows a confirmation
        /// toast.
        /// </summary>
        private void BtnSendLogFiles_Click(object sender, EventArgs e)
        {
            var listener = txtUsername.KeyListener;

            DisableInput();
            swipeRefreshLayout.Refreshing = true;
            // The continuation reads the result first, then does all UI work inside RunOnUiThread.
            SendLogFiles().ContinueWith(t =>
            {
                var result = t.Result;
                RunOnUiThread(() =>
                {
                    if (result)
                    {
                        ShowToastMessage(Resource.String.success_log_files_send);
                    }
                    swipeRefreshLayout.Refreshing = false;
                    EnableInput(listener);
                });
            });
        }

        /// <summary>
        /// Hides the soft keyboard and makes the buttons and fields inert, so a second request
        /// can't start while one is running. Clearing the key listeners blocks typing without
        /// changing the entered text.
        /// </summary>
        private void DisableInput()
        {
            var inputMethodManager = (InputMethodManager)GetSystemService(InputMethodService);
            inputMethodManager?.HideSoftInputFromWindow(CurrentFocus?.WindowToken, HideSoftInputFlags.None);

            loginButton.Clickable = false;
            sendLogLink.Clickable = false;

            // The previous listener is not kept here; the caller must save one beforehand and pass
            // it to EnableInput.
            txtUsername.KeyListener = null;
            txtPassword.KeyListener = null;
            txtLicenseKey.KeyListener = null;
            txtUsername.SetTextColor(Android.Graphics.Color.Gray);
            txtPassword.SetTextColor(Android.Graphics.Color.Gray);
            txtLicenseKey.SetTextColor(Android.Graphics.Color.Gray);

            txtUsername.Focusable = false;
            txtPassword.Focusable = false;
            txtLicenseKey.Focusable = false;
        }

        /// <summary>
        /// Reverses DisableInput, giving all three fields the single listener the caller saved from
        /// the username field.
        /// </summary>
        private void EnableInput(Android.Text.Method.IKeyListener listener)
        {
            loginButton.Clickable = true;
            sendLogLink.Clickable = true;

            txtUsername.KeyListener = listener;
            txtPassword.KeyListener = listener;
            txtLicenseKey.KeyListener = listener;
            txtUsername.SetTextColor(Android.Graphics.Color.Black);
            txtPassword.SetTextColor(Android.Graphics.Color.Black);
            txtLicenseKey.SetTextColor(Android.Graphics.Color.Black);

            // Focus is brought back through touch-mode focusability, which lets the fields take
            // focus again when tapped.
            txtUsername.FocusableInTouchMode = true;
            txtPassword.FocusableInTouchMode = true;
            txtLicenseKey.FocusableInTouchMode = true;
        }

        /// <summary>
        /// InitMenu (in BaseActivity) must run first; this then fills the drawer with the
        /// login-screen menu and attaches the handler that OnDestroy removes.
        /// </summary>
        protected void InitLoginMenu()
        {
            InitMenu();

            navigationView = FindViewById<NavigationView>(Resource.Id.nav_view1);

            navigationView.InflateMenu(Resource.Menu.drawer_menu_login);

            navigationView.NavigationItemSelected += NavigationView_NavigationItemSelectedLogin;
        }

        /// <summary>
        /// Handles the login drawer's menu items. Any item ID not matched below is ignored.
        /// </summary>
        private void NavigationView_NavigationItemSelectedLogin(object sender, NavigationView.NavigationItemSelectedEventArgs e)
        {
            AlertDialog dialog;


            switch (e.MenuItem.ItemId)
            {
                // Runs the license lookup again, which refills the fields from the last user or
                // the web service.
                case Resource.Id.navigation_omstelling_aanmelden:
                    {
                        InitLicenseKey();
                        base.FindViewById<DrawerLayout>(Resource.Id.drawer_layout).CloseDrawers();
                        break;
                    }
                // Shows an empty license field so a new key can be entered; the password's Next
                // action moves the keyboard on to that field.
                case Resource.Id.navigation_licentieCode_wijzigen:
                    {
                        txtPassword.ImeOptions = ImeAction.Next;

                        txtLayoutLicenseKey.Visibility = ViewStates.Visible;
                        txtLicenseKey.Text = "";

                        base.FindViewById<DrawerLayout>(Resource.Id.drawer_layout).CloseDrawers();
                        break;
                    }
                // Shows an information dialog with the current app version; its OK button only
                // closes it.
                case Resource.Id.navigation_app_update:
                    {
                        dialog = null;
                        // The button's lambda reads the dialog variable when it runs, after Create
                        // has assigned it.
                        dialog = new AlertDialog.Builder(this)
                            .SetTitle(Resource.String.check_for_updates)
                            .SetMessage(ApplicationContext.Resources.GetString(Resource.String.pressed_check_for_updates) + ": " + base.AppVersion)
                            .SetPositiveButton(Resource.String.ok_uppercase, (senderAlert, args) =>
                            {
                                dialog.Dismiss();
                            }).Create();
                        dialog.Show();
                        break;
                    }
            }
        }

        /// <summary>
        /// Only calls the base behavior.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
        }
    }
}
