extern alias webservice;

using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using EvteLix.Model;
using EvteLix.Services.Images;
using EvteLix.Services.Notes;
using EvteLix.Tools;
using StandIn;
using webservice::EvteLix.WebserviceStub;
using Xunit;

namespace EvteLix.Tests
{
    /// <summary>J4 send the log files, J5 hidden upload of the database and photos, J35 update the app, J36 wipe the local
    /// database: through the device and the app's own classes, against the web-service stand-in.</summary>
    public class MaintenanceTests
    {
        public MaintenanceTests()
        {
            TestApp.Start();
        }

        [Fact]
        public void SendLogsFromTheLoginChecksTheFieldsAndFromTheLogScreenBehindIt()
        {
            TestApp.Launch();
            var screen = TestApp.Run("type txtUsername ", "type txtPassword welkom", "tap sendLogs");
            Assert.Contains("lblLoginError TextView \"Vul de gebruikersnaam in.\"", screen);
            Assert.Empty(TestApp.State.LogBestanden);

            // With a user name and a licence key set, the send succeeds without any login.
            screen = TestApp.Run("type txtUsername jan", "menu navigation_licentieCode_wijzigen", "type txtLicenseKey ABC-123", "tap sendLogs");
            Assert.Contains("] De logbestanden zijn verzonden.", screen);
            var received = TestApp.State.LogBestanden;
            Assert.Contains(received, f => f.UserName == "jan" && f.Naam.StartsWith("Log-") && f.Extensie == ".log");
            // The database dump is JSON and contains the user name typed on the login screen.
            var dump = received.Single(f => f.Naam.StartsWith("Databasedump_"));
            Assert.Contains("\"UserName\":\"jan\"", File.ReadAllText(Path.Combine(TestApp.Webservice.StateFolder, dump.Pad)));

            // After a real login, the send from the log screen is linked to employee 1 and returns
            // to the work orders screen.
            TestApp.LogIn();
            TestApp.Launch();
            screen = TestApp.Run("menu home", "menu nav_log_messages");
            Assert.Contains("== LogFilesActivity \"STUUR LOGBESTAND\"", screen);
            screen = TestApp.Run("tap sendLogsButton");
            Assert.Contains("] De logbestanden zijn verzonden.", screen);
            Assert.Contains("== WorkOrdersActivity", screen);
            Assert.Contains(TestApp.State.LogBestanden, f => f.MedewerkerID == 1 && f.Naam.StartsWith("Databasedump_"));

            // With the web service out of reach the login's send says so and gives the fields back; the log goes on.
            TestApp.LogOff();
            TestApp.Launch();
            TestApp.Webservice.Stop();
            screen = TestApp.Run("type txtUsername jan", "type txtPassword welkom", "menu navigation_licentieCode_wijzigen", "type txtLicenseKey ABC-123", "tap sendLogs");
            Assert.Contains("lblLoginError TextView \"De logbestanden konden niet worden verzonden.\"", screen);
            // The failed send leaves no refreshing marker on the screen.
            Assert.DoesNotContain("[refreshing]", screen);
            Assert.Contains("Could not send logfiles", ReadLog());
        }

        [Fact]
        public void HoldingTheLogScreensToolbarFiveSecondsUploadsTheDatabaseAndThePhotos()
        {
            TestApp.LogIn();
            TestApp.Launch();
            TestApp.Run("menu home", "menu nav_log_messages");
            // A stored photo for work order 1001 gives the image archive an entry to check.
            Device.RunOnUi(() => SavePhoto(1001, "foto1"));

            // The toolbar is held 5.2 seconds, just past the five-second hold.
            var screen = TestApp.Run("hold toolbar_top 5.2");
            Assert.Contains("] Maintenance mode started", screen);
            Assert.Contains("[notification] Maintenance mode: Synchroniseren", screen);

            // Extensions here have no dot, unlike the .log file in the first test.
            var zip = WaitForLogFile(f => f.Extensie == "zip" && f.Naam.StartsWith("images-"));
            Assert.Contains(TestApp.State.LogBestanden, f => f.MedewerkerID == 1 && f.Extensie == "db" && f.Naam.StartsWith("portus-android-"));
            using (var archive = new ZipArchive(File.OpenRead(Path.Combine(TestApp.Webservice.StateFolder, zip.Pad))))
            {
                // Entries are matched by the end of their path: Images, the work order id, then
                // the file name.
                Assert.Contains(archive.Entries, e => e.FullName.EndsWith("Images/1001/foto1.jpg"));
            }
        }

