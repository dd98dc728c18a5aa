/*
 * Keeps the local attachment table and the files under the app's external Attachments folder in
 * step, with one subfolder per work order id. SyncAttachments merges a list from the web service
 * into the stored rows by FileId and writes each kept attachment's Base64 content to disk, also
 * filling checklist answer photos. SaveAttachment stores a locally created attachment, and
 * DeleteAttachment removes a row together with its file. The database and file work of each public
 * method runs under the inherited databaseLock, so those steps do not interleave with other code
 * holding that lock.
 */
using Android.Content;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvteLix.Contexts;
using EvteLix.Helpers;
using EvteLix.Model;

namespace EvteLix.Services.Attachments
{
    public class AttachmentService : PortusAndroidContext
    {
        /// <summary>
        /// Root for attachment files; each work order's files go in a subfolder named after its id,
        /// for example Attachments/42/Report.pdf.
        /// </summary>
        private readonly string ExternalFilesDir;
        private Android.Content.Context context;

        public AttachmentService(Android.Content.Context context) : base()
        {
            this.context = context;
            ExternalFilesDir = Path.Combine(this.context.GetExternalFilesDir(null).AbsolutePath, "Attachments");
        }

        /// <summary>
        /// Synchronize the attachments with the current state on the webservice
        /// </summary>
        /// <param name="attachments"></param>
        /// <param name="workOrderId"></param>
        public void SyncAttachments(List<Attachment> attachments, int workOrderId)
        {
            var workOrderFolder = Path.Combine(ExternalFilesDir, workOrderId.ToString());
            // The local rows are read once before the loop, so every match is judged against the
            // state from before this sync began.
            var localAttachments = GetLocalAttachments(workOrderId);

            lock (databaseLock)
            {
                foreach (var attachment in attachments)
                {
                    // Thumbnails get a _thumbnail suffix so they don't overwrite the full file:
                    // Name "Foto" with Extension ".jpg" gives Foto_thumbnail.jpg instead of
                    // Foto.jpg.
                    var fileName = attachment.IsThumbnail ? attachment.Name + "_thumbnail" + attachment.Extension : attachment.Name + attachment.Extension;
                    attachment.PathFilesystem = Path.Combine(workOrderFolder, fileName);
                    // An entry whose name resolves outside the work order folder is skipped
                    // entirely, so it is neither stored nor written.
                    if (!IsInsideFolder(workOrderFolder, attachment.PathFilesystem))
                    {
                        continue;
                    }

                    // Matching is by FileId within this work order, and no match means a new
                    // attachment.
                    if (!localAttachments.Exists(m => m.WorkOrderId == workOrderId && m.FileId == attachment.FileId))
                    {
                        // Add the new attachment
                        attachment.WorkOrderId = workOrderId;
                        // A checklist photo is also copied into the answer of the question whose
                        // ChecklistQuestionId equals the attachment's PhotoId, saved as its own
                        // GUID-named file. When no question or answer matches, only the attachment
                        // is stored.
                        if (attachment.AttachmentType == AttachmentType.ChecklistPhoto)
                        {
                            var question = this.Context.Table<Question>().FirstOrDefault(que => que.ChecklistQuestionId == attachment.PhotoId);
                            var answer = question == null ? null : this.Context.Table<Answer>().FirstOrDefault(ans => ans.QuestionId == question.Id);
                            if (answer != null)
                            {
                                answer.Photo = attachment.Source;
                                CreatePhotoFile(ref answer, workOrderFolder);
                                this.Update(answer);
                            }
                        }
                        this.Insert(attachment);
                    }
                    else
                    {
                        var localAttachment = localAttachments.FirstOrDefault(m => m.FileId == attachment.FileId);

                        // Update the existing attachment
                        if (attachment.IsDeleted)
                        {
                            // File has been deleted, delete local version
                            this.Delete(localAttachment);
                            // The file is removed after the row, and continue skips the file write
                            // below so the deleted file is not written again.
                            RemoveAttachmentFile(localAttachment.PathFilesystem);
                            continue;
                        }

                        // The incoming object replaces the local one but keeps the local Id, so
                        // Update targets the existing row with all the server values.
                        var localAttachmentId = localAttachment.Id;
                        localAttachment = attachment;
                        localAttachment.Id = localAttachmentId;
                        localAttachment.WorkOrderId = workOrderId;
                        this.Update(localAttachment);
                    }

                    // Runs for inserts and updates alike and overwrites any existing file; a null
                    // Source produces an empty file.
                    WriteAttachmentToFile(workOrderFolder, fileName, attachment.Source);
                }
            }
        }

