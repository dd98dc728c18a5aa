/*
 * Stores an hour type in the HourType table: HourTypeID next to the auto-incremented local Id, a
 * name, a ShouldBeDeleted flag and a version.
 */
using System;
using SQLite;

namespace EvteLix.Model
{
    [Table("HourType")]
    public class HourType:BaseModel
    {

        [PrimaryKey, AutoIncrement, NotNull]
        public int Id { get; set; }
        public int HourTypeID { get; set; }
        public string Name { get; set; }
        public bool ShouldBeDeleted { get; set; }
        public long Version { get; set; }
    }
}
