// Stand-in for Android starting the app: finds the [Application] class and the MainLauncher activity by their
// attributes, starts the web-service stand-in on a free 127.0.0.1 port and points the app's settings at it,
// then runs the device's console on standard input and output.
extern alias webservice;

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using EvteLix.Tools;
using webservice::EvteLix.WebserviceStub;

namespace StandIn
{
    public static class Start
    {
        public static int Main(string[] args)
        {
            string device = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var app = Assembly.Load("EvteLix");
            var applicationType = app.GetTypes().First(t => t.GetCustomAttributes(typeof(Android.App.ApplicationAttribute), false).Any());

            var webservice = WebserviceServer.Start(0, Path.Combine(device, "webservice"));
            Console.WriteLine("device folder: " + device + ", web service: " + webservice.Url);

            Device.Start(applicationType);
            SharedPrefs.PutString(SharedPrefsKeys.WebserviceUrl, webservice.Url);
            SharedPrefs.PutString(SharedPrefsKeys.InternetProbeHost, "127.0.0.1");
            SharedPrefs.PutInt(SharedPrefsKeys.InternetProbePort, webservice.Port);
            SharedPrefs.PutString(SharedPrefsKeys.AppUpdateUrl, "http://127.0.0.1:" + webservice.Port + "/downloads/EvteLix.apk");
            Device.Launch();

            Commands.Run(Console.In, Console.Out);
            webservice.Stop();
            Environment.Exit(0);
            return 0;
        }
    }
}
