/*
 * Shows a work order's checklist questions in a RecyclerView, lets the user attach a photo to an
 * answer, and saves and validates the checklist. OnCreate builds the views and restores the
 * selected question from saved state. It then loads the questions on a background task that hands
 * the list to the UI thread, and a continuation swaps in the restored question and clears
 * validation flags. A photo click sets selectedQuestion and selectedQuestionPosition, which the
 * inherited PickOrChoosePhotoAction and BeforeSavePhotoAction callbacks read when an image
 * arrives. Saving, back press, pause and destroy all run IsValidChecklist, which highlights
 * unanswered rows and sets the work order's ChecklistComplete flag.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Newtonsoft.Json;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EvteLix.AdapterWrappers;
using EvteLix.Adapters;
using EvteLix.Dialogs;
using EvteLix.Model;
using EvteLix.ViewHolders;

namespace EvteLix.Activities
{
    [Activity(Theme = "@style/CoCoAndroidBase")]
    public class ChecklistActivity : BaseActivity
    {
        private RecyclerView recyclerView;
        private ChecklistQuestionAdapter adapter;
        /// <summary>
        /// This list instance is also passed to ChecklistQuestionAdapter, so it is cleared and
        /// refilled in place rather than replaced.
        /// </summary>
        private List<QuestionAdapterWrapper> questionAdapterWrappers = new List<QuestionAdapterWrapper>();
        private ProgressBar loadingProgressBar;

        /// <summary>
        /// The question whose photo is being handled. It is set by OnQuestionAddPhotoClicked or
        /// restored from saved state, and read by the photo callbacks and the view dialog.
        /// </summary>
        private Question selectedQuestion;
        /// <summary>
        /// Adapter position of selectedQuestion, used to find its view holder when a photo arrives.
        /// It is -1 when restored without a saved value.
        /// </summary>
        private int selectedQuestionPosition;
        private ViewPhotoDialog viewPhotoDialog;
        private ViewOrReplacePhotoDialog viewOrReplacePhotoDialog;

        #region Android Methods
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ChecklistLayout);

            Log.Information("ChecklistActivity started");

            InitMenuWithHomeButtonDisabled();
            InitProgressbar();
            // Must run before the load continuation and the QuestionAddPhotoClicked subscription
            // below, because both use adapter.
            InitRecyclerView();
            InitButtons();
            SetTitle();
            SetToolBarColor(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.mainToolBar));

            if (savedInstanceState != null)
            {
                // The -1 defaults mark a missing key. An id of 0 or less leaves selectedQuestion
                // null.
                var selectedQuestionId = savedInstanceState.GetInt("SelectedQuestionId", -1);
                selectedQuestionPosition = savedInstanceState.GetInt("SelectedQuestionPosition", -1);

                if (selectedQuestionId > 0)
                {
                    selectedQuestion = CheckListService.GetQuestion(selectedQuestionId);
                }
            }

            LoadQuestions().ContinueWith(t =>
            {
                // On the UI thread, after LoadQuestions filled the list there
                RunOnUiThread(() =>
                {
                    // With an empty checklist the loader has already shown a toast, so there is
                    // nothing to restore or validate.
                    if (!questionAdapterWrappers.Any())
                    {
                        return;
                    }

                    if (selectedQuestion != null)
                    {
                        // Replaces the freshly loaded instance with the restored question, so the
                        // list row and the photo callbacks point at the same object.
                        var questionAdapterWrapper = questionAdapterWrappers.FirstOrDefault(qaw => qaw.Question.Id == selectedQuestion.Id);

                        questionAdapterWrapper.Question = selectedQuestion;
                    }

                    // Clears IsValidated on every answer, so validation state starts fresh each
                    // time the list loads.
                    SetValidation();

                    adapter.NotifyDataSetChanged();
                });
            });

            InitDialogs();

            // Stores the chosen image on the selected question's answer. It refreshes only that
            // row, and the null-conditional skips the refresh when the row is not bound to a view
            // holder.
            PickOrChoosePhotoAction = (bytes, image) =>
            {
                CheckListService.UpdateQuestionAnswerPhoto(selectedQuestion, image);

                ((QuestionViewHolder)recyclerView.FindViewHolderForAdapterPosition(selectedQuestionPosition))?.UpdatePhoto();
            };

            // Tags the image with the checklist photo type and the selected question's ids before
            // the base class saves it.
            BeforeSavePhotoAction = image =>
            {
                image.ImageType = ImageType.PhotoChecklist;
                image.ChecklistQuestionId = selectedQuestion.ChecklistQuestionId;
                image.QuestionId = selectedQuestion.Id;

                return image;
            };

            adapter.QuestionAddPhotoClicked += OnQuestionAddPhotoClicked;
        }

        /// <summary>
        /// Sorts questions by Order and wraps each one off the UI thread. Only the list swap and
        /// the UI changes are posted back.
        /// </summary>
        private Task LoadQuestions() => Task.Run(() =>
        {
            var localQuestions = CheckListService.GetLocalQuestions(workOrder.WorkOrderId, false).OrderBy(q => q.Order);

            var questionAdapterWrappersData = localQuestions
                                                .Select(q => new QuestionAdapterWrapper { Question = q })
                                                .ToList();

            RunOnUiThread(() =>
            {
                // The adapter reads the list on the UI thread: change it only there
                questionAdapterWrappers.Clear();
                questionAdapterWrappers.AddRange(questionAdapterWrappersData);
                loadingProgressBar.Visibility = ViewStates.Gone;

                // Even with no questions the spinner is hidden, and the user is told nothing was
                // found.
                if (!localQuestions.Any())
                {
                    ShowToastMessage(Resource.String.could_not_find_checklist_questions);
                    Log.Error("InitRecyclerView - Could not find any questions");
                }
            });
        });

        private void InitProgressbar()
        {
            loadingProgressBar = FindViewById<ProgressBar>(Resource.Id.loadingProgressBar);
            loadingProgressBar.Visibility = ViewStates.Visible;
        }


        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            // Keys are written only when a question is selected; OnCreate reads them with -1
            // defaults.
            if (selectedQuestion != null)
            {
                outState.PutInt("SelectedQuestionId", selectedQuestion.Id);
                outState.PutInt("SelectedQuestionPosition", selectedQuestionPosition);
            }
        }

        protected override void OnPause()
        {
            base.OnPause();

            // Stores completeness whenever the activity leaves the foreground, even without a
            // save. IsValidChecklist also updates row highlights as a side effect.
            workOrder.ChecklistComplete = IsValidChecklist();
            WorkOrderService.Update(workOrder);
        }

        protected override void OnDestroy()
        {
            workOrder.ChecklistComplete = IsValidChecklist();
            WorkOrderService.Update(workOrder);

            // Unsubscribes the handler added in OnCreate before the activity is torn down.
            adapter.QuestionAddPhotoClicked -= OnQuestionAddPhotoClicked;

            base.OnDestroy();
        }

        /// <summary>
        /// PickOrTakePhotoDialog is an inherited member; the replace path below reuses it.
        /// </summary>
        private void InitDialogs()
        {
            PickOrTakePhotoDialog = new PickOrTakePhotoDialog(this);

            viewPhotoDialog = new ViewPhotoDialog(this);
            viewOrReplacePhotoDialog = new ViewOrReplacePhotoDialog(this);

            viewOrReplacePhotoDialog.ViewPhotoClicked += ViewOrReplacePhotoDialog_OnViewPhotoClicked;
            viewOrReplacePhotoDialog.ReplacePhotoClicked += ViewOrReplacePhotoDialog_OnReplacePhotoClicked;
        }

        private void ViewOrReplacePhotoDialog_OnReplacePhotoClicked(object sender, EventArgs e)
        {
            PickOrTakePhotoDialog.Show();
        }

        private void ViewOrReplacePhotoDialog_OnViewPhotoClicked(object sender, EventArgs e)
        {
            // Reached only after OnQuestionAddPhotoClicked set selectedQuestion to a question
            // whose answer has a non-empty photo path.
            var bitmap = Android.Graphics.BitmapFactory.DecodeFile(selectedQuestion.Answer.PhotoFileSystemPath);

            viewPhotoDialog.Show(bitmap);
        }

        private void OnQuestionAddPhotoClicked(object sender, QuestionViewHolder.ClickedQuestionDetailsEventArgs e)
        {
            if (e.Question.Answer == null)
            {
                // No answer to hold the photo
                return;
            }

            selectedQuestion = e.Question;
            selectedQuestionPosition = e.Position;

            // If the answer already has a photo, the user can view or replace it; otherwise the
            // flow goes straight to picking or taking one.
            if (!string.IsNullOrEmpty(e.Question.Answer.PhotoFileSystemPath))
            {
                viewOrReplacePhotoDialog.Show();
            }
            else
            {
                PickOrTakePhotoDialog.Show();
            }
        }

        private void InitButtons()
        {
            FindViewById<ImageButton>(Resource.Id.submitBtn).Click += SaveBtn_Click;
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            SaveCheckList();
        }

        public override void OnBackPressed()
        {
            // Base is not called, so leaving the screen goes through the same validation and
            // navigation as the submit button.
            SaveCheckList();
        }

        /// <summary>
        /// This is async void so it can await the confirmation dialog. The steps run in order: hide
        /// the keyboard, validate, write changed questions, then either close or ask the user.
        /// </summary>
        private async void SaveCheckList()
        {
            var inputMethodManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
            if (CurrentFocus != null)
            {
                inputMethodManager.HideSoftInputFromWindow(CurrentFocus.WindowToken, 0);
            }

            workOrder.ChecklistComplete = IsValidChecklist();

            Log.Information("SaveCheckList - workOrder {WorkOrderId}. ChecklistComplete: {ChecklistComplete}", workOrder.WorkOrderId, workOrder.ChecklistComplete);

            // Only questions flagged HasChanged are written. The query is evaluated by the
            // foreach.
            var questionsToSave = questionAdapterWrappers
                                .Where(qw => qw.Question.HasChanged)
                                .Select(qaw => qaw.Question);

            foreach (var question in questionsToSave)
            {
                CheckListService.Update(question);
            }

            if (workOrder.ChecklistComplete)
            {
                WorkOrderService.Update(workOrder);

                Log.Information("SaveBtn_Click - workorder {workOrder} has been validated", workOrder.WorkOrderId);
                // Every loaded question is passed, including titles and rows skipped during
                // validation.
                CheckListService.SetQuestionsAsValidated(questionAdapterWrappers.Select(qaw => qaw.Question).ToList());
                CloseActivityAndOpenDetails();
            }
            else
            {
                //show error message
                Log.Information("SaveBtn_Click - workorder {workOrder} has missing values", workOrder.WorkOrderId);

                // Continue closes the screen with CompleteOrderWithIncompleteChecklist set. Return
                // stays on the checklist and shows a toast.
                if (await ShowFinishConfirmationDialog(this))
                {
                    Log.Error("SaveBtn_Click - workorder {workOrder} has missing values. ContinueFinishAppointment: True", workOrder.WorkOrderId);
                    //atm do the same as one would when everything is ok 
                    workOrder.CompleteOrderWithIncompleteChecklist = true;
                    WorkOrderService.Update(workOrder);

                    CloseActivityAndOpenDetails();
                }
                else
                {
                    Log.Error("SaveBtn_Click - workorder {workOrder} has missing values. ContinueFinishAppointment: False", workOrder.WorkOrderId);
                    ShowToastMessage(Resource.String.error_checklist_not_complete);
                }
            }
        }

        private void CloseActivityAndOpenDetails()
        {
            Finish();

            Intent intent = new Intent(this, typeof(WorkOrderDetailsActivity));
            StartActivity(intent, new Bundle());
        }

        /// <summary>
        /// Rows with a null answer or Unknown type are skipped and never fail validation; a warning
        /// is logged for skipped rows that are not titles. Unanswered or incomplete rows get
        /// ShowUnanswered and a refresh, and the rest clear it and mark their answer validated.
        /// Example: with three answerable rows where only the second is unanswered, the result is
        /// false and only the second row is highlighted.
        /// </summary>
        private bool IsValidChecklist()
        {
            bool hasValidAnswers = true;

            foreach (var question in questionAdapterWrappers)
            {
                if (question.Question.Answer == null || question.Question.Type == QuestionType.Unknown)
                {
                    if (question.Question.Type != QuestionType.Title && question.Question.Type != QuestionType.Unknown)
                    {
                        Log.Warning($"Question answer is null, ChecklistQuestionId = {question.Question.ChecklistQuestionId}, QuestionType = {question.Question.Type}");
                    }

                    continue;
                }

                if (!question.HasAnswer || question.IsNotComplete)
                {
                    question.ShowUnanswered = true;
                    // The row position is taken as Order minus one, so Order 1 refreshes position
                    // 0. This matches the list when Orders run from 1 without gaps.
                    adapter.NotifyItemChanged(question.Question.Order - 1);

                    Log.Information($@"
                    Validation - question with id {question.Question.Id} has missing values, 
                    question type = {question.Question.Type}, 
                    ChecklistQuestionId = {question.Question.ChecklistQuestionId}, 
                    hasAnswer = {question.HasAnswer}, 
                    IsNotComplete = {question.IsNotComplete}, 
                    Order = {question.Question.Order}");

                    // Logs the multiple choice answers as JSON to show which parts are missing.
                    if (question.Question.Answer.AnswerMultipleChoice != null)
                    {
                        var answers = JsonConvert.SerializeObject(question.Question.Answer.AnswerMultipleChoice);
                        Log.Information("Multiple choice answers is " + answers);
                    }

                    hasValidAnswers = false;
                    continue;
                }

                question.ShowUnanswered = false;
                question.Question.Answer.IsValidated = true;
            }

            return hasValidAnswers;
        }

        private void InitRecyclerView()
        {
            recyclerView = FindViewById<RecyclerView>(Resource.Id.rvQuestion);
            recyclerView.HasFixedSize = true;

            RecyclerView.RecycledViewPool recycledViewPool = recyclerView.GetRecycledViewPool();
            // View types are QuestionType values. These caps keep more spare views per type, so
            // long lists of one type can reuse views instead of inflating new ones.
            recycledViewPool.SetMaxRecycledViews((int)QuestionType.Unknown, 20);
            recycledViewPool.SetMaxRecycledViews((int)QuestionType.Photo, 30);
            recycledViewPool.SetMaxRecycledViews((int)QuestionType.TextSuggestion, 30);
            recycledViewPool.SetMaxRecycledViews((int)QuestionType.Open, 25);
            recycledViewPool.SetMaxRecycledViews((int)QuestionType.BulletList, 25);
            recycledViewPool.SetMaxRecycledViews((int)QuestionType.Title, 20);
            recycledViewPool.SetMaxRecycledViews((int)QuestionType.MultipleChoice, 20);
            recycledViewPool.SetMaxRecycledViews((int)QuestionType.Value, 30);
            recycledViewPool.SetMaxRecycledViews((int)QuestionType.Value, 17);
            recycledViewPool.SetMaxRecycledViews((int)QuestionType.YesNo, 22);

            LinearLayoutManager layoutManager = new LinearLayoutManager(this);
            recyclerView.SetLayoutManager(layoutManager);

            // The adapter gets the shared wrapper list along with appointment.IsActive.
            adapter = new ChecklistQuestionAdapter(questionAdapterWrappers, appointment.IsActive);

            recyclerView.SetAdapter(adapter);
        }

        private void SetTitle()
        {
            Title = workOrder.Checklist.IsInspectionReport ? GetString(Resource.String.title_screen_checklist_inspection_report) : GetString(Resource.String.title_screen_checklist);
        }

        private void SetValidation()
        {
            questionAdapterWrappers.ForEach(w =>
            {
                if (w.Question.Answer != null)
                {
                    w.Question.Answer.IsValidated = false;
                }
            });
        }

        /// <summary>
        /// Wraps an AlertDialog in a TaskCompletionSource so SaveCheckList can await the button
        /// choice. TrySetResult ignores a second completion. Closing the dialog without a button
        /// leaves the task pending, so nothing further happens.
        /// </summary>
        private Task<bool> ShowFinishConfirmationDialog(Context context)
        {
            TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();

            RunOnUiThread(() =>
            {
                using (var builder = new AlertDialog.Builder(context))
                {
                    builder.SetTitle(Resource.String.dialog_unfinished_task_title);
                    builder.SetMessage(Resource.String.dialog_unfinished_message_question);
                    builder.SetPositiveButton(Resource.String.dialog_continue, (sender, args) => { tcs.TrySetResult(true); });
                    builder.SetNegativeButton(Resource.String.dialog_return, (sender, args) => { tcs.TrySetResult(false); });
                    builder.Show();
                }
            });

            return tcs.Task;
        }
        #endregion
    }
}
