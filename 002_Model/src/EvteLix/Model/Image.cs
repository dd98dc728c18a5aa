/*
 * Defines the SQLite-mapped record for an image tied to a work order or checklist question. It
 * points to the full image and its thumbnail by file name and filesystem path.
 */
using SQLite;
using System;

namespace EvteLix.Model
{
    [Table("Image")]
    public class Image: BaseModel
    {

        [PrimaryKey, AutoIncrement, NotNull]
        public int Id { get; set; }
        public int QuestionId { get; set; }
        public int WorkOrderId { get; set; }
        public int ChecklistQuestionId { get; set; }
        /// <summary>
        /// The file extension, like .jpg
        /// </summary>
        public string FileExtension { get; set; }
        public string FileName { get; set; }
        public string FilesystemPath { get; set; }
        public string ThumbnailFileName { get; set; }
        public string ThumbnailFilesystemPath { get; set; }
        public int PhotoId { get; set; }
        public int FileId { get; set; }
        /// <summary>
        /// Raw image and thumbnail bytes are marked Ignore, so they live only on the in-memory
        /// object and are not stored in the Image table.
        /// </summary>
        [Ignore]
        public byte[] Source { get; set; }
        [Ignore]
        public byte[] Thumbnail { get; set; }
        public ImageType ImageType { get; set; }
        public DateTime? Created { get; set; }
        public bool Sending { get; set; }
    }

    /// <summary>
    /// The numbering differs from AttachmentType: Photo is 1 here but 0 there, and 0 here means
    /// Unknown.
    /// </summary>
    public enum ImageType
    {
        Unknown = 0,
        Photo = 1,
        Signature = 2,
        CustomerSignature = 3,
        PhotoChecklist = 4,
        Deviation = 5,
        Work = 6,
        LocationAndroid = 7,
        LocationPortus = 8,
        Wrecking = 9,
        Email = 10

    }

    
}
