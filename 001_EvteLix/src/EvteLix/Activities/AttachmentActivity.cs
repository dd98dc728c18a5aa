/*
 * Shows the stored attachments of the current appointment's work order in a list, lets the user
 * pick files to upload, and opens a tapped attachment in an outside viewer app. On create, the
 * stored attachments are loaded on a background task into the shared attachments list, which the
 * adapter reads directly, and the list is refreshed on the UI thread afterwards. Picked files come
 * back through OnActivityResult and are read into memory, each under a unique display name. They
 * are then turned into base64 attachments and saved in parallel; every result, failed or not, is
 * appended to the same list before the view refreshes and a toast reports the outcome.
 */
namespace EvteLix.Activities
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using Android.App;
    using Android.Content;
    using Android.OS;
    using Android.Support.V4.Content;
    using Android.Support.V7.Widget;
    using Android.Views;
    using Android.Widget;
    using Adapters;
    using Model;
    using Serilog;
    using File = Java.IO.File;

    [Activity(Label = "BIJLAGEN", Theme = "@style/CoCoAndroidBase")]
    public class AttachmentActivity : BaseActivity
    {
        private ImageButton addAttachmentButton;
        private ProgressBar attachmentProgressBar;
        /// <summary>
        /// Shared with the adapter by reference: GetAttachments and SendAttachments fill it, and
        /// item clicks index into it by position, so it must stay in the order the adapter shows.
        /// </summary>
        private List<Attachment> attachments = new List<Attachment>();
        private AttachmentAdapter adapter;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.attachment_layout);

            attachmentProgressBar = FindViewById<ProgressBar>(Resource.Id.attachmentProgressBar);

            Log.Information("AttachmentActivity started");

            InitMenuWithBackButton();
            SetupButtons();
            SetToolBarColor(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar));
            InitRecyclerView();

            // Loading runs off the UI thread; the progress bar hides and the adapter refreshes
            // only after it finishes, which needs the adapter made by InitRecyclerView above.
            GetAttachments().ContinueWith(t => RunOnUiThread(() =>
            {
                attachmentProgressBar.Visibility = ViewStates.Gone;
                adapter.NotifyDataSetChanged();
            }));
        }

        private void SetupButtons()
        {
            addAttachmentButton = FindViewById<ImageButton>(Resource.Id.addAttachmentButton);
            // Users who are not head responsible, or whose appointment is inactive, get no add
            // button and no handler, so the unsubscribe in OnDestroy then removes nothing.
            if (appointment.HeadResponsible == false || appointment.IsActive == false)
            {
                addAttachmentButton.Visibility = ViewStates.Gone;
                return;
            }

            addAttachmentButton.Click += AddAttachmentButton_OnClick;
        }

        protected override void OnDestroy()
        {
            addAttachmentButton.Click -= AddAttachmentButton_OnClick;
            base.OnDestroy();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            Log.Information("{activity} - {method} {requestCode} {resultCode}", "AttachmentActivity", "OnActivityResult", requestCode, resultCode);

            // Only the file-picker request started by AddAttachmentButton_OnClick is handled, and
            // only when the user confirmed a choice.
            if (requestCode == Constants.PickFileAction && (resultCode == Result.Ok))
            {
                var uris = new List<Android.Net.Uri>();
                // With multiple selection allowed, one picked file arrives in Data, while several
                // arrive in ClipData with Data left null.
                if (data.Data == null)
                {
                    var clipData = data.ClipData;
                    if (clipData != null)
                    {
                        for (var i = 0; i < clipData.ItemCount; i++)
                        {
                            var uri = clipData.GetItemAt(i).Uri;
                            uris.Add(uri);
                        }
                    }
                    else
                    {
                        Log.Error("Could not read clipdata");
                    }
                }
                else
                {
                    var uri = data.Data;
                    uris.Add(uri);
                }

                // Keyed by display name, so each name must be unique within one pick; the renaming
                // below keeps it so.
                var files = new Dictionary<string, byte[]>();

                uris.ForEach(uri =>
                {
                    
                    var cursor = ContentResolver.Query(uri, null, null, null, null, null);
                    try {
                        if (cursor != null && cursor.MoveToFirst()) {
                            // The provider's display name column gives the file name with its
                            // extension, which later becomes the attachment's name and extension.
                            string displayName = cursor.GetString(cursor.GetColumnIndex("_display_name"));

                            using(Stream dataStream = ContentResolver.OpenAssetFileDescriptor(uri, "r").CreateInputStream()) {
                                using (var stream = new MemoryStream())
                                {
                                    dataStream.CopyTo(stream);
                                    var buffer = stream.ToArray();
                                    
                                    // A name already used in this batch, or matching an existing
                                    // attachment's name plus extension, gets a suffix: report.pdf
                                    // becomes report_ followed by the current time as
                                    // yyyy-MM-dd_HH-mm-ss, then .pdf.
                                    if(files.ContainsKey(displayName) || attachments.Any(a => displayName.Equals(a.Name + a.Extension)))
                                    {
                                        var fileName = Path.GetFileNameWithoutExtension(displayName);
                                        var fileExtension = Path.GetExtension(displayName);

                                        displayName = fileName + "_" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + fileExtension;
                                    }

                                    Log.Information("Add file (attachment): {displayName}", displayName);
                                    files.Add(displayName, buffer);
                                }
                            }
                        }
                    } finally {
                        // Closed even if reading the stream throws.
                        cursor?.Close();
                    }
                });

                SendAttachments(files);              
            }
        }

        private void SendAttachments(Dictionary<string, byte[]> files)
        {
            attachmentProgressBar.Visibility = ViewStates.Visible;
            // One task per file calls the save service; a thrown exception is caught and recorded
            // in the result instead of faulting the task, so a failed save still yields a result
            // for WhenAll.
            var saveAttachmentTasks = ConvertFileDataToAttachments(files).Select(a => Task<AttachmentSaveInfo>.Factory.StartNew(() =>
            {
                try
                {
                    AttachmentService.SaveAttachment(a);
                    return new AttachmentSaveInfo(a, false);
                }
                catch (Exception e)
                {
                    Log.Error(e, "Exception during sending attachment to server {e}", e);
                    return new AttachmentSaveInfo(a, true);
                }
            }));
            // ToArray runs the lazy Select once, starting every save task here.
            Task.WhenAll(saveAttachmentTasks.ToArray()).ContinueWith(t =>
            {
                var results = t.Result;
                
                // Attachments are added whether or not their save succeeded; HasErrors only picks
                // which toast is shown.
                attachments.AddRange(results.Select(r => r.Attachment));

                // The continuation runs off the UI thread, so view updates are posted back to it.
                RunOnUiThread(() =>
                {
                    adapter.NotifyDataSetChanged();
                    attachmentProgressBar.Visibility = ViewStates.Gone;

                    if (results.Any(r => r.HasErrors))
                    {
                        var text = GetText(Resource.String.attachments_could_not_upload);
                        Toast.MakeText(this, text, ToastLength.Short).Show();
                    }
                    else
                    {
                        Toast.MakeText(this, GetText(Resource.String.attachments_uploaded), ToastLength.Short).Show();
                    }
                });
            });
        }

        private IEnumerable<Attachment> ConvertFileDataToAttachments(Dictionary<string, byte[]> files)
        {
            // One Random per batch; Next(int.MaxValue) gives each FileId a value from 0 up to
            // int.MaxValue minus 1.
            var random = new Random();
                return files.Select(fd =>
                {
                    var fileName = fd.Key;
                    var fileExtension = Path.GetExtension(fileName);

                    // Name and Extension are split from the display name, so scan.jpg gives Name
                    // scan and Extension .jpg, and the bytes are sent as base64.
                    var attachment = new Attachment
                    {
                        AttachmentType = AttachmentType.WorkOrderAttachment,
                        WorkOrderId = appointment.WorkOrderId,
                        Extension = fileExtension,
                        IsThumbnail = false,
                        IsDeleted = false,
                        Name = Path.GetFileNameWithoutExtension(fileName),
                        Source = Convert.ToBase64String(fd.Value),
                        FileId = random.Next(int.MaxValue)
                    };
                    return attachment;
                });
        }

        private void AddAttachmentButton_OnClick(object sender, EventArgs e)
        {
            // Asks for openable content of any MIME type with several files allowed; the answer
            // returns to OnActivityResult under Constants.PickFileAction.
            var pickFileIntent = new Intent(Intent.ActionGetContent);
            pickFileIntent.AddCategory(Intent.CategoryOpenable);
            pickFileIntent.SetType("*/*");
            pickFileIntent.PutExtra(Intent.ExtraAllowMultiple, true);
            StartActivityForResult(pickFileIntent, Constants.PickFileAction);
        }

        private void OpenAttachment(Attachment attachment)
        {
            Log.Information("Open attachment with id {attachmentId} and local workOrderId {workOrderId}", attachment.Id, appointment.WorkOrderId);
            // Both name and extension are needed before a viewer can be chosen by type.
            if (string.IsNullOrEmpty(attachment.Name) || string.IsNullOrEmpty(attachment.Extension))
            {
                Log.Error("Could not open attachment with id {attachmentId} and name {attachmentName}", attachment.Id, attachment.Name);
                ShowToastMessage(Resource.String.attachments_error_when_opening_document);
                return;
            }

            try
            {
                // Reloads the stored record by id to read its path on the file system.
                var currentAttachment = AttachmentService.GetLocalAttachmentById(attachment.Id);

                Intent intent = new Intent(Intent.ActionView);

                File file = new File(currentAttachment.PathFilesystem);

                // The file is shared as a content URI from the app's FileProvider, whose authority
                // is the package name plus .fileProvider.
                var uri = FileProvider.GetUriForFile(this, ApplicationContext.PackageName + ".fileProvider", file);

                // The MIME lookup wants an extension without a dot: .pdf splits into an empty
                // string and pdf, so index 1 gives pdf, while pdf with no dot is passed as it is.
                intent.SetDataAndType(uri, Android.Webkit.MimeTypeMap.Singleton.GetMimeTypeFromExtension(currentAttachment.Extension.Trim().Contains(".") ? currentAttachment.Extension.Trim().Split('.')[1] : currentAttachment.Extension));
                // SetFlags replaces all flags, so the read grant is added after it, letting the
                // viewer read the content URI.
                intent.SetFlags(ActivityFlags.NewTask);
                intent.AddFlags(ActivityFlags.GrantReadUriPermission);

                StartActivity(intent);
            }
            catch (Exception e)
            {
                Log.Error(e, "OpenAttachment - could not open attachment");
                ShowToastMessage(Resource.String.attachments_error_when_opening_document);
            }
        }

        private Task GetAttachments()
        {
            return Task.Factory.StartNew(() =>
            {
                var attachmentsFromDb = AttachmentService.GetLocalAttachments(appointment.WorkOrderId, AttachmentType.WorkOrderAttachment);
                // Clear then AddRange keeps the same list instance that the adapter holds.
                attachments.Clear();
                attachments.AddRange(attachmentsFromDb);
                if (!attachments.Any())
                {
                    Log.Information("GetAttachments() - nothing found for internal workOrderId {workOrderId}", appointment.WorkOrderId);
                }
            });
        }

        private void InitRecyclerView()
        {
            var recyclerView = FindViewById<RecyclerView>(Resource.Id.recyclerView);
            var layoutManager = new LinearLayoutManager(this);
            recyclerView.SetLayoutManager(layoutManager);
            adapter = new AttachmentAdapter(attachments);
            recyclerView.SetAdapter(adapter);

            // Clicks report the item position, which indexes the attachments list.
            adapter.ItemClick += OnItemClick;
        }

        private void OnItemClick(object sender, int position)
        {
            OpenAttachment(attachments[position]);
        }

        /// <summary>
        /// Pairs an attachment with whether saving it threw, so all results can be added to the
        /// list and reported together.
        /// </summary>
        private class AttachmentSaveInfo
        {
            public Attachment Attachment { get; set; }
            public bool HasErrors { get; set; }

            public AttachmentSaveInfo(Attachment attachment, bool hasErrors)
            {
                Attachment = attachment;
                HasErrors = hasErrors;
            }
        }
    }
}
