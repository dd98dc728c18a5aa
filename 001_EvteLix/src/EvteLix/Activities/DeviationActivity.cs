/*
 * Edits a single deviation, either an existing one passed in as JSON or a new one, and saves it
 * through DeviationService. OnCreate reads the intent, fills the text fields and loads the six
 * lookup lists, and only then builds the five autocomplete fields from those lists. Picks in the
 * autocompletes are written straight onto the deviation object. Number, priority, drawing number,
 * date and description are copied from the views only when Save runs. Choosing a category narrows
 * the inspection list and rebuilds every autocomplete, and choosing an inspection can fill the
 * priority and NEN fields from the norm table for the work order.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Serilog;
using EvteLix.Fragments;
using EvteLix.Model;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace EvteLix.Activities
{
    [Activity(Label = "AFWIJKINGEN", Theme = "@style/TalleNorAndroidBase")]
    public class DeviationActivity : BaseActivity
    {
        /// <summary>
        /// Deserialized from the BundleDeviation extra. SetFields, Save and the item-click handlers
        /// all read or write it, so they require that extra to be supplied.
        /// </summary>
        private Deviation deviation;
        private System.Collections.Generic.List<DeviationBuildingLayer> buildingLayers;
        private System.Collections.Generic.List<DeviationLocation> locations;
        private System.Collections.Generic.List<DeviationInspection> deviationInspections;
        private System.Collections.Generic.List<DeviationInspectionNEN> inspectionsNen;
        private System.Collections.Generic.List<DeviationCategory> categories;
        /// <summary>
        /// Norm rows that link a work-order norm id and an inspection id to a priority and a NEN
        /// inspection id. Only TxtInspectionDeviation_ItemClick reads them.
        /// </summary>
        private System.Collections.Generic.List<DeviationInspectionNorm> norm;
        private AutoCompleteTextView txtBuildingLayers;
        private AutoCompleteTextView txtLocations;
        private AutoCompleteTextView txtInspectionDeviation;
        private AutoCompleteTextView txtInspectionNen;
        private AutoCompleteTextView txtCategory;
        private EditText number;
        private EditText description;
        private EditText prio;
        private EditText drawNumber;
        private TextView txtDateSelected;
        /// <summary>
        /// Order number from the intent, used to prefill the number field of a new deviation. A
        /// value of 0 means none and leaves the field empty.
        /// </summary>
        private int deviationOrderNumber;
        /// <summary>
        /// Holds the date copied to the deviation on save. It starts from the passed deviation's
        /// date and is replaced by the date picker callback.
        /// </summary>
        private DateTime selectedDate;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_deviation);
            Log.Information("DeviationActivity started");
            InitMenuWithCloseButton();

            SetToolBarColor(FindViewById<Toolbar>(Resource.Id.toolbar));

            var jsonDeviation = Intent.GetStringExtra(BundleDeviation);
            if (!string.IsNullOrEmpty(jsonDeviation))
            {
                deviation = JsonConvert.DeserializeObject<Deviation>(jsonDeviation);
                if (deviation != null)
                {
                    selectedDate = deviation.Date;
                }
            }
            deviationOrderNumber = Intent.GetIntExtra(BundleOrderNumber, 0);

            // SetFields must run first because it looks up txtDateSelected, which the date picker
            // callback writes to.
            SetFields();
            GetPrefilledDeviationData();
            InitDatePicker();
            // Must follow GetPrefilledDeviationData, since the autocomplete adapters are built
            // from the lists that method loads.
            InitAutoCompleteTextViews();
            InitButtons();
        }

        protected override void OnRestart()
        {
            // Refreshes the view references and the deviation image without overwriting what the
            // user typed, for example when coming back to this screen from the photo activity.
            SetFields(true);
            base.OnRestart();
        }

        private void Save()
        {
            // Empty text becomes 0. Other text goes through Convert.ToInt32, which throws
            // FormatException for non-numeric input.
            deviation.Number = string.IsNullOrEmpty(number.Text) ? 0 : Convert.ToInt32(number.Text);
            deviation.Prio = string.IsNullOrEmpty(prio.Text) ? 0 : Convert.ToInt32(prio.Text);
            deviation.DrawNumber = drawNumber.Text;
            deviation.Date = selectedDate;
            deviation.Description = description.Text;

            // The checklist question id is looked up from the deviation's QuestionId rather than
            // taken from the form.
            deviation.ChecklistQuestionId = CheckListService.GetQuestion(deviation.QuestionId).ChecklistQuestionId;
            Log.Information("Save deviation {deviation}", deviation);

            DeviationService.SaveDeviation(deviation);
            Finish();
        }

        private void SetFields(bool restarted = false)
        {
            number = FindViewById<EditText>(Resource.Id.edtDeviationNumber);
            description = FindViewById<EditText>(Resource.Id.txtDeviationDescription);
            prio = FindViewById<EditText>(Resource.Id.txtDeviationPrio);
            drawNumber = FindViewById<EditText>(Resource.Id.txtDeviationDrawNumber);
            txtDateSelected = FindViewById<TextView>(Resource.Id.txtDateSelected);

            // A saved deviation (positive Id) fills every field on first display, while a new one
            // only gets the order number, shown blank when it is 0. On a restart neither branch
            // runs.
            if (deviation.Id > 0 && !restarted)
            {
                number.Text = deviation.Number.ToString();
                description.Text = deviation.Description;
                prio.Text = deviation.Prio.ToString();
                drawNumber.Text = deviation.DrawNumber;
                txtDateSelected.Text = deviation.Date.ToLongDateString();
            }
            else if (!restarted)
            {
                number.Text = deviationOrderNumber == 0 ? string.Empty : deviationOrderNumber.ToString();
            }

            ImageView imageView = FindViewById<ImageView>(Resource.Id.imgDeviation);
            // Loads the deviation-type image for the current work order and passes it, with the
            // image view, to SetImage.
            Image image = ImageService.GetImage(i => i.WorkOrderId == workOrder.WorkOrderId && i.ImageType == ImageType.Deviation, true);

            SetImage(image, imageView);
        }

        private void GetPrefilledDeviationData()
        {
            this.buildingLayers = DeviationService.GetBuildingLayers();
            this.locations = DeviationService.GetLocations();
            this.deviationInspections = DeviationService.GetInspectionDeviation();
            this.inspectionsNen = DeviationService.GetInspectionNEN();
            this.categories = DeviationService.GetDeviationCategory();
            this.norm = DeviationService.GetInspectionNorm();
        }

        private void InitDatePicker()
        {
            ImageButton btnDateSelected = FindViewById<ImageButton>(Resource.Id.btnSelectDate);
            btnDateSelected.Click += BtnSelectDate_Click;
        }

        private void BtnSelectDate_Click(object sender, EventArgs e)
        {
            // The callback stores the picked date for Save and shows it in long date format
            // straight away.
            DatePickerFragment frag = DatePickerFragment.NewInstance(delegate (DateTime date)
            {
                selectedDate = date;
                txtDateSelected.Text = date.ToLongDateString();
            });

            frag.Show(FragmentManager, DatePickerFragment.TAG);
        }

        private void InitAutoCompleteTextViews()
        {
            txtBuildingLayers = FindViewById<AutoCompleteTextView>(Resource.Id.autoCompleteBuildingLayer);
            txtBuildingLayers.Adapter = new ArrayAdapter(
                this,
                Android.Resource.Layout.SimpleDropDownItem1Line,
                buildingLayers.Select(x => x.Name).ToArray());
            // Removing each handler before adding it keeps exactly one subscription per event,
            // because this method runs again from the category handlers on the same views.
            txtBuildingLayers.FocusChange -= TxtBuildingLayers_FocusChange;
            txtBuildingLayers.FocusChange += TxtBuildingLayers_FocusChange;
            txtBuildingLayers.ItemClick -= TxtBuildingLayers_ItemClick;
            txtBuildingLayers.ItemClick += TxtBuildingLayers_ItemClick;

            txtLocations = FindViewById<AutoCompleteTextView>(Resource.Id.autoCompleteLocation);
            txtLocations.Adapter = new ArrayAdapter(
                this,
                Android.Resource.Layout.SimpleDropDownItem1Line,
                locations.Select(x => x.Name).ToArray());
            txtLocations.FocusChange -= TxtLocations_FocusChange;
            txtLocations.FocusChange += TxtLocations_FocusChange;
            txtLocations.ItemClick -= TxtLocations_ItemClick;
            txtLocations.ItemClick += TxtLocations_ItemClick;

            txtInspectionDeviation = FindViewById<AutoCompleteTextView>(Resource.Id.autoCompleteInspectionDeviation);
            txtInspectionDeviation.Adapter = new ArrayAdapter(
                this,
                Android.Resource.Layout.SimpleDropDownItem1Line,
                deviationInspections.Select(x => x.Name).ToArray());
            txtInspectionDeviation.FocusChange -= TxtInspectionDeviation_FocusChange;
            txtInspectionDeviation.FocusChange += TxtInspectionDeviation_FocusChange;
            txtInspectionDeviation.ItemClick -= TxtInspectionDeviation_ItemClick;
            txtInspectionDeviation.ItemClick += TxtInspectionDeviation_ItemClick;

            txtInspectionNen = FindViewById<AutoCompleteTextView>(Resource.Id.autoInspectionNen);
            txtInspectionNen.Adapter = new ArrayAdapter(
                this,
                Android.Resource.Layout.SimpleDropDownItem1Line,
                inspectionsNen.Select(x => x.Name).ToArray());
            txtInspectionNen.FocusChange -= TxtInspectionNen_FocusChange;
            txtInspectionNen.FocusChange += TxtInspectionNen_FocusChange;
            txtInspectionNen.ItemClick -= TxtInspectionNen_ItemClick;
            txtInspectionNen.ItemClick += TxtInspectionNen_ItemClick;

            txtCategory = FindViewById<AutoCompleteTextView>(Resource.Id.autoCompleteCategory);
            txtCategory.Adapter = new ArrayAdapter(
                this,
                Android.Resource.Layout.SimpleDropDownItem1Line,
                categories.Select(x => x.Name).ToArray());
            txtCategory.FocusChange -= TxtCategory_FocusChange;
            txtCategory.FocusChange += TxtCategory_FocusChange;
            txtCategory.ItemClick -= TxtCategory_ItemClick;
            txtCategory.ItemClick += TxtCategory_ItemClick;

            // For a saved deviation, each rebuild also resets the five texts from the deviation.
            // This is why TxtCategory_ItemClick stores the picked category before it rebuilds.
            if (deviation.Id > 0)
            {
                txtBuildingLayers.Text = deviation.DeviationBuildingLayer;
                txtLocations.Text = deviation.DeviationLocation;
                txtInspectionDeviation.Text = deviation.DeviationInspection;
                txtInspectionNen.Text = deviation.DeviationInspectionNen;
                txtCategory.Text = deviation.DeviationCategory;
            }
        }

        private void TxtCategory_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            // FocusChange fires both when focus is gained and when it is lost. Whenever the
            // category is empty, the inspection list is reset to the full unfiltered set and all
            // adapters are rebuilt.
            if (string.IsNullOrEmpty(txtCategory.Text))
            {
                this.deviationInspections = DeviationService.GetInspectionDeviation();
                InitAutoCompleteTextViews();
            }

            txtCategory.ShowDropDown();
        }

        private void TxtInspectionNen_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            txtInspectionNen.ShowDropDown();
        }

        private void TxtInspectionDeviation_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            txtInspectionDeviation.ShowDropDown();
        }

        private void TxtBuildingLayers_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            txtBuildingLayers.ShowDropDown();
        }

        private void TxtLocations_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            txtLocations.ShowDropDown();
        }

        private void TxtCategory_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // At this point the text equals the picked item's name, so First finds it; First
            // throws if no category has that name.
            var category = categories.First(x => x.Name == txtCategory.Text);
            deviation.DeviationCategory = category.Name;

            // Keeps only the inspections of the chosen category. For example, picking a category
            // whose DeviationCategoryId is 3 leaves only inspections with InspectionCategoryId 3
            // in the inspection dropdown.
            this.deviationInspections = DeviationService.GetInspectionDeviation().Where(x => x.InspectionCategoryId == category.DeviationCategoryId).ToList();
            InitAutoCompleteTextViews();
        }

        private void TxtInspectionNen_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Only a picked value is stored. Text that is typed but never picked from the list
            // does not reach the deviation, because Save does not read the autocompletes.
            deviation.DeviationInspectionNen = txtInspectionNen.Text;
        }

        private void TxtInspectionDeviation_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var inspectionDeviation = deviationInspections.First(x => x.Name == txtInspectionDeviation.Text);
            deviation.DeviationInspection = inspectionDeviation.Name;

            // Matches on both the work order's NormId and the picked inspection. When no norm
            // matches, the priority and NEN fields are left as they are.
            var inspectionNorm = norm.Where(x => x.InspectionNormId == workOrder.NormId && x.InspectionDeviationId == inspectionDeviation.InspectionDeviationId).FirstOrDefault();

            if (inspectionNorm == null)
            {
                return;
            }

            // A norm priority of 0 or less leaves the user's priority unchanged.
            if (inspectionNorm.Prio > 0)
            {
                prio.Text = inspectionNorm.Prio.ToString();
            }

            // The NEN inspection is filled into both the view and the deviation only when the norm
            // gives a positive NEN id that exists in the list with a non-empty name.
            if (inspectionNorm.InspectionNENId > 0)
            {
                var inspectionNen = inspectionsNen.Where(x => x.InspectionNENId == inspectionNorm.InspectionNENId).FirstOrDefault();

                if (inspectionNen != null && !string.IsNullOrEmpty(inspectionNen.Name))
                {
                    txtInspectionNen.Text = inspectionNen.Name;
                    deviation.DeviationInspectionNen = inspectionNen.Name;
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as the NEN field: the location is stored from the view text
        /// only when an item is picked from the dropdown.
        /// </summary>
        private void TxtLocations_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            deviation.DeviationLocation = txtLocations.Text;
        }

        private void TxtBuildingLayers_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            deviation.DeviationBuildingLayer = txtBuildingLayers.Text;
        }

        private void InitButtons()
        {
            ImageButton btnSave = FindViewById<ImageButton>(Resource.Id.btnSave);
            btnSave.Click += BtnSave_Click;

            Button btnPhoto = FindViewById<Button>(Resource.Id.btnPhoto);
            btnPhoto.Click += BtnPhoto_Click;
        }

        private void BtnPhoto_Click(object sender, EventArgs e)
        {
            Intent intentPhoto = new Intent(this, typeof(PhotoActivity));
            // Sends the question id the deviation holds at this moment, since Save has not run
            // yet, and sends the image type as its int value.
            intentPhoto.PutExtra(BundleQuestionId, deviation.ChecklistQuestionId);
            intentPhoto.PutExtra(BundleImageType, (int)ImageType.Deviation);
            StartActivity(intentPhoto);
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            Save();
        }
    }
}
