extern alias webservice;

using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Content;
using EvteLix.App;
using EvteLix.Helpers;
using EvteLix.Model;
using EvteLix.Services;
using EvteLix.Services.Activities;
using EvteLix.Services.Appointments;
using EvteLix.Services.DatabaseMaintenance;
using EvteLix.Services.Users;
using EvteLix.Services.WorkOrders;
using EvteLix.Tools;
using Newtonsoft.Json;
using StandIn;
using webservice::EvteLix.WebserviceStub;
using User = EvteLix.Model.User;

namespace EvteLix.Tests
{
    /// <summary>
    /// The app on the stand-in device, as the start runs it: started once per test run, each test from a clean device
    /// (app closed, nobody logged in, empty local database) with a fresh web-service stand-in (its shipped data) that
    /// the app's settings point at. Tests act through the device's commands and read its screen, as a person would.
    /// </summary>
    public static class TestApp
    {
        /// <summary>The one-time syncs a login resets (LoginActivity.BtnLogin_Click).</summary>
        private static readonly string[] SyncFlags = { "MaterialsSyncing", "MaterialsSynced", "TaskTemplatesSyncing", "TaskTemplatesSynced", "HourTypesSyncing", "HourTypesSynced" };

        /// <summary>
        /// Kept across tests so that Start can restart the web service on the same port.
        /// </summary>
        public static WebserviceServer Webservice { get; private set; }

        /// <summary>What the web-service stand-in holds now (its state file).</summary>
        public static WebserviceState State
        {
            // Read from the file on every call, so it is a snapshot: read it again after each
            // action you want to see.
            get { return JsonConvert.DeserializeObject<WebserviceState>(File.ReadAllText(Path.Combine(Webservice.StateFolder, WebserviceState.StateFileName))); }
        }

        public static void Start()
        {
            // The app logs off a login of an earlier day when a screen resumes (BaseActivity.OnResume): no test starts
            // in the last two minutes before midnight, so none runs across it.
            var untilMidnight = DateTime.Today.AddDays(1) - DateTime.Now;
            if (untilMidnight < TimeSpan.FromMinutes(2))
            {
                // One second past midnight, so that "now" is safely on the new day.
                System.Threading.Thread.Sleep(untilMidnight + TimeSpan.FromSeconds(1));
            }
            TestDevice.Init();
            // The device starts once per process; later tests only reset it.
            if (Device.Running)
            {
                Reset();
            }
            else
            {
                Device.Start(typeof(PortusApp));
            }
            // One port for the run: services the app keeps running across tests keep the address they read.
            Webservice?.Stop();
            // Port 0 on the first start takes a free port, and later starts reuse it. A new folder
            // each time makes the server start again from its shipped data.
            Webservice = WebserviceServer.Start(Webservice?.Port ?? 0, Path.Combine(TestDevice.Folder, "webservice-" + Guid.NewGuid().ToString("N")));
            SharedPrefs.PutString(SharedPrefsKeys.WebserviceUrl, Webservice.Url);
            // Points the app's internet check at the local server, so it finds itself online
            // without a real network.
            SharedPrefs.PutString(SharedPrefsKeys.InternetProbeHost, "127.0.0.1");
            SharedPrefs.PutInt(SharedPrefsKeys.InternetProbePort, Webservice.Port);
            // The update address goes to the local server too, so no update request leaves the
            // machine.
            SharedPrefs.PutString(SharedPrefsKeys.AppUpdateUrl, "http://127.0.0.1:" + Webservice.Port + "/downloads/EvteLix.apk");
        }

        /// <summary>
        /// Closes the app's task, as swiping it away does: its activities finish and the services they bound stop (the
        /// upload service keeps its web-service client), once the work they run is done. Then logs every user off, wipes
        /// the local database as the app's database screen does and puts back the settings a login resets.
        /// </summary>
        private static void Reset()
        {
            // Goes home before finishing the activities, as a user leaves the app before swiping
            // it away.
            Run("home");
            // Finish must run on the UI thread; the activities finish in reverse list order.
            Device.RunOnUi(() =>
            {
                foreach (var activity in Device.Activities.Reverse())
                {
                    activity.Finish();
                }
            });
            // Lets the finishing and the service stops complete before the database is wiped under
            // them.
            Run("wait");
            string[] unused;
            // Drops activity results left by the closed activities, so the next test cannot
            // receive them.
            while (Device.NextActivityResult.TryDequeue(out unused))
            {
            }
            var database = new DatabaseMaintenanceService();
            // Logs off every active user, not just one, before the data is cleared.
            foreach (var user in database.GetAll<User>().Where(u => u.IsActive))
            {
                new UserService().LogOffUser(user);
            }
            database.ClearData();
            // Also clears the flags that LogIn leaves alone, so no barcode or sync state carries
            // over between tests.
            foreach (var flag in SyncFlags.Concat(new[] { "UserMustLogout", "BlockSyncing", "EnableBarcodeButtonInMenu" }))
            {
                SharedPrefs.PutBoolean(flag, false);
            }
            foreach (var number in new[] { "BlockSyncWorkOrderId", "UserMechanicLastSetEndTimeHours", "UserMechanicLastSetEndTimeMinutes" })
            {
                SharedPrefs.PutInt(number, 0);
            }
        }

