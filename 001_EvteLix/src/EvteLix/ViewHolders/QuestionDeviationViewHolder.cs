/*
 * Lists the deviations recorded for one checklist question and opens DeviationActivity to add or
 * view one. BindQuestion loads the deviations on a background task, then posts to the main looper
 * to refill the list shared with the adapter and to toggle the empty-state text. Adding passes the
 * work order id, a JSON deviation carrying only the question id, and the next order number.
 * Tapping a saved deviation passes that deviation as JSON. Click handlers are hooked in Initialize
 * and removed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using EvteLix.Activities;
using EvteLix.Adapters;
using EvteLix.Extensions;
using EvteLix.Model;
using EvteLix.Services.Deviations;
using Object = System.Object;

namespace EvteLix.ViewHolders
{
    public class QuestionDeviationViewHolder : QuestionViewHolder
    {
        /// <summary>
        /// Same list instance handed to the adapter in the constructor; it is cleared and refilled
        /// in place, never reassigned.
        /// </summary>
        private List<Deviation> deviations;
        private DeviationService deviationService;
        private RecyclerView.LayoutManager layoutManager;
        private DeviationAdapter recyclerViewAdapter;

        public RecyclerView RecyclerViewDeviations { get; set; }
        public TextView TextViewDeviationEmpty { get; set; }
        public ImageButton ButtonAddDeviation { get; set; }

        public QuestionDeviationViewHolder(View itemView, bool isActiveWorkOrder) : base(itemView, isActiveWorkOrder)
        {
            RecyclerViewDeviations = itemView.FindViewById<RecyclerView>(Resource.Id.RecyclerViewDeviations);
            TextViewDeviationEmpty = itemView.FindViewById<TextView>(Resource.Id.TextViewDeviationEmpty);
            ButtonAddDeviation = itemView.FindViewById<ImageButton>(Resource.Id.ButtonAddDeviation);
            deviationService = new DeviationService();
            deviations = new List<Deviation>();

            layoutManager = new LinearLayoutManager(this.ItemView.Context);
            RecyclerViewDeviations.SetLayoutManager(layoutManager);

            // The adapter is created with the still-empty list; its contents arrive later in
            // BindQuestion.
            recyclerViewAdapter = new DeviationAdapter(deviations);
            RecyclerViewDeviations.SetAdapter(recyclerViewAdapter);
        }

        public override void BindQuestion(Question viewHolderQuestion)
        {
            base.BindQuestion(viewHolderQuestion);
            // The service call runs off the UI thread; only the posted block touches views and the
            // list.
            System.Threading.Tasks.Task.Run(() =>
            {
                var deviationsByQuestionId = deviationService.GetDeviationsByQuestionId(ViewHolderQuestion.Id);
                // A Handler on the main looper brings the result back to the UI thread; the
                // context is taken from the base class's photo button.
                new Handler(AddPhotoImageButton.Context.MainLooper).Post(() =>
                {
                    // The adapter reads the list on the UI thread: change it only there
                    deviations.Clear();
                    deviations.AddRange(deviationsByQuestionId);
                    recyclerViewAdapter.NotifyDataSetChanged();
                    // With no deviations the list stays empty and the placeholder text is shown
                    // instead.
                    if (deviations.Any())
                    {
                        TextViewDeviationEmpty.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        TextViewDeviationEmpty.Visibility = ViewStates.Visible;
                        TextViewDeviationEmpty.Text =
                            ItemView.Context.Resources.GetString(Resource.String.questions_no_deviations_found);
                    }
                });
            });
        }

        public override void Initialize()
        {
            base.Initialize();
            recyclerViewAdapter.ItemClick += RecyclerViewAdapter_OnItemClick;
            ButtonAddDeviation.Click += ButtonAddDeviation_Click;
        }

        protected override void Dispose(bool disposing)
		{
			recyclerViewAdapter.ItemClick -= RecyclerViewAdapter_OnItemClick;
			ButtonAddDeviation.Click -= ButtonAddDeviation_Click;

			base.Dispose(disposing);
		}

		protected override void DisableWhenInactive()
		{
			RecyclerViewDeviations?.SetInactive();
			TextViewDeviationEmpty?.SetInactive();
			ButtonAddDeviation?.SetInactive();
		}

		private void ButtonAddDeviation_Click(object sender, EventArgs e)
        {
            var deviationActivityIntent = new Intent(ItemView.Context, typeof(DeviationActivity));
            deviationActivityIntent.PutExtra(BUNDLE_WORK_ORDER_ID, ViewHolderQuestion.WorkOrderId);
            deviationActivityIntent.PutExtra(BUNDLE_DEVIATION,
                JsonConvert.SerializeObject(new Deviation {QuestionId = ViewHolderQuestion.Id}));
            // The order number is one past the current count, so with two deviations listed the
            // new one gets 3.
            deviationActivityIntent.PutExtra(BUNDLE_ORDER_NUMBER, deviations.Count() + 1);
            ItemView.Context.StartActivity(deviationActivityIntent);
        }

        private void RecyclerViewAdapter_OnItemClick(object sender, int position)
        {
            var deviation = deviations[position];
            // Only deviations with an Id above zero are opened; a tap on any other row does
            // nothing.
            if (deviation.Id > 0)
            {
                var deviationActivityIntent = new Intent(ItemView.Context, typeof(DeviationActivity));
                deviationActivityIntent.PutExtra(BUNDLE_WORK_ORDER_ID, ViewHolderQuestion.WorkOrderId);
                deviationActivityIntent.PutExtra(BUNDLE_DEVIATION, JsonConvert.SerializeObject(deviation));
                ItemView.Context.StartActivity(deviationActivityIntent);
            }
        }
    }
}
