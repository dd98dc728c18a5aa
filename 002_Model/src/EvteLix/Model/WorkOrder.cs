/*
 * Stores a work order in the WorkOrder table: numbers, type and status as id and text, customer
 * address and phones, work description, signatures, agreement data, project manager, norm, version
 * and sync state. Checklist and GetAttachmentsTask exist in memory only.
 */
using System;
using SQLite;
using RENVITROPortusAndroidApp.Shared.Helpers;

namespace EvteLix.Model
{
    [Table("WorkOrder")]
    public class WorkOrder : BaseModel
    {

        /// <summary>
        /// Auto-incremented local key; WorkOrderId is a separate integer column that this class
        /// does not tie to Id.
        /// </summary>
        [PrimaryKey, AutoIncrement, NotNull]
        public int Id { get; set; }
        public int WorkOrderId { get; set; }
        public string Number { get; set; }
        public string ProjectNumber { get; set; }
        public string BoekNummer { get; set; }
        public int TypeId { get; set; }
        public string Type { get; set; }
        public int StatusId { get; set; }
        public string Status { get; set; }
        public string Customer { get; set; }
        public string CustomerAddressName { get; set; }
        public string CustomerAddressName2 { get; set; }
        public string CustomerAddressName3 { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerAddressZipcode { get; set; }
        public string CustomerAddressCity { get; set; }
        public string CustomerAddressPhone1 { get; set; }
        public string CustomerAddressPhone2 { get; set; }
        public string WorkDescription { get; set; }
        public string ScheduleText { get; set; }
        public string SignatureCustomer { get; set; }
        public string Signature { get; set; }
        public string SignatureNameCustomer { get; set; }
        /// <summary>
        /// Nullable, so an order without an agreement date can store null instead of
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? AgreementDate { get; set; }
        public string AgreementCity { get; set; }
        public int SystemAble { get; set; }
        public string Projectmanager { get; set; }
        public int ProjectManagerUserId { get; set; }
        public int LocationId { get; set; }
        public int NormId { get; set; }
        public string NormName { get; set; }
        public DateTime LastUpdated { get; set; }
        public long Version { get; set; }
        /// <summary>
        /// Not stored; stays null after a load until code assigns the checklist.
        /// </summary>
        [Ignore]
        public Checklist Checklist { get; set; }
        public int Synched { get; set; }
        public bool ChecklistComplete { get; set; }
        public bool CompleteOrderWithIncompleteChecklist { get; set; }
        /// <summary>
        /// Holds a Task in memory only; Ignore keeps sqlite-net from mapping it to a column.
        /// </summary>
        [Ignore]
        public System.Threading.Tasks.Task GetAttachmentsTask { get; set; }

        /// <summary>
        /// New instances start with WorkFinished false, IsNew true and IsEmergencyTicket false.
        /// These are stored columns, so loaded rows take their values from the table.
        /// </summary>
        public bool WorkFinished { get; set; } = false;

        /// <summary>
        ///  Mainly used for styling purposes
        /// </summary>
        public bool IsNew { get; set; } = true;
        public bool IsEmergencyTicket { get; set; } = false;
        /// <summary>
        /// Delegates to ObjectEqualHelper.Equals with the names Id, Checklist and Appointment.
        /// </summary>
        public override bool Equals(object obj)
        {
            var properties = new string[] { "Id", "Checklist", "Appointment" };
            return ObjectEqualHelper.Equals(this, obj, properties);
        }
    }
}