        /// <summary>Stores the active user as a login stores it (PLAN.md "Licence": the stand-in refuses every login).</summary>
        public static User LogIn(int employeeId = 1, string userName = "jan", DateTime? lastLoggedIn = null)
        {
            // The MD5 hash goes both into the stored user and into the token, as a real login
            // stores them.
            var password = CryptographyHelper.GetMd5Hash("welkom");
            var user = new User
            {
                Id = employeeId,
                UserName = userName,
                Password = password,
                LicenseKey = "ABC-123",
                Token = CryptographyHelper.Encrypt(TokenHelper.GetFullToken(userName, password, "ABC-123")),
                LastLoggedIn = lastLoggedIn ?? DateTime.Now,
                IsActive = true,
                HasDossierAccess = true,
                HasDagPlanningAccess = true,
                AuthorizedToMakeEmergencyTicket = true,
                AuthorizedToMakeNewWorkOrderTask = true,
                AuthorizedToMakeAppointment = true,
                AuthorizedToAddColleague = true
            };
            new UserService().SetCurrentUser(user);
            // Only these four are reset here; LaunchAfterLogin resets the other sync flags.
            SharedPrefs.PutBoolean("UserMustLogout", false);
            SharedPrefs.PutBoolean("BlockSyncing", false);
            SharedPrefs.PutBoolean("MaterialsSyncing", false);
            SharedPrefs.PutInt("BlockSyncWorkOrderId", 0);
            return user;
        }

        /// <summary>Logs the active user off without the app, so the next launch shows the login.</summary>
        public static void LogOff()
        {
            var users = new UserService();
            var user = users.GetActiveUser();
            if (user != null)
            {
                users.LogOffUser(user);
            }
        }

        /// <summary>Opens the app from its launcher icon on a fresh task, as after a restart; answers the screen.</summary>
        public static string Launch()
        {
            Device.RunOnUi(() =>
            {
                var context = Android.App.Application.Context;
                var intent = new Intent(context, typeof(MainActivity));
                // NewTask with ClearTask removes every activity the task held, so Back from the
                // first screen leaves the app.
                intent.AddFlags(ActivityFlags.NewTask);
                intent.AddFlags(ActivityFlags.ClearTask);
                context.StartActivity(intent);
            });
            return Commands.Execute("wait");
        }

        /// <summary>Runs device commands in order; answers the screen after the last.</summary>
        public static string Run(params string[] commands)
        {
            // Stays null when no commands are given.
            string screen = null;
            foreach (var command in commands)
            {
                screen = Commands.Execute(command);
            }
            return screen;
        }

        /// <summary>Opens the work orders as a successful login opens them (LoginActivity): the barcode setting from the
        /// web service, appointments re-evaluated, the one-time syncs reset and WorkOrdersActivity on a new task with
        /// DoFullRefresh, the full sync that brings the configuration.</summary>
        public static string LaunchAfterLogin()
        {
            // Throws when nobody is logged in: GetActiveUser then returns null and Server reads
            // its Token.
            SharedPrefs.PutBoolean("EnableBarcodeButtonInMenu", Server(new UserService().GetActiveUser()).GetBarcodeWeergevenInMenu());
            // Runs before the activity starts, so the list shows the re-evaluated active flags.
            new AppointmentService().ReEvaluateAppointmentIsActive();
            foreach (var flag in SyncFlags)
            {
                SharedPrefs.PutBoolean(flag, false);
            }
            Device.RunOnUi(() =>
            {
                var context = Android.App.Application.Context;
                var intent = new Intent(context, typeof(Activities.WorkOrdersActivity));
                intent.AddFlags(ActivityFlags.NewTask);
                intent.AddFlags(ActivityFlags.ClearTask);
                intent.PutExtra("DoFullRefresh", true);
                context.StartActivity(intent);
            });
            return Commands.Execute("wait");
        }

