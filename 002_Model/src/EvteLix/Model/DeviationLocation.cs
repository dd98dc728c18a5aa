/*
 * Stores DeviationType's members plus a LocationId in the Location table.
 */
using SQLite;

namespace EvteLix.Model
{
    [Table("Location")]
    public class DeviationLocation : DeviationType
    {
        public int LocationId { get; set; }
    }
}
