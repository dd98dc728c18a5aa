/*
 * Defines the SQLite-mapped checklist question attached to a work order, with its text, order,
 * requirements and a numeric TypeId. Type is a read-only translation of that id into QuestionType,
 * so code that changes a question's kind must set TypeId directly.
 */
using SQLite;

namespace EvteLix.Model
{
    [Table("Question")]
    public class Question: BaseModel
    {
        [PrimaryKey, AutoIncrement, NotNull]
        public int Id { get; set; }
        public int WorkOrderId { get; set; }
        public int ChecklistQuestionId { get; set; }
        public int ChecklistId { get; set; }
        public int Order { get; set; }
        public string Number { get; set; }
        public string QuestionText { get; set; }
        public int TypeId { get; set; }
        /// <summary>
        /// Marked Ignore, so the answer is attached only in memory and is not stored with the
        /// question row.
        /// </summary>
        [Ignore]
        public Answer Answer { get; set; }
        public string Description { get; set; }
        public bool Finished { get; set; }
        public bool RequiresRemark { get; set; }
        public bool RequiresPhoto { get; set; }
        public long Version { get; set; }
        public int InspectionCategory { get; set; }
        public string ValueType { get; set; }
        public string TitleValue { get; set; }
        public bool HasChanged { get; set; }

        /// <summary>
        /// Ids 9 and 10 have no case and read as Unknown, as do 0 and any id above 14. For example,
        /// TypeId 12 gives Photo.
        /// </summary>
        public QuestionType Type {
            get
            {
                switch (TypeId)
                {
                    case 1:
                        return QuestionType.YesNo;
                    case 2:
                        return QuestionType.YesNoNotApplicable;
                    case 3:
                        return QuestionType.Value;
                    case 4:
                        return QuestionType.Date;
                    case 5:
                        return QuestionType.Title;
                    case 6:
                        return QuestionType.Open;
                    case 7:
                        return QuestionType.Text;
                    case 8:
                        return QuestionType.Deviation;
                    case 11:
                        return QuestionType.MultipleChoice;
                    case 12:
                        return QuestionType.Photo;
                    case 13:
                        return QuestionType.TextSuggestion;
                    case 14:
                        return QuestionType.BulletList;
                    default:
                        return QuestionType.Unknown;
                }
            }
        }

    }

    /// <summary>
    /// Values are explicit and skip 9 and 10, matching the ids the Type getter recognises.
    /// </summary>
    public enum QuestionType
    {
        Unknown = 0,
        YesNo = 1,
        YesNoNotApplicable = 2,
        Value = 3,
        Date = 4,
        Title = 5,
        Open = 6,
        Text = 7,
        Deviation = 8,
        MultipleChoice = 11,
        Photo = 12,
        TextSuggestion = 13,
        BulletList = 14
    }
}
