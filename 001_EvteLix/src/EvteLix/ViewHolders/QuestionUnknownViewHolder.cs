/*
 * Adds no views of its own to the base question holder, so disabling it does nothing.
 */
using Android.Views;

namespace EvteLix.ViewHolders
{
	internal class QuestionUnknownViewHolder : QuestionViewHolder
	{
		public QuestionUnknownViewHolder(View itemView, bool isActiveWorkOrder) : base(itemView, isActiveWorkOrder)
		{
		}

		protected override void DisableWhenInactive()
		{
		}
	}
}
