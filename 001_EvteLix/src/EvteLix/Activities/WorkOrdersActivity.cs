/*
 * Shows one user's appointments and notes for a selected day and keeps them in step with the
 * server through a bound sync service. Data flows in two stages: background loaders fill
 * loadedScreenObjects under threadLock, then UpdateDataSet sorts that list and copies it on the UI
 * thread into workOrderScreenObjects, the list the adapter reads. A pull-to-refresh, push message
 * or service connection goes through RefreshLayout_Refresh to either a full sync or an incremental
 * update. Both finish in SyncCompletedCallback or SyncErrorCallback, which reload the local lists
 * and call SetSyncingDone to reset the shared flags. A full sync starts only once both the sync
 * service and the send-data service are connected, whichever connects second.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Newtonsoft.Json;
using Serilog;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using EvteLix.Adapters;
using EvteLix.AndroidService;
using EvteLix.App;
using EvteLix.Model;
using EvteLix.Services;
using EvteLix.Tools;

namespace EvteLix.Activities
{
    [Activity(Label = "TAKEN", Theme = "@style/TalleNorAndroidBase")]
    public class WorkOrdersActivity : BaseActivity
    {
        #region Fields
        /// <summary>
        /// Created in InitRecyclerView over workOrderScreenObjects, so every change to that list
        /// must be followed by a Notify call on the UI thread.
        /// </summary>
        private WorkOrderAdapter adapter;
        private SwipeRefreshLayout refreshLayout;
        private TextView workOrderFilterByDateTitle;
        private ImageButton btnNext;
        private ImageButton btnPrevious;
        private ImageButton btnStopImpersonation;
        /// <summary>
        /// Dutch culture, used only to format the weekday name in the date header.
        /// </summary>
        private CultureInfo cultureInfo;
        /// <summary>
        /// Day whose appointments and notes are shown; it starts at today and moves one day at a
        /// time within AvailableDates.
        /// </summary>
        private DateTime currentSelectedDate;
        private PortusApp application;
        /// <summary>
        /// When true, the next refresh runs DoFullRefresh instead of DoUpdate, and SetSyncingDone
        /// may play a sound or post a notification. It is set from the launching intent or a
        /// DatabaseCleared message and cleared in SetSyncingDone.
        /// </summary>
        private bool fullRefreshNeeded;
        /// <summary>
        /// Set by a type "2" push so SetSyncingDone shows the "database updated" toast;
        /// SetSyncingDone clears it again.
        /// </summary>
        private bool pushNotificationReceived;
        private SyncServiceConnection syncServiceConnection;
        private Ringtone ringtone;
        /// <summary>
        /// Guards loadedScreenObjects, which the note and appointment loaders fill from separate
        /// tasks at the same time.
        /// </summary>
        private object threadLock = new object();
        private DbCleaner dbCleaner;

        //Add appointment screen objects (workorders and notes) to get the sequence right
        private List<object> workOrderScreenObjects = new List<object>();
        //Screen objects loaded in the background; the list above changes only on the UI thread, where the adapter reads it
        private List<object> loadedScreenObjects = new List<object>();

        //keep track of all sync tasks per workorder
        private Dictionary<int, Task> WorkorderAttachmentSyncTasks = new Dictionary<int, Task>();
        /// <summary>
        /// Employee whose items are loaded: the active user, or the impersonated user when
        /// impersonateAsUser is above zero.
        /// </summary>
        private int userId;

        /// <summary>
        /// Impersonated user id read from shared preferences; zero means no impersonation.
        /// </summary>
        private int impersonateAsUser;
        private bool userImpersonation => impersonateAsUser > 0;
        /// <summary>
        /// While false, taps and long taps on rows are ignored. DoFullSync sets it to false when a
        /// full refresh starts, and SetSyncingDone sets it back to true.
        /// </summary>
        private bool fullSyncFromWebserviceCompleted = true;
        /// <summary>
        /// Keeps a second appointment or full sync from starting while one is running; it is
        /// cleared only in SetSyncingDone.
        /// </summary>
        private bool syncInProgress = false;
        /// <summary>
        /// Counts failed DoUpdate runs; the error toast appears when a failure finds the count
        /// already at three, and the count then goes back to zero.
        /// </summary>
        private int syncErrorCount = 0;
        private List<string> dialogItems;
        private AlertDialog alertDialog;
        /// <summary>
        /// Keeps Dismiss from dismissing the same dialog twice; Show sets it back to false.
        /// </summary>
        private bool dialogIsDismissed = false;

        #endregion Fields

        #region Methods

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.workorders_layout);

            // Clears any sync block left from an earlier screen so the service may sync again;
            // OnResume does the same each time the screen comes back.
            SharedPrefs.PutBoolean(SharedPrefsKeys.BlockSyncing, false);
            SharedPrefs.PutInt(SharedPrefsKeys.BlockSyncWorkOrderId, 0);

            Log.Information("WorkOrdersActivity OnCreate started");

            //Set cultureinfo and currentselecteddate
            cultureInfo = new CultureInfo("nl-NL");
            currentSelectedDate = DateTime.Today;

            //Get the portus app
            application = (PortusApp)Application;
            application.FirebaseTokenChanged += OnFirebaseTokenChanged;
            application.NotificationService.NotificationReceived += OnNotificationReceived;

            syncServiceConnection = new SyncServiceConnection();
            syncServiceConnection.ServiceConnected += SyncServiceConnection_OnServiceConnected;
            syncServiceConnection.ServiceDisconnected += SyncServiceConnection_OnServiceDisconnected;

            Intent syncServiceIntent = new Intent(this, typeof(SyncService));
            Log.Information("WorkOrdersActivity OnCreate::BindService() started");
            // AutoCreate starts the service if it is not running. The actual first sync waits for
            // SyncServiceConnection_OnServiceConnected.
            BindService(syncServiceIntent, syncServiceConnection, Bind.AutoCreate);

            SetDateWorkOrderFilter(currentSelectedDate);

            userId = UserService.GetActiveUser().Id;
            // A stored id above zero switches the list to that user and adds the stored name to
            // the title.
            impersonateAsUser = SharedPrefs.GetInt(SharedPrefsKeys.ImpersonateAsUserId, 0);

            string title = "TAKEN";
            if (impersonateAsUser > 0)
            {
                userId = impersonateAsUser;
                string impersonateAsUserName = SharedPrefs.GetString(SharedPrefsKeys.ImpersonateAsUserName, "");
                title = $"TAKEN - {impersonateAsUserName}";
            }
            Title = title;

            InitMainMenu();
            InitSwipeRefreshLayout();
            InitButtons();

            Android.Support.V7.Widget.Toolbar toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetToolBarColor(toolbar);

            Log.Information("WorkOrdersActivity OnCreate::InitRecyclerView() started");
            InitRecyclerView();

            fullRefreshNeeded = Intent.GetBooleanExtra("DoFullRefresh", false);
            // With a full refresh pending, the local data is not shown; DoFullSync clears the list
            // and waits for the server. Otherwise the cached local items are loaded off the UI
            // thread right away.
            if (!fullRefreshNeeded)
            {
                Task.Run(() =>
                {
                    LoadLocalNotesAndWorkorders();

                    UpdateDataSet();
                });
            }

            MessageService.MessageReceived += MessageService_OnMessageReceived;

            // Registers the device key again if the token changed or if the last upload did not
            // succeed.
            if (application.FCMTokenChanged || !SharedPrefs.GetBoolean(SharedPrefsKeys.FirebaseUpdateOk, false))
            {
                OnFirebaseTokenChanged(this, new PortusApp.FirebaseTokenChangedEventArgs(application.FCMToken));
            }

            dbCleaner = new DbCleaner(this);

            Log.Information("WorkOrdersActivity OnCreate finished");
        }

        protected override void OnDestroy()
        {
            // Detaches from the application-wide and static events, so they no longer hold or call
            // into this destroyed activity.
            application.FirebaseTokenChanged -= OnFirebaseTokenChanged;
            application.NotificationService.NotificationReceived -= OnNotificationReceived;

            syncServiceConnection.ServiceConnected -= SyncServiceConnection_OnServiceConnected;
            syncServiceConnection.ServiceDisconnected -= SyncServiceConnection_OnServiceDisconnected;

            MessageService.MessageReceived -= MessageService_OnMessageReceived;

            UnbindService(syncServiceConnection);

            base.OnDestroy();
        }

        protected override void OnResume()
        {
            base.OnResume();
            SharedPrefs.PutBoolean(SharedPrefsKeys.BlockSyncing, false);
            SharedPrefs.PutInt(SharedPrefsKeys.BlockSyncWorkOrderId, 0);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            Log.Information("{class} - {method} {requestCode} {resultCode}", nameof(BaseActivity), nameof(OnActivityResult), requestCode, resultCode);

            // A successful appointment creation starts a sync so the new item comes from the
            // server.
            if (requestCode == Constants.MakeAppointment && resultCode == Result.Ok)
            {
                try
                {
                    DoFullSync();
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Exception occured while processing addTask result in {class} - {method}. {exceptionMessage}", nameof(BaseActivity), nameof(OnActivityResult), ex.Message);
                    RunOnUiThread(() => ShowToastMessage(Resource.String.TaskAddedFailed));
                }
            }
        }

        private bool IsApplicationInForeground()
        {
            ActivityManager.RunningAppProcessInfo myProcess = new ActivityManager.RunningAppProcessInfo();
            // Fills myProcess with this process's state; Foreground importance means a screen of
            // the app is visible to the user.
            ActivityManager.GetMyMemoryState(myProcess);
            return myProcess.Importance == Importance.Foreground;
        }

        private void SendUpdateNotification()
        {
            Intent resultIntent = new Intent(this, typeof(WorkOrdersActivity));
            // Tapping the notification opens this screen again. The fixed notification id 1 makes
            // a later update replace an earlier one instead of stacking.
            PendingIntent resultPendingIntent = PendingIntent.GetActivity(this, 0, resultIntent, 0);

            NotificationCompat.Builder mBuilder = new NotificationCompat.Builder(this, PortusApp.CHANNEL_ID)
                .SetSmallIcon(Resource.Drawable.portus_icon)
                .SetContentTitle(GetString(Resource.String.NewUpdate))
                .SetContentText(GetString(Resource.String.NewUpdateText))
                .SetPriority(NotificationCompat.PriorityHigh)
                .SetSound(RingtoneManager.GetActualDefaultRingtoneUri(this, RingtoneType.Notification))
                .SetContentIntent(resultPendingIntent)
                .SetAutoCancel(true);

            NotificationManagerCompat notificationManager = NotificationManagerCompat.From(this);
            notificationManager.Notify(1, mBuilder.Build());
        }

        private void OnNotificationReceived(object sender, NotificationService.NotificationReceivedEventArgs e)
        {
            // Only push type "2" triggers a refresh; other types are ignored here.
            if (e.Type == "2")
            {
                //do a partial refresh
                Task.Run(() =>
                {
                    // Flag set before the refresh so SetSyncingDone knows a push caused it and
                    // shows the toast.
                    pushNotificationReceived = true;

                    RunOnUiThread(() =>
                    {
                        RefreshLayout_Refresh(refreshLayout, EventArgs.Empty);
                    });
                });
            }
        }
        
        private void MessageService_OnMessageReceived(object sender, MessageService.MessageReceivedEventArgs e)
        {
            // Messages meant for other activity types are ignored.
            if (e.ActivityType == GetType())
            {
                switch (e.Message)
                {
                    case "NewEmergencyTicket":
                    case "NewWorkOrder":
                    case "SendWorkOrderFailed":

                        RunOnUiThread(() =>
                        {
                            RefreshLayout_Refresh(refreshLayout, EventArgs.Empty);
                        });
                        break;

                    case "WorkOrderFinished":
                        RunOnUiThread(() =>
                        {
                            RefreshLayout_Refresh(refreshLayout, EventArgs.Empty);
                            // Runs on the UI thread: the local reload waits for both loaders
                            // before UpdateDataSet copies the result into the list.
                            LoadLocalNotesAndWorkorders();
                            UpdateDataSet();
                        });
                        break;

                    case "DatabaseCleared":
                        RunOnUiThread(() =>
                        {
                            // Empties the visible list at once and marks a full refresh, so
                            // Worker_DoWork takes the DoFullRefresh branch.
                            workOrderScreenObjects.Clear();
                            adapter.NotifyDataSetChanged();
                            fullRefreshNeeded = true;
                            RefreshLayout_Refresh(refreshLayout, EventArgs.Empty);
                        });
                        break;
                }
            }
        }

        private void OnFirebaseTokenChanged(object sender, PortusApp.FirebaseTokenChangedEventArgs e)
        {
            Log.Information("WorkOrdersActivity::OnFirebaseTokenChanged() started");
            Task.Run(() =>
            {
                // Sends the token with device and app details to the webservice. The
                // FirebaseUpdateOk preference records the outcome, so a failure is retried on the
                // next OnCreate.
                if (!PortusWebservice.RegisterDeviceKey(e.FirebaseToken, AndroidVersion, AppVersion, AppVersionCode, CurrentUser.Id, AndroidModel))
                {
                    RunOnUiThread(() =>
                    {
                        Toast.MakeText(this, Resource.String.UploadFirebaseTokenFailed, ToastLength.Long).Show();
                    });

                    SharedPrefs.PutBoolean(SharedPrefsKeys.FirebaseUpdateOk, false);

                    return;
                }

                SharedPrefs.PutBoolean(SharedPrefsKeys.FirebaseUpdateOk, true);
            });
        }
        
        private Task LoadLocalAppointments(DateTime date)
        {
            return Task.Factory.StartNew(() => {
                Log.Information("Loading local appointments from the db");
                Log.Information(string.Format("Get appointments from local db with date {0}", date.Date));

                // Only unfinished appointments of userId on the given day are loaded; the three
                // true flags are passed to the service unchanged.
                var appointments = AppointmentService.GetAllAppointments(
                    app => app.AppointmentDateTime.Date == date.Date
                           && !app.IsFinished
                           && app.EmployeeId == userId, true, true, true);
                // The note loader adds to the same list from another task, so both appends take
                // the lock.
                lock (threadLock)
                {
                    loadedScreenObjects.AddRange(appointments);
                }
            });
        }

        private Task LoadLocalNotes(DateTime date)
        {
            return Task.Factory.StartNew(() => {
                Log.Information("Loading local notes from the db");
                Log.Information(string.Format("Get notes from local db with date {0}", date.Date));

                // Notes are matched on day and on MedewerkerID equal to userId.
                var notes = NoteService.GetAllNotes(n => n.Datum.Date == date.Date && n.MedewerkerID == userId);
                lock (threadLock)
                {
                    loadedScreenObjects.AddRange(notes);
                }
            });
        }

        private void UpdateDataSet()
        {
            Log.Information("WorkOrdersActivity::LoadLocalNotesAndWorkorders() workorders started");
            lock (threadLock)
            {
                // Merges notes and appointments into one time order: appointments by
                // AppointmentDateTime, notes by Datum. ToHashSet then drops repeated entries while
                // keeping that order.
                HashSet<object> woScreenObjectsSortedHashset = loadedScreenObjects.OrderBy(o =>
                {
                    if (o is Appointment a)
                    {
                        return a.AppointmentDateTime;
                    }
                    return (o as Note).Datum;
                }).ToHashSet();

                // Set the GetAttachmentsTask per workorder... Because each appointment has it's own workorder object this needs to be done globally
                woScreenObjectsSortedHashset.Select(woso => woso as Appointment).Where(app => app != null).ToList().ForEach(app =>
                {
                    // Reuses a running or finished attachment task so the adapter sees the
                    // download that is already under way for this workorder id.
                    if (WorkorderAttachmentSyncTasks.ContainsKey(app.WorkOrder.WorkOrderId))
                    {
                        app.WorkOrder.GetAttachmentsTask = WorkorderAttachmentSyncTasks[app.WorkOrder.WorkOrderId];
                    }
                });

                // The UI lambda works on the local sorted set, not on loadedScreenObjects, so it
                // does not need the lock when it runs later. When called on the UI thread it runs
                // at once.
                RunOnUiThread(() =>
                {
                    workOrderScreenObjects.Clear();
                    workOrderScreenObjects.AddRange(woScreenObjectsSortedHashset);
                    adapter.NotifyDataSetChanged();
                    // Shows the empty-state text when the day has no items.
                    FindViewById<TextView>(Resource.Id.workorderFilterByDateEmptyView).Visibility = (workOrderScreenObjects.Count == 0) ? ViewStates.Visible : ViewStates.Gone;
                });
                UpdateDateButtons();
            }
        }

        private Task SyncNotesTask()
        {
            return Task.Factory.StartNew(() => {
                Log.Information("Trying to synchronize notes from the server");

                Log.Information("Delete old notes");
                NoteService.DeleteOldNotes();

                Log.Information("Get notes from Portus");
                // Builds the "id,version;" list of every local note, such as "5,2;7,1;" for note 5
                // at version 2 and note 7 at version 1, so the server can answer based on what the
                // device already has.
                var noteIds = NoteService.GetAllNotes().Select(n => $"{n.OpmerkingID},{n.Versie};").ToList();
                var noteIdString = string.Join("", noteIds);

                List<Note> notes = PortusWebservice.GetNotes(CurrentUser.Id, noteIdString);
                // A returned note for today, or one with Verwijderen equal to 1, marks that the
                // user should be alerted once syncing ends.
                if (notes.Any(note => note.Datum.Date == DateTime.Today || note.Verwijderen == 1))
                {
                    SharedPrefs.PutBoolean(SharedPrefsKeys.ShouldNotifyUser, true);
                }
                NoteService.SyncNotes(notes);
            });
        }

        private Task SyncAppointmentsTask()
        {
            return Task.Factory.StartNew(() => {
                Log.Information("Trying to synchronize appointments from the server");
                Log.Information("Get workOrders from Portus");

                List<Appointment> appointments = AppointmentService.GetAllAppointments(null, true, true, true);
                // The appointment sync starts only when no other sync runs and the service is
                // bound. Its callbacks later call SetSyncingDone, which clears syncInProgress
                // again.
                if (!syncInProgress && syncServiceConnection.IsConnected)
                {
                    syncInProgress = true;

                    syncServiceConnection.Binder.Service.SyncAppointments(appointments, SyncCompletedCallback, SyncErrorCallback);
                }
            });
        }

        private void SetSyncingDone()
        {
            // The push flag is copied before the UI post because the flags are reset at the end of
            // this method, possibly before the posted lambda runs.
            bool showDatabaseUpdated = pushNotificationReceived;
            RunOnUiThread(() =>
            {
                refreshLayout.Refreshing = false;
                fullSyncFromWebserviceCompleted = true;
                Android.Support.V7.Widget.Toolbar toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
                SetToolBarColor(toolbar);

                if (IsApplicationInForeground() && showDatabaseUpdated)
                {
                    Toast.MakeText(this, Resource.String.DatabaseUpdated, ToastLength.Long).Show();
                }
            });

            // Sound or notification needs both the ShouldNotifyUser preference set by
            // SyncNotesTask and a push or full refresh. In the foreground the default notification
            // sound plays; otherwise a system notification is posted.
            if (SharedPrefs.GetBoolean(SharedPrefsKeys.ShouldNotifyUser, false))
            {
                if (pushNotificationReceived || fullRefreshNeeded)
                {
                    if (IsApplicationInForeground())
                    {
                        var alarmUri = RingtoneManager.GetActualDefaultRingtoneUri(this.ApplicationContext, RingtoneType.Notification);
                        ringtone = RingtoneManager.GetRingtone(this.ApplicationContext, alarmUri);

                        ringtone?.Play();
                    }
                    else
                    {
                        //Send notification
                        SendUpdateNotification();
                    }
                }
            }

            //restore flags
            SharedPrefs.PutBoolean(SharedPrefsKeys.ShouldNotifyUser, false);
            // Every sync path ends here, so resetting these flags reopens syncing and stops the
            // next plain update from being treated as a push or full refresh.
            pushNotificationReceived = false;
            fullRefreshNeeded = false;
            syncInProgress = false;
        }

        private void LoadLocalNotesAndWorkorders()
        {
            try
            {
                Log.Information("WorkOrdersActivity::LoadLocalNotesAndWorkorders() workorders started");
                lock (threadLock)
                {
                    // Cleared first, so a reload replaces the previous day's items instead of
                    // adding to them.
                    loadedScreenObjects.Clear();
                }
                Task local_notes = LoadLocalNotes(currentSelectedDate);
                Task local_appointments = LoadLocalAppointments(currentSelectedDate);
                // Blocks the calling thread until both loaders finish. The catch covers the
                // AggregateException that WaitAll raises when a loader fails, and the load then
                // ends with whatever was added.
                Task.WaitAll(local_notes, local_appointments);
            }
            catch (AggregateException ae)
            {
                Log.Error(ae, "[EXCEPTION] {ex}", ae);
            }
        }

        private void SyncErrorCallback(Exception exception)
        {
            Log.Error(exception, "Exception during sync");

            // After a failed sync the list still shows the local data for the selected day, and
            // the flags are reset.
            LoadLocalNotesAndWorkorders();

            UpdateDataSet();

            SetSyncingDone();
        }

        private void SyncCompletedCallback()
        {
            // Each catalog sync (materials, task templates, hour types) runs only if it has never
            // succeeded and is not running now. An error clears just the Syncing flag, so the next
            // completed sync tries it again.
            if (!SharedPrefs.GetBoolean(SharedPrefsKeys.MaterialsSynced, false) && !SharedPrefs.GetBoolean(SharedPrefsKeys.MaterialsSyncing, false))
            {
                Log.Information("[SyncService] Sync materials");
                SharedPrefs.PutBoolean(SharedPrefsKeys.MaterialsSyncing, true);
                syncServiceConnection.Binder.Service.SyncMaterials(MaterialSyncCompletedCallback, MaterialSyncErrorCallback);
            }
            if (!SharedPrefs.GetBoolean(SharedPrefsKeys.TaskTemplatesSynced, false) && !SharedPrefs.GetBoolean(SharedPrefsKeys.TaskTemplatesSyncing, false))
            {
                Log.Information("[SyncService] Sync tasktemplates");
                SharedPrefs.PutBoolean(SharedPrefsKeys.TaskTemplatesSyncing, true);
                syncServiceConnection.Binder.Service.SyncTaskTemplates(TaskTemplateSyncCompletedCallback, TaskTemplateSyncErrorCallback);
            }
            if (!SharedPrefs.GetBoolean(SharedPrefsKeys.HourTypesSynced, false) && !SharedPrefs.GetBoolean(SharedPrefsKeys.HourTypesSyncing, false))
            {
                Log.Information("[SyncService] Sync hourtypes");
                SharedPrefs.PutBoolean(SharedPrefsKeys.HourTypesSyncing, true);
                syncServiceConnection.Binder.Service.SyncHourTypes(HourTypesSyncCompletedCallback, HourTypesSyncErrorCallback);
            }

            // Reloads the selected day so the attachment loop below works on the freshly synced
            // appointments.
            LoadLocalNotesAndWorkorders();

            //get attachments sync task per workorder
            loadedScreenObjects.Select(woso => woso as Appointment).Where(app => app != null).ToList().ForEach(app =>
            {
                //use existing task
                if (WorkorderAttachmentSyncTasks.ContainsKey(app.WorkOrderId) && !WorkorderAttachmentSyncTasks[app.WorkOrderId].IsCompleted)
                {
                    app.WorkOrder.GetAttachmentsTask = WorkorderAttachmentSyncTasks[app.WorkOrderId];
                }
                //start new task
                else
                {
                    app.WorkOrder.GetAttachmentsTask = syncServiceConnection.Binder.Service.SyncWorkorderAttachments(app.WorkOrder, Workorder_OnAttachmentSyncSuccessful, Workorder_OnAttachmentSyncFailed);
                    WorkorderAttachmentSyncTasks[app.WorkOrderId] = app.WorkOrder.GetAttachmentsTask;
                }
            });

            //when fullrefresh then clean up db
            if (fullRefreshNeeded)
            {
                // On a full refresh the database cleanup must finish before the list is rebuilt.
                Task.WaitAll(dbCleaner.CleanupDb());
            }

            //sync workorder attachments for all workorders without an appointment (workorders handled by normal tickets or work list)
            var screenWorkorderIds = loadedScreenObjects.Where(wos => wos is Appointment).Cast<Appointment>().Select(wos => wos.WorkOrderId).GroupBy(g => g).Select(g => g.First()).ToList();
            // Workorders not shown on this day also get their attachments synced, but those tasks
            // are not stored in WorkorderAttachmentSyncTasks.
            BaseActivity.WorkOrderService.GetAllWorkorders(wo => !screenWorkorderIds.Any(woId => woId == wo.WorkOrderId), true, null).ToList().ForEach(wo =>
            {
                syncServiceConnection.Binder.Service.SyncWorkorderAttachments(wo, Workorder_OnAttachmentSyncSuccessful, Workorder_OnAttachmentSyncFailed);
            });

            UpdateDataSet();
            SetSyncingDone();
        }

        private void MaterialSyncErrorCallback(Exception exception)
        {
            // Only the Syncing flag is cleared on error; Synced stays false, so
            // SyncCompletedCallback runs the material sync again.
            SharedPrefs.PutBoolean(SharedPrefsKeys.MaterialsSyncing, false);
            RunOnUiThread(() => ShowToastMessage(Resource.String.MaterialSaveFailed));
        }

        private void MaterialSyncCompletedCallback()
        {
            // Setting Synced stops SyncCompletedCallback from starting the material sync again.
            SharedPrefs.PutBoolean(SharedPrefsKeys.MaterialsSyncing, false);
            SharedPrefs.PutBoolean(SharedPrefsKeys.MaterialsSynced, true);
        }
        private void TaskTemplateSyncErrorCallback(Exception exception)
        {
            SharedPrefs.PutBoolean(SharedPrefsKeys.TaskTemplatesSyncing, false);
            RunOnUiThread(() => ShowToastMessage(Resource.String.TaskTemplateSaveFailed));
        }

        private void TaskTemplateSyncCompletedCallback()
        {
            SharedPrefs.PutBoolean(SharedPrefsKeys.TaskTemplatesSyncing, false);
            SharedPrefs.PutBoolean(SharedPrefsKeys.TaskTemplatesSynced, true);
        }

        private void HourTypesSyncErrorCallback(Exception exception)
        {
            SharedPrefs.PutBoolean(SharedPrefsKeys.HourTypesSyncing, false);
            RunOnUiThread(() => ShowToastMessage(Resource.String.HourTypeSaveFailed));
        }

        private void HourTypesSyncCompletedCallback()
        {
            SharedPrefs.PutBoolean(SharedPrefsKeys.HourTypesSyncing, false);
            SharedPrefs.PutBoolean(SharedPrefsKeys.HourTypesSynced, true);
        }

        private async void DoUpdate()
        {
            try
            {
                // Pending local changes are handed to the send-data service first, before anything
                // is pulled from the server.
                await Task.Run(() => { sendDataServiceConnection.Binder.Service.TriggerSendData(); });

                var syncNotes = SyncNotesTask();
                var syncAppointments = SyncAppointmentsTask();

                // Notes and appointments are pulled in parallel; a failure in either comes out of
                // WaitAll and ends in the catch below.
                Task.WaitAll(syncNotes, syncAppointments);
            }
            catch (Exception e)
            {
                string errorMessage = "Error while syncing data with the webservice";
                Log.Error(e, errorMessage);
                // The error path reloads local data and resets the sync flags before the failure
                // is counted.
                SyncErrorCallback(e);

                // Example: with the count at 0, the first three failures raise it to 3 without a
                // toast; the fourth finds 3, shows the toast and resets to 0.
                if (syncErrorCount >= 3)
                {
                    RunOnUiThread(() => Toast.MakeText(ApplicationContext, errorMessage, ToastLength.Long).Show());
                    syncErrorCount = 0;
                    return;
                }

                syncErrorCount++;
            }
        }

        private async void DoFullRefresh()
        {
            // Outgoing data is sent first when the service is bound, and awaited before the full
            // sync starts.
            if (sendDataServiceConnection.IsConnected)
            {
                await Task.Run(() => { sendDataServiceConnection.Binder.Service.TriggerSendData(); });
            }

            // The same gate as SyncAppointmentsTask: no second sync while one is running.
            // SetSyncingDone clears the flag through the callbacks.
            if (!syncInProgress && syncServiceConnection.IsConnected)
            {
                Log.Information("DoFullRefresh #######################################################################################################");

                syncInProgress = true;
                syncServiceConnection.Binder.Service.DoFullSync(SyncCompletedCallback, SyncErrorCallback);
            }
        }

        private void Workorder_OnAttachmentSyncFailed(WorkOrder arg1, Exception arg2)
        {
            RunOnUiThread(() =>
            {
                // The resource text has a "{0}" slot that is filled with the workorder's customer
                // address name.
                Toast.MakeText(this, GetText(Resource.String.AttachmentSyncFailed).Replace("{0}", arg1.CustomerAddressName), ToastLength.Long).Show();

                // Finds the row whose appointment holds this WorkOrder object. If none matches,
                // IndexOf gives -1 and that value goes to NotifyItemChanged.
                var o = workOrderScreenObjects.Where(app => app is Appointment).FirstOrDefault(app => (app as Appointment).WorkOrder == arg1);
                var i = workOrderScreenObjects.IndexOf(o);

                adapter.NotifyItemChanged(i);
            });
        }

        private void Workorder_OnAttachmentSyncSuccessful(WorkOrder arg1, List<Attachment> arg2)
        {
            RunOnUiThread(() =>
            {
                // The success toast appears only when attachments came back; the row is redrawn
                // either way so it shows the new state.
                if (arg2.Any())
                {
                    Toast.MakeText(this, GetText(Resource.String.AttachmentSyncSuccess).Replace("{0}", arg1.Number), ToastLength.Long).Show();
                }

                var o = workOrderScreenObjects.Where(app => app is Appointment).FirstOrDefault(app => (app as Appointment).WorkOrder == arg1);
                var i = workOrderScreenObjects.IndexOf(o);

                adapter.NotifyItemChanged(i);
            });
        }
        #endregion Methods

        #region RecyclerView
        private void InitRecyclerView()
        {
            var recyclerView = FindViewById<RecyclerView>(Resource.Id.work_orders_recyclerview);
            var layoutManager = new LinearLayoutManager(this);
            recyclerView.SetLayoutManager(layoutManager);
            // Nested scrolling is turned off so the list scrolls together with its parent layout.
            recyclerView.NestedScrollingEnabled = false;

            // The adapter is given the same list instance that UpdateDataSet and DoFullSync clear
            // and refill.
            adapter = new WorkOrderAdapter(workOrderScreenObjects);
            recyclerView.SetAdapter(adapter);

            adapter.ItemClick += OnItemClick;
            adapter.ItemLongClick += OnItemLongClick;
        }

        void OnItemClick(object sender, int position)
        {
            var o = workOrderScreenObjects[position];

            Log.Information($"WorkOrdersActivity::OnItemClick() - Clicked position {position}");

            // Collects the ids of all appointments on screen for the log only; it does not affect
            // navigation.
            var appointments = workOrderScreenObjects.OfType<Appointment>().Select(app => app.AppointmentId).ToList();
            Log.Information($"WorkOrdersActivity::OnItemClick() - workOrderScreenObjects count = {workOrderScreenObjects.Count}");
            Log.Information($"WorkOrdersActivity::OnItemClick() - workOrderScreenObjectsAppointmentIds count = {appointments.Count}");
            Log.Information("WorkOrdersActivity::OnItemClick() - workOrderScreenObjectsAppointmentIds contains " + string.Join(",", appointments));

            // Notes and taps made during a full sync do nothing; only an appointment row opens its
            // details screen.
            if (o is Appointment appointment && fullSyncFromWebserviceCompleted)
            {
                Log.Information($"WorkOrdersActivity::OnItemClick() - AppointmentId: {appointment.AppointmentId}");

                Intent i = new Intent(this, typeof(WorkOrderDetailsActivity));
                i.PutExtra(BundleAppointmentId, appointment.AppointmentId);
                StartActivity(i);
            }
        }

        void OnItemLongClick(object sender, int position)
        {
            var o = workOrderScreenObjects[position];

            Log.Information($"WorkOrdersActivity::OnItemLongClick() - Clicked position {position}");

            if (o is Appointment a && fullSyncFromWebserviceCompleted)
            {
                // Stored so the dialog Handler can act on the appointment that was long-pressed.
                appointment = a;

                Log.Information($"WorkOrdersActivity::OnItemLongClick() - AppointmentId: {a.AppointmentId}");
                
                var dialog = new AlertDialog.Builder(this);
                dialog.SetTitle(Resource.String.ChooseAction);

                // A workorder of type "Tijdelijk" gets a message with only a cancel button instead
                // of the action list.
                if (a.WorkOrder.Type == "Tijdelijk")
                {
                    dialog.SetMessage(GetString(Resource.String.WorkorderOptionListNoneAvailable));
                    dialog.SetNegativeButton(Resource.String.Cancel, (senderAlert, args) => { return; });
                }
                else
                {
                    // The list is built in display order, and the dialog returns the tapped index
                    // into it. The two middle items appear only when the active user has the
                    // matching right.
                    dialogItems = new List<string>();

                    dialogItems.Add(GetText(Resource.String.OrderNotDue));

                    User user = UserService.GetActiveUser();
                    if (user.AuthorizedToMakeNewWorkOrderTask)
                    {
                        dialogItems.Add(GetText(Resource.String.OrderCreateTask));
                    }
                    if (user.AuthorizedToAddColleague)
                    {
                        dialogItems.Add(GetText(Resource.String.AddColleague));
                    }

                    dialogItems.Add(GetText(Resource.String.Cancel));

                    dialog.SetItems(dialogItems.ToArray(), Handler);
                }
                
                alertDialog = dialog.Create();
                Show();
            }
        }
        #endregion
        #region Handlers
        void Handler(object sender, DialogClickEventArgs e)
        {
            // Looks up the tapped item's text and compares it with fixed strings. Text that
            // matches none of them does nothing.
            switch (dialogItems[e.Which])
            {
                case "Afspraak retour":
                    Log.Information("WorkorderNotDueButton clicked");
                    SetAppointmentNotDue(appointment);
                    break;

                case "Nieuwe taak":
                    Log.Information("OrderCreateTask clicked");
                    OpenCreateNewTaskPage(appointment.WorkOrder);
                    break;

                case "Collega toevoegen":
                    Log.Information("Collega toevoegen clicked");
                    OpenAddColleaguePage(appointment);
                    break;

                case "Annuleren":
                    Log.Information("Annuleren clicked");
                    // Dismiss checks dialogIsDismissed, so a second call does not dismiss the
                    // dialog again.
                    Dismiss();
                    break;
            }
        }
        public void Show()
        {
            alertDialog.Show();
            dialogIsDismissed = false;
        }

        public void Dismiss()
        {
            if (!dialogIsDismissed)
            {
                alertDialog.Dismiss();
                dialogIsDismissed = true;
            }
        }
        #endregion Handlers

        #region Helpers
        private void OpenAddColleaguePage(Appointment ap)
        {
            // Adding a colleague needs an internet connection; without one only a toast is shown.
            if (Xamarin.Essentials.Connectivity.NetworkAccess == Xamarin.Essentials.NetworkAccess.Internet)
            {
                Intent addColleagueActivity = new Intent(this, typeof(AddColleagueToAppointmentActivity));
                addColleagueActivity.PutExtra(BundleAppointmentId, ap.AppointmentId);
                // The appointment time is passed as ticks, a long value, in the intent.
                addColleagueActivity.PutExtra(BundleAppointmentTime, ap.AppointmentDateTime.Ticks);

                StartActivity(addColleagueActivity);
            }
            else
            {
                ShowToastMessage(Resource.String.NoInternetForColleagueChange);
            }
        }

        private void SetAppointmentNotDue(Appointment appointment)
        {
            // The change is saved only to the local database. The refresh started next sends
            // pending data first through the send-data service.
            appointment.NotDue = true;
            BaseActivity.AppointmentService.SaveAppointmentToLocalDb(appointment);
            ShowToastMessage(Resource.String.NotDueSet);
            RefreshLayout_Refresh(refreshLayout, EventArgs.Empty);
            // Reloads the day on the calling thread and waits for it, so the appointment is gone
            // from the list once the reload ends, if the loader's unfinished filter now excludes
            // it.
            LoadLocalNotesAndWorkorders();
            UpdateDataSet();
        }
        #endregion Helpers

        #region WorkOrderDateFilter
        private void InitButtons()
        {
            btnPrevious = FindViewById<ImageButton>(Resource.Id.btn_prev);
            btnPrevious.Click += BtnPrevious_Click;

            btnNext = FindViewById<ImageButton>(Resource.Id.btn_next);
            btnNext.Click += BtnNext_Click;
            // Called before the first load, so it decides visibility from today and the local
            // database alone.
            UpdateDateButtons();

            btnStopImpersonation = FindViewById<ImageButton>(Resource.Id.btn_stop_impersonation);
            btnStopImpersonation.Click += BtnStopImpersonation_Click;
            // The stop button is shown only while an impersonated user is active.
            btnStopImpersonation.Visibility = userImpersonation ? ViewStates.Visible : ViewStates.Gone;
        }

        private void BtnStopImpersonation_Click(object sender, EventArgs e)
        {
            // Removes the stored impersonation so the next start also shows the signed-in user.
            SharedPrefs.PutInt(SharedPrefsKeys.ImpersonateAsUserId, 0);
            SharedPrefs.PutString(SharedPrefsKeys.ImpersonateAsUserName, string.Empty);

            Title = "TAKEN";
            impersonateAsUser = 0;
            userId = CurrentUser.Id;

            if (btnStopImpersonation != null)
            {
                btnStopImpersonation.Visibility = userImpersonation ? ViewStates.Visible : ViewStates.Gone;
            }

            // Runs the full-sync path so the list is rebuilt from the server for the signed-in
            // user.
            DoFullRefresh();
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            MoveDay(1);
        }

        private void BtnPrevious_Click(object sender, EventArgs e)
        {
            MoveDay(-1);
        }

        private void MoveDay(int step)
        {
            // step is +1 or -1. The buttons are only visible when the neighbouring date is in
            // AvailableDates, so the date stays within that range.
            DateTime nextDate = this.currentSelectedDate.AddDays(step);
            SetWorkOrdersByDate(nextDate);
            UpdateDateButtons();
        }

        private void UpdateDateButtons()
        {
            RunOnUiThread(() => {
                // A button is hidden, not removed (Invisible keeps its space), when the day on
                // that side is not in AvailableDates.
                if (this.AvailableDates.Contains(currentSelectedDate.AddDays(-1)))
                {
                    btnPrevious.Visibility = ViewStates.Visible;
                }
                else
                {
                    btnPrevious.Visibility = ViewStates.Invisible;
                }

                if (AvailableDates.Contains(currentSelectedDate.AddDays(1)))
                {
                    btnNext.Visibility = ViewStates.Visible;
                }
                else
                {
                    btnNext.Visibility = ViewStates.Invisible;
                }
            });
        }

        /// <summary>
        /// Builds the days the user may browse: the day before today when YesterdayVisible is true,
        /// then today and tomorrow. A Friday adds the next two days as well (through Monday), and a
        /// Saturday adds one more (Monday).
        /// </summary>
        private List<DateTime> AvailableDates
        {
            get
            {
                // The list is rebuilt on each read; UpdateDateButtons reads it twice, so the local
                // database is queried twice per call.
                List<DateTime> workorderDates = new List<DateTime>();
                DateTime dateToday = DateTime.Today;

                if (YesterdayVisible)
                    workorderDates.Add(dateToday.AddDays(-1));
                
                workorderDates.Add(dateToday);
                workorderDates.Add(dateToday.AddDays(1));

                switch (dateToday.DayOfWeek)
                {
                    case DayOfWeek.Friday:
                        workorderDates.Add(dateToday.AddDays(2));
                        workorderDates.Add(dateToday.AddDays(3));
                        break;
                    case DayOfWeek.Saturday:
                        workorderDates.Add(dateToday.AddDays(2));
                        break;
                }

                return workorderDates;
            }
        }

        private bool YesterdayVisible
        {
            get
            {
                // Days to look back: one normally; on Sunday two, and on Monday three, both
                // reaching the previous Friday.
                int numberOfDaysToAdd = -1;

                switch (DateTime.Today.DayOfWeek)
                {
                    //sunday
                    case DayOfWeek.Sunday:
                        numberOfDaysToAdd = -2;
                        break;
                    //monday
                    case DayOfWeek.Monday:
                        numberOfDaysToAdd = -3;
                        break;
                }

                // Show yesterday button, when there are still appointments planned for yesterday according to local DB
                var appointments = BaseActivity.AppointmentService.GetAllAppointments(app =>
                app.AppointmentDateTime.Date == DateTime.Today.AddDays(numberOfDaysToAdd).Date 
                && !app.IsFinished
                && app.EmployeeId == this.userId, false, false, false);

                if (appointments.Any())
                {
                    return true;
                }

                return false;
            }
        }
        private void SetWorkOrdersByDate(DateTime date)
        {
            // The date is set before the background load starts, because
            // LoadLocalNotesAndWorkorders reads currentSelectedDate.
            currentSelectedDate = date;
            SetDateWorkOrderFilter(date);
            Task.Run(() =>
            {
                LoadLocalNotesAndWorkorders();

                UpdateDataSet();
            });
        }

        private void SetDateWorkOrderFilter(DateTime dateTime)
        {
            workOrderFilterByDateTitle = FindViewById<TextView>(Resource.Id.workorderFilterByDateTitle);
            // Header text is the Dutch weekday name followed by the date as dd-MM-yyyy.
            workOrderFilterByDateTitle.Text = cultureInfo.DateTimeFormat.GetDayName(dateTime.DayOfWeek) + " " + dateTime.ToString("dd-MM-yyyy");
        }
        #endregion WorkOrderDateFilter

        #region SwipeRefresh
        private void InitSwipeRefreshLayout()
        {
            refreshLayout = FindViewById<SwipeRefreshLayout>(Resource.Id.refreshLayout);
            refreshLayout.Refresh += RefreshLayout_Refresh;
        }

        private void RefreshLayout_Refresh(object sender, EventArgs e)
        {
            // Shows the spinner; SetSyncingDone hides it on the UI thread when a sync ends.
            refreshLayout.Refreshing = true;

            // A new BackgroundWorker per refresh moves the sync start off the UI thread, since
            // DoUpdate calls Task.WaitAll.
            System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += Worker_DoWork;
            worker.RunWorkerAsync();
        }

        private void Worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // The full path is taken only when the launch intent or a DatabaseCleared message
                // asked for it; otherwise only changed data is pulled.
                if (fullRefreshNeeded)
                {
                    DoFullRefresh();
                }
                else
                {
                    DoUpdate();
                }
            }
            catch (Exception exc)
            {
                Log.Error(exc, "[EXCEPTION] {ex}", exc);
            }
        }

        #endregion

        #region SyncService

        private void SyncServiceConnection_OnServiceDisconnected(object sender, EventArgs e)
        {
            Log.Information("Sync service disconnected");
        }

        private void SyncServiceConnection_OnServiceConnected(object sender, EventArgs e)
        {
            Log.Information("Sync service connected");

            // A full sync needs both services. Whichever service connects second starts it, here
            // or in SendDataServiceConnection_ServiceConnected.
            if (sendDataServiceConnection.IsConnected)
            {
                DoFullSync();
            }
        }

        protected override void SendDataServiceConnection_ServiceConnected(object sender, EventArgs e)
        {
            if (syncServiceConnection.IsConnected)
                DoFullSync();
        }

        private void DoFullSync()
        {
            RunOnUiThread(() =>
            {
                // During a full refresh the list is emptied and row taps are blocked until
                // SetSyncingDone sets fullSyncFromWebserviceCompleted back to true.
                if (fullRefreshNeeded)
                {
                    fullSyncFromWebserviceCompleted = false;
                    workOrderScreenObjects.Clear();
                    adapter.NotifyDataSetChanged();
                }

                FindViewById<TextView>(Resource.Id.workorderFilterByDateEmptyView).Visibility = (workOrderScreenObjects.Count == 0) ? ViewStates.Visible : ViewStates.Gone;

                // Goes through the same refresh entry as a swipe, so the spinner and the
                // full-or-partial choice are handled in one place.
                RefreshLayout_Refresh(refreshLayout, EventArgs.Empty);
            });
        }

        #endregion SyncService
    }
}
