/*
 * Shows a multiple-choice question as a radio group and stores the picked option as the question's
 * answer. Each bind rebuilds one radio button per option and checks the button whose answer id
 * matches the stored answer. When the user checks a button, the handler marks the matching option
 * as selected and copies its answer id into the answer. It then logs the answer and saves it
 * through the checklist service.
 */
using Android.Views;
using Android.Widget;
using Serilog;
using EvteLix.Extensions;
using EvteLix.Helpers;
using EvteLix.Model;

namespace EvteLix.ViewHolders
{
	public class QuestionMultipleChoiceViewHolder : QuestionViewHolder
	{
		private RadioGroup radioButtons;
		/// <summary>
		/// Set by DisableWhenInactive and read while building buttons, because buttons are
		/// recreated on every bind and would otherwise lose the inactive styling.
		/// </summary>
		private bool inactive;

		public QuestionMultipleChoiceViewHolder(View itemView, bool isActiveWorkOrder) : base(itemView, isActiveWorkOrder)
		{
			radioButtons = itemView.FindViewById<RadioGroup>(Resource.Id.RadioButtonsMultipleChoice);
		}

		protected override void DisableWhenInactive()
		{
			radioButtons.SetInactive();
			inactive = true;
		}

		public override void BindQuestion(Question viewHolderQuestion)
		{
			base.BindQuestion(viewHolderQuestion);
			// Removes buttons left from a question bound earlier to this holder before the new
			// options are added.
			radioButtons.RemoveAllViews();
			FillMultipleChoiceOptions();
		}

		private void FillMultipleChoiceOptions()
		{
			ViewHolderQuestion.Answer.AnswerMultipleChoice.ForEach(option =>
			{
				var radioButton = new RadioButton(ItemView.Context)
				{
					Text = option.MultipleChoiceOption,
					Id = option.Id,
					Checked = ViewHolderQuestion.Answer.AnswerId == option.ChecklistQuestionAnswerId
				};
				if (inactive)
				{
					radioButton.SetInactive();
				}
				radioButtons.AddView(radioButton);
			});
		}

		private void RadioButtons_CheckedChange(object sender, RadioGroup.CheckedChangeEventArgs e)
		{
			bool checkedFound = false;
			ViewHolderQuestion.Answer.AnswerMultipleChoice.ForEach(option =>
			{
				option.IsSelected = option.Id == e.CheckedId;
				if (option.IsSelected)
				{
					checkedFound = true;
					if (ViewHolderQuestion.Answer.AnswerId != option.ChecklistQuestionAnswerId)
					{
						// Only a different answer id marks the question changed, so checking the
						// already stored option saves without flagging a change.
						ViewHolderQuestion.HasChanged = true;
					}
					ViewHolderQuestion.Answer.AnswerId = option.ChecklistQuestionAnswerId;
					ClearQuestionError();
				}
			});
			// Reached when CheckedId matches no option Id, for example -1 after the group is
			// cleared; the answer stays as it was but is still logged and saved.
			if (!checkedFound)
			{
				Log.Error($"No multiple choice answer found for question {ViewHolderQuestion.ChecklistQuestionId}, option {e.CheckedId}");
			}

			LogHelper.LogChecklistQuestionAnswer(ViewHolderQuestion);
			Save();
		}

		public override void RegisterEventHandlers()
		{
			base.RegisterEventHandlers();
			// Detaching before attaching keeps repeated registration from running the handler, and
			// Save, twice per click.
			radioButtons.CheckedChange -= RadioButtons_CheckedChange;
			radioButtons.CheckedChange += RadioButtons_CheckedChange;
		}

		public override void UnRegisterEventHandlers()
		{
			base.UnRegisterEventHandlers();
		}

		public override void Save()
		{
			base.Save();
			checkListService.Update(ViewHolderQuestion);
			checkListService.SaveSelectedOption(ViewHolderQuestion.Answer);
		}
	}
}