        [Fact]
        public void UpdateAsksTheLoginWhichIsRefusedAndTheUpdaterDownloadsAndInstalls()
        {
            TestApp.LogIn();
            TestApp.Launch();
            var screen = TestApp.Run("menu home", "menu nav_app_update");
            Assert.Contains("== AppUpdateActivity \"UPDATE\"", screen);
            screen = TestApp.Run("tap btnUpdate");
            Assert.Contains("] Uw inloggegevens zijn niet meer geldig.", screen);

            var downloaded = Path.Combine(TestDevice.Folder, "files", "Download", "SymeriaV2.apk");
            // AppUpdater is called directly, and the screen rendered right after the call shows
            // the progress dialog at 0 of 100.
            var during = Device.RunOnUi(() =>
            {
                new AppUpdater().Update(Device.Current);
                return Screen.Render(Device.Current);
            });
            Assert.Contains("[dialog] ProgressDialog \"Updaten!\"", during);
            Assert.Contains("progress 0/100", during);
            // Once the wait is over, the dialog is gone and an install intent points at the
            // downloaded file through the file provider.
            screen = TestApp.Run("wait");
            Assert.DoesNotContain("Updaten!", screen);
            Assert.Contains("[intent] Intent { act=android.intent.action.INSTALL_PACKAGE dat=content://nl.renvitro.evtelix.fileprovider/", screen);
            Assert.Contains("/files/Download/SymeriaV2.apk typ=application/vnd.android.package-archive", screen);
            Assert.Equal(File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(typeof(WebserviceServer).Assembly.Location), "Data", "downloads", "EvteLix.apk")),
                File.ReadAllBytes(downloaded));

            // A download that fails is reported and installs nothing.
            SharedPrefs.PutString(SharedPrefsKeys.AppUpdateUrl, "http://127.0.0.1:" + TestApp.Webservice.Port + "/downloads/Ontbreekt.apk");
            // The same updater, with the update URL pointing at that other download, ends in an
            // info dialog and no install intent.
            Device.RunOnUi(() => new AppUpdater().Update(Device.Current));
            screen = TestApp.Run("wait");
            Assert.Contains("[dialog] AlertDialog \"INFO\"", screen);
            Assert.DoesNotContain("INSTALL_PACKAGE", screen);
        }

        [Fact]
        public void ClearingTheDatabaseEmptiesItAndTheWorkOrdersScreenRefreshesFully()
        {
            TestApp.LogIn();
            TestApp.Launch();
            // The photo gives the wipe something to remove, which the empty image query below
            // confirms.
            Device.RunOnUi(() => SavePhoto(1001, "foto2"));

            var screen = TestApp.Run("menu home", "menu nav_database_maintenance");
            Assert.Contains("== DatabaseMaintenanceActivity \"LEEG DATABASE\"", screen);
            screen = TestApp.Run("tap btnClearDb");
            Assert.Contains("== WorkOrdersActivity", screen);
            // (.|\n)* lets the match span lines, so the wipe message has to come before the
            // attachments message for WB1001.
            Assert.Matches("De database is geleegd\\.(.|\\n)*Bijlagen voor taak WB1001 zijn opgehaald\\.", screen);
            Assert.Contains("\"WB1001 | P-501 | Onderhoud\"", screen);
            Assert.Empty(Device.RunOnUi(() => new ImageService(Device.Current).GetImages(i => true)));
            // Notes are present again after the full refresh, while images stay gone.
            Assert.NotEmpty(new NoteService().GetAllNotes());
        }

        [Fact]
        public void TheAppKeepsLoggingAfterTheLoginSentTheLogs()
        {
            TestApp.Launch();
            TestApp.Run("type txtUsername jan", "type txtPassword welkom", "menu navigation_licentieCode_wijzigen", "type txtLicenseKey ABC-123", "tap sendLogs");
            var logFile = Path.Combine(TestDevice.Folder, "Log-" + DateTime.Now.ToString("yyyyMMdd") + ".log");
            // The log file's length at this point marks where later entries begin.
            var sent = new FileInfo(logFile).Length;

            // Logging in with an empty user name writes a new entry past that mark, so the logger
            // is still writing after the send.
            TestApp.Run("type txtUsername ", "tap loginButton");
            Assert.Contains("Username is required", ReadLog(sent));
        }

        /// <summary>Today's log file from a byte position on, read beside the logger that has it open.</summary>
        private static string ReadLog(long from = 0)
        {
            var logFile = Path.Combine(TestDevice.Folder, "Log-" + DateTime.Now.ToString("yyyyMMdd") + ".log");
            // FileShare.ReadWrite lets this open succeed while the logger holds the file for
            // writing.
            using (var reader = new StreamReader(new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                // The position is set before any read, so the reader's buffer starts at the
                // requested byte.
                reader.BaseStream.Position = from;
                return reader.ReadToEnd();
            }
        }

        /// <summary>A work-order photo on the device, stored as the app stores one.</summary>
        private static Image SavePhoto(int workOrderId, string name)
        {
            // SaveImage stores the bytes together with the work order, name and type, and the
            // stored image is returned.
            return new ImageService(Device.Current).SaveImage(new Image
            {
                WorkOrderId = workOrderId,
                FileName = name,
                FileExtension = ".jpg",
                Source = new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 },
                ImageType = ImageType.Photo
            });
        }

        /// <summary>The service uploads on a thread of its own, which the device's wait does not see: the file, once there.</summary>
        private static LogBestand WaitForLogFile(Func<LogBestand, bool> match)
        {
            // Polls every 200 ms for up to 30 seconds. The deadline is only checked after a failed
            // lookup, so a file found on the last try is still returned.
            var deadline = DateTime.UtcNow.AddSeconds(30);
            while (true)
            {
                var found = TestApp.State.LogBestanden.FirstOrDefault(match);
                if (found != null || DateTime.UtcNow > deadline)
                {
                    // Throws a TimeoutException instead of returning null when nothing matched.
                    return found ?? throw new TimeoutException("no such log file on the stand-in");
                }
                Thread.Sleep(200);
            }
        }
    }
}
