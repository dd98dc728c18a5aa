/*
 * Removes locally stored records that no longer belong to any stored appointment, treating the
 * appointment table as the set of live data. All rows of each entity type are read first, then
 * orphans are chosen in a cascade: a work order becomes an orphan when no appointment references
 * it, and checklists, attachments, images, activities and ordered materials follow their orphaned
 * work orders. Questions follow orphaned checklists, and answers follow those questions. Mechanics
 * are chosen separately by their own appointment id. Deletion then runs from the leaf records up
 * to the work orders, so any rows left behind after a failed run still hang off a parent that a
 * later run can find.
 */
using Android.Content;
using Serilog;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EvteLix.Model;
using EvteLix.Services.Activities;
using EvteLix.Services.Appointments;
using EvteLix.Services.Attachments;
using EvteLix.Services.CheckLists;
using EvteLix.Services.Images;
using EvteLix.Services.Materials;
using EvteLix.Services.WorkOrders;

namespace EvteLix.Tools
{
    /// <summary>
    /// Holds one instance of each entity service and runs the whole cleanup in one call; it keeps
    /// no state between runs beyond these services.
    /// </summary>
    public class DbCleaner
    {
        /// <summary>
        /// Each service is created once in the constructor and reused for both the reads and the
        /// deletes; only the attachment, image and checklist services receive the Android context.
        /// </summary>
        private AppointmentService appointmentService;
        private WorkOrderService workOrderService;
        private AttachmentService attachmentService;
        private ImageService imageService;
        private ActivityService activityService;
        private CheckListService checkListService;
        private MaterialService materialService;

        /// <summary>
        /// The context passed here is handed straight to the services that take one; the other
        /// services are built without arguments.
        /// </summary>
        public DbCleaner(Context applicationContext)
        {
            appointmentService = new AppointmentService();
            workOrderService = new WorkOrderService();
            attachmentService = new AttachmentService(applicationContext);
            imageService = new ImageService(applicationContext);
            activityService = new ActivityService();
            checkListService = new CheckListService(applicationContext);
            materialService = new MaterialService();
        }

