extern alias webservice;

using System;
using System.IO;
using Android.Content;
using EvteLix.App;
using EvteLix.Helpers;
using EvteLix.Services.Users;
using EvteLix.Tools;
using StandIn;
using webservice::EvteLix.WebserviceStub;
using User = EvteLix.Model.User;

namespace EvteLix.Tests
{
    /// <summary>
    /// The app on the stand-in device, as the start runs it: started once per test run, each test with a fresh
    /// web-service stand-in (its shipped data) that the app's settings point at. Tests act through the device's
    /// commands and read its screen, as a person would.
    /// </summary>
    public static class TestApp
    {
        public static WebserviceServer Webservice { get; private set; }

        public static void Start()
        {
            TestDevice.Init();
            if (!Device.Running)
            {
                Device.Start(typeof(PortusApp));
            }
            // One port for the run: services the app keeps running across tests keep the address they read.
            Webservice?.Stop();
            Webservice = WebserviceServer.Start(Webservice?.Port ?? 0, Path.Combine(TestDevice.Folder, "webservice-" + Guid.NewGuid().ToString("N")));
            SharedPrefs.PutString(SharedPrefsKeys.WebserviceUrl, Webservice.Url);
            SharedPrefs.PutString(SharedPrefsKeys.InternetProbeHost, "127.0.0.1");
            SharedPrefs.PutInt(SharedPrefsKeys.InternetProbePort, Webservice.Port);
            SharedPrefs.PutString(SharedPrefsKeys.AppUpdateUrl, "http://127.0.0.1:" + Webservice.Port + "/downloads/EvteLix.apk");
        }

        /// <summary>Stores the active user as a login stores it (PLAN.md "Licence": the stand-in refuses every login).</summary>
        public static User LogIn(int employeeId = 1, string userName = "jan", DateTime? lastLoggedIn = null)
        {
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
                intent.AddFlags(ActivityFlags.NewTask);
                intent.AddFlags(ActivityFlags.ClearTask);
                context.StartActivity(intent);
            });
            return Commands.Execute("wait");
        }

        /// <summary>Runs device commands in order; answers the screen after the last.</summary>
        public static string Run(params string[] commands)
        {
            string screen = null;
            foreach (var command in commands)
            {
                screen = Commands.Execute(command);
            }
            return screen;
        }

        /// <summary>Opens the work orders as a successful login opens them (LoginActivity): appointments re-evaluated,
        /// sync flags reset and WorkOrdersActivity with DoFullRefresh, the full sync that brings the configuration.</summary>
        public static string LaunchAfterLogin()
        {
            new EvteLix.Services.Appointments.AppointmentService().ReEvaluateAppointmentIsActive();
            SharedPrefs.PutBoolean("MaterialsSyncing", false);
            SharedPrefs.PutBoolean("MaterialsSynced", false);
            SharedPrefs.PutBoolean("TaskTemplatesSyncing", false);
            SharedPrefs.PutBoolean("TaskTemplatesSynced", false);
            SharedPrefs.PutBoolean("HourTypesSyncing", false);
            SharedPrefs.PutBoolean("HourTypesSynced", false);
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
    }
}
