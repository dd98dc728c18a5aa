/*
 * Shows and edits a date answer for one checklist question. BindQuestion copies the stored date
 * into selectedDateTime and the label, and a tap on the label opens a single DatePickerDialog
 * preset to that date. OnDateSet then writes the picked date back to the answer, logs it and
 * persists it through Save. The click handler is hooked in Initialize and unhooked in Dispose.
 */
using System;
using Android.App;
using Android.Views;
using Android.Widget;
using EvteLix.Extensions;
using EvteLix.Helpers;
using EvteLix.Model;
using Object = Java.Lang.Object;

namespace EvteLix.ViewHolders
{
    public class QuestionDateViewHolder : QuestionViewHolder
    {
        private const string DateFormat = "dd-MM-yyyy";
        private DatePickerDialog dialog;

        public TextView TextViewSelectedDate { get; set; }

        /// <summary>
        /// Date the picker opens on; it holds today until a question with a stored date is bound.
        /// </summary>
        private DateTime selectedDateTime = DateTime.Now;

        public QuestionDateViewHolder(View itemView, bool isActiveWorkOrder) : base(itemView, isActiveWorkOrder)
        {
            TextViewSelectedDate = itemView.FindViewById<TextView>(Resource.Id.TextViewSelectedDate);
            // Built once per holder; the month argument is zero-based for the Android picker, so
            // March is passed as 2.
            dialog = new DatePickerDialog(ItemView.Context, Resource.Style.themeDialog,
                OnDateSet, selectedDateTime.Year, (selectedDateTime.Month - 1),
                selectedDateTime.Day);
            dialog.DatePicker.CalendarViewShown = false;
        }

        public override void BindQuestion(Question viewHolderQuestion)
        {
            base.BindQuestion(viewHolderQuestion);

            // A null Date means the question is unanswered, so the placeholder text is shown
            // instead of a formatted date.
            if (ViewHolderQuestion.Answer.Date != null)
            {
                selectedDateTime = ViewHolderQuestion.Answer.Date.Value;
                TextViewSelectedDate.Text = selectedDateTime.ToString(DateFormat);
            }
            else
            {
                // Reset so a recycled holder does not open the picker on the previous question's
                // date.
                selectedDateTime = DateTime.Now;
                TextViewSelectedDate.Text = ItemView.Context.Resources.GetString(Resource.String.no_date_selected);
            }
        }

        public override void Initialize()
        {
            base.Initialize();
            TextViewSelectedDate.Click += TextViewSelectedDate_OnClick;
        }

        protected override void Dispose(bool disposing)
        {
            TextViewSelectedDate.Click -= TextViewSelectedDate_OnClick;
            base.Dispose(disposing);
        }

        private void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // The picker reports months from zero, so e.Month 2 becomes March here.
            selectedDateTime = new DateTime(e.Year, e.Month + 1, e.DayOfMonth);
            TextViewSelectedDate.Text = selectedDateTime.ToString(DateFormat);
            ClearQuestionError();
            // HasChanged is only raised when the picked date differs, but picking the same date
            // again still logs and saves.
            if (ViewHolderQuestion.Answer.Date != selectedDateTime)
            {
                ViewHolderQuestion.HasChanged = true;
            }

            ViewHolderQuestion.Answer.Date = selectedDateTime;
			LogHelper.LogChecklistQuestionAnswer(ViewHolderQuestion);
			Save();
        }

		protected override void DisableWhenInactive()
		{
			TextViewSelectedDate?.SetInactive();
		}

		public override void Save()
		{
			base.Save();
			checkListService.Update(ViewHolderQuestion);
			checkListService.SaveDate(ViewHolderQuestion.Answer);
		}

		private void TextViewSelectedDate_OnClick(object sender, EventArgs e)
        {
            // The dialog keeps whatever it last showed, so it is re-aimed at the current date
            // before each show.
            dialog.UpdateDate(selectedDateTime.Year, selectedDateTime.Month - 1, selectedDateTime.Day);
            dialog.Show();
        }

		public override void SetQuestionError()
		{
			TextViewSelectedDate.Error = QuestionRemarkEditText.Context.GetText(Resource.String.validation_date_required);
			base.SetQuestionError();
		}

		public override void ClearQuestionError()
		{
			TextViewSelectedDate.Error = null;
			base.ClearQuestionError();
		}
	}
}
