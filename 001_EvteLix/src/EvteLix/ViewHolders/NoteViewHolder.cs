/*
 * Caches the comment and time views of one note row. The setters are private, so the views stay
 * fixed once the constructor has looked them up, and the row has no click handling.
 */
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace EvteLix.ViewHolders
{
    public class NoteViewHolder : RecyclerView.ViewHolder
    {
        public TextView NoteCommentTextView { get; private set; }
        public TextView NoteTimeTextView { get; private set; }

        public NoteViewHolder(View itemView)
            : base(itemView)
        {
            NoteCommentTextView = itemView.FindViewById<TextView>(Resource.Id.note_comment);
            NoteTimeTextView = itemView.FindViewById<TextView>(Resource.Id.note_time);
        }
    }
}
