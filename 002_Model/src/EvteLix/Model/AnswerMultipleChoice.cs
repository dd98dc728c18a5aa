/*
 * Stores one multiple-choice option of an answer in the AnswerMultipleChoice table: its text,
 * whether it is selected, its weight and a version, linked by answer, question and checklist ids.
 */
using System;
using SQLite;

namespace EvteLix.Model
{
    [Table("AnswerMultipleChoice")]
    public class AnswerMultipleChoice : BaseModel
    {

        [PrimaryKey, AutoIncrement, NotNull]
        public int Id { get; set; }
        public int AnswerId { get; set; }
        public int ChecklistQuestionAnswerId { get; set; }
        public int ChecklistQuestionId { get; set; }
        public int ChecklistId { get; set; }
        public string MultipleChoiceOption { get; set; }
        public bool IsSelected { get; set; }
        public int Weight { get; set; }
        public long Version { get; set; }

    }
}