        /// <summary>
        /// Resolves both paths and requires the file to lie below the folder. With folder
        /// /d/Attachments/12, the name ../13/x.jpg resolves to /d/Attachments/13/x.jpg and fails.
        /// The appended separator also stops /d/Attachments/123/x.jpg from matching the prefix
        /// /d/Attachments/12.
        /// </summary>
        private static bool IsInsideFolder(string folderPath, string filePath)
        {
            var folder = Path.GetFullPath(folderPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(filePath);
            return fullPath.StartsWith(folder, StringComparison.Ordinal);
        }

        /// <summary>
        /// Gives the answer photo a fresh GUID file name with a .jpeg extension, records the name,
        /// extension and full path on the answer, then writes the Base64 Photo content; the caller
        /// saves the answer row.
        /// </summary>
        private void CreatePhotoFile(ref Answer answer, string folderPath)
        {
            /// Build id of the image
            var photoFileName = Guid.NewGuid().ToString();
            var photoFileExtension = ".jpeg";
            var photoFullFileName = photoFileName + photoFileExtension;
            answer.PhotoFileName = photoFileName;
            answer.PhotoFileExtension = photoFileExtension;
            answer.PhotoFileSystemPath = Path.Combine(folderPath, photoFullFileName);

            /// Create photo file
            WritePhotoToFile(folderPath, photoFullFileName, answer.Photo);
        }

        /// <summary>
        /// Creates the folder when it is missing and writes the decoded Base64 bytes, replacing any
        /// existing file with that name; null content yields an empty file.
        /// </summary>
        private void WritePhotoToFile(string imageFileFolderPath, string fileName, string base64PhotoContent)
        {
            Java.IO.File photoFileFolder = new Java.IO.File(imageFileFolderPath);
            if (!photoFileFolder.Exists())
            {
                /// Create directory to put file in
                photoFileFolder.Mkdirs();
            }

            /// Create the image file
            byte[] photoBytes = Convert.FromBase64String(base64PhotoContent ?? string.Empty);
            Java.IO.FileOutputStream stream = new Java.IO.FileOutputStream(new Java.IO.File(imageFileFolderPath, fileName));
            stream.Write(photoBytes);
            stream.Flush();
            stream.Close();
        }

        /// <summary>
        /// Follows the same steps as WritePhotoToFile; invalid Base64 throws FormatException before
        /// the output file is opened.
        /// </summary>
        private void WriteAttachmentToFile(string attachmentFileFolderPath, string attachmentFileName, string base64AttachmentContent)
        {
            var attachmentFolder = new Java.IO.File(attachmentFileFolderPath);
            if (!attachmentFolder.Exists())
            {
                /// Create directory to put file in
                attachmentFolder.Mkdirs();
            }

            /// Create the attachment file
            var attachmentBytes = Convert.FromBase64String(base64AttachmentContent ?? string.Empty);
            var stream = new Java.IO.FileOutputStream(new Java.IO.File(attachmentFileFolderPath, attachmentFileName));
            stream.Write(attachmentBytes);
            stream.Flush();
            stream.Close();
        }

        /// <summary>
        /// Returns false, storing nothing, for a null attachment or for a name that resolves
        /// outside its work order folder. Without content no file is written and PathFilesystem is
        /// null, which RemoveAttachmentFile later reads as "no file". IsNew is set on every
        /// attachment stored here.
        /// </summary>
        public bool SaveAttachment(Attachment attachment)
        {
            lock (databaseLock)
            {
                if (attachment == null)
                {
                    return false;
                }

                var workOrderFolder = Path.Combine(ExternalFilesDir, attachment.WorkOrderId.ToString());
                if (!string.IsNullOrEmpty(attachment.Source))
                {
                    var fileName = Path.Combine(workOrderFolder, attachment.Name + attachment.Extension);
                    if (!IsInsideFolder(workOrderFolder, fileName))
                    {
                        return false;
                    }
                    attachment.PathFilesystem = fileName;
                    WriteAttachmentToFile(workOrderFolder, attachment.Name + attachment.Extension, attachment.Source);
                }
                else
                {
                    attachment.PathFilesystem = null;
                }

                attachment.IsNew = true;
                this.Insert(attachment);

                return true;
            }
        }

        /// <summary>
        /// Unknown ids are ignored; otherwise the file is deleted before the row.
        /// </summary>
        public void DeleteAttachment(int attachmentId)
        {
            lock (databaseLock)
            {
                var attachment = this.Context.Table<Attachment>().FirstOrDefault(a => a.Id == attachmentId);
                if (attachment != null)
                {
                    RemoveAttachmentFile(attachment.PathFilesystem);
                    this.Context.Delete<Attachment>(attachmentId);
                }
            }
        }

        private void RemoveAttachmentFile(string attachmentFilePath)
        {
            if (attachmentFilePath == null)
            {
                // Saved without content: there is no file
                return;
            }

            Java.IO.File file = new Java.IO.File(attachmentFilePath);
            if (file.Exists())
            {
                /// Delete the file
                file.Delete();
            }
        }

        /// <summary>
        /// Clears the IsNew flag that SaveAttachment sets; the local id must belong to a stored
        /// attachment.
        /// </summary>
        public void SetAttachmentNotNew(int attachmentId)
        {
            lock (databaseLock)
            {
                var attachment = this.Context.Table<Attachment>().FirstOrDefault(a => a.Id == attachmentId);
                attachment.IsNew = false;
                this.Update(attachment);
            }
        }

        /// <summary>
        /// Get all local attachments
        /// </summary>
        /// <param name="workOrderId"></param>
        /// <returns></returns>
        private List<Attachment> GetLocalAttachments(int workOrderId)
        {
            lock (databaseLock)
            {
                return this.Context.Table<Attachment>().Where(q => q.WorkOrderId == workOrderId).ToList();
            }
        }

        /// <summary>
        /// Get one attachment local
        /// </summary>
        /// <param name="attachmentId"></param>
        /// <returns></returns>
        public Attachment GetLocalAttachmentById(int attachmentId)
        {
            lock (databaseLock)
            {
                // Returns null when no row has this local id.
                return this.Context.Table<Attachment>().FirstOrDefault(a => a.Id == attachmentId);
            }
        }

        /// <summary>
        /// Get the local attachments of a work order with the given type
        /// </summary>
        /// <param name="workOrderId"></param>
        /// <param name="attachmentType"></param>
        /// <returns></returns>
        public List<Attachment> GetLocalAttachments(int workOrderId, AttachmentType attachmentType)
        {
            lock (databaseLock)
            {
                // Filters on both the work order and the type, and returns an empty list when
                // nothing matches.
                var attachments = this.Context.Table<Attachment>().Where(q => q.WorkOrderId == workOrderId && q.AttachmentType == attachmentType).ToList();
                if (!attachments.Any())
                {
                    return new List<Attachment>();
                }

                return attachments;
            }
        }

        /// <summary>
        /// Get all local attachments
        /// </summary>
        /// <returns></returns>
        public List<Attachment> GetAllAttachments()
        {
            lock (databaseLock)
            {
                // Returns the rows of every work order.
                return this.Context.Table<Attachment>().ToList();
            }
        }
    }
}
