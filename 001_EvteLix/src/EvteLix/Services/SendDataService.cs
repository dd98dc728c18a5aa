/*
 * Runs a background Android service that uploads locally stored work order photos, checklist
 * photos and finished or not-due appointment data to a webservice, every 30 seconds and on demand.
 * Each run holds a lock and is skipped unless a socket probe connects and an active user logged in
 * today. The three upload jobs run at the same time. Within one appointment the steps run in
 * order, and each step's sent flag is saved, so a later run resumes where a failed one stopped.
 * When an appointment is fully sent it is marked sent and its local materials, activity and
 * mechanics are cleared. A binder and a service connection let app components bind to the service
 * and start a run.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using EvteLix.Helpers;
using EvteLix.Model;
using EvteLix.Services.Activities;
using EvteLix.Services.Appointments;
using EvteLix.Services.Attachments;
using EvteLix.Services.CheckLists;
using EvteLix.Services.Deviations;
using EvteLix.Services.Images;
using EvteLix.Services.Materials;
using EvteLix.Services.Users;
using EvteLix.Services.WorkOrders;
using EvteLix.Tools;

namespace EvteLix.Services
{
    [Service]
    public class SendDataService : Service
    {
        /// <summary>
        /// Interval in milliseconds between automatic upload runs: 30000 ms is 30 seconds.
        /// </summary>
        private readonly int delay = 30000;

        /// <summary>
        /// Cached webservice client, rebuilt by the PortusWebservice getter whenever the active
        /// user's token differs from portusWebserviceToken.
        /// </summary>
        private SymeriaAndroidWebservice portusWebservice;
        private string portusWebserviceToken;
        private readonly object sendLock = new object();
        /// <summary>
        /// Handler on the main looper, so toasts raised from timer and thread-pool threads are
        /// shown on the UI thread.
        /// </summary>
        private Handler handler;
        private System.Timers.Timer timer;
        public IBinder Binder { get; private set; }

        public override void OnCreate()
        {
            base.OnCreate();
            Log.Information("SendDataService created");
            // The handler must exist before the timer starts, because the first Elapsed run may
            // already post toasts through it.
            handler = new Handler(Looper.MainLooper);
            Binder = new SendDataServiceBinder(this);
            // AutoReset makes the timer fire repeatedly on thread-pool threads, not on the main
            // thread.
            timer = new System.Timers.Timer(delay) { AutoReset = true };
            timer.Elapsed += Timer_Elapsed;
            timer.Start();
        }

        public override void OnDestroy()
        {
            Log.Information("SendDataService destroyed");
            // Stopping the timer prevents further Elapsed runs after the service is destroyed.
            timer.Stop();
            base.OnDestroy();
        }

        public override IBinder OnBind(Intent intent)
        {
            // Returns the same SendDataServiceBinder created in OnCreate, so a bound client can
            // reach this service instance through its Service property.
            return Binder;
        }

        /// <summary>
        /// Check internet by Java sockets.
        /// </summary>
        protected bool CheckInternetConnection()
        {
            // Tests reachability by opening a TCP connection to one host and port, both read from
            // shared preferences with defaults.
            var sock = new Java.Net.Socket();
            try
            {
                int timeoutMs = 1500;
                var sockaddr = new Java.Net.InetSocketAddress(SharedPrefs.GetString(SharedPrefsKeys.InternetProbeHost, "8.8.8.8"), SharedPrefs.GetInt(SharedPrefsKeys.InternetProbePort, 53));

                // Connect throws if the endpoint can't be reached within 1500 ms; the catch turns
                // any such exception into false.
                sock.Connect(sockaddr, timeoutMs);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // Runs on both outcomes, so the probe socket is never left open.
                sock.Close();
            }
        }

        /// <summary>
        /// Returns false when there is no active user with a token, when that user's last login
        /// date is not today, or when the UserMustLogout preference is set. Each CurrentUser access
        /// does a fresh lookup.
        /// </summary>
        private bool CheckUserActive()
        {
            if (CurrentUser == null || CurrentUser.LastLoggedIn.Date != DateTime.Today || SharedPrefs.GetBoolean(SharedPrefsKeys.UserMustLogout))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Public entry for bound clients. It runs an upload run synchronously on the calling
        /// thread and blocks until it ends, which includes waiting for the lock if a timer run is
        /// in progress. Restarting the timer afterwards makes the next automatic run come a full
        /// interval later.
        /// </summary>
        public void TriggerSendData()
        {
            timer.Stop();
            // Passes null event args, which Timer_Elapsed never reads.
            Timer_Elapsed(this, null);
            timer.Start();
        }

        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // One upload run at a time: a run can take longer than the timer's interval
            lock (sendLock)
            {
                try
                {
                    // Both checks happen inside the lock, so a skipped run costs at most one probe
                    // timeout and two user lookups.
                    if (!CheckInternetConnection() || !CheckUserActive())
                    {
                        return;
                    }
                    // Starts all three upload jobs before waiting, so they run at the same time.
                    // WaitAll waits for every task to finish, even if one fails, and then throws
                    // an AggregateException that the catch logs and shows as a toast.
                    Task.WaitAll(new List<Task>
                    {
                        GetUploadWorkorderPhotosTask(),
                        GetUploadChecklistPhotosTask(),
                        GetUploadAppointmentTask()
                    }.ToArray());
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Error when sending data to webservice: ");
                    ShowToastMessage(ex.Message, ToastLength.Long);
                }
            }
        }

        /// <summary>
        /// Builds a task that loads unsent work order photos on a thread-pool thread and then
        /// uploads them one by one.
        /// </summary>
        private Task GetUploadWorkorderPhotosTask()
        {
            var imageService = new ImageService(this);
            var getWorkOrderPhotosTask = Task.Run(() =>
            {
                // The `!i.Sending` filter skips photos already being uploaded. The sending flags
                // set below make that filter work.
                return imageService.GetImages(i => i.ImageType == ImageType.Photo && !i.Sending, true);
            });

            return Task.Run(async () =>
            {
                var workOrderPhotos = await getWorkOrderPhotosTask;
                // All fetched photos are flagged as sending before the first upload and unflagged
                // together in the finally block, whether the uploads succeed or throw.
                imageService.SetImagesSending(workOrderPhotos, true);
                try
                {
                    foreach (var photo in workOrderPhotos)
                    {
                        var workOrderService = new WorkOrderService();
                        // The work order is loaded only to give the log lines its id and the
                        // success toast its number.
                        var workorder = workOrderService.GetWorkOrderByWorkorderId(photo.WorkOrderId, true);
                        Log.Information($"Sending WorkOrderPhoto. WorkOrderId: {workorder.WorkOrderId}");
                        // A false result gets no toast and no log line here. This method does not
                        // remove the photo, and the finally block clears its sending flag, so the
                        // filter above no longer excludes it.
                        bool succeeded = await PortusWebservice.UploadWorkOrderPhoto(photo, photo.WorkOrderId, new AttachmentService(this), CurrentUser.Id);
                        if (succeeded)
                        {
                            ShowToastMessage("Werkbonfoto voor werkbon " + workorder.Number + " is succesvol verstuurd.", ToastLength.Short);
                            Log.Information($"WorkOrderPhoto sent. WorkOrderId: {workorder.WorkOrderId}");
                        }
                    }
                }
                finally
                {
                    imageService.SetImagesSending(workOrderPhotos, false);
                }

            });
        }

        /// <summary>
        /// Unlike the work order photo task, this sets and clears the sending flag one photo at a
        /// time, around that photo's own upload.
        /// </summary>
        private Task GetUploadChecklistPhotosTask()
        {
            var imageService = new ImageService(this);
            var getChecklistPhotosTask = Task.Run(() =>
            {
                return imageService.GetImages(i => i.ImageType == ImageType.PhotoChecklist && !i.Sending, false);
            });

            return Task.Run(async () =>
            {
                var checklistPhotos = await getChecklistPhotosTask;
                foreach (var photo in checklistPhotos)
                {
                    var workOrderService = new WorkOrderService();
                    var workorder = workOrderService.GetWorkOrderByWorkorderId(photo.WorkOrderId, true);
                    Log.Information($"Sending ChecklistPhoto. WorkOrderId: {workorder.WorkOrderId} QuestionId: {photo.ChecklistQuestionId}");
                    var images = new List<Image> { photo };
                    imageService.SetImagesSending(images, true);
                    try
                    {
                        // Passes the photo's ChecklistQuestionId as an extra argument, which is
                        // the only difference from the work order photo upload call.
                        bool succeeded = await PortusWebservice.UploadWorkOrderPhoto(photo, photo.WorkOrderId, new AttachmentService(this), CurrentUser.Id, photo.ChecklistQuestionId);
                        if (succeeded)
                        {
                            ShowToastMessage("Controlelijstfoto voor werkbon " + workorder.Number + " is succesvol verstuurd.", ToastLength.Short);
                            Log.Information($"ChecklistPhoto sent. WorkOrderId: {workorder.WorkOrderId} QuestionId: {photo.ChecklistQuestionId}");
                        }
                    }
                    finally
                    {
                        imageService.SetImagesSending(images, false);
                    }
                }
            });
        }

        /// <summary>
        /// Tries to send data of all finished or not due workorders. If this succeeds for an appointment, the local data for workorder, appointment and workordermechanics are deleted.
        /// </summary>
        private Task GetUploadAppointmentTask()
        {
            // These service instances are created once and shared by every per-appointment task
            // started below.
            var appointmentService = new AppointmentService();
            var workOrderService = new WorkOrderService();
            var activityService = new ActivityService();
            var materialService = new MaterialService();
            var checkListService = new CheckListService(this.ApplicationContext);
            var deviationService = new DeviationService();
            var imageService = new ImageService(this.ApplicationContext);
            var attachmentService = new AttachmentService(this.ApplicationContext);
            var getAppointmentsTask = Task.Run(() =>
            {
                // Selects appointments that are finished or marked not due; each one gets its own
                // task below.
                return appointmentService.GetAllAppointments(app => app.IsFinished || app.NotDue, true, true, true);
            });
            return Task.Run(async () =>
            {
                var appointments = await getAppointmentsTask;
                var appointmentTasks = new List<Task>();
                foreach (var appointment in appointments)
                {
                    // One task per appointment, all running at the same time. Exceptions are
                    // caught inside each task, so one failing appointment does not stop the
                    // others.
                    appointmentTasks.Add(Task.Run(() =>
                    {
                        try
                        {
                            // NotDue is checked first, so an appointment that is both not due and
                            // finished is only reported as not due. The return runs whether or not
                            // the call succeeded, and no local data is cleared on this path.
                            if (appointment.NotDue)
                            {
                                Log.Information($"Setting appointment {appointment} to not due", appointment.AppointmentId);
                                if (PortusWebservice.SetAppointmentNotDue(appointment, CurrentUser.Id))
                                {
                                    Log.Information($"Appointment {appointment.AppointmentId} set to not due.");
                                }
                                return;
                            }
                            else if (appointment.IsFinished)
                            {
                                Log.Information($"Updating appointment {appointment}", appointment.AppointmentId);
                                var tasks = new List<Task>();
                                // Skipped when a previous run already saved ActivitySent, so an
                                // activity that was sent is not sent again.
                                if (!appointment.ActivitySent)
                                {
                                    var sendActivityTask = Task.Run(() =>
                                    {
                                        var activity = activityService.GetActivityFromLocalDb(appointment.WorkOrderId, CurrentUser.Id);
                                        int workOrderId = 0;
                                        // An exception here is only logged and leaves workOrderId
                                        // at 0, so ActivitySent stays false and the work order is
                                        // not finished in this run.
                                        try
                                        {
                                            activityService.SetActivitySending(new List<WorkOrderActivity> { activity }, true);
                                            workOrderId = PortusWebservice.InsertActivity(activity);
                                        }
                                        catch (Exception)
                                        {
                                            Log.Error($"Exception when sending activity for appointment {appointment.AppointmentId}.");
                                        }
                                        // Outside the try, so the sending flag is cleared after
                                        // both success and failure.
                                        activityService.SetActivitySending(new List<WorkOrderActivity> { activity }, false);
                                        // A positive id or the ItemAlreadyExists response counts
                                        // as success. For example, if the server already holds
                                        // this activity, the returned code matches
                                        // ItemAlreadyExists and the flag is set instead of
                                        // retrying on every run.
                                        if (workOrderId > 0 || workOrderId == (int)SymeriaAndroidWebservice.WebserviceCallResponses.ItemAlreadyExists)
                                        {
                                            appointment.ActivitySent = true;
                                            // Saves the flag so a later run skips this step if a
                                            // later step fails.
                                            workOrderService.Update(appointment);
                                            Log.Information($"Activities for appointment {appointment.AppointmentId} sent.");
                                        }
                                    });
                                    tasks.Add(sendActivityTask);
                                    // Waiting here makes the activity step finish before the
                                    // materials step begins, even though each step is a separate
                                    // task.
                                    Task.WaitAll(tasks.ToArray());
                                }
                                if (!appointment.MaterialsSent)
                                {
                                    var sendMaterialTask = Task.Run(() =>
                                    {
                                        var materialList = materialService.GetSelectedMaterials(appointment.AppointmentId);
                                        // An appointment with no selected materials is treated as
                                        // having its materials sent.
                                        if (materialList.Count > 0)
                                        {
                                            int workOrderId = 0;
                                            try
                                            {
                                                materialService.SetMaterialsSending(materialList, true);
                                                workOrderId = PortusWebservice.InsertMaterials(materialList, appointment.WorkOrderId, CurrentUser.Id);
                                            }
                                            catch (Exception)
                                            {
                                                Log.Error($"Exception when sending materials for appointment {appointment.AppointmentId}.");
                                            }
                                            materialService.SetMaterialsSending(materialList, false);
                                            // Unlike the activity step, only a positive id counts
                                            // as success here.
                                            if (workOrderId > 0)
                                            {
                                                appointment.MaterialsSent = true;
                                                workOrderService.Update(appointment);
                                                Log.Information($"Materials for appointment {appointment.AppointmentId} sent.");
                                            }
                                        }
                                        else
                                        {
                                            appointment.MaterialsSent = true;
                                        }
                                    });
                                    tasks.Clear();
                                    tasks.Add(sendMaterialTask);
                                    Task.WaitAll(tasks.ToArray());
                                }
                                // Runs on every pass for a finished appointment, with no sent
                                // flag. Only attachments still flagged IsNew are uploaded.
                                var sendAttachmentsTask = Task.Run(() =>
                                {
                                    var unsavedAttachments = attachmentService.GetLocalAttachments(appointment.WorkOrderId, AttachmentType.WorkOrderAttachment).Where(a => a.IsNew).ToList();
                                    if (unsavedAttachments.Any())
                                    {
                                        PortusWebservice.UploadWorkOrderAttachments(attachmentService, unsavedAttachments, appointment.WorkOrderId, CurrentUser.Id);
                                    }
                                    Log.Information($"Attachments for appointment {appointment.AppointmentId} sent.");
                                });
                                tasks.Clear();
                                tasks.Add(sendAttachmentsTask);
                                Task.WaitAll(tasks.ToArray());

                                // Checklist questions changed locally, limited to this
                                // appointment's work order. Their deviations are gathered into one
                                // list.
                                var questions = checkListService.GetChangedQuestions().Where(q => q.WorkOrderId == appointment.WorkOrderId).ToList();
                                var deviations = new List<Deviation>();
                                foreach (var question in questions)
                                {
                                    var deviationList = deviationService.GetDeviationsByQuestionId(question.Id);
                                    if (deviationList.Any())
                                    {
                                        deviationList.ForEach(d => deviations.Add(d));
                                    }
                                }
                                if (deviations.Any())
                                {
                                    var updateDeviationTask = Task.Run(() =>
                                    {
                                        // Deviations go to the server only together with this work
                                        // order's deviation images. If there are deviations but no
                                        // such images, nothing is sent.
                                        var images = imageService.GetImages(i => i.WorkOrderId == appointment.WorkOrderId && i.ImageType == ImageType.Deviation, false);
                                        if (images.Any())
                                        {
                                            PortusWebservice.UpdateInspectionDeviation(deviations, images, appointment.WorkOrderId);
                                        }
                                    });
                                    tasks.Clear();
                                    tasks.Add(updateDeviationTask);
                                    Task.WaitAll(tasks.ToArray());
                                }

                                if (questions.Any())
                                {
                                    var updateChecklistQuestionsTask = Task.Run(() =>
                                    {
                                        PortusWebservice.UpdateChecklistQuestions(questions, checkListService, CurrentUser.Id);

                                        Log.Information("Updated questions sent.");
                                    });
                                    tasks.Clear();
                                    tasks.Add(updateChecklistQuestionsTask);
                                    Task.WaitAll(tasks.ToArray());
                                }

                                // The work order is finished on the server only after both the
                                // activity and the materials steps have succeeded, either in this
                                // run or in an earlier one.
                                if (appointment.MaterialsSent && appointment.ActivitySent)
                                {
                                    if (!appointment.AppointmentSent)
                                    {
                                        var finishWorkOrderTask = Task.Run(() =>
                                        {
                                            if (PortusWebservice.FinishWorkOrder(appointment, CurrentUser.Id))
                                            {
                                                appointment.AppointmentSent = true;
                                                workOrderService.Update(appointment);
                                                Log.Information($"Appointment data for appointment {appointment.AppointmentId} sent.");
                                            }
                                        });
                                        tasks.Clear();
                                        tasks.Add(finishWorkOrderTask);
                                    }
                                    // If AppointmentSent was already true, no new task is added
                                    // and this waits on the previous step's task, which has
                                    // already completed.
                                    Task.WaitAll(tasks.ToArray());
                                }

                                // If finishing failed or a sent flag is still false, local data is
                                // kept and a later run retries from the saved flags.
                                if (!appointment.AppointmentSent)
                                {
                                    return;
                                }

                                // refresh appointment
                                var localAppointment = appointmentService.GetAppointmentByAppointmentId(appointment.AppointmentId, true, true, true);
                                // IsSent is set on the freshly loaded copy, so the update saves it
                                // over the current stored state.
                                localAppointment.IsSent = true;
                                appointmentService.Update(localAppointment);
                                Log.Information($"SendDataService: UploadAppointmentTask finished for appointment {appointment.AppointmentId}");

                                // Fills the "{0}" placeholder of the resource text by plain string
                                // replacement with the work order number.
                                ShowToastMessage($"{Resources.GetText(Resource.String.SendDataServiceTextUploadAppointmentSucces).Replace("{0}", appointment.WorkOrder.Number)}", ToastLength.Short);

                                // Runs only after the appointment is saved as sent, so its local
                                // data is removed only once the server has accepted everything.
                                ClearLocalAppointmentData(localAppointment);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Catches AggregateException from the inner WaitAll calls as well as
                            // direct failures, so every error in one appointment ends here.
                            Log.Error(ex, "GetFinishedWorkOrderReferences - portus workorderId {id}", appointment.WorkOrderId);
                            ShowToastMessage($"ERROR: {ex.Message}", ToastLength.Long);
                        }
                        // Reached only when the try block did not return early: after a complete
                        // upload or after an exception. The not-due path and the not-yet-sent path
                        // skip it.
                        Log.Information("Workorder items {workOrderId} updated", appointment.WorkOrderId);

                    }));
                }
                // Normally completes without throwing, since each appointment task catches its own
                // exceptions.
                Task.WaitAll(appointmentTasks.ToArray());
            });
        }

        /// <summary>
        /// Removes local work data for an appointment that was sent. It passes an empty material
        /// list for the appointment, deletes the user's local activity for the work order if one
        /// exists, and clears the appointment's local mechanics.
        /// </summary>
        private void ClearLocalAppointmentData(Appointment appointment)
        {
            var materialService = new MaterialService();
            materialService.UpdateMaterials(new List<Material>(), appointment.AppointmentId);
            var activityService = new ActivityService();
            var activity = activityService.GetActivityFromLocalDb(appointment.WorkOrderId, CurrentUser.Id);
            if (activity != null)
            {
                activityService.Delete(activity);
            }

            var appointmentService = new AppointmentService();
            appointmentService.ClearLocalMechanicsForAppointment(appointment.AppointmentId);
        }

        private void ShowToastMessage(int resourceIdString, ToastLength toastLength)
        {
            // Looks up the resource text and shows the toast inside the posted action, so both run
            // on the main thread.
            handler.Post(() => Toast.MakeText(ApplicationContext, ApplicationContext.Resources.GetString(resourceIdString), toastLength).Show());
        }

        private void ShowToastMessage(string message, ToastLength toastLength)
        {
            handler.Post(() => Toast.MakeText(ApplicationContext, message, toastLength).Show());
        }

        /// <summary>
        /// Creates the client with the decrypted token and reuses it until the active user's stored
        /// token changes. It reads user.Token without a null check, so it expects CurrentUser to be
        /// non-null, which upload runs ensure by first calling CheckUserActive.
        /// </summary>
        public SymeriaAndroidWebservice PortusWebservice
        {
            get
            {
                var user = CurrentUser;
                if (portusWebservice == null || portusWebserviceToken != user.Token)
                {
                    portusWebserviceToken = user.Token;
                    portusWebservice = new SymeriaAndroidWebservice(CryptographyHelper.Decrypt(user.Token));
                }
                return portusWebservice;
            }
        }

        /// <summary>
        /// Each access creates a UserService and queries the active user again. It returns null
        /// both when there is no active user and when that user has no token.
        /// </summary>
        protected Model.User CurrentUser
        {
            get
            {
                var userService = new UserService();
                var user = userService.GetActiveUser();
                if (user == null || string.IsNullOrEmpty(user.Token))
                {
                    return null;
                }
                return user;
            }
        }
    }

    /// <summary>
    /// Returns the service instance to bound clients, so they can call TriggerSendData directly.
    /// </summary>
    public class SendDataServiceBinder : Binder
    {
        public SendDataService Service { get; private set; }

        public SendDataServiceBinder(SendDataService service)
        {
            Service = service;
        }
    }

    /// <summary>
    /// Tracks whether a bind to SendDataService produced a usable binder and raises events when
    /// that changes.
    /// </summary>
    public class SendDataServiceConnection : Java.Lang.Object, IServiceConnection
    {
        public bool IsConnected { get; private set; }
        public SendDataServiceBinder Binder { get; private set; }

        public event EventHandler ServiceConnected;
        public event EventHandler ServiceDisconnected;


        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            // If the IBinder is not a SendDataServiceBinder, the cast gives null, IsConnected
            // stays false and no event is raised.
            Binder = service as SendDataServiceBinder;
            IsConnected = this.Binder != null;

            if (IsConnected)
                ServiceConnected?.Invoke(this, EventArgs.Empty);
        }

        public void OnServiceDisconnected(ComponentName name)
        {
            // ServiceDisconnected is raised only if ServiceConnected was raised before, so
            // subscribers always get matched pairs.
            var wasConnected = IsConnected;
            IsConnected = false;
            Binder = null;

            if (wasConnected)
                ServiceDisconnected?.Invoke(this, EventArgs.Empty);
        }
    }
}
