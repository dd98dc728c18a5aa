/*
 * Shows one checklist question as a row with yes/no radio answers, plus a not-applicable answer
 * for question types other than plain YesNo. The constructor looks up the radio views once.
 * BindQuestion runs the base binding, then sets the not-applicable button's visibility and the
 * group's checked button from the stored answer. Initialize hooks up the click handlers and
 * Dispose unhooks them, so clicks do nothing until Initialize has run. Each click records the
 * answer, logs it and saves it through the checklist service, then updates the remark and photo
 * hints: No may demand a missing remark or photo, while Yes and not-applicable clear those hints.
 */
using System;
using Android.Graphics;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using EvteLix.Extensions;
using EvteLix.Helpers;
using EvteLix.Model;
using Application = Android.App.Application;

namespace EvteLix.ViewHolders
{
    public class QuestionYesNoViewHolder : QuestionViewHolder
    {
        public RadioGroup RadioGroup { get; set; }
        public RadioButton RadioButtonYes { get; set; }
        public RadioButton RadioButtonNo { get; set; }
        public RadioButton RadioButtonNotApplicable { get; set; }

        public QuestionYesNoViewHolder(View itemView, bool isActiveWorkOrder) : base(itemView, isActiveWorkOrder)
        {
            this.RadioGroup = itemView.FindViewById<RadioGroup>(Resource.Id.row_question_yes_no_radio);
            this.RadioButtonYes = itemView.FindViewById<RadioButton>(Resource.Id.row_question_yes_no_radio_button_yes);
            this.RadioButtonNo = itemView.FindViewById<RadioButton>(Resource.Id.row_question_yes_no_radio_button_no);
            this.RadioButtonNotApplicable = itemView.FindViewById<RadioButton>(Resource.Id.row_question_yes_no_radio_button_not_applicable);
        }

        /// <summary>
        /// The null-conditional calls keep this from throwing if a layout lacks one of the buttons.
        /// </summary>
        protected override void DisableWhenInactive()
        {
            RadioButtonYes?.SetInactive();
            RadioButtonNo?.SetInactive();
            RadioButtonNotApplicable?.SetInactive();
        }

        public override void BindQuestion(Question viewHolderQuestion)
        {
            base.BindQuestion(viewHolderQuestion);

            // Only the plain YesNo type hides the third choice; for example, a question of any
            // other QuestionType shows Yes, No and not-applicable.
            RadioButtonNotApplicable.Visibility = this.ViewHolderQuestion.Type == QuestionType.YesNo ? ViewStates.Gone : ViewStates.Visible;

            // Clear all checked radios and set again,
            // or a previous checked state will be inherited when recycling.
	        switch (this.ViewHolderQuestion.Answer.AnswerType)
	        {
		        case AnswerType.Yes:
			        RadioGroup.Check(Resource.Id.row_question_yes_no_radio_button_yes);
			        break;
		        case AnswerType.No:
                    RadioGroup.Check(Resource.Id.row_question_yes_no_radio_button_no);
                    break;
                case AnswerType.NotApplicable:
                    RadioGroup.Check(Resource.Id.row_question_yes_no_radio_button_not_applicable);
                    break;
                // Any other AnswerType value leaves no button checked.
                default:
			        RadioGroup.ClearCheck();
			        break;
	        }
        }

        /// <summary>
        /// Handlers are attached here rather than in the constructor, so a holder that is built but
        /// never initialized ignores clicks.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();

            RadioButtonYes.Click += RadioButtonYes_Click;
            RadioButtonNo.Click += RadioButtonNo_Click;
            RadioButtonNotApplicable.Click += RadioButtonNotApplicable_Click;
        }

        /// <summary>
        /// Removes the same three handlers Initialize added, so the buttons stop calling into this
        /// holder once it is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            RadioButtonYes.Click -= RadioButtonYes_Click;
            RadioButtonNo.Click -= RadioButtonNo_Click;
            RadioButtonNotApplicable.Click -= RadioButtonNotApplicable_Click;

	        base.Dispose(disposing);
        }

        /// <summary>
        /// The base save runs first, then the question record is updated, so its HasChanged flag is
        /// stored, and only then is the yes/no answer itself written.
        /// </summary>
        public override void Save()
        {
            base.Save();
            checkListService.Update(ViewHolderQuestion);
            checkListService.SaveAnswerYesNo(ViewHolderQuestion.Answer);
        }

        private void RadioButtonNotApplicable_Click(object sender, EventArgs e)
        {
            // HasChanged is only ever set to true here, never reset. Clicking the already chosen
            // answer still logs and saves, but leaves the flag as it was.
            if (ViewHolderQuestion.Answer.AnswerType != AnswerType.NotApplicable)
            {
                ViewHolderQuestion.HasChanged = true;
            }

            ViewHolderQuestion.Answer.AnswerType = AnswerType.NotApplicable;

            LogHelper.LogChecklistQuestionAnswer(ViewHolderQuestion);

            Save();

            ClearAddQuestionRemarkButtonTooltip();
            ClearQuestionRemarkError();
            ClearQuestionPhotoTooltip();

            ClearQuestionError();
        }

        private void RadioButtonNo_Click(object sender, EventArgs e)
        {
            if(ViewHolderQuestion.Answer.AnswerType != AnswerType.No)
            {
                ViewHolderQuestion.HasChanged = true;
            }
            
            ViewHolderQuestion.Answer.AnswerType = AnswerType.No;
            
            LogHelper.LogChecklistQuestionAnswer(ViewHolderQuestion);

            Save();

            // No is the only answer that can need follow-up: the remark error and photo tooltip
            // appear only when the question requires them and they are still empty.
            SetQuestionRemarkErrorIfRequiredAndEmpty();
            SetQuestionPhotoTooltipIfRequiredAndEmpty();
            ClearQuestionError();
        }

        private void RadioButtonYes_Click(object sender, EventArgs e)
        {
            if (ViewHolderQuestion.Answer.AnswerType != AnswerType.Yes)
            {
                ViewHolderQuestion.HasChanged = true;
            }
            
            ViewHolderQuestion.Answer.AnswerType = AnswerType.Yes;
            
            LogHelper.LogChecklistQuestionAnswer(ViewHolderQuestion);

            Save();

            // Yes needs no remark or photo, so any hint left over from an earlier No is removed.
            ClearAddQuestionRemarkButtonTooltip();
            ClearQuestionRemarkError();
            ClearQuestionPhotoTooltip();

            ClearQuestionError();
        }
    }
}
