/*
 * Stores image records in the database and their bytes as files under the app's external files
 * directory, in one folder per work order. SaveImage writes the source and thumbnail bytes to
 * disk, records their paths on the image, and then inserts the record or updates it. GetImages and
 * GetImage can build a missing thumbnail from the stored full image. That path is persisted, so
 * later reads skip the rebuild. DeleteImage removes the row first and then any files its paths
 * point to. Public database work runs under databaseLock, and GenerateThumbnail relies on its
 * callers holding it.
 */
using Android.Graphics;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvteLix.Contexts;
using EvteLix.Helpers;
using EvteLix.RENVITROAndroidWebService;

namespace EvteLix.Services.Images
{
    public class ImageService : PortusAndroidContext
    {
        /// <summary>
        /// Root for all image files. For example, an image of work order 42 named "a" with
        /// extension ".jpg" is written to &lt;external files dir&gt;/Images/42/a.jpg.
        /// </summary>
        private readonly string ExternalFilesDir;
        private Android.Content.Context context;

        public ImageService(Android.Content.Context context)
        {
            this.context = context;
            ExternalFilesDir = System.IO.Path.Combine(this.context.GetExternalFilesDir(null).AbsolutePath, "Images");
        }

        /// <summary>
        /// The filter is a plain delegate and is applied row by row to what the table returns. With
        /// generateMissingThumbnails set, each matched image without a thumbnail path gets one
        /// built, which writes to disk and the database during the read.
        /// </summary>
        public List<Model.Image> GetImages(Func<Model.Image, bool> filter, bool generateMissingThumbnails = false)
        {
            lock (databaseLock)
            {
                List<Model.Image> result = Context.Table<Model.Image>().Where(filter).ToList();
                if (generateMissingThumbnails)
                {
                    result.ForEach(image =>
                    {
                        // An image with a stored thumbnail path is left alone, even if that file
                        // no longer exists on disk.
                        if (!string.IsNullOrEmpty(image.ThumbnailFilesystemPath))
                            return;

                        GenerateThumbnail(image);
                    });
                }
                return result;
            }
        }

        /// <summary>
        /// Sets the Sending flag and persists each image one by one, all under the lock.
        /// </summary>
        public void SetImagesSending(List<Model.Image> images, bool sending)
        {
            lock (databaseLock)
            {
                foreach (Model.Image image in images)
                {
                    image.Sending = sending;
                    Update(image);
                }
            }
        }

        /// <summary>
        /// Returns the first image the filter accepts, or null when there is none. A missing
        /// thumbnail is built only when generateMissingThumbnail is set.
        /// </summary>
        public Model.Image GetImage(Func<Model.Image, bool> filter, bool generateMissingThumbnail)
        {
            lock (databaseLock)
            {
                Model.Image image = Context.Table<Model.Image>().Where(filter).FirstOrDefault();

                if (image == null)
                    return null;

                if (generateMissingThumbnail)
                {
                    if (!string.IsNullOrEmpty(image.ThumbnailFilesystemPath))
                        return image;

                    GenerateThumbnail(image);
                }
                return image;
            }
        }

        /// <summary>
        /// Decodes the full image from FilesystemPath and stores a quarter-size thumbnail beside
        /// it. The thumbnail is named FileName + "_thumbnail" and keeps the original extension, for
        /// example Images/7/img1_thumbnail.jpg. The record is updated with the thumbnail path
        /// before the file is written.
        /// </summary>
        private void GenerateThumbnail(Model.Image image)
        {
            Bitmap bitmap = BitmapFactory.DecodeFile(image.FilesystemPath);
            if (bitmap == null)
            {
                // Saved without source or no image in the file: there is nothing to make a thumbnail of
                return;
            }

            string fileName = image.FileName + "_thumbnail";
            string filePath = System.IO.Path.Combine(System.IO.Path.Combine(ExternalFilesDir, image.WorkOrderId.ToString()), fileName + image.FileExtension);

            image.ThumbnailFileName = fileName;
            image.ThumbnailFilesystemPath = filePath;
            Update(image);

            // Scaling divides each side by 4, so a 4000x3000 source gives 1000x750. The bitmap is
            // recycled only after its width and height have been read for this call.
            byte[] thumbnail = BitmapHelper.CreateThumbnailFromBitmap(BitmapHelper.CompressBitmap(bitmap, Bitmap.CompressFormat.Png, 0), bitmap.Width / 4f, bitmap.Height / 4f, 80);
            bitmap.Recycle();
            WriteImageToFile(System.IO.Path.GetDirectoryName(image.ThumbnailFilesystemPath), image.ThumbnailFileName + image.FileExtension, thumbnail);
        }

