using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using EvteLix.Services.CheckLists;
using EvteLix.Services.Deviations;
using Xunit;

namespace EvteLix.Tests
{
    /// <summary>J23 checklist, J24 deviations: on work order WB1001 (checklist 401 with every question type), through the device.</summary>
    public class ChecklistTests
    {
        /// <summary>
        /// Shared by both tests and rewritten by the constructor before each test: a 640 by 480
        /// image cleared to one colour, so its content is the same every run.
        /// </summary>
        private static readonly string Photo = Path.Combine(TestDevice.Folder, "checklist-photo.jpg");

        public ChecklistTests()
        {
            TestApp.Start();
            TestApp.LogIn();
            using (var bitmap = new Bitmap(640, 480))
            {
                // The Graphics gets its own using so it is released before the bitmap is saved.
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.SteelBlue);
                }
                bitmap.Save(Photo, ImageFormat.Jpeg);
            }
        }

        [Fact]
        public void ChecklistIsAnsweredShownAgainRefusedWhileIncompleteAndUploadedAfterFinishing()
        {
            TestApp.LaunchAfterLogin();
            TestApp.Run("tap cardview_workorder 1");
            // Hours and an activity are already in place, so the only thing that can hold the
            // finish back is the checklist, and the screen has to stay on the details activity.
            RecordHoursAndActivity(2001);
            var screen = TestApp.Run("check radioButtonIsFinishedYes", "tap buttonConfirmFinishWorkOrder", "dialog positive");
            Assert.Contains("De taak kan niet worden afgerond zolang er vragen onbeantwoord zijn.", screen);
            Assert.Contains("== WorkOrderDetailsActivity", screen);

            // Each assert picks a widget that only one question type has: yes/no with
            // not-applicable, a value with its unit, a date not yet chosen, open text, a multiple
            // choice, and the deviation button.
            screen = TestApp.Run("menu navigation_bottom_more_options", "tap textBottomSheetInspectionReport");
            Assert.Contains("TextViewTitle TextView \"Ketel\"", screen);
            Assert.Contains("row_question_yes_no_radio_button_not_applicable", screen);
            Assert.Contains("TextViewValueType TextView \"bar\"", screen);
            Assert.Contains("TextViewSelectedDate TextView \"Geen datum gekozen\"", screen);
            Assert.Contains("EditTextOpenQuestion EditText hint", screen);
            Assert.Contains("RadioButton \"Matig\"", screen);
            Assert.Contains("ButtonAddDeviation ImageButton", screen);

            TestApp.Run("check row_question_yes_no_radio_button_yes 1", "check row_question_yes_no_radio_button_not_applicable 2",
                "type EditTextValue -,5", "type EditTextValue 1,5", "tap TextViewSelectedDate 4", "pick TextViewSelectedDate 2025-03-01",
                "type EditTextOpenQuestion Alles in orde", "check Matig 6", "camera " + Photo, "tap image_button_add_photo 1", "dialog 0");
            // Submitting and then reopening the report shows that the answers were stored, not
            // just held by the open screen.
            screen = TestApp.Run("tap submitBtn", "menu navigation_bottom_more_options", "tap textBottomSheetInspectionReport");
            Assert.Contains("row_question_yes_no_radio_button_yes RadioButton \"Ja\" [checked]", screen);
            Assert.Contains("RadioButton \"N.v.t.\" [checked]", screen);
            // The value typed with a comma comes back with a point and two decimals: 1,5 is shown
            // as 1.50.
            Assert.Contains("EditTextValue EditText \"1.50\"", screen);
            // The date picked in year-month-day order is shown back as day-month-year.
            Assert.Contains("TextViewSelectedDate TextView \"01-03-2025\"", screen);
            Assert.Contains("EditTextOpenQuestion EditText \"Alles in orde\"", screen);
            Assert.Contains("RadioButton \"Matig\" [checked]", screen);
            // The full-photo icon on the add-photo button shows that the row-1 question now has a
            // photo.
            Assert.Contains("image_button_add_photo ImageButton [ic_add_photo_full]", screen);

            // This is the same finish that was refused above, now with every question answered.
            // The wait lets the upload complete before the state is read.
            TestApp.Run("tap submitBtn", "check radioButtonIsFinishedYes", "tap buttonConfirmFinishWorkOrder", "dialog positive", "wait");
            var state = TestApp.State;
            // Here row n on the screen is question 5001+n. The yes on row 1 is 5002, the
            // not-applicable on row 2 is 5003, and the choice on row 6 is 5007.
            var questions = state.ControlelijstVragen.ToDictionary(q => q.ControlelijstVraagID);
            // Voldoet01 carries the yes/no answer as a code: 1 for yes, 3 for not applicable.
            Assert.Equal(1, questions[5002].Voldoet01);
            Assert.Equal(3, questions[5003].Voldoet01);
            Assert.Equal(1.5, questions[5004].Waarde01);
            // StartsWith, because the uploaded date text may carry more after the day.
            Assert.StartsWith("01-03-2025", questions[5005].Datum01);
            Assert.Equal("Alles in orde", questions[5006].OpenVraagTekst);
            // The choice is uploaded as its answer id, not as its label.
            Assert.Equal(6002, questions[5007].AntwoordID);
            // The camera photo goes up as a file tied to question 5002 and typed as a checklist
            // photo.
            Assert.Contains(state.Bestanden, b => b.ControlelijstVraagID == 5002 && b.FileType == (int)EvteLix.Model.AttachmentType.ChecklistPhoto);
        }

        [Fact]
        public void DeviationIsSavedListedAndUploadedWithItsPhoto()
        {
            // This first launch fills the device's pick lists before the server marks any entry
            // deleted.
            TestApp.LaunchAfterLogin();
            // Entries of the pick lists that the server marks deleted leave the device at the next full sync.
            TestApp.Webservice.UseState(state =>
            {
                state.InspectieAfwijkingen.Single(a => a.InspectieAfwijkingID == 3).Verwijderen = 1;
                state.InspectieBouwlagen.Single(b => b.InspectieBouwlaagID == 3).Verwijderen = 1;
                state.InspectieRuimten.Single(r => r.InspectieRuimteID == 3).Verwijderen = 1;
                state.InspectieNEN.Single(n => n.InspectieNENID == 1).Verwijderen = 1;
                state.AfwijkingCategorieen.Single(c => c.AfwijkingCategorieID == 1).Verwijderen = 1;
                state.InspectieAfwijkingNormen.Single(n => n.InspectieAfwijkingNormID == 3).Verwijderen = 1;
            });
            // The second launch is the sync that has to carry the deletions.
            TestApp.LaunchAfterLogin();
            // Reads the local store through the app's own service, not through the screen.
            var lists = new DeviationService();
            Assert.DoesNotContain(lists.GetInspectionDeviation(), a => a.InspectionDeviationId == 3);
            Assert.DoesNotContain(lists.GetBuildingLayers(), b => b.BuildingLayerId == 3);
            Assert.DoesNotContain(lists.GetLocations(), r => r.LocationId == 3);
            Assert.DoesNotContain(lists.GetInspectionNEN(), n => n.InspectionNENId == 1);
            Assert.DoesNotContain(lists.GetDeviationCategory(), c => c.DeviationCategoryId == 1);
            Assert.DoesNotContain(lists.GetInspectionNorm(), n => n.DeviationInspectionNormId == 3);
            // The other building layers have to stay, and this one is picked below.
            Assert.Contains(lists.GetBuildingLayers(), b => b.Name == "Kelder");

            // A remark on the question too: the upload sends the deviations of changed questions.
            TestApp.Run("tap cardview_workorder 1", "menu navigation_bottom_more_options", "tap textBottomSheetInspectionReport",
                "tap image_button_add_comment 7", "type remark Zie afwijking", "tap ButtonAddDeviation 7");
            // Location and category picked from lists the typed text has filtered; the NEN comes from the deviation's norm.
            var screen = TestApp.Run("pick autoCompleteBuildingLayer Kelder", "type autoCompleteLocation Gan", "pick autoCompleteLocation Gang",
                "type autoCompleteCategory Doc", "pick autoCompleteCategory Documentatie", "pick autoCompleteInspectionDeviation Groepenverklaring ontbreekt");
            // Neither the NEN nor the priority was typed. Both are filled once the deviation is
            // picked.
            Assert.Contains("autoInspectionNen AutoCompleteTextView \"NEN 1010 514.5\"", screen);
            Assert.Contains("txtDeviationPrio EditText \"3\"", screen);
            TestApp.Run("type txtDeviationDescription Groepenverklaring ontbreekt in de meterkast",
                "tap btnSelectDate", "pick btnSelectDate 2025-03-02", "gallery " + Photo, "tap btnPhoto", "tap TakeOrAddPhotoImageButton", "dialog 1");
            // Back from the photo screen, the deviation form shows the chosen image.
            screen = TestApp.Run("back");
            Assert.Contains("imgDeviation ImageView [bitmap", screen);

            // Saves the deviation, submits the checklist and reopens the report, so the deviation
            // is listed under its question.
            screen = TestApp.Run("tap btnSave", "tap submitBtn", "dialog positive", "menu navigation_bottom_more_options", "tap textBottomSheetInspectionReport");
            Assert.Contains("deviation_building_layer TextView \"Kelder\"", screen);
            Assert.Contains("deviation_description TextView \"Groepenverklaring ontbreekt in de meterkast\"", screen);
            // Row 7 is question 5008. Deviations are filed under the question's local Id, not its
            // ChecklistQuestionId, and exactly one has to exist.
            var saved = new DeviationService().GetDeviationsByQuestionId(new CheckListService(Android.App.Application.Context)
                .GetLocalQuestions(1001, false).Single(q => q.ChecklistQuestionId == 5008).Id).Single();
            // The picked date is stored with no time part.
            Assert.Equal(new DateTime(2025, 3, 2), saved.Date);
            Assert.Equal("Gang", saved.DeviationLocation);
            Assert.Equal("Documentatie", saved.DeviationCategory);

            // Opened again: what is typed stays when the photo screen is opened and closed.
            screen = TestApp.Run("tap deviation_description", "type txtDeviationDescription Groepenverklaring ontbreekt, geen schema", "tap btnPhoto", "back");
            // The edited description has to survive the trip to the photo screen and back before
            // it is saved.
            Assert.Contains("txtDeviationDescription EditText \"Groepenverklaring ontbreekt, geen schema\"", screen);
            // This save is what puts the edited text into the upload asserted below.
            TestApp.Run("tap btnSave");

            TestApp.Run("tap submitBtn", "dialog positive");
            RecordHoursAndActivity(2001);
            // Closing with not finished still sends the deviation. The wait lets the upload
            // complete before the state is read.
            TestApp.Run("check radioButtonIsFinishedNo", "tap buttonConfirmFinishWorkOrder", "dialog positive", "wait");
            var state = TestApp.State;
            // The deviation was saved twice but arrives as one record carrying the second
            // description.
            var deviation = state.ControlelijstVraagAfwijkingen.Single();
            Assert.Equal(5008, deviation.ControlelijstVraagID);
            Assert.Equal("Kelder", deviation.Bouwlaag);
            Assert.Equal("Gang", deviation.Ruimte);
            // The NEN text that was filled in by itself goes up as Bepaling.
            Assert.Equal("NEN 1010 514.5", deviation.Bepaling);
            Assert.Equal(3, deviation.Prioriteit);
            Assert.Equal("Groepenverklaring ontbreekt, geen schema", deviation.Omschrijving);
            var files = state.Bestanden.Where(b => b.AfwijkingID == deviation.ControlelijstVraagAfwijkingID).ToList();
            Assert.Equal(2, files.Count);
            Assert.All(files, f => Assert.True(File.Exists(Path.Combine(TestApp.Webservice.StateFolder, f.Pad))));
        }

        /// <summary>Hours 08:00-12:00 and an activity line, saved as the hours and activities screens save them.</summary>
        private static void RecordHoursAndActivity(int appointmentId)
        {
            TestApp.PutHours(appointmentId, 1, 8, 0, 12, 0);
            TestApp.SaveActivity(appointmentId, "Ketel gereinigd");
        }
    }
}