        /// <summary>
        /// Awaiting this method finishes only after every delete has run. An exception thrown
        /// inside the background work comes back through the await, and any deletes already done
        /// before it stay done.
        /// </summary>
        public async Task CleanupDb()
        {
            Log.Information("DbCleaner::CleanupDb started");

            // The reads, the matching and the deletes all run on a thread-pool thread through
            // Task.Run, so the caller's thread is not blocked while every table is loaded and
            // filtered in memory.
            await Task.Run(() =>
            {
                Log.Information("DbCleaner::CleanupDb - Getting all appointments");
                // Every table is read in full into a list before any matching starts. All later
                // filtering works on these in-memory snapshots, not on fresh queries.
                List<Appointment> appointments = appointmentService.GetAll<Appointment>();
                Log.Information($"DbCleaner::CleanupDb - found {appointments.Count} appointments");
                Log.Information("DbCleaner::CleanupDb - Getting all workorders");
                List<WorkOrder> workOrders = workOrderService.GetAll<WorkOrder>();
                Log.Information($"DbCleaner::CleanupDb - found {workOrders.Count} workorders");
                Log.Information("DbCleaner::CleanupDb - Getting all mechanics");
                List<Mechanic> mechanics = workOrderService.GetAll<Mechanic>();
                Log.Information($"DbCleaner::CleanupDb - found {mechanics.Count} mechanics");
                Log.Information("DbCleaner::CleanupDb - Getting all attachments");
                List<Attachment> attachments = attachmentService.GetAll<Attachment>();
                Log.Information($"DbCleaner::CleanupDb - found {attachments.Count} attachments");
                Log.Information("DbCleaner::CleanupDb - Getting all images");
                List<EvteLix.Model.Image> images = imageService.GetAll<EvteLix.Model.Image>();
                Log.Information($"DbCleaner::CleanupDb - found {images.Count} images");
                Log.Information("DbCleaner::CleanupDb - Getting all workorder activities");
                List<WorkOrderActivity> activities = activityService.GetAll<WorkOrderActivity>();
                Log.Information($"DbCleaner::CleanupDb - found {activities.Count} activities");
                Log.Information("DbCleaner::CleanupDb - Getting all checklists");
                List<Checklist> checklists = checkListService.GetAll<Checklist>();
                Log.Information($"DbCleaner::CleanupDb - found {checklists.Count} checklists");
                Log.Information("DbCleaner::CleanupDb - Getting all checklist questions");
                List<Question> questions = checkListService.GetAll<Question>();
                Log.Information($"DbCleaner::CleanupDb - found {questions.Count} questions");
                Log.Information("DbCleaner::CleanupDb - Getting all question answers");
                List<Answer> answers = checkListService.GetAll<Answer>();
                Log.Information($"DbCleaner::CleanupDb - found {answers.Count} answers");
                Log.Information("DbCleaner::CleanupDb - Getting all multiple choice answers");
                List<AnswerMultipleChoice> multipleChoiceAnswers = checkListService.GetAll<AnswerMultipleChoice>();
                Log.Information($"DbCleaner::CleanupDb - found {multipleChoiceAnswers.Count} multiple choice answers");
                Log.Information("DbCleaner::CleanupDb - Getting all ordered materials");
                List<MaterialOrdered> materialsOrdered = materialService.GetAll<MaterialOrdered>();
                Log.Information($"DbCleaner::CleanupDb - found {materialsOrdered.Count} ordered materials");

                // Appointment ids are used only for the mechanic check; work orders are matched
                // against the WorkOrderId carried by each appointment instead.
                List<int> appointmentIds = appointments.Select(a => a.AppointmentId).ToList();

                Log.Information($"DbCleaner::CleanupDb - Determining which workorders should be cleaned up");
                // Example: appointments point at work orders 5 and 7, and stored work orders are
                // 5, 7 and 9; only 9 has no matching appointment, so only 9 is selected. With no
                // appointments at all, every work order is selected.
                List<WorkOrder> workOrdersNotForCurrentAppointments = workOrders.Where(wo => appointments.Any(a => a.WorkOrderId == wo.WorkOrderId) == false).ToList();
                // These id lists only feed the log line below. Later steps match on the work order
                // objects themselves, not on this list.
                List<int> workOrderIds = workOrdersNotForCurrentAppointments.Select(wo => wo.WorkOrderId).ToList();
                Log.Information($"DbCleaner::CleanupDb - Determined {workOrdersNotForCurrentAppointments.Count} workorders should be removed, with workorder ids {string.Join(",", workOrderIds)}");

                Log.Information($"DbCleaner::CleanupDb - Determining which mechanics should be cleaned up");
                // Mechanics are tied to appointments directly, not to work orders, so a mechanic
                // whose appointment is gone is removed even when its work order is still
                // referenced elsewhere.
                List<Mechanic> mechanicsNotForCurrentAppointments = mechanics.Where(m => appointmentIds.Contains(m.AppointmentId) == false).ToList();
                List<int> mechanicAppIds = mechanicsNotForCurrentAppointments.Select(m => m.AppointmentId).ToList();
                Log.Information($"DbCleaner::CleanupDb - Determined {mechanicsNotForCurrentAppointments.Count} mechanics should be removed, with appointment ids {string.Join(",", mechanicAppIds)}");

                Log.Information($"DbCleaner::CleanupDb - Determining which attachments should be cleaned up");
                // Attachments, images, activities, checklists and ordered materials all use the
                // same rule: a row is selected when its WorkOrderId equals the id of an orphaned
                // work order. The logged ids therefore repeat once per matching row, for example
                // 9,9 for two attachments on work order 9.
                List<Attachment> attachmentsNotForCurrentAppointments = attachments.Where(a => workOrdersNotForCurrentAppointments.Any(wo => wo.WorkOrderId == a.WorkOrderId)).ToList();
                List<int> attachWorkOrderIds = attachmentsNotForCurrentAppointments.Select(a => a.WorkOrderId).ToList();
                Log.Information($"DbCleaner::CleanupDb - Determined {attachmentsNotForCurrentAppointments.Count} attachments should be removed, with workorder ids {string.Join(",", attachWorkOrderIds)}");
                
                Log.Information($"DbCleaner::CleanupDb - Determining which images should be cleaned up");
                List<EvteLix.Model.Image> imagesNotForCurrentAppointments = images.Where(i => workOrdersNotForCurrentAppointments.Any(wo => wo.WorkOrderId == i.WorkOrderId)).ToList();
                List<int> imageWorkOrderIds = imagesNotForCurrentAppointments.Select(i => i.WorkOrderId).ToList();
                Log.Information($"DbCleaner::CleanupDb - Determined {imagesNotForCurrentAppointments.Count} images should be removed, with workorder ids {string.Join(",", imageWorkOrderIds)}");

                Log.Information($"DbCleaner::CleanupDb - Determining which activities should be cleaned up");
                List<WorkOrderActivity> activitiesNotForCurrentAppointments = activities.Where(a => workOrdersNotForCurrentAppointments.Any(wo => wo.WorkOrderId == a.WorkOrderId)).ToList();
                List<int> activityWorkOrderIds = activitiesNotForCurrentAppointments.Select(a => a.WorkOrderId).ToList();
                Log.Information($"DbCleaner::CleanupDb - Determined {activitiesNotForCurrentAppointments.Count} activities should be removed, with workorder ids {string.Join(",", activityWorkOrderIds)}");


                Log.Information($"DbCleaner::CleanupDb - Determining which checklists should be cleaned up");
                List<Checklist> checklistsNotForCurrentAppointments = checklists.Where(cl => workOrdersNotForCurrentAppointments.Any(wo => wo.WorkOrderId == cl.WorkOrderId)).ToList();
                List<int> checklistWOIds = checklistsNotForCurrentAppointments.Select(cl => cl.WorkOrderId).ToList();
                Log.Information($"DbCleaner::CleanupDb - Determined {checklistsNotForCurrentAppointments.Count} checklists should be removed, with workorder ids {string.Join(",", checklistWOIds)}");


                Log.Information($"DbCleaner::CleanupDb - Determining which questions should be cleaned up");
                // Questions are not matched by work order. They are chosen only through the
                // checklists already selected, so a question whose checklist still belongs to a
                // live work order is kept.
                List<Question> questionsNotForCurrentChecklists = questions.Where(q => checklistsNotForCurrentAppointments.Any(cl => q.ChecklistId == cl.ChecklistId)).ToList();
                List<int> questionChecklistIds = questionsNotForCurrentChecklists.Select(q => q.ChecklistId).ToList();
                Log.Information($"DbCleaner::CleanupDb - Determined {questionsNotForCurrentChecklists.Count} questions should be removed, with checklist ids {string.Join(",", questionChecklistIds)}");

                Log.Information($"DbCleaner::CleanupDb - Determining which answers should be cleaned up");
                // Plain answers link to a question through the question's Id, while multiple
                // choice answers below link through ChecklistQuestionId. The two selections use
                // different keys on the same question objects.
                List<Answer> answersNotForCurrentChecklists = answers.Where(a => questionsNotForCurrentChecklists.Any(q => a.QuestionId == q.Id)).ToList();
                List<int> answerQuestionIds = answersNotForCurrentChecklists.Select(a => a.QuestionId).ToList();
                Log.Information($"DbCleaner::CleanupDb - Determined {answersNotForCurrentChecklists.Count} answers should be removed, with question ids {string.Join(",", answerQuestionIds)}");

                Log.Information($"DbCleaner::CleanupDb - Determining which multiple choice answers should be cleaned up");
                // The selection depends on the orphaned questions found above, so a multiple
                // choice answer whose question is kept is never removed.
                List<AnswerMultipleChoice> mcAnswersNotForCurrentChecklists = multipleChoiceAnswers.Where(mca => questionsNotForCurrentChecklists.Any(q => mca.ChecklistQuestionId == q.ChecklistQuestionId)).ToList();
                List<int> mcAnswerQuestionIds = mcAnswersNotForCurrentChecklists.Select(mca => mca.ChecklistQuestionId).ToList();
                Log.Information($"DbCleaner::CleanupDb - Determined {mcAnswersNotForCurrentChecklists.Count} multiple choice answers should be removed, with question ids {string.Join(",", mcAnswerQuestionIds)}");

                Log.Information($"DbCleaner::CleanupDb - Determining which ordered materials should be cleaned up");
                // Ordered materials use the same work order rule as attachments and images.
                List<MaterialOrdered> materialsOrderedNotForCurrentAppointments = materialsOrdered.Where(om => workOrdersNotForCurrentAppointments.Any(wo => wo.WorkOrderId == om.WorkOrderId)).ToList();
                List<int> materialOrderedWorkOrderIds = materialsOrderedNotForCurrentAppointments.Select(om => om.WorkOrderId).ToList();
                Log.Information($"DbCleaner::CleanupDb - Determined {materialsOrderedNotForCurrentAppointments.Count} ordered materials should be removed, with workorder ids {string.Join(",", materialOrderedWorkOrderIds)}");

                // Every selection is already fixed at this point, so the order of the loops below
                // does not change which rows are deleted. It decides only what remains if a delete
                // throws partway through: child rows go first, and each parent is removed only
                // after the rows that were found through it.
                Log.Information($"DbCleaner::CleanupDb - Deleting ordered materials");
                foreach (MaterialOrdered materialOrdered in materialsOrderedNotForCurrentAppointments)
                {
                    materialService.Delete(materialOrdered);
                }

                Log.Information($"DbCleaner::CleanupDb - Deleting attachments");
                foreach (Attachment attachment in attachmentsNotForCurrentAppointments)
                {
                    // Attachments and images are deleted through their services by Id, not by
                    // passing the entity as the other loops do.
                    attachmentService.DeleteAttachment(attachment.Id);
                }

                Log.Information($"DbCleaner::CleanupDb - Deleting images");
                foreach (EvteLix.Model.Image image in imagesNotForCurrentAppointments)
                {
                    imageService.DeleteImage(image.Id);
                }

                Log.Information($"DbCleaner::CleanupDb - Deleting activities");
                foreach (WorkOrderActivity wActivity in activitiesNotForCurrentAppointments)
                {
                    activityService.Delete(wActivity);
                }

                Log.Information($"DbCleaner::CleanupDb - Deleting multiple choice answers");
                foreach (AnswerMultipleChoice multiChoiceAns in mcAnswersNotForCurrentChecklists)
                {
                    // Both kinds of answer are removed before the questions, because they were
                    // found through those questions. A rerun after a failure can find them again
                    // only while the questions still exist.
                    checkListService.Delete(multiChoiceAns);
                }

                Log.Information($"DbCleaner::CleanupDb - Deleting answers");
                foreach (Answer ans in answersNotForCurrentChecklists)
                {
                    checkListService.Delete(ans);
                }

                Log.Information($"DbCleaner::CleanupDb - Deleting questions");
                // Questions go before their checklists for the same reason: a rerun reaches
                // questions only through checklists that still exist and still match an orphaned
                // work order.
                foreach (Question qn in questionsNotForCurrentChecklists)
                {
                    checkListService.Delete(qn);
                }

                Log.Information($"DbCleaner::CleanupDb - Deleting checklists");
                foreach (Checklist cl in checklistsNotForCurrentAppointments)
                {
                    checkListService.Delete(cl);
                }

                Log.Information($"DbCleaner::CleanupDb - Deleting mechanics");
                foreach (Mechanic m in mechanicsNotForCurrentAppointments)
                {
                    // Mechanics are removed on their own appointment-based rule, so their place in
                    // the order does not affect any other selection.
                    workOrderService.Delete(m);
                }

                Log.Information($"DbCleaner::CleanupDb - Deleting workorders");
                // Work orders are deleted last. If any earlier delete fails, the orphaned work
                // orders still exist, and a later run selects them again and reaches the rows that
                // remain under them. Deleting them first would leave child rows that no later run
                // could match.
                foreach (WorkOrder wo in workOrdersNotForCurrentAppointments)
                {
                    workOrderService.Delete(wo);
                }

                // This line is logged only when every delete has returned without throwing. An
                // exception leaves the log ending at the last step that started.
                Log.Information("DbCleaner::CleanupDb Done");
            });
        }
    }
}
