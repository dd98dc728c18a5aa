/*
 * Binds an open-text question to an EditText and saves the typed answer after every text change.
 * The handler is attached in Initialize and detached in Dispose. It copies the text into the
 * answer and marks the question changed only when the text differs. It then calls Save, which
 * updates the question and stores the open answer through the checklist service. The
 * required-field error is shown on the EditText as well as through the base class.
 */
using Android.Graphics;
using Android.Text;
using Android.Views;
using Android.Widget;
using EvteLix.Extensions;
using EvteLix.Helpers;
using EvteLix.Model;

namespace EvteLix.ViewHolders
{
    public class QuestionOpenViewHolder : QuestionViewHolder
    {
        public EditText EditTextOpenQuestion { get; set; }

        public QuestionOpenViewHolder(View itemView, bool isActiveWorkOrder) : base(itemView, isActiveWorkOrder)
        {
            EditTextOpenQuestion = itemView.FindViewById<EditText>(Resource.Id.EditTextOpenQuestion);
        }

        public override void BindQuestion(Question viewHolderQuestion)
        {
            base.BindQuestion(viewHolderQuestion);
            EditTextOpenQuestion.Text = ViewHolderQuestion.Answer.AnswerOpenQuestion;
        }

        public override void Initialize()
        {
            base.Initialize();
            EditTextOpenQuestion.AfterTextChanged += EditTextOpenQuestion_AfterTextChanged;
        }

        protected override void Dispose(bool disposing)
        {
            EditTextOpenQuestion.AfterTextChanged -= EditTextOpenQuestion_AfterTextChanged;
            base.Dispose(disposing);
        }

        protected override void DisableWhenInactive()
		{
			EditTextOpenQuestion?.SetInactive();
			EditTextOpenQuestion?.SetHintTextColor(Color.LightGray);
        }

		public override void Save()
		{
			base.Save();
			checkListService.Update(ViewHolderQuestion);
			checkListService.SaveAnswerOpenQuestion(ViewHolderQuestion.Answer);
		}

		private void EditTextOpenQuestion_AfterTextChanged(object sender, AfterTextChangedEventArgs e)
        {
            var editText = sender as EditText;
            // The comparison comes before the assignment, so text equal to the stored answer, such
            // as the value set by BindQuestion, does not mark the question changed.
            if (ViewHolderQuestion.Answer.AnswerOpenQuestion != editText.Text)
            {
                ViewHolderQuestion.HasChanged = true;
            }

            ViewHolderQuestion.Answer.AnswerOpenQuestion = editText.Text;

            // Empty text leaves any required-field error in place, so the error only clears once
            // something is typed.
            if (!string.IsNullOrEmpty(editText.Text))
            {
                ClearQuestionError();
            }
			LogHelper.LogChecklistQuestionAnswer(ViewHolderQuestion);
			Save();
		}

		public override void SetQuestionError()
		{
			// Puts the required-field message on the text box, then lets the base implementation
			// apply its own error handling.
			EditTextOpenQuestion.Error = QuestionRemarkEditText.Context.GetText(Resource.String.validation_field_required);
			base.SetQuestionError();
		}

		public override void ClearQuestionError()
		{
			EditTextOpenQuestion.Error = null;
			base.ClearQuestionError();
		}
	}
}
