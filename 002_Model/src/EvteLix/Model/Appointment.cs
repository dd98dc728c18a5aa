/*
 * Stores an appointment of an employee on a work order in the Appointment table, with both a text
 * date and a DateTime, an order, a note and several status and sent flags. The linked WorkOrder
 * and Mechanics are Ignore properties, so they are not persisted. After a load they stay null
 * until other code assigns them.
 */
using SQLite;
using System;
using System.Collections.Generic;

namespace EvteLix.Model
{
    [Table("Appointment")]
    public class Appointment: BaseModel
    {
        [PrimaryKey, AutoIncrement, NotNull]
        public int Id { get; set; }
        public int AppointmentId { get; set; }
        public int WorkOrderId { get; set; }
        public int EmployeeId { get; set; }
        public string Date { get; set; }
        public DateTime AppointmentDateTime { get; set; }
        public int Order { get; set; }
        public string Note { get; set; }
        public bool HeadResponsible { get; set; }
        public bool Fixed { get; set; }
        public int Delete { get; set; }
        [Ignore]
        public WorkOrder WorkOrder { get; set; }
        [Ignore]
        public List<Mechanic> Mechanics { get; set; }
        public bool IsActive { get; set; }
        public bool IsFinished { get; set; }
        public bool IsSent { get; set; }
        public bool HasChanged { get; set; }
        public bool MaterialsSent { get; set; }
        public bool ActivitySent { get; set; }
        public bool AppointmentSent { get; set; }
        public bool NotDue { get; set; }
        /// <summary>
        /// Defers equality to ObjectEqualHelper.Equals, passing both objects and the names Id,
        /// Mechanics and WorkOrder.
        /// </summary>
        public override bool Equals(object obj)
        {
            var properties = new string[] { "Id", "Mechanics", "WorkOrder" };
            return RENVITROPortusAndroidApp.Shared.Helpers.ObjectEqualHelper.Equals(this, obj, properties);
        }
        
    }
}
