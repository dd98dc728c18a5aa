/*
 * Lookup entry stored in the InspectionNEN table, adding an InspectionNENId and an
 * InspectionValueId.
 */
using SQLite;

namespace EvteLix.Model
{
    [Table("InspectionNEN")]
    public class DeviationInspectionNEN : DeviationType
    {
        public int InspectionNENId { get; set; }
        public int InspectionValueId { get; set; }
    }
}