        /// <summary>
        /// Returns null for a null image, and otherwise returns the same object with Created,
        /// FilesystemPath and ThumbnailFilesystemPath set. A path is set only when its byte array
        /// is non-empty, and is null otherwise.
        /// </summary>
        public Model.Image SaveImage(Model.Image image)
        {
            lock (databaseLock)
            {
                if (image == null)
                    return null;

                image.Created = DateTime.Now;
                string imageFileFolderPath = System.IO.Path.Combine(ExternalFilesDir, image.WorkOrderId.ToString());

                if (image.Source != null && image.Source.Length > 0)
                {
                    string imageFilePath = System.IO.Path.Combine(imageFileFolderPath, image.FileName + image.FileExtension);
                    image.FilesystemPath = imageFilePath;
                    WriteImageToFile(imageFileFolderPath, image.FileName + image.FileExtension, image.Source);
                }
                else
                {
                    image.FilesystemPath = null;
                }

                if (image.Thumbnail != null && image.Thumbnail.Length > 0)
                {
                    string thumbnailFilePath = System.IO.Path.Combine(imageFileFolderPath, image.ThumbnailFileName + image.FileExtension);
                    image.ThumbnailFilesystemPath = thumbnailFilePath;
                    WriteImageToFile(imageFileFolderPath, image.ThumbnailFileName + image.FileExtension, image.Thumbnail);
                }
                else
                {
                    image.ThumbnailFilesystemPath = null;
                }

                // Only location images can update an existing row. Every other image type is
                // always inserted as a new record.
                if (image.ImageType == Model.ImageType.LocationAndroid || image.ImageType == Model.ImageType.LocationPortus)
                {
                    Model.Image existingImage = Context.Table<Model.Image>().ToList().Find(i => i.Id == image.Id);
                    if (existingImage != null)
                    {
                        // Only ImageType and QuestionId are copied onto the stored row. Paths
                        // computed above stay on the passed object and are not saved to that row,
                        // although the files were already written.
                        existingImage.ImageType = image.ImageType;
                        existingImage.QuestionId = image.QuestionId;
                        Update(existingImage);
                    }
                    else
                    {
                        Insert(image);
                    }
                }
                else
                {
                    Insert(image);
                }

                return image;
            }
        }

        /// <summary>
        /// Creates any missing folders, then writes the bytes to the file, replacing an existing
        /// file's contents. Close runs in finally, so the stream is closed even if the write
        /// throws.
        /// </summary>
        private void WriteImageToFile(string imageFileFolderPath, string imageFileName, byte[] content)
        {
            Java.IO.File folder = new Java.IO.File(imageFileFolderPath);
            if (!folder.Exists())
                folder.Mkdirs();

            var file = new Java.IO.File(imageFileFolderPath, imageFileName);
            Java.IO.FileOutputStream fileOutputStream = new Java.IO.FileOutputStream(file);
            try
            {
                fileOutputStream.Write(content);
                fileOutputStream.Flush();
            }
            finally
            {
                fileOutputStream.Close();
            }
        }

        /// <summary>
        /// Does nothing for an unknown id. Otherwise the row is deleted before its image and
        /// thumbnail files are removed, and a null path skips that file.
        /// </summary>
        public void DeleteImage(int imageId)
        {
            lock (databaseLock)
            {
                Model.Image imageToDelete = Context.Table<Model.Image>().FirstOrDefault(i => i.Id == imageId);
                if (imageToDelete != null)
                {
                    Context.Delete<Model.Image>(imageId);
                    if (imageToDelete.FilesystemPath != null)
                    {
                        RemoveImageFile(imageToDelete.FilesystemPath);
                    }
                    if (imageToDelete.ThumbnailFilesystemPath != null)
                    {
                        RemoveImageFile(imageToDelete.ThumbnailFilesystemPath);
                    }
                }
            }
        }

        /// <summary>
        /// A path whose file does not exist is silently ignored.
        /// </summary>
        public void RemoveImageFile(string imageFilePath)
        {
            // Check if file exists
            Java.IO.File fileToRemove = new Java.IO.File(imageFilePath);
            if (fileToRemove.Exists())
                fileToRemove.Delete();
        }
    }
}
