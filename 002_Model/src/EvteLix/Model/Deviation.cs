/*
 * Stores one recorded deviation in the Deviation table, linked by id to a question, a checklist
 * question and a checklist. The building layer, location, inspection, NEN inspection and category
 * are held as strings rather than as ids of the lookup tables. They sit beside a priority, number,
 * date and version.
 */
using System;
using SQLite;

namespace EvteLix.Model
{
    [Table("Deviation")]
    public class Deviation : BaseModel
    {
        [PrimaryKey, AutoIncrement, NotNull]
        public int Id { get; set; }
        public int QuestionId { get; set; }
        public int ChecklistQuestionDeviationId { get; set; }
        public int ChecklistQuestionId { get; set; }
        public int ChecklistId { get; set; }
        public string DeviationBuildingLayer { get; set; }
        public string DeviationLocation { get; set; }
        public string DeviationInspection { get; set; }
        public string DrawNumber { get; set; }
        public string Description { get; set; }
        public string DeviationInspectionNen { get; set; }
        public string DeviationCategory { get; set; }
        public int Prio { get; set; }
        public DateTime Date { get; set; }
        public int Number { get; set; }
        public long Version { get; set; }

    }
}
