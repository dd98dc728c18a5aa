/*
 * Persists one answer to a question as a row in the Answer table, with a numeric value,
 * open-question text, remark, optional date and photo file details. The multiple-choice options
 * and the Photo string are marked Ignore, so sqlite-net does not store them in this table. The
 * AnswerType property is a typed view over the stored AnswerTypeId column.
 */
using SQLite;
using System;
using System.Collections.Generic;

namespace EvteLix.Model
{
    [Table("Answer")]
    public class Answer: BaseModel
    {
        private AnswerType answerType;

        [PrimaryKey, AutoIncrement, NotNull]
        public int Id { get; set; }
        public int QuestionId { get; set; }
        public int AnswerId { get; set; }
        public double AnswerValue { get; set; }
        public int AnswerTypeId { get; set; }
        public string AnswerOpenQuestion { get; set; }

        [Ignore]
        public List<AnswerMultipleChoice> AnswerMultipleChoice { get; set; } = new List<AnswerMultipleChoice>();

        [Ignore]
        public string Photo { get; set; }
        public string Remark { get; set; }
        public DateTime? Date { get; set; }
        public string PhotoFileName { get; set; }

        public string PhotoFileExtension { get; set; }
        public string PhotoFileSystemPath { get; set; }
        
        /// <summary>
        /// Reads and writes through AnswerTypeId. Setting AnswerType.No stores 2. Any stored id
        /// other than 1, 2 or 3, such as 0 or 7, reads back as Unknown.
        /// </summary>
        public AnswerType AnswerType {
            get
            {
                switch (AnswerTypeId)
                {
                    case 1:
                        return AnswerType.Yes;
                    case 2:
                        return AnswerType.No;
                    case 3:
                        return AnswerType.NotApplicable;
                    default:
                        return AnswerType.Unknown;
                }
            }
            set {
                AnswerTypeId = Convert.ToInt32(value);
                answerType = value;
            }
        }
        public bool IsValidated { get; set; } = false;

        public Answer()
        {
        }
    }

    public enum AnswerType
    {
        Unknown = 0,
        Yes = 1,
        No = 2,
        NotApplicable = 3
    }
}
