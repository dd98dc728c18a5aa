/*
 * Deviation lookup entry stored in the DeviationCategory table, adding a DeviationCategoryId.
 */
using SQLite;

namespace EvteLix.Model
{
    [Table("DeviationCategory")]
    public class DeviationCategory : DeviationType
    {
        public int DeviationCategoryId { get; set; }

    }
}
