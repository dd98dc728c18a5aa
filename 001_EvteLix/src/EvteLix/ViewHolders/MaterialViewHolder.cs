/*
 * Shows one material with an editable quantity when isEditable is set, and wires up no events
 * otherwise. Typing updates Quantity as the text changes. Leaving the field, pressing Done, or
 * using the plus and minus buttons commits the value: it is rounded to two decimals, written back
 * into the field and reported through adapter.OnMaterialUpdated. Both adapter and
 * ViewHolderMaterial must be set before any handler can run.
 */
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using System;
using System.Globalization;
using EvteLix.Adapters;
using EvteLix.Model;
using EvteLix.Helpers;

namespace EvteLix.ViewHolders
{
    public class MaterialViewHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// Must be set by the owner when the row is editable, because SendMaterialUpdatedEvent
        /// calls it.
        /// </summary>
        public MaterialAdapter adapter;

        public Material ViewHolderMaterial { get; set; }
        public TextView TextViewMaterialDescription { get; set; }
        public TextView TextEditMaterialQuantity { get; set; }
        public Button ButtonIncrease { get; set; }
        public Button ButtonDecrease { get; set; }

        private bool isEditable;

        public MaterialViewHolder(View itemView, bool isEditable, Action<Material> onClickMaterialItem) : base(itemView)
        {
            this.isEditable = isEditable;

            TextViewMaterialDescription = itemView.FindViewById<TextView>(Resource.Id.componentDescription);
            TextEditMaterialQuantity = itemView.FindViewById<TextView>(Resource.Id.componentQuantity);
            ButtonIncrease = itemView.FindViewById<Button>(Resource.Id.plusquantity);
            ButtonDecrease = itemView.FindViewById<Button>(Resource.Id.minquantity);

            // Without editing no handlers are attached, so taps on the description and the buttons
            // do nothing.
            if (isEditable)
            {
                TextViewMaterialDescription.Click += (sender, e) => onClickMaterialItem(ViewHolderMaterial);
                TextEditMaterialQuantity.EditorAction += MaterialQuantity_OnEditorAction;
                TextEditMaterialQuantity.FocusChange += MaterialQuantity_OnFocusChanged;
                TextEditMaterialQuantity.TextChanged += TextEditMaterialQuantity_TextChanged;
                ButtonIncrease.Click += ButtonIncrease_OnClick;
                ButtonDecrease.Click += ButtonDecrease_OnClick;
            }
        }

        private void TextEditMaterialQuantity_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Commas become dots before parsing with en-us, so "2,5" and "2.5" both give 2.5. Text
            // that does not parse, such as an empty field, leaves Quantity unchanged. This handler
            // neither rounds nor notifies the adapter.
            if (!double.TryParse(TextEditMaterialQuantity.Text.Replace(",", "."), NumberStyles.Any, new CultureInfo("en-us"), out var newQuantity))
                return;

            ViewHolderMaterial.Quantity = newQuantity;
        }

        private void ButtonDecrease_OnClick(object sender, EventArgs e)
        {
            // Commits any typed value first, so the step applies to the number the user currently
            // sees.
            UpdateQuantityIfChanged();

            if (ViewHolderMaterial.Quantity == 0) return;

            ViewHolderMaterial.Quantity--;

            // Subtracting 1 from a value below 1 goes negative, so the result is clamped. For
            // example, 0.4 becomes -0.6 and is then set to 0.
            if (ViewHolderMaterial.Quantity < 0)
                ViewHolderMaterial.Quantity = 0;

            RoundQuantityToTwoDecimals();
            UpdateMaterialQuantityEditTextField();
            SendMaterialUpdatedEvent();
        }

        private void ButtonIncrease_OnClick(object sender, EventArgs e)
        {
            UpdateQuantityIfChanged();

            ViewHolderMaterial.Quantity++;
            RoundQuantityToTwoDecimals();
            UpdateMaterialQuantityEditTextField();
            SendMaterialUpdatedEvent();
        }

        private void UpdateQuantityIfChanged()
        {
            if (!double.TryParse(TextEditMaterialQuantity.Text.Replace(",", "."), NumberStyles.Any, new CultureInfo("en-us"), out var newQuantity))
                return;

            // Returns when the typed value is within 0.001 of SortQuantity. Only a larger
            // difference is written, rounded, echoed back into the field and reported to the
            // adapter.
            if (Math.Abs(ViewHolderMaterial.SortQuantity - newQuantity) <= 0.001)
                return;

            ViewHolderMaterial.Quantity = newQuantity;
            RoundQuantityToTwoDecimals();
            UpdateMaterialQuantityEditTextField();
            SendMaterialUpdatedEvent();
        }

        private void MaterialQuantity_OnFocusChanged(object sender, View.FocusChangeEventArgs e)
        {
            if (!e.HasFocus)
                UpdateQuantityIfChanged();
        }

        private void MaterialQuantity_OnEditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // Done clears focus, hides the keyboard and then commits the typed value, the same way
            // a focus loss does.
            if (e.ActionId == Android.Views.InputMethods.ImeAction.Done)
            {
                var editText = (EditText)sender;
                editText.ClearFocus();

                KeyboardHelper.HideKeyboard(editText);

                UpdateQuantityIfChanged();
            }
        }

        /// <summary>
        /// Works like UpdateQuantityIfChanged, but clamps negative values to 0, compares against
        /// Quantity instead, and does not notify the adapter.
        /// </summary>
        private void UpdateQuantity()
        {
            if (!double.TryParse(TextEditMaterialQuantity.Text.Replace(",", "."), NumberStyles.Any, new CultureInfo("en-us"), out var quantity))
                return;

            if (quantity < 0)
                quantity = 0;

            if (Math.Abs(ViewHolderMaterial.Quantity - quantity) <= 0.001)
                return;

            ViewHolderMaterial.Quantity = quantity;
            RoundQuantityToTwoDecimals();
            UpdateMaterialQuantityEditTextField();
        }

        private void RoundQuantityToTwoDecimals()
        {
            // Midpoints round away from zero rather than to the nearest even digit.
            ViewHolderMaterial.Quantity = Math.Round(ViewHolderMaterial.Quantity, 2, MidpointRounding.AwayFromZero);
        }

        private void SendMaterialUpdatedEvent()
        {
            if (isEditable)
                adapter.OnMaterialUpdated(this);
        }

        private void UpdateMaterialQuantityEditTextField()
        {
            // ToString follows the current culture and may write a comma, which the parsers above
            // turn back into a dot. Setting Text also raises TextChanged, which parses the new
            // value again.
            TextEditMaterialQuantity.Text = ViewHolderMaterial.Quantity.ToString("0.00");
        }
    }
}
