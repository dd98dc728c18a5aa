/*
 * Stores an ordered material for a work order in the MaterialOrdered table, with a whole-number
 * quantity, a description and a Delete flag.
 */
using SQLite;
namespace EvteLix.Model
{
    [Table("MaterialOrdered")]
    public class MaterialOrdered: BaseModel
    {
        [PrimaryKey, AutoIncrement, NotNull]
        public int Id { get; set; }
        public int MaterialOrderedId { get; set; }
        public int WorkOrderId { get; set; }
        public int Quantity { get; set; }
        public string Description { get; set; }
        public bool Delete { get; set; }
    }
}
