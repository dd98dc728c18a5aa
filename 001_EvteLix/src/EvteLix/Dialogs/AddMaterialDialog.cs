/*
 * Builds an Android alert dialog for entering or editing a material's description and quantity,
 * and reports the result through two events. The constructor inflates the layout, prefills the
 * fields, attaches one shared text watcher to both inputs and creates the dialog; Show must then
 * be called to display it. The OK button stays disabled until an edit leaves a non-empty
 * description and a quantity that is not a lone separator. Pressing OK raises MaterialAdded with a
 * new Material and then calls Dismiss, so DialogDismissed follows it; Cancel raises only
 * DialogDismissed.
 */
using System;
using System.Globalization;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using EvteLix.Filters;
using EvteLix.Model;

namespace EvteLix.Dialogs
{
    public class AddMaterialDialog
    {
        private AlertDialog dialog;
        private TextInputEditText descriptionEditView;
        private TextInputEditText quantityEditText;
        private View layoutView;

        public event EventHandler<MaterialAddedEventArgs> MaterialAdded;
        public event EventHandler<DialogDismissedEventArgs> DialogDismissed;

        /// <summary>
        /// localId becomes the Id of the reported Material; materialId only decides whether the
        /// description may be edited, and barcode is copied to the Material unchanged.
        /// </summary>
        public AddMaterialDialog(Context context, int localId, string barcode, string description = null, double quantity = 0, int materialId = 0)
        {
            var li = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);

            var title = Resource.String.dialog_add_material;
            layoutView = li.Inflate(Resource.Layout.dialog_add_material, null);

            descriptionEditView = layoutView.FindViewById<TextInputEditText>(Resource.Id.textInput_Description);
            // A given description switches the title to edit mode and, for a positive materialId,
            // locks the field; without a description, a non-null barcode becomes the starting
            // description.
            if (description != null)
            {
                descriptionEditView.Text = description;
                title = Resource.String.dialog_edit_material;
                if (materialId > 0)
                {
                    descriptionEditView.Enabled = false;
                }
            }
            else if (barcode != null)
            {
                descriptionEditView.Text = barcode;
            }

            descriptionEditView.AfterTextChanged += EditText_AfterTextChanged;

            quantityEditText = layoutView.FindViewById<TextInputEditText>(Resource.Id.textInput_Quantity);
            // Zero shows an empty field rather than "0"; the filter caps input at two decimal
            // places.
            quantityEditText.Text = quantity == 0 ? "" : quantity.ToString();
            quantityEditText.SetFilters(new IInputFilter[] { new DecimalDigitsInputFilter(2) });
            quantityEditText.AfterTextChanged += EditText_AfterTextChanged;

            dialog = new AlertDialog.Builder(context)
                .SetTitle(title)
                .SetView(layoutView)
                .SetNegativeButton(Resource.String.button_Cancel, (sender, args) =>
                {
                    Dismiss();
                })
                .SetPositiveButton(Resource.String.button_OK, (sender, args) =>
                {
                    if (MaterialAdded != null)
                    {
                        // Both '.' and ',' are accepted by turning dots into commas and parsing
                        // with the Dutch culture, whose decimal separator is a comma, so "2.5" and
                        // "2,5" both yield 2.5; an empty field counts as 0.
                        var quantityValue =
                            double.Parse(
                                    string.IsNullOrEmpty(quantityEditText.Text)
                                        ? "0"
                                        : quantityEditText.Text.Replace(".", ","),
                                new CultureInfo("nl-nl"));

                        var material = new Material
                        {
                            Id = localId,
                            Description = descriptionEditView.Text,
                            Barcode = barcode,
                            Quantity = quantityValue
                        };

                        MaterialAdded(this, new MaterialAddedEventArgs { Material = material, Binder = layoutView.WindowToken });
                    }
                    // Dismiss runs even when MaterialAdded has no subscriber, and it raises
                    // DialogDismissed as well.
                    Dismiss();
                })
                .Create();
        }

        private void EditText_AfterTextChanged(object sender, AfterTextChangedEventArgs e)
        {
            // Changes that arrive before the dialog has been created are ignored.
            if (dialog == null)
            {
                return;
            }
            // -1 is Android's identifier for the positive (OK) button. An empty quantity passes
            // this check and is later parsed as 0.
            if (string.IsNullOrEmpty(descriptionEditView.Text) || quantityEditText.Text == "." || quantityEditText.Text == ",")
            {
                dialog.GetButton(-1).Enabled = false;
            }
            else
            {
                dialog.GetButton(-1).Enabled = true;
            }
        }

        public void Show()
        {
            dialog.Show();
            // OK starts disabled on every Show, even with prefilled fields, until a text change
            // re-evaluates it.
            dialog.GetButton(-1).Enabled = false;
        }

        public void Dismiss()
        {
            // Listeners get the layout's window token before the dialog closes.
            DialogDismissed?.Invoke(this, new DialogDismissedEventArgs { Binder = layoutView.WindowToken });

            dialog.Dismiss();
        }

        public class MaterialAddedEventArgs : EventArgs
        {
            public Material Material { get; set; }
            public IBinder Binder { get; set; }
        }

        public class DialogDismissedEventArgs : EventArgs
        {
            public IBinder Binder { get; set; }
        }
    }
}
