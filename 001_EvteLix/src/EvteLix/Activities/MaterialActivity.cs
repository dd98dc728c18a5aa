/*
 * Lets the user review, filter, scan, add and edit the materials of the current appointment before
 * saving them. OnCreate loads a working list and a separate snapshot, then builds the list view,
 * search box, buttons and category spinner. Search text and spinner selection both run Search,
 * which rebuilds filteredMaterials and the list view. Adding and editing go through one
 * AddMaterialDialog whose events feed back into the working list. Save stores the entries with a
 * positive quantity; without Save, OnStop writes the snapshot back.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Serilog;
using EvteLix.Adapters;
using EvteLix.Dialogs;
using EvteLix.Model;
using ZXing.Mobile;

namespace EvteLix.Activities
{
    [Activity(Label = "MATERIALEN", Theme = "@style/TalleNorAndroidBase")]
    public class MaterialActivity : BaseActivity
    {
        /// <summary>
        /// Working list for this screen; dialog results are appended here or change its items in
        /// place.
        /// </summary>
        private List<Material> materials = new List<Material>();
        /// <summary>
        /// Starts as the same list object as materials and becomes a new filtered list after each
        /// Search.
        /// </summary>
        private List<Material> filteredMaterials = new List<Material>();
        /// <summary>
        /// Loaded separately in OnCreate and passed back to UpdateMaterials in OnStop when Save was
        /// not pressed.
        /// </summary>
        private List<Material> materialsOriginal = new List<Material>();
        private Spinner spinnerMaterialCategories;
        private EditText txtSearch;
        private bool materialsSaved;
        /// <summary>
        /// Holds the spinner entries in spinner order, so Search can index it with
        /// SelectedItemPosition; index 0 is always the placeholder.
        /// </summary>
        private List<string> categories = new List<string>();
        /// <summary>
        /// Placeholder at position 0 that Search treats as all categories.
        /// </summary>
        private const string emptyCategoryText = "- Categorie -";
        /// <summary>
        /// Category given to materials added in this screen; it is inserted at spinner position 1
        /// when the first one is added.
        /// </summary>
        private const string addedCategoryText = "- Toegevoegd -";
        private AddMaterialDialog addMaterialDialog;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.MaterialLayout);
            InitMenuWithCloseButton();
            Log.Information("MaterialActivity started");
            materials = MaterialService.GetLocalMaterials(appointment.AppointmentId);
            filteredMaterials = materials;
            materialsOriginal = MaterialService.GetOnlyLocalMaterials(appointment.AppointmentId);
            InitRecyclerView(false);
            InitSearch();
            InitButtons();
            // Runs after InitSearch because the spinner's selection handler calls Search, which
            // reads txtSearch.
            InitMaterialCategories();
            SetToolBarColor(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.mainToolbar));
        }

        private void InitSearch()
        {
            txtSearch = FindViewById<EditText>(Resource.Id.txtSearch);
            txtSearch.TextChanged += TxtSearch_TextChanged;
        }

        private void InitMaterialCategories()
        {
            spinnerMaterialCategories = FindViewById<Spinner>(Resource.Id.spinnerMaterialCategories);
            spinnerMaterialCategories.ItemSelected += SpinnerMaterialCategories_ItemSelected;
            // Grouping by Category and keeping each group's first item gives the distinct names,
            // sorted. Example: Pipes, Cable, Pipes become Cable, Pipes, and with the placeholder
            // the spinner shows "- Categorie -", Cable, Pipes.
            categories = materials.GroupBy(x => x.Category).Select(y => y.First()).OrderBy(r => r.Category).Select(g => g.Category).ToList();
            // With no materials the spinner gets the placeholder alone, and Search then filters an
            // empty list.
            if (materials.Any() && categories.Any())
            {
                categories.Insert(0, emptyCategoryText);
                var adapter = new ArrayAdapter<string>(this, Resource.Layout.color_spinner_layout, categories.ToArray());
                adapter.SetDropDownViewResource(Resource.Layout.color_spinner_layout);
                spinnerMaterialCategories.Adapter = adapter;
            }
            else
            {
                Log.Information("Could not find any materials for workorder {workOrderId}", workOrder.WorkOrderId);
                categories = new List<string> { emptyCategoryText };
                var adapter = new ArrayAdapter<string>(this, Resource.Layout.color_spinner_layout, categories.ToArray());
                adapter.SetDropDownViewResource(Resource.Layout.color_spinner_layout);
                spinnerMaterialCategories.Adapter = adapter;
            }
        }

        /// <summary>
        /// Replaces the layout manager and adapter on every call instead of updating the old
        /// adapter, and subscribes ItemClick on each new adapter. containsSearchResult only chooses
        /// which empty message appears when filteredMaterials is null or empty.
        /// </summary>
        private void InitRecyclerView(bool containsSearchResult)
        {
            var emptyResultText = FindViewById<TextView>(Resource.Id.emptyResultText);
            RecyclerView recyclerView = FindViewById<RecyclerView>(Resource.Id.recyclerView);

            if (filteredMaterials != null && filteredMaterials.Any())
            {
                emptyResultText.Visibility = ViewStates.Gone;
                recyclerView.Visibility = ViewStates.Visible;
                LinearLayoutManager layoutManager = new LinearLayoutManager(this);
                recyclerView.SetLayoutManager(layoutManager);

                MaterialAdapter adapter = new MaterialAdapter(filteredMaterials, layoutManager, true);
                adapter.ItemClick += OnItemClick;
                recyclerView.SetAdapter(adapter);
            }
            else
            {
                recyclerView.Visibility = ViewStates.Gone;
                emptyResultText.Visibility = ViewStates.Visible;
                emptyResultText.Text = containsSearchResult ? GetString(Resource.String.EmptyResultMaterialsText_RevisionMadeYet) : GetString(Resource.String.EmptyResultMaterialsText);
            }
        }

        /// <summary>
        /// Matching is a trimmed, lower-cased substring test on Description: searching " Kab "
        /// matches "Kabel 3x2.5". Entries without a Description never match, even with an empty
        /// search box, where Contains("") accepts every other entry. A null or empty selected
        /// category leaves filteredMaterials unchanged.
        /// </summary>
        private void Search()
        {
            var category = categories[spinnerMaterialCategories.SelectedItemPosition];
            // The placeholder keeps every category; any other entry requires an exact Category
            // match.
            if (!string.IsNullOrEmpty(category) && category == emptyCategoryText)
            {
                filteredMaterials = materials.Where(m => !string.IsNullOrEmpty(m.Description) && m.Description.ToLower().Trim().Contains(txtSearch.Text.ToLower().Trim())).ToList();
                InitRecyclerView(true);
            }
            else if (!string.IsNullOrEmpty(category) && category != emptyCategoryText)
            {
                filteredMaterials = materials.Where(m => !string.IsNullOrEmpty(m.Description) && m.Description.ToLower().Trim().Contains(txtSearch.Text.ToLower().Trim()) && !string.IsNullOrEmpty(m.Category) && m.Category == category).ToList();
                InitRecyclerView(true);
            }
        }

        private void InitButtons()
        {
            var btnSave = FindViewById<ImageButton>(Resource.Id.saveButton);
            btnSave.Click += BtnSave_Click;

            var btnAdd = FindViewById<ImageButton>(Resource.Id.addButton);
            btnAdd.Click += AddMaterialBtn_OnClick;
            btnAdd.Visibility = ViewStates.Visible;
            var btnBarcodeScanner = FindViewById<ImageButton>(Resource.Id.ScanBarcodeButton);
            btnBarcodeScanner.Click += ScanBarcodeBtn_Click;
            btnBarcodeScanner.Visibility = ViewStates.Visible;
        }

        private async void ScanBarcodeBtn_Click(object sender, System.EventArgs e)
        {
            MobileBarcodeScanner.Initialize(Application);

            var scanner = new MobileBarcodeScanner();

            var result = await scanner.Scan();

            // With no scan result the handler ends and nothing changes.
            if (result == null)
                return;

            // If several materials share the barcode, only the first is used; a match opens the
            // dialog prefilled for editing that entry.
            var material = materials.FirstOrDefault(m => m.Barcode == result.Text);
            if (material != null)
            {
                OpenMaterialDialog(result.Text, material.Description, material.Id, material.Quantity, material.MaterialId);
            }
            else
            {
                // For an unknown barcode the user confirms first; the dialog then opens with only
                // the barcode filled in and a newly allocated local id.
                var builder = new AlertDialog.Builder(this);
                builder.SetTitle(Resource.String.AddMaterialDialog_Title);
                builder.SetMessage(Resource.String.MaterialNotFoundMessage);
                builder.SetPositiveButton(Resource.String.Confirm, (senderAlert, args) =>
                {
                    OpenMaterialDialog(result.Text);
                    return;
                });
                builder.SetNegativeButton(Resource.String.Cancel, (senderAlert, args) => { return; });
                var dialog = builder.Create();
                dialog.Show();
            }
        }

        private void OnItemClick(object sender, Material material)
        {
            // Only entries with MaterialId 0 open the edit dialog; taps on any other entry do
            // nothing.
            if (material.MaterialId == 0)
            {
                OpenMaterialDialog(material.Barcode, material.Description, material.Id, material.Quantity, material.MaterialId);
            }
        }

        private void AddMaterialBtn_OnClick(object sender, System.EventArgs e)
        {
            OpenMaterialDialog();
        }

        private void OpenMaterialDialog(string barcode = null, string description = null, int localId = 0, double quantity = 0, int materialId = 0)
        {

            // Detaches the previous dialog's handlers so only the newest dialog can reach this
            // activity.
            if (addMaterialDialog != null)
            {
                addMaterialDialog.DialogDismissed -= AddMaterialDialog_OnDialogDismissed;
                addMaterialDialog.MaterialAdded -= AddMaterialDialog_OnMaterialAdded;
            }

            // A localId of 0 means a new entry, which gets the first unused negative id counting
            // down from -1. Example: with ids -1 and -2 in materials, the loop stops at -3. A
            // unique id keeps the Id lookup in AddMaterialDialog_OnMaterialAdded from matching
            // another entry.
            if (localId == 0)
            {
                localId = -1;
                while (materials.Any(mat => mat.Id == localId))
                {
                    localId--;
                }
            }
            addMaterialDialog = new AddMaterialDialog(this, localId, barcode, description, quantity, materialId);
            addMaterialDialog.MaterialAdded += AddMaterialDialog_OnMaterialAdded;
            addMaterialDialog.DialogDismissed += AddMaterialDialog_OnDialogDismissed;
            addMaterialDialog.Show();
        }

        private void AddMaterialDialog_OnMaterialAdded(object sender, AddMaterialDialog.MaterialAddedEventArgs e)
        {
            // Hides the keyboard
            ((InputMethodManager)this.GetSystemService(InputMethodService))
                .HideSoftInputFromWindow(e.Binder, HideSoftInputFlags.None);

            // Add the new material
            var newMaterial = e.Material;
            if (newMaterial != null)
            {
                // An existing entry with the same Id is edited in place; any other material is
                // appended as new.
                var material = materials.FirstOrDefault(m => m.Id == newMaterial.Id);
                if (material != null)
                {
                    // Updated material
                    material.Description = newMaterial.Description;
                    material.Quantity = newMaterial.Quantity;
                    // The object is changed in place, so the adapter only needs to redraw it.
                    var adapter = FindViewById<RecyclerView>(Resource.Id.recyclerView).GetAdapter() as MaterialAdapter;
                    adapter.NotifyMaterialUpdated(material);
                }
                else
                {
                    // New material
                    newMaterial.WorkOrderId = workOrder.WorkOrderId;
                    // New entries get CategoryId -1 and the added category, so the spinner can
                    // select them.
                    newMaterial.CategoryId = -1;
                    newMaterial.Category = addedCategoryText;
                    materials.Add(newMaterial);
                    InitRecyclerView(false);

                    if (!categories.Contains(addedCategoryText))
                    {
                        // Inserted after the placeholder so positions stay aligned with
                        // categories; a new adapter is needed because the old one holds a copied
                        // array.
                        categories.Insert(1, addedCategoryText);
                        var adapter = new ArrayAdapter<string>(this, Resource.Layout.color_spinner_layout, categories.ToArray());
                        adapter.SetDropDownViewResource(Resource.Layout.color_spinner_layout);
                        spinnerMaterialCategories.Adapter = adapter;
                    }
                }

                // Re-applies the current search text and category, which rebuilds the list again.
                Search();
            }
            // Handlers are detached whether or not a material came back.
            RemoveAddMaterialDialogEventListeners();
        }

        private void AddMaterialDialog_OnDialogDismissed(object sender, AddMaterialDialog.DialogDismissedEventArgs e)
        {
            // Hides the keyboard
            ((InputMethodManager)this.GetSystemService(InputMethodService))
                .HideSoftInputFromWindow(e.Binder, HideSoftInputFlags.None);

            RemoveAddMaterialDialogEventListeners();
        }

        private void RemoveAddMaterialDialogEventListeners()
        {
            if (addMaterialDialog != null)
            {
                addMaterialDialog.DialogDismissed -= AddMaterialDialog_OnDialogDismissed;
                addMaterialDialog.MaterialAdded -= AddMaterialDialog_OnMaterialAdded;
            }
        }

        void BtnSave_Click(object sender, System.EventArgs e)
        {
            // Entries with zero or negative quantity are left out of the saved list.
            MaterialService.UpdateMaterials(materials.Where(m => m.Quantity > 0).ToList(), appointment.AppointmentId);
            // Set before Finish so the OnStop that follows does not write the snapshot back.
            materialsSaved = true;
            MessageService.SendMessage(typeof(WorkOrderDetailsActivity), "MaterialsUpdated");
            Finish();
        }

        private void TxtSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            Search();
        }

        private void SpinnerMaterialCategories_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Search();
        }

        /// <summary>
        /// OnStop runs each time this screen stops being visible, so without Save the snapshot is
        /// written back every time, not only on exit.
        /// </summary>
        protected override void OnStop()
        {
            if (!materialsSaved)
            {
                MaterialService.UpdateMaterials(materialsOriginal, appointment.AppointmentId);
            }
            base.OnStop();
        }
    }
}
