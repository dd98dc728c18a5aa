/*
 * Shows a checklist entry made only of title text by putting the question text into a TextView on
 * each bind; when the holder is disabled, only that title is styled as inactive.
 */
using Android.Views;
using Android.Widget;
using EvteLix.Extensions;
using EvteLix.Model;

namespace EvteLix.ViewHolders
{
    public class QuestionTitleViewHolder : QuestionViewHolder
    {
        public TextView TextViewTitle { get; set; }

        public QuestionTitleViewHolder(View itemView, bool isActiveWorkOrder) : base(itemView, isActiveWorkOrder)
        {
			TextViewTitle = itemView.FindViewById<TextView>(Resource.Id.TextViewTitle);
        }

        public override void BindQuestion(Question viewHolderQuestion)
        {
            base.BindQuestion(viewHolderQuestion);
			TextViewTitle.Text = ViewHolderQuestion.QuestionText;
        }

		protected override void DisableWhenInactive()
		{
			TextViewTitle?.SetInactive();
		}
	}
}
