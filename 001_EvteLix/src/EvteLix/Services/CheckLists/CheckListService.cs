using Android.Content;
using Android.Graphics;
using Serilog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvteLix.Contexts;
using EvteLix.Helpers;
using EvteLix.Model;

namespace EvteLix.Services.CheckLists
{
    /// <summary>
    /// Checklist questions per work order. Each answer links to its question through QuestionId,
    /// which holds the local Question.Id, and multiple choice options link to the answer through
    /// AnswerId.
    /// </summary>
    public class CheckListService : PortusAndroidContext
    {
        private readonly string ExternalFilesDir;
        private Android.Content.Context context;

        public CheckListService(Android.Content.Context context) : base()
        {
            this.context = context;
            ExternalFilesDir = System.IO.Path.Combine(this.context.GetExternalFilesDir(null).AbsolutePath, "Images");
        }

        /// <summary>
        /// Synchronize the questions from the checklist with the local data
        /// </summary>
        /// <param name="questions"></param>
        /// <param name="workOrderId"></param>
        public void SyncQuestions(List<Question> questions, int workOrderId)
        {
            // The snapshot is taken before the lock. It also loads each question's stored answer.
            var localQuestions = GetLocalQuestions(workOrderId, false);

            lock (databaseLock)
            {
                foreach (var question in questions)
                {
                    // A question is known when this work order already has one with the same
                    // ChecklistQuestionId.
                    if (!localQuestions.Exists(q => q.WorkOrderId == workOrderId && q.ChecklistQuestionId == question.ChecklistQuestionId))
                    {
                        // Add the question
                        var newQuestion = question;
                        newQuestion.WorkOrderId = workOrderId;
                        // The insert must come first so newQuestion.Id holds the generated key
                        // before the answer references it.
                        this.Insert(newQuestion);

                        // Add the answer with a relationship to the question
                        newQuestion.Answer.QuestionId = newQuestion.Id;
                        // question and newQuestion are the same object, so this inserts the answer
                        // that was just linked.
                        this.Insert(question.Answer);

                        // The answer must be inserted before its options so Answer.Id is set.
                        // AnswerMultipleChoice must not be null here.
                        newQuestion.Answer.AnswerMultipleChoice.ForEach(a => {
                            a.AnswerId = newQuestion.Answer.Id;
                            this.Insert(a);
                        });
                    }
                    else
                    {
                        // Update the question
                        var localQuestion = localQuestions.FirstOrDefault(q => q.ChecklistQuestionId == question.ChecklistQuestionId);
                        var localQuestionId = localQuestion.Id;
                        // Local HasChanged is carried over, so a sync does not drop answers still
                        // waiting to be sent.
                        var questionHasChanged = localQuestion.HasChanged;
                        localQuestion = question;
                        localQuestion.Id = localQuestionId;
                        localQuestion.WorkOrderId = workOrderId;
                        localQuestion.HasChanged = questionHasChanged;

                        // Update the question its answer with the id so it can be shown correctly
                        question.Answer = GetAnswerForQuestion(localQuestionId, question.Type);

                        this.Update(localQuestion);
                    }
                }
            }
        }

        /// <summary>
        /// Update the photo for the answer of the specified question
        /// </summary>
        /// <param name="question"></param>
        /// <param name="image"></param>
        public void UpdateQuestionAnswerPhoto(Question question, Image image)
        {
            // A null image is a no-op. Only the file name, extension and path are written; no lock
            // is taken here.
            if (image is null)
            {
                return;
            }

            /// Set the path of  the image file on the file system
            question.Answer.PhotoFileName = image.FileName;
            question.Answer.PhotoFileExtension = image.FileExtension;
            question.Answer.PhotoFileSystemPath = image.FilesystemPath;

            /// Update the answer of the question
            this.Update(question.Answer);
        }

        private void RemovePhotoFile(string imageFilePath)
        {
            Java.IO.File file = new Java.IO.File(imageFilePath);
            if (file.Exists())
            {
                /// Delete the file
                file.Delete();
            }
        }

        /// <summary>
        /// Set the given questions as validated
        /// </summary>
        /// <param name="questions"></param>
        public void SetQuestionsAsValidated(List<Question> questions)
        {
            // Every question must carry an Answer; each one is updated separately.
            lock (databaseLock)
            {
                questions.ForEach(question => {
                    question.Answer.IsValidated = true;
                    this.Update(question.Answer);
                });
            }
        }

