/*
 * Stores a component of a work order in the Component table. ComponentId is a separate column from
 * the auto-incremented local Id. The construction year and start of operation are kept as text,
 * and Delete is a plain flag column.
 */
using SQLite;

namespace EvteLix.Model
{
    [Table("Component")]
    public class Component: BaseModel
    {

        [PrimaryKey, AutoIncrement, NotNull]
        public int Id { get; set; }
        public int ComponentId { get; set; }
        public int WorkOrderId { get; set; }
        public int Quantity { get; set; }
        public string Caption { get; set; }
        public string Brand { get; set; }
        public string ConstructionYear { get; set; }
        public string SerialNumber { get; set; }
        public string StartOfOperation { get; set; }
        public string System { get; set; }
        public string TypeOfDesignation { get; set; }
        public bool Delete { get; set; }
    }
}