        /// <summary>The number N of the list item ("#N") whose text holds this text.</summary>
        public static int ItemOf(string screen, string text)
        {
            // Stays -1 until the first "#N" line, so text above the first item never matches.
            int item = -1;
            foreach (var line in screen.Split('\n'))
            {
                // A line such as "   #3" starts item 3. Later lines belong to it until the next
                // "#N", and the "#N" line itself is never searched.
                var number = Regex.Match(line, @"^\s+#(\d+)");
                if (number.Success)
                {
                    item = int.Parse(number.Groups[1].Value);
                }
                else if (item >= 0 && line.Contains(text))
                {
                    return item;
                }
            }
            // Throws with the whole screen rather than answer -1, which a tap command would not
            // reject.
            throw new InvalidOperationException("no list item with " + text + " on\n" + screen);
        }

        /// <summary>Taps the appointment of this work order on the work orders screen; answers the screen.</summary>
        public static string Open(string workOrderNumber)
        {
            // The opening quote and the " |" pin the whole number: "\"WB100 |" does not match a
            // line for WB1001.
            return Run("tap work_orders_recyclerview " + ItemOf(Run("screen"), "\"" + workOrderNumber + " |"));
        }

        /// <summary>The employee's start and end time on the appointment, as the hours screen stores them.</summary>
        public static void PutHours(int appointmentId, int employeeId, int startHours, int startMinutes, int endHours, int endMinutes)
        {
            var appointments = new AppointmentService();
            var mechanic = appointments.GetAppointmentByAppointmentId(appointmentId).Mechanics
                .Single(m => m.EmployeeId == employeeId && m.EmployeeAppointmentId == appointmentId);
            // Seconds since 1970 counted from today's local midnight, with no time-zone shift. For
            // example, 13:00 gives today's midnight plus 46800.
            var epoch = new DateTime(1970, 1, 1);
            mechanic.StartTimeHours = startHours;
            mechanic.StartTimeMinutes = startMinutes;
            mechanic.EndTimeHours = endHours;
            mechanic.EndTimeMinutes = endMinutes;
            // The app keeps the times both as hour and minute fields and as seconds, so both are
            // set.
            mechanic.StartTime = (long)(DateTime.Today.AddHours(startHours).AddMinutes(startMinutes) - epoch).TotalSeconds;
            mechanic.EndTime = (long)(DateTime.Today.AddHours(endHours).AddMinutes(endMinutes) - epoch).TotalSeconds;
            appointments.Update(mechanic);
        }

        /// <summary>An activity line of the active user on the appointment's work order, as ActivitiesActivity saves it.</summary>
        public static void SaveActivity(int appointmentId, string description)
        {
            var appointment = new AppointmentService().GetAppointmentByAppointmentId(appointmentId);
            var user = new UserService().GetActiveUser();
            new ActivityService().SaveActivityToLocalDb(new WorkOrderActivity
            {
                WorkOrderId = appointment.WorkOrderId,
                PortusWorkOrderId = appointment.WorkOrderId,
                AppointmentDate = appointment.AppointmentDateTime,
                CreatedDate = DateHelper.GetCurrentDate(),
                Description = description,
                EmployeeId = user.Id,
                EmployeeName = user.UserName,
                IsSynced = 1,
                Version = 1
            });
        }

        /// <summary>The end of the details screen's finish (WorkOrderDetailsActivity GetFinishedAppointmentReferences): the
        /// work order and the appointment finished, the appointment no longer active.</summary>
        public static Appointment FinishAppointment(int appointmentId)
        {
            var appointment = new AppointmentService().GetAppointmentByAppointmentId(appointmentId);
            // The work order is saved before the appointment that refers to it.
            appointment.WorkOrder.WorkFinished = true;
            appointment.IsFinished = true;
            appointment.IsActive = false;
            var workOrders = new WorkOrderService();
            workOrders.Update(appointment.WorkOrder);
            workOrders.Update(appointment);
            return appointment;
        }

        /// <summary>The web-service stand-in, read through the app's own web-service class.</summary>
        public static SymeriaAndroidWebservice Server(User user)
        {
            // Decrypts the token that LogIn encrypted; the web-service class takes the plain
            // token.
            return new SymeriaAndroidWebservice(CryptographyHelper.Decrypt(user.Token));
        }
    }
}