        /// <summary>
        /// Save the question answer with the current state
        /// </summary>
        /// <param name="answer"></param>
        /// <returns></returns>
        public bool SaveAnswerYesNo(Answer answer)
        {
            // Copies only the answer type onto the stored row found by local Id and clears
            // IsValidated, so the answer has to be validated again. Returns false when no row has
            // that Id.
            lock (databaseLock)
            {
                var localAnswer = GetAnswerByLocalId(answer.Id);
                if (localAnswer != null)
                {
                    localAnswer.AnswerType = answer.AnswerType;
                    localAnswer.IsValidated = false;
                    this.Update(localAnswer);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Save the question answer with the current state
        /// </summary>
        /// <param name="answer"></param>
        /// <returns></returns>
        public bool SaveDate(Answer answer)
        {
            // Same pattern as SaveAnswerYesNo, for Date only.
            lock (databaseLock)
            {
                var localAnswer = GetAnswerByLocalId(answer.Id);
                if (localAnswer != null)
                {
                    localAnswer.Date = answer.Date;
                    localAnswer.IsValidated = false;
                    this.Update(localAnswer);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Save the question answer with the current state
        /// </summary>
        /// <param name="answer"></param>
        /// <returns></returns>
        public bool SaveAnswerOpenQuestion(Answer answer)
        {
            // Same pattern as SaveAnswerYesNo, for AnswerOpenQuestion only.
            lock (databaseLock)
            {
                var localAnswer = GetAnswerByLocalId(answer.Id);
                if (localAnswer != null)
                {
                    localAnswer.AnswerOpenQuestion = answer.AnswerOpenQuestion;
                    localAnswer.IsValidated = false;
                    this.Update(localAnswer);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Save the question answer with the current state
        /// </summary>
        /// <param name="answer"></param>
        /// <returns></returns>
        public bool SaveAnswerValue(Answer answer)
        {
            // Same pattern as SaveAnswerYesNo, for AnswerValue only.
            lock (databaseLock)
            {
                var localAnswer = GetAnswerByLocalId(answer.Id);
                if (localAnswer != null)
                {
                    localAnswer.AnswerValue = answer.AnswerValue;
                    localAnswer.IsValidated = false;
                    this.Update(localAnswer);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Save the question answer with the current state
        /// </summary>
        /// <param name="answer"></param>
        /// <returns></returns>
        public bool SaveRemark(Answer answer)
        {
            // Same pattern as SaveAnswerYesNo, for Remark only.
            lock (databaseLock)
            {
                var localAnswer = GetAnswerByLocalId(answer.Id);
                if (localAnswer != null)
                {
                    localAnswer.Remark = answer.Remark;
                    localAnswer.IsValidated = false;
                    this.Update(localAnswer);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Save the question answer with the current state
        /// </summary>
        /// <param name="answer"></param>
        /// <returns></returns>
        public bool SaveSelectedOption(Answer answer)
        {
            // Same pattern as SaveAnswerYesNo, for the selected option (AnswerId) only; a miss is
            // also logged.
            lock (databaseLock)
            {
                var localAnswer = GetAnswerByLocalId(answer.Id);
                if (localAnswer != null)
                {
                    localAnswer.AnswerId = answer.AnswerId;
                    localAnswer.IsValidated = false;
                    this.Update(localAnswer);
                    return true;
                }
                Log.Error($"No answer with ID {answer.AnswerId} found for question {answer.QuestionId}");
                return false;
            }
        }

        /// <summary>
        /// Takes no lock; every caller already holds databaseLock.
        /// </summary>
        private Answer GetAnswerByLocalId(int id)
        {
            return this.Context.Table<Answer>().FirstOrDefault(a => a.Id == id);
        }

        /// <summary>
        /// Takes no lock, so callers must hold databaseLock. Returns the first answer for the
        /// question, or null. Options are loaded only for multiple choice questions.
        /// </summary>
        private Answer GetAnswerForQuestion(int questionId, QuestionType questionType)
        {
            var answer = this.Context.Table<Answer>().FirstOrDefault(a => a.QuestionId == questionId);

            if(questionType == QuestionType.MultipleChoice && answer != null)
            {
                answer.AnswerMultipleChoice = this.Context.Table<AnswerMultipleChoice>().Where(o => o.AnswerId == answer.Id).ToList();
            }

            return answer;
        }

        /// <summary>
        /// Get al changed questions
        /// </summary>
        /// <returns></returns>
        public List<Question> GetChangedQuestions()
        {
            lock (databaseLock)
            {
                // Covers questions of all work orders, each with its stored answer attached.
                var changedQuestions = this.Context.Table<Question>().Where(q => q.HasChanged).ToList();
                changedQuestions.ForEach((q => q.Answer = GetAnswerForQuestion(q.Id, q.Type)));
                return changedQuestions;
            }
        }

        /// <summary>
        /// Get all local questions
        /// </summary>
        /// <param name="workOrderId"></param>
        /// <returns></returns>
        public List<Question> GetLocalQuestions(int workOrderId, bool includePhotos)
        {
            lock (databaseLock)
            {
                var localQuestions = this.Context.Table<Question>().Where(q => q.WorkOrderId == workOrderId).ToList();
                localQuestions.ForEach((q => q.Answer = GetAnswerForQuestion(q.Id, q.Type)));
                return localQuestions;
            }
        }

        /// <summary>
        /// Get one question
        /// </summary>
        /// <param name="questionId"></param>
        /// <returns></returns>
        public Question GetQuestion(int questionId)
        {
            lock (databaseLock)
            {
                // The question must exist; a null result throws on the next line.
                var question = this.Context.Table<Question>().FirstOrDefault(q => q.Id == questionId);
                question.Answer = GetAnswerForQuestion(question.Id, question.Type);
                return question;
            }
        }

        /// <summary>
        /// Get the answer for this question
        /// </summary>
        /// <param name="questionId"></param>
        /// <returns></returns>
        public Answer GetLocalAnswerForQuestion(int questionId)
        {
            lock (databaseLock)
            {
                var localAnswer = this.Context.Table<Answer>().FirstOrDefault(a => a.QuestionId == questionId);
                return localAnswer;
            }
        }

        /// <summary>
        /// Get the photo of the answer
        /// </summary>
        /// <param name="answerId"></param>
        /// <returns></returns>
        public Bitmap GetPhotoForAnswer(int answerId)
        {
            lock (databaseLock)
            {
                var localAnswer = this.Context.Table<Answer>().FirstOrDefault(a => a.Id == answerId);
                // The answer row must exist. Returns null when no photo path is stored;
                // BitmapFactory.DecodeFile also returns null when the file cannot be decoded.
                if (string.IsNullOrEmpty(localAnswer.PhotoFileSystemPath))
                {
                    return null;
                }
                return BitmapFactory.DecodeFile(localAnswer.PhotoFileSystemPath);
            }
        }
    }
}
