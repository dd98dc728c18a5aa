/*
 * Stores a mechanic's link to an employee, appointment and work order in the Mechanic table. It
 * also holds name and phone, pause, work and travel hours, kilometers, and start and end times.
 */
using System;
using SQLite;
using RENVITROPortusAndroidApp.Shared.Helpers;

namespace EvteLix.Model
{
    [Table("Mechanic")]
    public class Mechanic: BaseModel
    {

        [PrimaryKey, AutoIncrement, NotNull]
        public int Id { get; set; }
        public int EmployeeId { get; set; }
        public int AppointmentId { get; set; }
        public int WorkOrderId { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }

        public int EmployeeAppointmentId { get; set; }
        public int EmployeeAppointmentHourTypeId { get; set; }
        public double PauseHours { get; set; }
        public double WorkHours { get; set; }
        public double TravelHours { get; set; }
        public double TravelHoursFromPortus { get; set; }
        public double Kilometers { get; set; }
        public double KilometersFromPortus { get; set; }
        /// <summary>
        /// Start and end are each kept twice: once as a long, and once as separate hour and minute
        /// ints. Nothing in this class keeps the two forms in step.
        /// </summary>
        public long StartTime { get; set; }
        public int StartTimeMinutes { get; set; }
        public int StartTimeHours { get; set; }
        public long EndTime { get; set; }
        public int EndTimeMinutes { get; set; }
        public int EndTimeHours { get; set; }
        
        /// <summary>
        /// Equality goes through ObjectEqualHelper.Equals with the property name Id.
        /// </summary>
        public override bool Equals(object obj)
        {
            var properties = new string[] { "Id" };
            return ObjectEqualHelper.Equals(this, obj, properties);
        }
    }
}
