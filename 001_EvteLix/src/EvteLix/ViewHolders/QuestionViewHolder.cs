/*
 * Base RecyclerView holder for one checklist question row: the constructor caches child views,
 * Initialize wires their events and greys the row out for an inactive work order, and BindQuestion
 * fills the views from a Question plus the row state kept in QuestionAdapterWrapper. Remark edits
 * are written back to the Question and persisted through CheckListService on every text change.
 * Required-remark and required-photo hints apply only to YesNo and YesNoNotApplicable questions
 * whose No button is checked. For those types the holder must be a QuestionYesNoViewHolder,
 * because the hint code casts this to that type. QuestionAdapterWrapper must be assigned before
 * BindQuestion runs.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using EvteLix.Adapters;
using EvteLix.AdapterWrappers;
using EvteLix.Extensions;
using EvteLix.Helpers;
using EvteLix.Model;
using EvteLix.Services.CheckLists;
using Application = Android.App.Application;
using Color = Android.Graphics.Color;

namespace EvteLix.ViewHolders
{
    /// <summary>
    /// Subclasses supply DisableWhenInactive and may override binding, saving, error colouring and
    /// the empty event hooks.
    /// </summary>
    public abstract class QuestionViewHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// Created once per holder from the item view's context; Save goes through it.
        /// </summary>
        protected CheckListService checkListService;
        protected const string BUNDLE_WORK_ORDER_ID = "workOrderId";
        protected const string BUNDLE_DEVIATION = "deviation";
        protected const string BUNDLE_ORDER_NUMBER = "orderNumber";
        /// <summary>
        /// Fixed at construction; decides inactive styling in Initialize, whether the photo icon is
        /// updated, and whether clearing a hint removes the colour filter or paints it light gray.
        /// </summary>
        bool isActiveWorkOrder;

        /// <summary>
        /// Photo clicks reach this adapter through a null-conditional call, so while it is unset
        /// the photo button does nothing.
        /// </summary>
        public ChecklistQuestionAdapter adapter;
        /// <summary>
        /// Keeps per-row state (remark field open, answered, show unanswered) outside the holder so
        /// it survives recycling; it is read without a null check.
        /// </summary>
        public QuestionAdapterWrapper QuestionAdapterWrapper { get; set; }
        public Question ViewHolderQuestion { get; set; }
        public TextView QuestionNumberView { get; set; }
        public TextView QuestionTextView { get; set; }
        public ImageButton AddPhotoImageButton { get; set; }
        public EditText QuestionRemarkEditText { get; set; }
        public TextInputLayout QuestionRemarkTextInputLayout { get; set; }
        public ImageButton AddCommentImageButton { get; set; }
        public CardView QuestionCardView { get; set; }
        public TextView QuestionTitleValue { get; set; }

        /// <summary>
        /// FindViewById returns null when a layout lacks an id, so any of these views may be
        /// missing, which is why later code null-checks them.
        /// </summary>
        public QuestionViewHolder(View itemView, bool isActiveWorkOrder) : base(itemView)
        {
            // Locate and cache view references:
            this.QuestionNumberView = itemView.FindViewById<TextView>(Resource.Id.textview_question_number);
            this.QuestionTextView = itemView.FindViewById<TextView>(Resource.Id.textview_question);
            this.AddPhotoImageButton = itemView.FindViewById<ImageButton>(Resource.Id.image_button_add_photo);
            QuestionRemarkEditText = itemView.FindViewById<EditText>(Resource.Id.remark);
            QuestionRemarkTextInputLayout = itemView.FindViewById<TextInputLayout>(Resource.Id.question_remark_text_input_layout);
            AddCommentImageButton = itemView.FindViewById<ImageButton>(Resource.Id.image_button_add_comment);
            QuestionTitleValue = itemView.FindViewById<TextView>(Resource.Id.row_question_title_value);
            QuestionCardView = itemView.FindViewById<CardView>(Resource.Id.cardview_question);

            this.isActiveWorkOrder = isActiveWorkOrder;

            checkListService = new CheckListService(itemView.Context);

            // Makes the row itself receive taps, so ItemView_OnClick can take focus away from the
            // remark field.
            this.ItemView.Clickable = true;
        }

        /// <summary>
        /// Call once per holder: handlers are added with += and are not removed here.
        /// </summary>
        public virtual void Initialize()
        {
            if (AddPhotoImageButton != null)
            {
                AddPhotoImageButton.Click += AddPhotoImageButton_OnClick;
            }

            if (QuestionRemarkEditText != null)
            {
                QuestionRemarkEditText.AfterTextChanged += QuestionRemarkEditText_OnAfterTextChanged;
                // Assumes a layout with a remark field also has the add-comment button.
                AddCommentImageButton.Click += AddCommentImageButton_OnClick;
            }

            this.ItemView.Click += ItemView_OnClick;

            // Inactive rows keep their handlers but are styled through SetInactive, and the
            // subclass then blocks input in DisableWhenInactive.
            if (!isActiveWorkOrder)
            {
                QuestionNumberView?.SetInactive();
                QuestionRemarkEditText?.SetInactive();
                QuestionTextView?.SetInactive();
                QuestionTitleValue?.SetInactive();
                AddPhotoImageButton?.SetInactive();
                AddCommentImageButton?.SetInactive();
                QuestionRemarkEditText?.SetInactive();
                DisableWhenInactive();
                return;
            }
        }

        protected abstract void DisableWhenInactive();

        /// <summary>
        /// Runs on every bind of a recycled holder, so each view is overwritten, including the card
        /// colour, to drop state from the previous question.
        /// </summary>
        public virtual void BindQuestion(Question viewHolderQuestion)
        {
            // Assigned first, because setting the remark text below raises AfterTextChanged, and
            // that handler must work on the new question.
            this.ViewHolderQuestion = viewHolderQuestion;

            if (QuestionTextView != null)
            {
                QuestionTextView.Text = this.ViewHolderQuestion.QuestionText;
            }

            if (QuestionNumberView != null)
            {
                QuestionNumberView.Text = !string.IsNullOrEmpty(this.ViewHolderQuestion.Number) ? this.ViewHolderQuestion.Number : "";
            }

            if (AddPhotoImageButton != null)
            {
                SetAddPhotoButtonIcon();
            }

            if (QuestionRemarkEditText != null)
            {
                // Answer is dereferenced without a null check. The text change raises the handler,
                // but the remark then equals the text, so HasChanged is not set by binding, though
                // Save still runs.
                QuestionRemarkEditText.Text = this.ViewHolderQuestion.Answer.Remark;
                // Restores the open or closed remark field from the wrapper, so a toggle survives
                // scrolling.
                QuestionRemarkTextInputLayout.Visibility = QuestionAdapterWrapper.RemarkFieldIsOpen ? ViewStates.Visible : ViewStates.Gone;

            }

            // Light red only when the question is unanswered and the wrapper asks to show
            // unanswered rows; otherwise white, which clears red left by a previous bind.
            if (!QuestionAdapterWrapper.HasAnswer && QuestionAdapterWrapper.ShowUnanswered)
            {
                SetQuestionError();
            }
            else
            {
                ClearQuestionError();
            }
        }

        public void SetRequiredFields() 
        {
            SetQuestionRemarkErrorIfRequiredAndEmpty();
            SetQuestionPhotoTooltipIfRequiredAndEmpty();
        }

        /// <summary>
        /// Clears error text, colour filters and tooltips but leaves the remark field open.
        /// </summary>
        public void ResetRequiredFields()
        { 
            ClearQuestionRemarkError();
            ClearAddQuestionRemarkButtonTooltip();
            ClearQuestionPhotoTooltip();
        }

        public virtual void RegisterEventHandlers()
        {

        }

        public virtual void UnRegisterEventHandlers()
        {

        }

        /// <summary>
        /// Marks the question changed only when the text differs from the stored remark, then
        /// stores, logs and saves it. For example, editing "ok" to "ok!" sets HasChanged;
        /// HasChanged is never reset to false here.
        /// </summary>
        private void QuestionRemarkEditText_OnAfterTextChanged(object sender, AfterTextChangedEventArgs e)
        {
            var editText = (EditText)sender;

            if (ViewHolderQuestion.Answer.Remark != editText.Text)
            {
                ViewHolderQuestion.HasChanged = true;
            }

            ViewHolderQuestion.Answer.Remark = editText.Text;

            LogHelper.LogChecklistQuestionAnswer(ViewHolderQuestion.ChecklistQuestionId, ViewHolderQuestion.Answer.Remark, ViewHolderQuestion.HasChanged);

            Save();

            // Re-checked on every edit, so emptying a required remark while No is checked shows
            // the error again.
            SetQuestionRemarkErrorIfRequiredAndEmpty();

            if(!string.IsNullOrEmpty(editText.Text))
            {
                ClearAddQuestionRemarkButtonTooltip();
            }
        }

        private void AddCommentImageButton_OnClick(object sender, EventArgs e)
        {
            // Toggles the shared flag first, so the visibility and later binds agree.
            QuestionAdapterWrapper.RemarkFieldIsOpen = !QuestionAdapterWrapper.RemarkFieldIsOpen;
            QuestionRemarkTextInputLayout.Visibility = QuestionAdapterWrapper.RemarkFieldIsOpen ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Tapping the row clears remark focus, hides the keyboard and moves focus to the row.
        /// </summary>
        private void ItemView_OnClick(object sender, EventArgs e)
        {
            var view = (View)sender;

            if (QuestionRemarkEditText != null && QuestionRemarkEditText.IsFocused)
            {
                QuestionRemarkEditText.ClearFocus();
            }

            KeyboardHelper.HideKeyboard(view);

            view.RequestFocus();
        }

        private void AddPhotoImageButton_OnClick(object sender, EventArgs e)
        {
            // AdapterPosition is read at click time, so the position reflects the current list
            // rather than the position at bind time.
            adapter?.AddPhotoButtonClicked(new ClickedQuestionDetailsEventArgs { Position = AdapterPosition, Question = ViewHolderQuestion });
        }

        /// <summary>
        /// Refreshes the icon and the required-photo hint, for use after the answer's photo path
        /// changes.
        /// </summary>
        public void UpdatePhoto()
        {
            SetAddPhotoButtonIcon();
            SetQuestionPhotoTooltipIfRequiredAndEmpty();
        }

        /// <summary>
        /// Runs on each remark keystroke: it updates the question record, then saves the remark of
        /// its Answer.
        /// </summary>
        public virtual void Save()
        {
            checkListService.Update(ViewHolderQuestion);
            checkListService.SaveRemark(ViewHolderQuestion.Answer);
        }

        /// <summary>
        /// For inactive orders the icon is left as the layout set it. A stored photo path shows the
        /// full icon and drops the required-photo hint.
        /// </summary>
        void SetAddPhotoButtonIcon()
        {
            if (isActiveWorkOrder)
            {
                if (ViewHolderQuestion.Answer != null && !string.IsNullOrEmpty(ViewHolderQuestion.Answer.PhotoFileSystemPath))
                {

                    AddPhotoImageButton.SetImageResource(Resource.Drawable.ic_add_photo_full);

                    ClearQuestionPhotoTooltip();

                    return;
                }
                AddPhotoImageButton.SetImageResource(Resource.Drawable.ic_add_photo_empty);
            }
        }

        public virtual void SetQuestionError()
        {
            // RGB 255,220,220 is a pale red marking an unanswered question.
            QuestionCardView?.SetBackgroundColor(Color.Rgb(255, 220, 220));
        }

        public virtual void ClearQuestionError()
        {
            QuestionCardView?.SetBackgroundColor(Color.White);
        }

        /// <summary>
        /// Needs RequiresRemark, a remark field and empty text; only YesNo types with No checked
        /// are then flagged, and other types are left untouched.
        /// </summary>
        protected void SetQuestionRemarkErrorIfRequiredAndEmpty()
        {
            if(ViewHolderQuestion.RequiresRemark && QuestionRemarkEditText != null && string.IsNullOrEmpty(QuestionRemarkEditText.Text))
            {
                // Required Remark
                if (ViewHolderQuestion.Type == QuestionType.YesNo || ViewHolderQuestion.Type == QuestionType.YesNoNotApplicable)
                {
                    // YesNo type or YesNo photo type, set red only if No is selected
                    var yesNoViewHolder = (QuestionYesNoViewHolder)this;
                    if (yesNoViewHolder.RadioButtonNo.Checked)
                    {
                        AddCommentImageButton.SetColorFilter(Color.Red);
                        // Android 8.0 (Oreo) and later have a native tooltip property; earlier
                        // versions go through TooltipCompat.
                        if(Build.VERSION.SdkInt >= BuildVersionCodes.O)
                        {
                            AddCommentImageButton.TooltipText = AddCommentImageButton.Context.GetText(Resource.String.question_required_remarks);
                        }
                        else
                        {
                            TooltipCompat.SetTooltipText(AddCommentImageButton, AddCommentImageButton.Context.GetText(Resource.String.question_required_remarks));
                        }
                        // Forces the remark field open and stores that in the wrapper, so the
                        // error is visible and stays open after rebinding.
                        QuestionAdapterWrapper.RemarkFieldIsOpen = true;
                        QuestionRemarkTextInputLayout.Visibility = ViewStates.Visible;
                        
                        QuestionRemarkEditText.Error = QuestionRemarkEditText.Context.GetText(Resource.String.question_required_remarks);
                    }
                }
            }
        }

        protected void SetQuestionPhotoTooltipIfRequiredAndEmpty()
        {
            // Same rule for photos: required, no stored photo path, button present, and No checked
            // on a YesNo type; only the red filter and tooltip are set.
            if(ViewHolderQuestion.RequiresPhoto && string.IsNullOrEmpty(ViewHolderQuestion.Answer.PhotoFileSystemPath) && AddPhotoImageButton != null)
            {
                // Required Photo
                if (ViewHolderQuestion.Type == QuestionType.YesNo || ViewHolderQuestion.Type == QuestionType.YesNoNotApplicable)
                {
                    // YesNo type or YesNo photo type, set red only if No is selected
                    var yesNoViewHolder = (QuestionYesNoViewHolder)this;

                    if(yesNoViewHolder.RadioButtonNo.Checked)
                    {
                        AddPhotoImageButton.SetColorFilter(Color.Red);
                        if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                        {
                            AddPhotoImageButton.TooltipText = AddPhotoImageButton.Context.GetText(Resource.String.question_required_photo);
                        }
                        else
                        {
                            TooltipCompat.SetTooltipText(AddPhotoImageButton, AddPhotoImageButton.Context.GetText(Resource.String.question_required_photo));
                        }
                    }
                }
            }
        }

        protected void ClearQuestionRemarkError()
        {
            if(QuestionRemarkEditText != null)
            {
                QuestionRemarkEditText.Error = null;
            }
        }

        /// <summary>
        /// Active rows lose the colour filter; inactive rows get light gray back to keep the greyed
        /// look. An empty tooltip text removes the hint.
        /// </summary>
        protected void ClearAddQuestionRemarkButtonTooltip()
        {
            if(AddCommentImageButton != null)
            {
                if(isActiveWorkOrder)
                {
                    AddCommentImageButton.ClearColorFilter();
                }
                else
                {
                    AddCommentImageButton.SetColorFilter(Color.LightGray);
                }

                if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                {
                    AddCommentImageButton.TooltipText = "";
                }
                else
                {
                    TooltipCompat.SetTooltipText(AddCommentImageButton, "");
                }
            }
        }

        protected void ClearQuestionPhotoTooltip()
        {
            if (AddPhotoImageButton != null)
            {
                if (isActiveWorkOrder)
                {
                    AddPhotoImageButton.ClearColorFilter();
                }
                else
                {
                    AddPhotoImageButton.SetColorFilter(Color.LightGray);
                }

                if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                {
                    AddPhotoImageButton.TooltipText = "";
                }
                else
                {
                    TooltipCompat.SetTooltipText(AddPhotoImageButton, "");
                }
            }
        }

        /// <summary>
        /// Sent to the adapter when the photo button is pressed, carrying the bound question and
        /// its adapter position.
        /// </summary>
        public class ClickedQuestionDetailsEventArgs : EventArgs
        {
            public Question Question { get; set; }

            public int Position { get; set; }
        }
    }
}
