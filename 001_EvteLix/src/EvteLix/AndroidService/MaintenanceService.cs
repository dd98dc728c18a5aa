/*
 * Copies the local database file and the photo folder to the server while running as a foreground
 * service with an ongoing notification. OnStartCommand reads the user id, name and encrypted token
 * from the start intent into fields, builds the notification, and then starts a worker thread.
 * That thread runs SyncInternalDbAndPhotos, which uses those fields and the notification objects.
 * The database goes up first as a base64 log file, then the photos are zipped and sent. Every path
 * ends in StopSelf: the end of the sync, an early return when there are no photos, or a failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Java.Lang;
using EvteLix.Helpers;
using EvteLix.Model;
using EvteLix.Services;
using Environment = System.Environment;
using Thread = System.Threading.Thread;

namespace EvteLix.AndroidService
{
    [Service(Exported = false)]
    public class MaintenanceService : Service
    {
        /// <summary>
        /// Same id for StartForeground and each later Notify, so the progress text replaces the
        /// ongoing notification instead of adding a new one.
        /// </summary>
        private const int ONGOING_NOTIFICATION_ID = 1001;

        private int currentUserId;
        private string currentUserName;
        private string currentUserToken;

        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            if (intent == null)
            {
                // Restarted by the system without the user's data: there is nothing to send
                StopSelf();
                // NotSticky keeps the system from restarting this service again with no data.
                return StartCommandResult.NotSticky;
            }

            // Missing extras come back as 0 and null. The null token is still passed to the
            // decrypt step on the worker thread.
            currentUserId = intent.GetIntExtra("CurrentUserId", 0);
            currentUserName = intent.GetStringExtra("CurrentUserName");
            currentUserToken = intent.GetStringExtra("CurrentUserToken");

            Intent notificationIntent = new Intent(this, typeof(Activities.WorkOrdersActivity));
            PendingIntent pendingIntent = PendingIntent.GetActivity(this, 0, notificationIntent, 0);
            notificationBuilder = new NotificationCompat.Builder(this, App.PortusApp.CHANNEL_MAINTENANCE_ID);
            notification = notificationBuilder
                .SetContentTitle("Maintenance mode")
                .SetContentText("Synchroniseren van interne database en foto's")
                .SetSmallIcon(Resource.Drawable.notification)
                .SetContentIntent(pendingIntent)
                .Build();

            notificationManager = (NotificationManager)GetSystemService(Class.FromType(typeof(NotificationManager)));

            // The service must be in the foreground before the long upload starts, so the system
            // shows the notification while the worker runs.
            StartForeground(ONGOING_NOTIFICATION_ID, notification);

            // File reads and network calls run off the main thread. Failures are logged and end
            // the service here; the success path stops itself at the end of
            // SyncInternalDbAndPhotos.
            Thread syncThread = new Thread(() =>
            {
                try
                {
                    SyncInternalDbAndPhotos();
                }
                catch (System.Exception e)
                {
                    Serilog.Log.Error(e, "SyncInternalDbAndPhotos - Could not send the database and photos");
                    StopSelf();
                }
            });
            syncThread.Start();

            // A restart by the system can deliver a null intent, which the check at the top
            // handles.
            return base.OnStartCommand(intent, flags, startId);
        }

        /// <summary>
        /// These three fields are assigned in OnStartCommand before the worker thread starts, and
        /// the worker then updates the notification through them.
        /// </summary>
        private Android.Support.V4.App.NotificationCompat.Builder notificationBuilder;
        private Android.App.Notification notification;
        private NotificationManager notificationManager;

        private void SyncInternalDbAndPhotos()
        {
            notificationBuilder.SetContentText("Synchroniseren van interne database");
            notificationManager.Notify(ONGOING_NOTIFICATION_ID, notificationBuilder.Build());

            // The stored token is encrypted, so it is decrypted before the webservice client is
            // built.
            SymeriaAndroidWebservice ws = new SymeriaAndroidWebservice(CryptographyHelper.Decrypt(currentUserToken));

            //send db file
            var internalfolder =
                System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            var dbfilename = Contexts.PortusAndroidContext.DatabaseName;
            var logsFiles = new List<LogFile>();
            // The whole database file is read into memory and base64-encoded.
            var filebytes = System.Convert.ToBase64String(System.IO.File.ReadAllBytes(System.IO.Path.Combine(internalfolder, dbfilename)));
            // Splitting on '.' uses the last part as the extension and the first part as the name.
            // For "store.data.db3" that gives "db3" and "store", and "data" is dropped.
            var fileExtension= dbfilename.Split('.').Last();
            var filename = dbfilename.Split('.').First();
            LogFile file = new LogFile()
            {
                Content = filebytes,
                Extension = fileExtension,
                FileName = $"{filename}-{DateTime.Now.ToString("dd-MM-yyyy_HH_mm")}"
            };
            logsFiles.Add(file);

            ws.SendLogFiles(logsFiles, currentUserId, currentUserName);

            //send pictures
            notificationBuilder.SetContentText("Synchroniseren van foto's");
            notificationManager.Notify(ONGOING_NOTIFICATION_ID, notificationBuilder.Build());
            var downloadpath = this.GetExternalFilesDir(null).AbsolutePath;

            var imagesfolder = Path.Combine(downloadpath, "Images");
            var zipfile = Path.Combine(downloadpath, "images.zip");

            // Removes the archive left by an earlier run, so it never mixes into this upload.
            if(File.Exists(zipfile))
            {
                File.Delete(zipfile);
            }

            // With no image folder, or an empty one, the service stops after sending only the
            // database.
            if (Directory.Exists(imagesfolder))
            {
                using (var zipFileStream = new FileStream(zipfile, FileMode.Create))
                {
                    using (var zipfilearchive = new System.IO.Compression.ZipArchive(zipFileStream, ZipArchiveMode.Create))
                    {
                        string[] files = Directory.GetFiles(imagesfolder, "*.*", SearchOption.AllDirectories);
                        if(files.Any())
                        {
                            foreach (string imagePath in files)
                            {
                                // Entry names are paths relative to the external files folder.
                                // "/x/files/Images/a.jpg" with download path "/x/files" becomes
                                // "/Images/a.jpg".
                                string filePath = imagePath.Substring(downloadpath.Length);
                                ZipArchiveEntry imagefile = zipfilearchive.CreateEntry(filePath, CompressionLevel.NoCompression);
                                using (FileStream src = new FileStream(imagePath, FileMode.Open))
                                using (StreamWriter streamWriter = new StreamWriter(imagefile.Open()))
                                {
                                    // Raw bytes go through the writer's base stream. The flush and
                                    // the dispose close each entry before the next one is created.
                                    src.CopyTo(streamWriter.BaseStream);
                                    streamWriter.Flush();
                                }
                            }
                        }
                        else
                        {
                            StopSelf();
                            return;
                        }
                    }
                }
            }
            else
            {
                StopSelf();
                return;
            }


            // The archive is read back only after both using blocks have closed it, once
            // ZipArchive has written its directory on dispose.
            var zipfileByted = Convert.ToBase64String(File.ReadAllBytes(zipfile));
            LogFile imagesfile = new LogFile()
            {
                Content = zipfileByted,
                Extension = "zip",
                FileName = $"images-{DateTime.Now.ToString("dd-MM-yyyy_HH_mm")}"
            };
            // logsFiles still holds the database entry, so this second call sends the database
            // again together with the zip.
            logsFiles.Add(imagesfile);
            ws.SendLogFiles(logsFiles, currentUserId, currentUserName);

            StopSelf();
        }
    }
}
