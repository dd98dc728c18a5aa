/*
 * Feeds a checklist RecyclerView from a list of question wrappers, using one view holder class and
 * layout per question type. GetItemViewType returns the question type as the view type, and
 * OnCreateViewHolder maps it to a holder. Each holder gets the work-order-active flag, is
 * initialized and keeps a reference back to this adapter. Each bind attaches the wrapper,
 * refreshes the holder's fields and shows the nearest title above yes/no questions; event handlers
 * are registered on bind and removed on detach. Photo requests from holders come back through
 * AddPhotoButtonClicked and are raised as QuestionAddPhotoClicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using EvteLix.AdapterWrappers;
using EvteLix.Helpers;
using EvteLix.ViewHolders;
using EvteLix.Model;
using EvteLix.Fragments;
using EvteLix.Dialogs;

namespace EvteLix.Adapters
{
	public class ChecklistQuestionAdapter : RecyclerView.Adapter
	{
		/// <summary>
		/// The caller's list itself, not a copy; positions in it are the RecyclerView positions.
		/// </summary>
		private readonly List<QuestionAdapterWrapper> questionsAdapterWrappers;
		public event EventHandler<QuestionViewHolder.ClickedQuestionDetailsEventArgs> QuestionAddPhotoClicked;

		/// <summary>
		/// Passed to every holder this adapter creates, so all rows follow the same active state.
		/// </summary>
		private readonly bool isActiveWorkOrder = true;

		public ChecklistQuestionAdapter(List<QuestionAdapterWrapper> questionsAdapterWrappers, bool isActiveWorkOrder)
		{
			this.questionsAdapterWrappers = questionsAdapterWrappers;
            this.isActiveWorkOrder = isActiveWorkOrder;
		}

        public override int ItemCount => questionsAdapterWrappers.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var question = questionsAdapterWrappers[position].Question;
            var questionHolder = holder as QuestionViewHolder;
            // A recycled holder is pointed at this position's wrapper and question, and then its
            // required-field state is reset and set again for the new question.
            questionHolder.QuestionAdapterWrapper = questionsAdapterWrappers[position];
            questionHolder.BindQuestion(question);

            questionHolder.ResetRequiredFields();
            questionHolder.SetRequiredFields();

            // Search for title above this question
            if(question.Type == QuestionType.YesNo || question.Type == QuestionType.YesNoNotApplicable)
            {
                // Title rows earlier in the list; the whole list is scanned, so each yes/no bind
                // costs time in proportion to the list length.
                var titleQuestions = questionsAdapterWrappers.Where((q, index) => q.Question.Type == QuestionType.Title && index < position);

                if(titleQuestions.Any())
                {
                    // The index here counts within the filtered titles, so taking the highest one
                    // picks the last title before this question. For example, titles at 0 and 3
                    // with a yes/no at 5 get indexes 0 and 1, and the title at position 3 wins.
                    var questionTitle = titleQuestions.Select((q, index) => new { q, index })
                        .Aggregate((o, next) => next.index > o.index ? next : o).q.Question.TitleValue;

                    // A null or empty title text shows as blank.
                    questionHolder.QuestionTitleValue.Text = !string.IsNullOrEmpty(questionTitle) ? questionTitle : "";
                }
                else
                {
                    // Cleared rather than left alone, because a recycled holder could still show a
                    // title from an earlier binding.
                    questionHolder.QuestionTitleValue.Text = "";
                }
            }
            else if(questionHolder.QuestionTitleValue != null)
            {
                questionHolder.QuestionTitleValue.Text = "";
            }

            // Registered after all fields are bound; paired with the removal in
            // OnViewDetachedFromWindow.
            questionHolder.RegisterEventHandlers();
        }

        public override void OnViewDetachedFromWindow(Java.Lang.Object holder)
        {
            var questionHolder = holder as QuestionViewHolder;
            questionHolder.UnRegisterEventHandlers();
            base.OnViewDetachedFromWindow(holder);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            QuestionViewHolder vh = null;

            // YesNo and YesNoNotApplicable share one holder class and layout; any type not listed
            // falls back to the unknown-question holder, so vh is never null below.
            switch (viewType)
            {
                case (int)QuestionType.YesNo:
                    vh = new QuestionYesNoViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ChecklistQuestionYNItem, parent, false), isActiveWorkOrder);
                    break;
                case (int)QuestionType.YesNoNotApplicable:
                    vh = new QuestionYesNoViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ChecklistQuestionYNItem, parent, false), isActiveWorkOrder);
                    break;
                case (int)QuestionType.Value:
                    vh = new QuestionValueViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ChecklistQuestionNumericItem, parent, false), isActiveWorkOrder);
                    break;
                case (int)QuestionType.Date:
                    vh = new QuestionDateViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ChecklistQuestionDateItem, parent, false), isActiveWorkOrder);
                    break;
                case (int)QuestionType.Title:
                    vh = new QuestionTitleViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ChecklistQuestionTitleItem, parent, false), isActiveWorkOrder);
                    break;
                case (int)QuestionType.Open:
                    vh = new QuestionOpenViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ChecklistQuestionCommentItem, parent, false), isActiveWorkOrder);
                    break;
                case (int)QuestionType.Deviation:
                    vh = new QuestionDeviationViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ChecklistQuestionDCItem, parent, false), isActiveWorkOrder);
                    break;
                case (int)QuestionType.MultipleChoice:
                    vh = new QuestionMultipleChoiceViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ChecklistQuestionMultipleChoiceSelectionItem, parent, false), isActiveWorkOrder);
                    break;
                default:
                    vh = new QuestionUnknownViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ChecklistQuestionUnknownItem, parent, false), isActiveWorkOrder);
                    break;
            }

            vh.Initialize();
            // Gives the holder a way back to this adapter, such as AddPhotoButtonClicked.
            vh.adapter = this;

            return vh;
        }

        public override int GetItemViewType(int position)
        {
            return (int) questionsAdapterWrappers[position].Question.Type;
        }

        /// <summary>
        /// Raises QuestionAddPhotoClicked with the holder's details; with no subscriber nothing
        /// happens.
        /// </summary>
        public void AddPhotoButtonClicked(QuestionViewHolder.ClickedQuestionDetailsEventArgs e)
        {
            QuestionAddPhotoClicked?.Invoke(this, e);
        }
    }
}
