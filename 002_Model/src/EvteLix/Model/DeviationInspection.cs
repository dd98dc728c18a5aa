/*
 * InspectionDeviation lookup entry with its id, two category ids and a photo-required flag.
 */
using SQLite;

namespace EvteLix.Model
{
    [Table("InspectionDeviation")]
    public class DeviationInspection : DeviationType
    {
        public int InspectionDeviationId { get; set; }
        public int InspectionCategoryId { get; set; }

        public bool PhotoRequired { get; set; }
        public int CategoryId { get; set; }
    }
}
