/*
 * Translates attachments between the local Attachment model, captured Image records and the web
 * service's Bestand type, reading file contents from disk and Base64-encoding them where needed.
 * Map(Image) turns one captured image into up to two outgoing attachments, a full photo and a
 * thumbnail. Map(Bestand) reads a downloaded file record. Map(Attachment) builds the upload record
 * and falls back to the file on disk when no content is held in memory. GetAttachmentType supplies
 * the image-to-attachment category used by Map(Image).
 */
using System;
using System.Collections.Generic;
using EvteLix.Helpers;
using EvteLix.Model;

namespace EvteLix.Services.Attachments
{
    public static class AttachmentMapper
    {
        /// <summary>
        /// Returns null for a null image and an empty list when neither path is set; otherwise it
        /// returns one or two attachments that share the image's FileId and the given work order
        /// id.
        /// </summary>
        public static List<Attachment> Map(Image image, int portusWorkOrderId)
        {
            List<Attachment> attachments = new List<Attachment>();
            if (image == null)
            {
                return null;
            }

            if (!string.IsNullOrEmpty(image.FilesystemPath))
            {
                var photoBytes = FileHelper.LoadFileIntoByteArray(new Java.IO.File(image.FilesystemPath));
                attachments.Add(new Attachment
                {
                    Source = Convert.ToBase64String(photoBytes),
                    IsThumbnail = false,
                    Extension = image.FileExtension,
                    AttachmentType = GetAttachmentType(image.ImageType),
                    IsDeleted = false,
                    Name = "TaakFoto",
                    WorkOrderId = portusWorkOrderId,
                    FileId = image.FileId,
                    PathFilesystem = image.FilesystemPath
                });
            }

            // The thumbnail is only added when FileId is 0, so an image with both paths set and
            // FileId 7 yields just the full photo.
            if (!string.IsNullOrEmpty(image.ThumbnailFilesystemPath) && image.FileId == 0)
            {
                var photoBytes = FileHelper.LoadFileIntoByteArray(new Java.IO.File(image.ThumbnailFilesystemPath));
                attachments.Add(new Attachment
                {
                    Source = Convert.ToBase64String(photoBytes),
                    IsThumbnail = true,
                    Extension = image.FileExtension,
                    AttachmentType = GetAttachmentType(image.ImageType),
                    IsDeleted = false,
                    Name = "TaakFoto_thumbnail",
                    WorkOrderId = portusWorkOrderId,
                    FileId = image.FileId,
                    PathFilesystem = image.ThumbnailFilesystemPath
                });
            }

            return attachments;
        }

        /// <summary>
        /// ImageType and Verwijderd arrive as integers and become booleans, with any non-zero value
        /// meaning true; the work order id and file path are not set here.
        /// </summary>
        public static Attachment Map(RENVITROAndroidWebService.Bestand attachment)
        {
            return new Attachment
            {
                FileId = attachment.BestandID,
                PhotoId = attachment.ID,
                Source = attachment.Content,
                Name = attachment.Naam,
                Extension = attachment.Extensie,
                AttachmentTypeId = attachment.FileType,
                IsThumbnail = Convert.ToBoolean(attachment.ImageType),
                Number = attachment.Nummer,
                Total = attachment.Totaal,
                IsDeleted = Convert.ToBoolean(attachment.Verwijderd)
            };
        }

        /// <summary>
        /// Content is taken from Source whenever Source is not null, even if it is empty; otherwise
        /// it is read from the file at PathFilesystem and Base64-encoded.
        /// </summary>
        public static RENVITROAndroidWebService.Bestand Map(Attachment attachment)
        {
            var portusAttachment = new RENVITROAndroidWebService.Bestand
            {
                WerkbonID = attachment.WorkOrderId,
                BestandID = attachment.FileId,
                Naam = attachment.Name,
                Extensie = attachment.Extension,
                FileType = attachment.AttachmentTypeId,
                ImageType = Convert.ToInt32(attachment.IsThumbnail),
                Nummer = attachment.Number,
                Totaal = attachment.Total,
                Verwijderd = Convert.ToInt32(attachment.IsDeleted)
            };

            if(attachment.Source != null)
            {
                portusAttachment.Content = attachment.Source;
            }
            else if(!string.IsNullOrEmpty(attachment.PathFilesystem))
            {
                var attachmentFile = new Java.IO.File(attachment.PathFilesystem);
                // A missing file leaves Content unset and the record is still returned, so the
                // metadata goes out without any content.
                if (!attachmentFile.Exists())
                {
                    return portusAttachment;
                }
                var photoBytes = FileHelper.LoadFileIntoByteArray(attachmentFile);
                portusAttachment.Content = Convert.ToBase64String(photoBytes);
            }

            return portusAttachment;
        }

        /// <summary>
        /// Work and Photo images both count as photos, and any image type without its own case maps
        /// to Unkown.
        /// </summary>
        private static AttachmentType GetAttachmentType(ImageType imageType)
        {
            switch (imageType)
            {
                case ImageType.Work:
                case ImageType.Photo:
                    return AttachmentType.Photo;
                case ImageType.PhotoChecklist:
                    return AttachmentType.ChecklistPhoto;
                case ImageType.Wrecking:
                    return AttachmentType.Wrecking;
                case ImageType.Email:
                    return AttachmentType.Email;
                default:
                    return AttachmentType.Unkown;
            }
        }
    }
}
