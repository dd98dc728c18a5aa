using System;
using System.IO;

namespace EvteLix.Tests
{
    /// <summary>
    /// The device folder of the test run (HOME, set by the run settings): emptied once, before the app opens its
    /// database and settings there.
    /// </summary>
    public static class TestDevice
    {
        /// <summary>
        /// Here the Personal folder is HOME, which the run settings set.
        /// </summary>
        public static readonly string Folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        static TestDevice()
        {
            // The folder is deleted below, so only a folder named "device" is ever removed.
            if (Path.GetFileName(Folder) != "device")
            {
                throw new InvalidOperationException("Run the tests with dotnet test: HOME must be the test device folder, not " + Folder);
            }
            if (Directory.Exists(Folder))
            {
                Directory.Delete(Folder, true);
            }
            Directory.CreateDirectory(Folder);
            // Set after the folder exists, because the app opens its database and settings under
            // it.
            Android.App.Application.Context = new Android.App.Application();
        }

        /// <summary>
        /// Empty on purpose: calling it runs the static constructor, which wipes the folder once
        /// per run, before first use.
        /// </summary>
        public static void Init()
        {
        }
    }
}
