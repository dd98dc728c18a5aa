/*
 * Edits a numeric answer for one checklist question. BindQuestion shows the stored value with two
 * decimals, and every accepted text change is parsed, stored on the answer, logged and saved at
 * once. An empty field is stored as NoAnswerValue, which BindQuestion treats as unanswered.
 */
using System;
using System.Globalization;
using Android.Graphics;
using Android.Text;
using Android.Views;
using Android.Widget;
using EvteLix.Extensions;
using EvteLix.Filters;
using EvteLix.Helpers;
using EvteLix.Model;

namespace EvteLix.ViewHolders
{
	public class QuestionValueViewHolder : QuestionViewHolder
	{
		public TextView TextViewValueType { get; set; }
		public EditText EditTextValue { get; set; }
		private const int MaxLengthInput = 8;
		/// <summary>
		/// Sentinel stored in AnswerValue when the field is empty; BindQuestion shows an empty
		/// field for it.
		/// </summary>
		private const double NoAnswerValue = -1000000;
		private int allowedDecimals = 2;

		public QuestionValueViewHolder(View itemView, bool isActiveWorkOrder) : base(itemView, isActiveWorkOrder)
		{
			TextViewValueType = itemView.FindViewById<TextView>(Resource.Id.TextViewValueType);
			EditTextValue = itemView.FindViewById<EditText>(Resource.Id.EditTextValue);
			// Input is limited by a decimal filter built with allowedDecimals and by a length
			// filter of MaxLengthInput characters.
			EditTextValue.SetFilters(new IInputFilter[] { new DecimalDigitsInputFilter(allowedDecimals), new InputFilterLengthFilter(MaxLengthInput) });
		}

		public override void BindQuestion(Question viewHolderQuestion)
		{
			base.BindQuestion(viewHolderQuestion);
			if (ViewHolderQuestion.Answer.AnswerValue != NoAnswerValue)
			{
				// The format "0.00" always gives two decimals, so 3.5 shows as 3.50, using the
				// current culture's separator.
				EditTextValue.Text = ViewHolderQuestion.Answer.AnswerValue.ToString("0.00");
			}
			else
			{
				EditTextValue.Text = null;
			}
			TextViewValueType.Text = ViewHolderQuestion.ValueType;
		}

		public override void Initialize()
		{
			base.Initialize();
			EditTextValue.AfterTextChanged += EditTextValue_AfterTextChanged;
		}

		protected override void Dispose(bool disposing)
		{
			EditTextValue.AfterTextChanged -= EditTextValue_AfterTextChanged;
			base.Dispose(disposing);
		}

		protected override void DisableWhenInactive()
		{
			TextViewValueType?.SetInactive();
			EditTextValue?.SetInactive();
			EditTextValue?.SetHintTextColor(Color.LightGray);
		}

		public override void Save()
		{
			base.Save();
			checkListService.Update(ViewHolderQuestion);
			checkListService.SaveAnswerValue(ViewHolderQuestion.Answer);
		}
		
		private void EditTextValue_AfterTextChanged(object sender, AfterTextChangedEventArgs e)
		{
			var editText = sender as EditText;
			// These texts are a sign or a separator with no digits yet, which double.Parse would
			// reject.
			if (editText.Text == "." || editText.Text == "," || editText.Text == "-" || editText.Text == "-." || editText.Text == "-,")
			{
				// Ignore if field is not complete
				return;
			}

			if (!string.IsNullOrEmpty(editText.Text))
			{
				// The required-field error is cleared as soon as any complete text is present.
				ClearQuestionError();
			}

			// Stays NoAnswerValue when the field is cleared, so deleting the text saves the
			// sentinel.
			double parsedAnswerValue = NoAnswerValue;
			if (!string.IsNullOrEmpty(editText.Text))
			{
				// Convert decimal seperator to standard ',' from nl-nl culture and parse
				parsedAnswerValue = double.Parse(editText.Text.Replace(".", ","), new CultureInfo("nl-nl"));
			}

			// HasChanged is raised only when the parsed value differs, but Save runs on every
			// accepted change.
			if (ViewHolderQuestion.Answer.AnswerValue != parsedAnswerValue)
			{
				ViewHolderQuestion.HasChanged = true;
			}
			ViewHolderQuestion.Answer.AnswerValue = parsedAnswerValue;
			LogHelper.LogChecklistQuestionAnswer(ViewHolderQuestion);
			Save();
		}
		public override void SetQuestionError()
		{
			base.SetQuestionError();
			EditTextValue.Error = QuestionRemarkEditText.Context.GetText(Resource.String.validation_field_required);
		}

		public override void ClearQuestionError()
		{
			base.ClearQuestionError();
			EditTextValue.Error = null;
		}
	}
}
