using System;
using EvteLix.Model;

namespace EvteLix.AdapterWrappers
{
    public class QuestionAdapterWrapper
    {
        /// <summary>
        /// The <see cref="Question"/> contained in this wrapper.
        /// </summary>
        public Question Question { get; set; }
        public bool RemarkFieldIsOpen { get; set; }
        public bool ShowUnanswered { get; set; }
        public bool HasAnswer
        {
            get
            {

                switch (Question.Type)
                {
                    case QuestionType.AnswerYesNo:
                        return Question.Answer.AnswerType == AnswerType.Yes || Question.Answer.AnswerType == AnswerType.No;
                    case QuestionType.AnswerGoodNoGood:
                        return Question.Answer.AnswerType == AnswerType.Yes || Question.Answer.AnswerType == AnswerType.No || Question.Answer.AnswerType == AnswerType.NotApplicable;
                    case QuestionType.AnswerNumeric:
                        return Question.Answer.AnswerValue > -1000000;
                    case QuestionType.AnswerDate:
                        return Question.Answer.Date.HasValue;
                    case QuestionType.AnswerText:
                        return !string.IsNullOrEmpty(Question.Answer.AnswerOpenQuestion);
                    case QuestionType.SingleChoice:
                        bool hasAnswer = false;
                        foreach (AnswerMultipleChoice answer in Question.Answer.AnswerMultipleChoice)
                        {
                            if (Question.Answer.AnswerId == answer.ChecklistQuestionAnswerId)
                            {
                                hasAnswer = true;
                            }
                        }
                        return hasAnswer;
                    default:
                        return true;
                }
            }
        }
        public bool IsNotComplete => (Question.RequiresRemark && string.IsNullOrEmpty(Question.Answer.Remark) || Question.RequiresPhoto && string.IsNullOrEmpty(Question.Answer.PhotoFileSystemPath))
                                     && Question.Answer.AnswerType == AnswerType.No;
    }
}
