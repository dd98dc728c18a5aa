using System;
using System.IO;

namespace EvteLix.Tests
{
    /// <summary>
    /// One device folder for the test run: the app keeps its database, settings and logs under the home folder,
    /// as it does under the app's files folder on Android.
    /// </summary>
    public static class TestDevice
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "evtelix-tests-" + Guid.NewGuid().ToString("N"));

        static TestDevice()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("HOME", Folder);
            Android.App.Application.Context = new Android.App.Application();
        }

        public static void Init()
        {
        }
    }
}
