using Android.Views;
using Event = EvteLix.Display.Event;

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
