/*
 * Stores a checklist for a work order in the Checklist table, with a text check date, note,
 * measures field and an inspection-report flag.
 */
using SQLite;
using RENVITROPortusAndroidApp.Shared.Helpers;

namespace EvteLix.Model
{
    [Table("Checklist")]
    public class Checklist: BaseModel
    {
        [PrimaryKey, AutoIncrement, NotNull]
        public int Id { get; set; }
        public int ChecklistId { get; set; }
        public int WorkOrderId { get; set; }
        public string Name { get; set; }
        public string Category { get; set; }
        public string CheckDate { get; set; }
        public string Note { get; set; }
        public int InstallationChecked { get; set; }
        public string MeasuresManager { get; set; }
        public bool IsInspectionReport { get; set; }

        /// <summary>
        /// Equality is delegated to ObjectEqualHelper.Equals with the single property name Id.
        /// </summary>
        public override bool Equals(object obj)
        {
            var properties = new string[] { "Id" };
            return ObjectEqualHelper.Equals(this, obj, properties);
        }
    }
}
