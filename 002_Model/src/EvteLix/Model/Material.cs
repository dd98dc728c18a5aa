/*
 * Stores a material line for a work order in the Material table, with a fractional Quantity,
 * category, barcode, version and a Sending flag.
 */
using SQLite;
using System;

namespace EvteLix.Model
{
    [Table("Material")]
    public class Material: BaseModel
    {
        [PrimaryKey, AutoIncrement, NotNull]
        public int Id { get; set; }
        public int WorkOrderId { get; set; }
        public int MaterialId { get; set; }
        public int CategoryId { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        public double Quantity { get; set; }
        public long Version { get; set; }
        public bool Sending { get; set; }
        /// <summary>
        /// Ignore keeps this out of the table, so it is zero on each loaded row.
        /// </summary>
        [Ignore]
        public double SortQuantity { get; set; }
        public string Barcode { get; set; }
    }
}
