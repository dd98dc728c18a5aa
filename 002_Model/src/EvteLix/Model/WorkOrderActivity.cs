/*
 * Stores an activity entry for a work order in the WorkOrderActivity table, with employee,
 * appointment date, description, a text creation date and a version. IsSynced and ShouldDelete are
 * int columns, while Sending is a bool.
 */
using System;
using SQLite;

namespace EvteLix.Model
{
    [Table("WorkOrderActivity")]
    public class WorkOrderActivity : BaseModel
    {
        [PrimaryKey, NotNull, AutoIncrement]
        public int Id { get; set; }
        public int WorkOrderActivityId { get; set; }
        public int WorkOrderId { get; set; }
        public int PortusWorkOrderId { get; set; }
        public int EmployeeId { get; set; }
        public DateTime AppointmentDate { get; set; }
        public string EmployeeName { get; set; }
        public string Description { get; set; }
        public string CreatedDate { get; set; }
        public int IsSynced { get; set; }
        public long Version { get; set; }
        public int ShouldDelete { get; set; }
        public bool Sending { get; set; }
    }
}
