/*
 * Links inspection deviation, norm and NEN ids with a priority; it has no Table attribute.
 */
namespace EvteLix.Model
{
    public class DeviationInspectionNorm: DeviationType
    {
        public int DeviationInspectionNormId { get; set; }
        public int InspectionDeviationId { get; set; }
        public int InspectionNormId { get; set; }
        public int InspectionNENId { get; set; }

        public int Prio { get; set; }
    }
}
