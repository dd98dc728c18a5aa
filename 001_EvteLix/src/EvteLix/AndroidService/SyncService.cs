/*
 * Runs the app's data synchronisation with the server inside a bound Android service. Clients bind
 * through SyncServiceConnection, which receives a SyncServiceBinder and uses its Service property
 * to reach the running SyncService. The material, task template, hour type and attachment syncs
 * each run on the thread pool and report through success and failure callbacks. SyncAppointments
 * and DoFullSync are posted to a dedicated background HandlerThread. All methods share one
 * UserService and read the active user's encrypted token from it, so OnCreate must have run before
 * any call. Callbacks run on background threads, never on the main thread.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using EvteLix.Helpers;
using EvteLix.RENVITROAndroidWebService;
using Serilog;
using EvteLix.Services.Appointments;
using EvteLix.Services.Materials;
using EvteLix.Services.Notes;
using EvteLix.Services.PortusConfigurations;
using EvteLix.Services.Users;
using EvteLix.Services.WorkOrders;
using EvteLix.Services.Attachments;
using EvteLix.Services;
using EvteLix.Model;
using EvteLix.Services.Activities;
using EvteLix.Services.Components;
using EvteLix.Services.CheckLists;
using EvteLix.Services.TaskTemplates;
using EvteLix.Services.HourTypes;
using EvteLix.Tools;
using User = EvteLix.Model.User;

namespace EvteLix.AndroidService
{
    /// <summary>
    /// Carries the service instance, so an in-process client can call its methods directly through
    /// Service.
    /// </summary>
    public class SyncServiceBinder : Binder
    {
        public SyncService Service { get; private set; }

        public SyncServiceBinder(SyncService service)
        {
            Service = service;
        }
    }

    public class SyncServiceConnection : Java.Lang.Object, IServiceConnection
    {
        public bool IsConnected { get; private set; }
        public SyncServiceBinder Binder { get; private set; }
        public event EventHandler ServiceConnected;
        public event EventHandler ServiceDisconnected;

        /// <summary>
        /// The `as` cast gives null for any binder that is not a SyncServiceBinder. The connection
        /// then stays disconnected and raises no event.
        /// </summary>
        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            Binder = service as SyncServiceBinder;
            IsConnected = this.Binder != null;
            if (IsConnected)
            {
                ServiceConnected?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// ServiceDisconnected fires only if a connect had been reported, so listeners never see a
        /// disconnect without an earlier connect.
        /// </summary>
        public void OnServiceDisconnected(ComponentName name)
        {
            var lastIsConnected = IsConnected;
            IsConnected = false;
            Binder = null;
            if (lastIsConnected)
            {
                ServiceDisconnected?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    [Service(Exported = false)]
    public class SyncService : Service
    {
        /// <summary>
        /// Created in OnCreate and returned by every OnBind, so all bound clients share one binder.
        /// </summary>
        public IBinder Binder { get; private set; }
        
        /// <summary>
        /// Messages posted to this thread's handler run one at a time in posting order, at
        /// background priority.
        /// </summary>
        private HandlerThread handlerThread;
        private Looper handlerThreadLooper;
        private Handler handlerThreadHandle;

        /// <summary>
        /// Shared by every sync method and used at the same time from pool threads and the handler
        /// thread.
        /// </summary>
        private UserService userService;
        
        public override IBinder OnBind(Intent intent)
        {
            return Binder;
        }
        
        public override void OnCreate()
        {
            base.OnCreate();
            handlerThread = new HandlerThread("syncService", (int)ThreadPriority.Background);
            handlerThread.Start();
            handlerThreadLooper = handlerThread.Looper;
            handlerThreadHandle = new Handler(handlerThreadLooper);
            userService = new UserService();
            Binder = new SyncServiceBinder(this);
            Log.Information("SyncService created");
        }

        public override void OnDestroy()
        {
            // QuitSafely delivers messages that are already due and then stops the looper. Later
            // posts from SyncAppointments or DoFullSync are not run.
            handlerThread.QuitSafely();
            Log.Information("SyncService destroyed");
            base.OnDestroy();
        }

        /// <summary>
        /// Gets the active <see cref="User"/> from the database.
        /// Throws exception if user or user token is empty.
        /// </summary>
        /// <returns></returns>
        private User GetActiveUser()
        {
            Log.Information("[SyncService] Get active user");
            var user = userService.GetActiveUser();
            // A user without a token counts as missing, because the webservice client cannot be
            // built without one.
            if (user == null || string.IsNullOrEmpty(user.Token))
            {
                Log.Error("[SyncService] Could not complete the synchronization task: there is no active user found");
                throw new Exception("[SyncService] Could not complete the synchronization task: there is no active user found");
            }
            return user;
        }

        /// <summary>
        /// Gets the Portus android webservice.
        /// The stored user token is decrypted first.
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        private SymeriaAndroidWebservice GetWebservice(User user)
        {
            Log.Information("[SyncService] get webservice");
            return new SymeriaAndroidWebservice(CryptographyHelper.Decrypt(user.Token));
        }

        /// <summary>
        /// Syncs the materials.
        /// Executes a callback when completed.
        /// </summary>
        /// <returns></returns>
        public Task SyncMaterials(Action materialSyncCompletedCallback, Action<Exception> materialSyncFailedCallback)
        {
            // Every failure, including a missing user, goes to the failure callback and is not
            // rethrown, so the returned Task always completes without faulting. If the completed
            // callback itself throws, the failure callback is invoked as well.
            return Task.Run(() =>
            {
                try
                {
                    var service = new MaterialService();
                    var user = userService.GetActiveUser();
                    if (user == null || string.IsNullOrEmpty(user.Token))
                    {
                        Log.Error("[SyncService] Could not complete the workorder attachment synchronization task: there is no active user found");
                        throw new Exception("[SyncService] Could not complete the workorder attachment synchronization task: there is no active user found");
                    }

                    Log.Information("[SyncService] get webservice");
                    var ws = new SymeriaAndroidWebservice(CryptographyHelper.Decrypt(user.Token));
                    Log.Information("[SyncService] Sync materials");
                    var materials = ws.GetMaterials(0);
                    service.SyncMaterials(materials);
                    materialSyncCompletedCallback?.Invoke();
                }
                catch (Exception exception)
                {
                    materialSyncFailedCallback?.Invoke(exception);
                }
            });
        }

        /// <summary>
        /// Syncs the tasktemplates.
        /// Executes a callback when completed.
        /// </summary>
        /// <returns></returns>
        public Task SyncTaskTemplates(Action tasktemplateSyncCompletedCallback, Action<Exception> tasktemplateSyncFailedCallback)
        {
            return Task.Run(() =>
            {
                try
                {
                    var service = new TaskTemplateService();
                    var user = userService.GetActiveUser();
                    if (user == null || string.IsNullOrEmpty(user.Token))
                    {
                        // Same pattern as SyncMaterials. This one logs the exception before the
                        // failure callback; the missing-user case throws without logging first.
                        throw new ArgumentException("[SyncService] Could not complete the task templates synchronization task: there is no active user found");
                    }

                    Log.Information("[SyncService] get webservice");
                    var ws = new SymeriaAndroidWebservice(CryptographyHelper.Decrypt(user.Token));
                    Log.Information("[SyncService] Sync tasktemplates");
                    var tasktemplates = ws.GetTaskTemplates(user.Id, 0);
                    service.SyncTaskTemplates(tasktemplates);
                    tasktemplateSyncCompletedCallback?.Invoke();
                }
                catch (Exception exception)
                {
                    Log.Error(exception, "Got exception: {exmsg}", exception.Message);
                    tasktemplateSyncFailedCallback?.Invoke(exception);
                }
            });
        }

        /// <summary>
        /// Syncs the hour types.
        /// Executes a callback when completed.
        /// </summary>
        /// <returns></returns>
        public Task SyncHourTypes(Action hourTypeSyncCompletedCallback, Action<Exception> hourTypeSyncFailedCallback)
        {
            return Task.Run(() =>
            {
                try
                {
                    var service = new HourTypeService();
                    var user = userService.GetActiveUser();
                    if (user == null || string.IsNullOrEmpty(user.Token))
                    {
                        throw new ArgumentException("[SyncService] Could not complete the hour types synchronization task: there is no active user found");
                    }

                    Log.Information("[SyncService] get webservice");
                    var ws = new SymeriaAndroidWebservice(CryptographyHelper.Decrypt(user.Token));
                    Log.Information("[SyncService] Sync hourtypes");
                    var hourtypes = ws.GetHourTypes(user.Id, 0);
                    service.SyncHourTypes(hourtypes);
                    hourTypeSyncCompletedCallback?.Invoke();
                }
                catch (Exception exception)
                {
                    Log.Error(exception, "Got exception: {exmsg}", exception.Message);
                    hourTypeSyncFailedCallback?.Invoke(exception);
                }
            });
        }

        /// <summary>
        /// Synchronise the <see cref="WorkOrder"/> <see cref="WorkOrderAttachment"/>>,
        /// executes callback functions when completed or failed.
        /// </summary>
        /// <param name="workorder"></param>
        /// <returns></returns>
        public Task SyncWorkorderAttachments(WorkOrder workorder, Action<WorkOrder, List<Attachment>> syncSuccessfulCallback, Action<WorkOrder, Exception> syncFailedCallback)
        {
            return Task.Run(() =>
            {
                try
                {
                    var service = new AttachmentService(ApplicationContext);
                    var user = userService.GetActiveUser();
                    if (user == null || string.IsNullOrEmpty(user.Token))
                    {
                        Log.Error("[SyncService] Could not complete the workorder attachment synchronization task: there is no active user found");
                        throw new Exception("[SyncService] Could not complete the workorder attachment synchronization task: there is no active user found");
                    }

                    Log.Information("[SyncService] get webservice");
                    var ws = new SymeriaAndroidWebservice(CryptographyHelper.Decrypt(user.Token));

                    //get all image filetypes
                    var localAttachments = service.GetLocalAttachments(workorder.WorkOrderId, AttachmentType.WorkOrderPrint);
                    var localAttachmentsSignature = service.GetLocalAttachments(workorder.WorkOrderId, AttachmentType.Signature);
                    var localAttachmentsDeviation = service.GetLocalAttachments(workorder.WorkOrderId, AttachmentType.Deviation);

                    localAttachments.AddRange(localAttachmentsSignature);
                    localAttachments.AddRange(localAttachmentsDeviation);

                    // Only attachments already known to the server count. Non-new file ids 5, 7
                    // and 5 plus a new 9 give "5,7"; with none, the string is empty.
                    var fileIds = localAttachments.Where(woa => !woa.IsNew).Select(woa => woa.FileId).Distinct().ToList();
                    var fileIdsString = string.Join(",", fileIds);

                    Log.Information($"[SyncService] Map and sync attachments for workorder {workorder.WorkOrderId}");
                    //do sync
                    var attachments = ws.GetAllAttachments(workorder, fileIdsString);
                    // The webservice result is stored locally for this work order before the
                    // success callback receives the same list.
                    service.SyncAttachments(attachments, workorder.WorkOrderId);
                    syncSuccessfulCallback?.Invoke(workorder, attachments);
                }
                catch (Exception exception)
                {
                    syncFailedCallback?.Invoke(workorder, exception);
                }
            });
        }

        /// <summary>
        /// Gets a list of tasks for all appointments.
        /// </summary>
        /// <param name="appointments"></param>
        /// <returns></returns>
        public List<Task> GetAppointmentSyncTasks(IEnumerable<Appointment> appointments)
        {
            // The user and webservice are resolved once, up front. A missing user throws straight
            // to the caller before any task exists, and all tasks share these instances.
            var user = GetActiveUser();
            var webservice = GetWebservice(user);
            var materialService = new MaterialService();
            var componentService = new ComponentService();
            var activityService = new ActivityService();
            var checklistService = new CheckListService(ApplicationContext);

            // ToList at the end forces the lazy Select, so every appointment's task is started
            // before this method returns.
            return appointments.Select(app =>
            {
                var wo = app.WorkOrder;
                //spawn new task for each workorder in the list
                return Task.Run(() =>
                {
                    Log.Information($"[SyncService] Get data for workorder {wo.WorkOrderId}");
                    // One webservice call per appointment. The four tasks below then read its
                    // result in parallel.
                    var workorderData = webservice.GetWerkbonData(AppointmentMapper.Map(app));

                    //map and sync components
                    var componentMapTask = Task.Run(() =>
                    {
                        Log.Information($"[SyncService] Map and sync components for workorder {wo.WorkOrderId}");
                        var components = new List<Component>();
                        foreach (WerkbonSysteem componentData in workorderData.Componenten)
                        {
                            components.Add(ComponentMapper.Map(componentData));
                        }
                        componentService.SyncComponents(components, wo.WorkOrderId);
                    });

                    //map and sync activities
                    var activityMapTask = Task.Run(() =>
                    {
                        Log.Information($"[SyncService] Get activities for workorder {wo.WorkOrderId}");
                        //add activities and performed activities(hours)
                        var activities = new List<WorkOrderActivity>();
                        foreach (Werkzaamheid activityData in workorderData.Werkzaamheden)
                        {
                            activities.Add(ActivityMapper.Map(activityData));
                        }
                        // Activities are synced with the active user's id, unlike the other three
                        // sections.
                        activityService.SyncActivities(activities, wo.WorkOrderId, user.Id);
                    });

                    //map and sync materials ordered
                    var materialMapTask = Task.Run(() =>
                    {
                        Log.Information($"[SyncService] Get materials ordered for workorder {wo.WorkOrderId}");
                        var materialsOrdered = new List<MaterialOrdered>();
                        foreach (WerkbonMateriaalBesteld orderedMaterialData in workorderData.BesteldeMaterialen)
                        {
                            materialsOrdered.Add(MaterialMapper.Map(orderedMaterialData));
                        }
                        materialService.SyncMaterialsOrdered(materialsOrdered, wo.WorkOrderId);
                    });

                    //map and sync checklist questions
                    var checklistMapTask = Task.Run(() =>
                    {
                        Log.Information($"[SyncService] Get checklist questions for workorder {wo.WorkOrderId}");
                        var checklistQuestions = new List<Question>();
                        foreach (var checklistQuestionData in workorderData.ControlelijstVragen)
                        {
                            var mappedQuestion = CheckListMapper.Map(checklistQuestionData);

                            // Each question collects the answers whose question id matches its
                            // own. Question 12 gets every answer with ControlelijstVraagID 12, and
                            // answers matching no question are not used.
                            workorderData.ControlelijstVraagAntwoorden.Where(a => a.ControlelijstVraagID == mappedQuestion.ChecklistQuestionId)
                                .ToList().ForEach(answer => mappedQuestion.Answer.AnswerMultipleChoice.Add(CheckListMapper.Map(answer)));
                            checklistQuestions.Add(mappedQuestion);
                        }
                        checklistService.SyncQuestions(checklistQuestions, wo.WorkOrderId);
                    });

                    var tasksToWaitFor = new List<Task> { componentMapTask, activityMapTask, materialMapTask, checklistMapTask };
                    // If any section fails, WaitAll throws an AggregateException, which faults
                    // this appointment's task.
                    Task.WaitAll(tasksToWaitFor.ToArray());
                });
            }).ToList();
        }

        /// <summary>
        /// Syncs given appointments.
        /// Executes a callback when completed.
        /// </summary>
        /// <param name="appointments"></param>
        /// <param name="syncCompletedCallback"></param>
        public void SyncAppointments(IEnumerable<Appointment> appointments, Action syncCompletedCallback, Action<Exception> syncErrorCallback)
        {
            // Returns at once; the body runs on the handler thread, and both callbacks are invoked
            // there.
            handlerThreadHandle.Post(() => {
                Log.Information("[SyncService] SyncNewWorkorders called");
                try
                {
                    var user = GetActiveUser();
                    var webservice = GetWebservice(user);
                    var appointmentService = new AppointmentService();

                    // Builds "id,version;" for each appointment assigned to the active user.
                    // Appointments 3 (version 2) and 8 (version 5) give "3,2;8,5;". Other
                    // employees' appointments are left out.
                    var lastVersionsAssignedToUser = appointments
                        .Where(a => a.EmployeeId == user.Id) //only where the assigned employee is the active user
                        .Select(app => $"{app.AppointmentId},{app.WorkOrder.Version};").ToList(); //get all the appointment ids and workorder versions
                    var result = string.Join("", lastVersionsAssignedToUser); //and join into 1 string for the webservice

                    //get all appointments for this user from webservice
                    var appointmentsFromWebservice = webservice.GetAppointments(user.Id, result);
                    appointmentService.SyncAppointments(appointmentsFromWebservice);

                    //every appointment is new at this point
                    appointmentsFromWebservice.ForEach(app =>
                    {
                        // This reset and the HasChanged change happen after the objects were
                        // handed to appointmentService.SyncAppointments, on the objects passed on
                        // below.
                        app.WorkOrder.Version = 0;
                        // make sure the notification will be activated for new things, force refresh
                        if (app.AppointmentDateTime.Date == DateTime.Today && !app.IsFinished && app.HasChanged)
                        {
                            SharedPrefs.PutBoolean(SharedPrefsKeys.ShouldNotifyUser, true);
                        }

                        app.HasChanged = false;
                    });

                    //combine all appointments for getting components, activities etc..
                    var appointmentsToFetch = appointments.ToList();
                    appointmentsToFetch.AddRange(appointmentsFromWebservice);

                    var appointmentSynctasks = GetAppointmentSyncTasks(appointmentsToFetch);
                    // This blocks the handler thread until every appointment's details are stored.
                    // Any failure reaches the error callback as an AggregateException.
                    Task.WaitAll(appointmentSynctasks.ToArray());
                    syncCompletedCallback?.Invoke();
                }
                catch (Exception exception)
                {
                    syncErrorCallback?.Invoke(exception);
                }
            });
        }

        /// <summary>
        /// Does a full sync, syncing the active user, all workorders, notes and settings.
        /// Executes a callback when completed.
        /// </summary>
        /// <param name="fullSyncCompletedCallback"></param>
        public void DoFullSync(Action fullSyncCompletedCallback, Action<Exception> fullSyncErrorCallback)
        {
            // The handler-thread runnable only starts the four tasks and attaches the
            // continuation. It returns before they finish, so a later post can run while this sync
            // is still in progress.
            handlerThreadHandle.Post(() => {
                Log.Information("[SyncService] DoFullSync called");
                Log.Information("[SyncService] Register services");
                var noteService = new NoteService();
                var workorderService = new WorkOrderService();
                var appointmentService = new AppointmentService();
                var materialService = new MaterialService();
                var websettingService = new PortusConfigurationService();
                var deviationService = new Services.Deviations.DeviationService();
                var databaseMaintenanceService = new Services.DatabaseMaintenance.DatabaseMaintenanceService();

                try
                {
                    // A missing user or token is caught below and reported through the error
                    // callback, and no task is started.
                    var user = GetActiveUser();
                    var webservice = GetWebservice(user);

                    //sync notes
                    var syncNoteTask = Task.Run(() =>
                    {
                        Log.Information("[SyncService] Sync notes");
                        var notes = webservice.GetNotes(user.Id, "");
                        noteService.SyncNotes(notes);
                    });

                    //sync appointments, workorders, materials, activities, components
                    var syncAppointmentsTask = Task.Run(() =>
                    {
                        Log.Information("[SyncService] Sync workorders");
                        // An empty version string here, where SyncAppointments sends "id,version;"
                        // pairs.
                        var appointments = webservice.GetAppointments(user.Id, "");
                        appointmentService.SyncAppointments(appointments);

                        //get appointment object with all data for the appointments synced above
                        Log.Information("[SyncService] Get workorder details");
                        // Reloads the appointments from local storage after the store call, so the
                        // detail fetch works on the stored objects.
                        appointments = appointmentService.GetAllAppointments(null, true, true, true);

                        appointments.ForEach(app =>
                        {
                            app.WorkOrder.Version = 0;
                        });

                        var appointmentSynctasks = GetAppointmentSyncTasks(appointments);
                        Task.WaitAll(appointmentSynctasks.ToArray());
                    });

                    //sync configurations
                    var syncConfigurationTask = Task.Run(() =>
                    {
                        Log.Information("[SyncService] Sync configuration");
                        var websetting = webservice.GetConfiguration(user.Id);
                        websettingService.SyncConfiguration(websetting, user.Id);
                    });

                    //sync deviation pick lists
                    var syncDeviationTask = Task.Run(() =>
                    {
                        Log.Information("[SyncService] Sync deviations");
                        // The six pick-list requests run one after another, in argument order,
                        // before SyncDeviation receives them.
                        deviationService.SyncDeviation(webservice.GetInspectionDeviation(), webservice.GetBuildingLayers(), webservice.GetLocations(),
                            webservice.GetInspectionNEN(), webservice.GetDeviationCategory(), webservice.GetInspectionNorm());
                    });

                    //wait for all tasks and execute callback
                    var syncTask = Task.WhenAll(new List<Task> { syncNoteTask, syncAppointmentsTask, syncConfigurationTask, syncDeviationTask }.ToArray());
                    syncTask.ContinueWith(t =>
                    {
                        if(t.IsFaulted)
                        {
                            fullSyncErrorCallback?.Invoke(t.Exception);
                        }
                        else
                        {
                            fullSyncCompletedCallback?.Invoke();
                        }
                    });
                }
                catch (Exception exception)
                {
                    // Only catches failures raised while the tasks are being set up. Failures
                    // inside the tasks arrive through the continuation above.
                    fullSyncErrorCallback?.Invoke(exception);
                }
            });
        }
    }
}
