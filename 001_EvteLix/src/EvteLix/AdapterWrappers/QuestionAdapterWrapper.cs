/*
 * Wraps a Question with UI flags and derives two states from its answer. HasAnswer chooses a test
 * by question type, and IsNotComplete flags a No answer that still lacks a required remark or
 * photo.
 */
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
                    case QuestionType.YesNo:
                        return Question.Answer.AnswerType == AnswerType.Yes || Question.Answer.AnswerType == AnswerType.No;
                    case QuestionType.YesNoNotApplicable:
                        return Question.Answer.AnswerType == AnswerType.Yes || Question.Answer.AnswerType == AnswerType.No || Question.Answer.AnswerType == AnswerType.NotApplicable;
                    case QuestionType.Value:
                        // Only values above -1000000 count as answered; 0 counts, while -1000000
                        // or lower does not.
                        return Question.Answer.AnswerValue > -1000000;
                    case QuestionType.Date:
                        return Question.Answer.Date.HasValue;
                    case QuestionType.Open:
                        return !string.IsNullOrEmpty(Question.Answer.AnswerOpenQuestion);
                    case QuestionType.MultipleChoice:
                        bool hasAnswer = false;
                        // Answered when the stored AnswerId matches any option's
                        // ChecklistQuestionAnswerId; an empty option list gives false.
                        foreach (AnswerMultipleChoice answer in Question.Answer.AnswerMultipleChoice)
                        {
                            if (Question.Answer.AnswerId == answer.ChecklistQuestionAnswerId)
                            {
                                hasAnswer = true;
                            }
                        }
                        return hasAnswer;
                    // Question types without their own case count as answered.
                    default:
                        return true;
                }
            }
        }
        /// <summary>
        /// &amp;&amp; binds tighter than ||, so a missing remark or a missing photo is enough, but
        /// only for a No answer; RequiresPhoto with an empty path and a Yes answer gives false.
        /// </summary>
        public bool IsNotComplete => (Question.RequiresRemark && string.IsNullOrEmpty(Question.Answer.Remark) || Question.RequiresPhoto && string.IsNullOrEmpty(Question.Answer.PhotoFileSystemPath))
                                     && Question.Answer.AnswerType == AnswerType.No;
    }
}
