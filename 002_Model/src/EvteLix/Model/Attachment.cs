/*
 * Defines the SQLite-mapped attachment row for a work order and the kinds of attachment it can
 * hold. The kind is kept in the integer AttachmentTypeId. The AttachmentType property converts
 * between that integer and the enum in both directions, so callers can read or write either form
 * and both stay consistent.
 */
using SQLite;

namespace EvteLix.Model
{
    [Table("Attachment")]
    public class Attachment: BaseModel
    {
        private AttachmentType attachmentType;

        [PrimaryKey, AutoIncrement, NotNull]
        public int Id { get; set; }
        public int WorkOrderId { get; set; }
        public int FileId { get; set; }
        public int PhotoId { get; set; }
        /// <summary>
        /// Marked Ignore, so the SQLite mapping neither reads nor writes this value.
        /// </summary>
        [Ignore]
        public string Source { get; set; }
        public string Name { get; set; }
        public string Extension { get; set; }
        public int AttachmentTypeId { get; set; }
        /// <summary>
        /// The getter maps ids 0 to 7 to their matching members; every other stored value,
        /// including -1, reads as Unkown. For example, AttachmentTypeId 5 reads back as
        /// WorkOrderPrint.
        /// </summary>
        public AttachmentType AttachmentType
        {
            get
            {
                switch (AttachmentTypeId)
                {
                    case 0:
                        return AttachmentType.Photo;
                    case 1:
                        return AttachmentType.WorkOrderAttachment;
                    case 2:
                        return AttachmentType.Deviation;
                    case 3:
                        return AttachmentType.ChecklistPhoto;
                    case 4:
                        return AttachmentType.Signature;
                    case 5:
                        return AttachmentType.WorkOrderPrint;
                    case 6:
                        return AttachmentType.Wrecking;
                    case 7:
                        return AttachmentType.Email;
                    default:
                        return AttachmentType.Unkown;
                }
            }
            set
            {
                // Convert.ToInt32 returns the enum's underlying value, so setting Signature stores
                // 4 and setting Unkown stores -1.
                AttachmentTypeId = System.Convert.ToInt32(value);
                attachmentType = AttachmentType;
            }
        }
        public bool IsThumbnail { get; set; }
        public int Number { get; set; }
        public int Total { get; set; }
        public bool IsDeleted { get; set; }
        public string PathFilesystem { get; set; }
        public bool IsNew { get; set; }
    }

    public enum AttachmentType
    {
        Photo = 0,
        WorkOrderAttachment = 1,
        Deviation = 2,
        ChecklistPhoto = 3,
        Signature = 4,
        WorkOrderPrint = 5,
        Wrecking = 6,
        Email = 7,
        Unkown = -1

    }
}
