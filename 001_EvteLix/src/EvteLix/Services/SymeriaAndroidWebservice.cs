/*
 * Wraps the generated SOAP client for the Android web service. Each public method logs through
 * Serilog and converts app model objects to the service's own types, using the mapper classes or
 * inline initializers. It then makes one or a few service calls and maps the answer back. All
 * calls share the single service field, which only the token constructor creates and points at the
 * URL stored in SharedPrefs, so that constructor must run before any call. Read methods mostly
 * return empty lists or null when the service sends nothing back. Several write methods throw
 * SymeriaWebserviceException, some only after trying every item, and the upload methods run
 * service calls on the thread pool and record the server's answers through AttachmentService or
 * CheckListService.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using EvteLix.Exceptions;
using EvteLix.Helpers;
using EvteLix.Model;
using EvteLix.Services.Activities;
using EvteLix.Services.Appointments;
using EvteLix.Services.Attachments;
using EvteLix.Services.CheckLists;
using EvteLix.Services.HourTypes;
using EvteLix.Services.Materials;
using EvteLix.Services.Notes;
using EvteLix.Services.PortusConfigurations;
using EvteLix.Services.TaskTemplates;
using EvteLix.Services.WorkOrders;
using EvteLix.Soap;
using EvteLix.Tools;
using EvteLix.RENVITROAndroidWebService;
using SymeriaCheckListQuestion = EvteLix.RENVITROAndroidWebService.ControlelijstVraag;
using SymeriaCheckListAnswer = EvteLix.RENVITROAndroidWebService.ControlelijstVraagAntwoord;

namespace EvteLix.Services
{
    public class SymeriaAndroidWebservice
    {
        /// <summary>
        /// Serilog message templates. The names in braces become structured properties filled from
        /// the following arguments in order, so {method}{param} takes the method name and then one
        /// value.
        /// </summary>
        private const string logTxtMethod = "{method}";
        private const string logTxtMethodAndParameter = "{method}{param}";
        private const string logTxtMethodAndParameters = "{method}{param01}{param02}";

        /// <summary>
        /// The generated client that every call goes through. It stays null when the parameterless
        /// constructor is used, and any method that calls it then throws NullReferenceException.
        /// </summary>
        private EvteLix.RENVITROAndroidWebService.Webservice service;

        /// <summary>
        /// Negative codes that some service calls return instead of an id. In the code shown, only
        /// ItemAlreadyExists is checked, by InsertActivity.
        /// </summary>
        public enum WebserviceCallResponses
        {
            NullInstance = -1,
            CheckloginFail = -2,
            DatabaseFail = -10,
            ItemAlreadyExists = -11,
            NotAllItemsProcessed = -12,
            LoggedInSentry = -100
        }

        public SymeriaAndroidWebservice()
        {
        }

        /// <summary>
        /// Creates the client with the given token, then sets the endpoint from SharedPrefs,
        /// falling back to the built-in default address when no URL is stored.
        /// </summary>
        public SymeriaAndroidWebservice(string token)
        {
            service = new SoapService(token);
            service.Url = SharedPrefs.GetString(SharedPrefsKeys.WebserviceUrl, "https://androidws.fieldservice.example/live/Webservice.asmx");
        }

        /// <summary>
        /// Sets the client's request timeout in milliseconds, so 30000 means thirty seconds. It
        /// needs the token constructor to have run.
        /// </summary>
        public void SetRequestTimeout(int timeMilliseconds)
        {
            service.Timeout = timeMilliseconds;
        }

        /// <summary>
        /// Registers the license for this Android id. Any exception is logged with its stack trace
        /// and turned into false, so callers only see success or failure.
        /// </summary>
        public bool RegisterLicenseKey(string androidId, string token)
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            try
            {
                Log.Information(logTxtMethodAndParameter, method);
                service.SetLicenseKey_V2(androidId, token);
                return true;
            }
            catch(Exception ex)
            {
                Log.Error(ex, logTxtMethodAndParameter, method);
                return false;
            }           
        }

        /// <summary>
        /// Logs in through LoginV9 and builds the local User from the answer. A null answer or an
        /// Id of zero or less counts as a failed login and yields null rather than an exception.
        /// Exceptions thrown by the call itself are not caught here.
        /// </summary>
        public Model.User Login(string username, string password, string token, string licenseKey, string versionApp, string versionAndroid, int versionCode, string androidModel)
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            var loginResult = service.LoginV9(username, password, versionApp, versionAndroid, versionCode, androidModel);
            if (loginResult != null && loginResult.Id > 0)
            {
                Log.Information(logTxtMethodAndParameter, method, username, loginResult.Id, loginResult.MoetUpdaten);
                // The server's answer decides whether extended logging is on. The flag is written
                // to SharedPrefs, so it outlives this call and the returned object.
                SharedPrefs.PutBoolean(SharedPrefsKeys.EnableExtendedLogging, loginResult.HeeftUitgebreideLogging);

                // The returned user keeps the credentials passed in and copies the server's update
                // flag and every permission flag. LastLoggedIn is the device's local time.
                return new Model.User()
                {
                    Id = loginResult.Id,
                    UserName = username,
                    Password = password,
                    LicenseKey = licenseKey,
                    Token = CryptographyHelper.Encrypt(token), // Encriptie van het token is wat overkill, maar vasthouden sterkte token niet verplicht
                    LastLoggedIn = DateTime.Now,
                    IsActive = true,
                    ShouldUpdate = loginResult.MoetUpdaten,
                    HasDossierAccess = loginResult.HasDossierAccess,
                    HasDagPlanningAccess = loginResult.HasDagPlanningAccess,
                    AuthorizedToMakeEmergencyTicket = loginResult.AuthorizedToMakeEmergencyTicket,
                    AuthorizedToMakeNewWorkOrderTask = loginResult.AuthorizedToMakeNewWorkOrderTask,
                    AuthorizedToMakeAppointment = loginResult.AuthorizedToMakeAppointment,
                    AuthorizedToAddColleague = loginResult.AuthorizedToAddColleague
                };
            }
            else
            {
                Log.Error("{method} - Login error with {username}", method, username);
                return null;
            }
        }

        /// <summary>
        /// Returns the token string from the service, or an empty string when the service returns
        /// no token object. locationId is forwarded as given, including null.
        /// </summary>
        public string GetAuthenticationTokenByUserId(int userId, int? locationId=null)
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            Log.Information(logTxtMethodAndParameter, method, userId);

            AuthenticationToken result = service.GetAuthenticationToken(userId, locationId);
            if (result == null)
            {
                return string.Empty;
            }
            return result.Token;
        }

        /// <summary>
        /// Registers the device and returns the service's own verdict. Any exception becomes false
        /// without being logged.
        /// </summary>
        public bool RegisterDeviceKey(string deviceKey, string versionAndroid, string appVersionName, int appVersionCode, int userId, string androidModel)
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            Log.Information("{method} - Trying to register device with IMEI.", method);
            try
            {
                var result = service.RegisterDevice_V4(deviceKey, appVersionName, versionAndroid, appVersionCode, userId, androidModel);
                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Fetches the work orders for the current date from DateHelper, passing versions through
        /// unchanged, and maps each one to an Appointment. A null answer gives an empty list, and
        /// the count is logged either way.
        /// </summary>
        public List<Appointment> GetAppointments(int userId, string versions = "")
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            var appointments = new List<Appointment>();

            Log.Information(logTxtMethodAndParameter, method, userId);
            var werkbonnen = service.ListWerkbonnenV14(versions, userId, DateHelper.GetCurrentDate(), 0, 0);
            if (werkbonnen != null)
            {
                werkbonnen.ToList().ForEach(appointment =>
                {
                    appointments.Add(AppointmentMapper.Map(appointment));
                });
            }

            Log.Information("{method} - has total of {appointments} appointment(s)", method, appointments.Count());
            return appointments;
        }

        /// <summary>
        /// Passes the work order straight to the service and returns its data unmapped.
        /// </summary>
        public WerkbonData GetWerkbonData(Werkbon werkbon)
        {
            return service.GetWerkbonData_V2(werkbon);
        }

        /// <summary>
        /// Marks the work order's checklist as checked and sends the whole appointment. Returns
        /// true only when the service result is above zero; otherwise the sent record is logged as
        /// JSON and false is returned.
        /// </summary>
        public bool FinishWorkOrder(Appointment appointment, int MedID)
        {
            var workOrder = appointment.WorkOrder;
            string method = MethodInfo.GetCurrentMethod().Name;
            Log.Information(logTxtMethodAndParameter, method, workOrder.WorkOrderId);
            // Replaces the checklist object on the caller's own work order and keeps only its id.
            // After this call the caller's appointment carries an empty note, InstallationChecked
            // set to 1 and the current time, even if the update fails.
            workOrder.Checklist = new Checklist() 
            {
                ChecklistId = workOrder.Checklist.ChecklistId,
                Note = string.Empty,
                InstallationChecked = 1,
                MeasuresManager = string.Empty,
                CheckDate = DateHelper.GetCurrentDateTime()
            };
            // The appointment is mapped only after the checklist is replaced, so the record sent
            // to the service holds the new checklist values.
            var newWerkbon = AppointmentMapper.Map(appointment);
            Log.Information("Finish workorder {workorder}", Newtonsoft.Json.JsonConvert.SerializeObject(newWerkbon));
            if (service.UpdateWerkbonV12(newWerkbon, MedID) > 0)
            {
                return true;
            }

            Log.Error($"{method} - Could not finish workorder " + Newtonsoft.Json.JsonConvert.SerializeObject(newWerkbon));
            return false;
        }

        /// <summary>
        /// Sends the appointment id, its employee id and MedID. A result above zero means success;
        /// any other value is logged with the serialized appointment and gives false.
        /// </summary>
        public bool SetAppointmentNotDue(Appointment appointment, int MedID)
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            Log.Information(logTxtMethodAndParameter, method, appointment.AppointmentId);
            if (service.SetAppointmentNotDue(appointment.AppointmentId, appointment.EmployeeId, MedID) > 0)
            {
                return true;
            }

            Log.Error($"{method} - Could not SetAppointmentNotDue " + Newtonsoft.Json.JsonConvert.SerializeObject(appointment));
            return false;
        }

        /// <summary>
        /// Loads one work order's checklist questions and its multiple-choice answers, then
        /// attaches each answer to the question with the same id.
        /// </summary>
        public List<Question> GetQuestions(WorkOrder workOrder)
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            var questionsList = new List<Question>();

            Log.Information(logTxtMethodAndParameter, method, workOrder.WorkOrderId);
            var symeriaWorkOrder = WorkOrderMapper.Map(workOrder);
            var workOrders = new List<Werkbon>() { symeriaWorkOrder }.ToArray();

            Log.Information(logTxtMethodAndParameter, method, workOrder.WorkOrderId);
            // Both lists are requested at the same time on the thread pool. Reading Result blocks
            // until each call finishes, and a failure in either call is rethrown wrapped in an
            // AggregateException.
            var getControlelijstVragenTask = Task.Run(() => service.ListControlelijstVragen_V7(workOrders));
            var getControlelijstVraagAntwoordenTask = Task.Run(() => service.ListControlelijstVraagAntwoorden(workOrders));

            var symeriaCheckListQuestions = getControlelijstVragenTask.Result;
            var answersMultipleChoice = getControlelijstVraagAntwoordenTask.Result;

            // The answers are only used when at least one question arrives. With no questions, an
            // empty list is returned and the mapped work order is logged.
            if (symeriaCheckListQuestions != null && symeriaCheckListQuestions.Any())
            {
                symeriaCheckListQuestions.ToList().ForEach((SymeriaCheckListQuestion q) =>
                {
                    var question = CheckListMapper.Map(q);
                    // Answers are matched by ControlelijstVraagID against the mapped question id.
                    // For example, answers with ids 7, 7 and 9 put two choices on question 7 and
                    // one on question 9, and answers whose id matches no question are dropped.
                    answersMultipleChoice.Where(a => a.ControlelijstVraagID == question.ChecklistQuestionId).ToList()
                    .ForEach((SymeriaCheckListAnswer answer) =>
                    {
                        question.Answer.AnswerMultipleChoice.Add(CheckListMapper.Map(answer));
                    });

                    questionsList.Add(question);
                });
            }
            else
            {
                Log.Error($"{method} - Could not get questions for workorder " + Newtonsoft.Json.JsonConvert.SerializeObject(symeriaWorkOrder));
            }

            return questionsList;
        }

        /// <summary>
        /// Sends the questions to the service one at a time. A positive result clears HasChanged
        /// and saves the question through checkListService. A failure only sets a flag, so the
        /// remaining questions are still tried.
        /// </summary>
        public void UpdateChecklistQuestions(List<Question> questions, CheckListService checkListService, int UserId)
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            if (questions == null || !questions.Any())
            {
                Log.Error(logTxtMethodAndParameter, method, "null");
                return;
            }

            bool hasErrors = false;
            questions.ForEach(q =>
            {
                Log.Information(logTxtMethodAndParameter, method, q.ChecklistQuestionId);
                if (service.UpdateControlelijstVraagV7(CheckListMapper.Map(q), UserId) > 0)
                {
                    q.HasChanged = false;
                    checkListService.Update(q);
                }
                else
                {
                    hasErrors = true;
                    Log.Error($"UpdateChecklistQuestions.UpdateControlelijstVragen_V6 - could not update the answers for question {q.ChecklistQuestionId}");
                }
            });

            // The exception comes after the loop, so questions that succeeded stay saved locally.
            // For example, with three questions where the second fails, the first and third are
            // stored as unchanged and the exception still reaches the caller.
            if (hasErrors)
            {
                var msg = $"{method} - Could not update answers for the checklist";
                Log.Error(msg);
                throw new SymeriaWebserviceException(msg);
            }
        }

        /// <summary>
        /// Downloads the inspection deviation list and copies each entry field by field into a
        /// DeviationInspection. A null answer gives an empty list and skips the count log.
        /// </summary>
        public List<DeviationInspection> GetInspectionDeviation()
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            var inspectionDeviations = new List<DeviationInspection>();

            Log.Information(logTxtMethod, method);
            var symeriaInspectionDeviations = service.ListInspectieAfwijkingenV2();
            if (symeriaInspectionDeviations != null)
            {
                Log.Information("{method} - has total of {deviations} deviation(s)", method, symeriaInspectionDeviations.Count());
                symeriaInspectionDeviations.ToList().ForEach(i =>
                {
                    inspectionDeviations.Add(new DeviationInspection()
                    {
                        InspectionDeviationId = i.InspectieAfwijkingID,
                        InspectionCategoryId = i.InspectieCategorieID,
                        CategoryId = i.CategorieID,
                        Name = i.Naam,
                        PhotoRequired = i.FotoVerplicht,
                        ShouldBeDeleted = Convert.ToBoolean(i.Verwijderen)
                    });
                });
            }

            return inspectionDeviations;
        }

        /// <summary>
        /// Saves each deviation through the service. When the service returns a nonzero id, the
        /// images are then uploaded under that id.
        /// </summary>
        public void UpdateInspectionDeviation(List<Deviation> inspectionDeviations, List<Image> images, int workOrderId)
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            if (inspectionDeviations == null || !inspectionDeviations.Any())
            {
                Log.Error(logTxtMethodAndParameters, method, "null", "null");
                return;
            }

            bool hasErrors = false;
            inspectionDeviations.ForEach(deviation =>
            {
                var deviationId = service.UpdateControlelijstVraagAfwijkingen_V4(CheckListMapper.MapQuestion(deviation));
                // A returned id of 0 means the save failed. The return only leaves this lambda, so
                // the next deviation is still processed.
                if (deviationId == 0)
                {
                    Log.Error($"UpdateInspectionDeviation.UpdateControlelijstVraagAfwijkingen_V4 - Could not update deviation {deviation.ChecklistQuestionDeviationId}");
                    hasErrors = true;
                    return;
                }

                // The same images list is uploaded for every deviation that was saved. An
                // exception thrown while uploading escapes the ForEach and skips the deviations
                // that remain.
                UploadInspectionAttachments(deviationId, images, workOrderId);
            });

            if (hasErrors)
            {
                // Raised only after every deviation was tried, when at least one save returned 0.
                throw new SymeriaWebserviceException($"{method} - Could not update deviations");
            }
        }

        /// <summary>
        /// Uploads each image as one or two files linked to deviationId. A null or empty image list
        /// is logged and returns without throwing.
        /// </summary>
        public void UploadInspectionAttachments(int deviationId, List<Image> images, int workOrderId)
        {     
            string method = MethodInfo.GetCurrentMethod().Name;
            if (images == null || !images.Any())
            {
                Log.Error("{method} - missing images for deviation {deviationId}", method, deviationId);
                return;
            }

            bool hasErrors = false;
            foreach (var image in images)
            {
                // AttachmentMapper yields either a thumbnail plus a full file, or a single file.
                // Lists of any other size are skipped silently.
                var attachments = AttachmentMapper.Map(image, workOrderId);
                if (attachments.Count == 2)
                {
                    var attachmentThumbnail = attachments.FirstOrDefault(a => a.IsThumbnail);
                    // The thumbnail is sent first, and the name the service returns for it becomes
                    // the full file's Name. The full file is sent only when that name is
                    // non-empty. For example, if the thumbnail insert returns an empty string,
                    // hasErrors is set and that image's full file is never sent.
                    var newAttachmentFile = InsertInspectionAttachment(attachmentThumbnail, deviationId, ref hasErrors);
                    if (!string.IsNullOrEmpty(newAttachmentFile))
                    {
                        var attachmentFile = attachments.FirstOrDefault(a => !a.IsThumbnail);
                        attachmentFile.Name = newAttachmentFile;
                        InsertInspectionAttachment(attachmentFile, deviationId, ref hasErrors);
                    }

                }
                else if (attachments.Count == 1)
                {
                    InsertInspectionAttachment(attachments.FirstOrDefault(), deviationId, ref hasErrors);
                }
            }

            // Errors are gathered through the ref flag, so every image is tried before the single
            // exception is thrown.
            if (hasErrors)
            {
                var msg = $"{method} - Could not update attachment for inspections";
                Log.Error(msg);
                throw new SymeriaWebserviceException(msg);
            }
        }

        /// <summary>
        /// Sends one file for a deviation and returns the service's answer. An empty or null answer
        /// sets hasErrors and is logged, but is still returned so the caller can test it.
        /// </summary>
        string InsertInspectionAttachment(Attachment attachment, int deviationId, ref bool hasErrors)
        {
            var symeriaAttachment = AttachmentMapper.Map(attachment);
            // The deviation id is placed in the file's WerkbonID field, not a work-order id.
            symeriaAttachment.WerkbonID = deviationId;

            var postBestandenResult = service.InsertAfwijkingBestanden(new List<Bestand>() { symeriaAttachment }.ToArray());
            if (string.IsNullOrEmpty(postBestandenResult))
            {
                hasErrors = true;
                Log.Error($"UploadInspectionAttachments.InsertAfwijkingBestanden - Could not insert photo for workorder localId {attachment.WorkOrderId}");
            }

            return postBestandenResult;
        }


        /// <summary>
        /// Downloads the building layers, passing 0 as the service argument, and maps each to its
        /// id, name and delete flag. A null answer gives an empty list.
        /// </summary>
        public List<DeviationBuildingLayer> GetBuildingLayers()
        {
            string method = MethodInfo.GetCurrentMethod().Name;

            Log.Information(logTxtMethod, method);
            var buildingLayers = new List<DeviationBuildingLayer>();
            var symeriaBuildingLayers = service.ListInspectieBouwlagen(0);
            if (symeriaBuildingLayers != null)
            {
                symeriaBuildingLayers.ToList().ForEach(b =>
                {
                    buildingLayers.Add(new DeviationBuildingLayer()
                    {
                        BuildingLayerId = b.InspectieBouwlaagID,
                        Name = b.Naam,
                        ShouldBeDeleted = Convert.ToBoolean(b.Verwijderen)
                    });
                });
            }
            return buildingLayers;
        }

        /// <summary>
        /// Downloads the inspection rooms, passing 0 as the service argument, and maps each to a
        /// DeviationLocation. A null answer gives an empty list.
        /// </summary>
        public List<DeviationLocation> GetLocations()
        {
            string method = MethodInfo.GetCurrentMethod().Name;

            Log.Information(logTxtMethod, method);
            var locations = new List<DeviationLocation>();
            var symeriaLocations = service.ListInspectieRuimten(0);
            if (symeriaLocations != null)
            {
                symeriaLocations.ToList().ForEach(location =>
                {
                    locations.Add(new DeviationLocation()
                    {
                        LocationId = location.InspectieRuimteID,
                        Name = location.Naam,
                        ShouldBeDeleted = Convert.ToBoolean(location.Verwijderen)
                    });
                });
            }
            return locations;
        }

        /// <summary>
        /// Downloads the NEN entries and maps each one. The service's InspectieNormID is stored as
        /// InspectionValueId, and a null answer gives an empty list.
        /// </summary>
        public List<DeviationInspectionNEN> GetInspectionNEN()
        {
            string method = MethodInfo.GetCurrentMethod().Name;

            Log.Information(logTxtMethod, method);
            var inspectionsNEN = new List<DeviationInspectionNEN>();
            var symeriaInspectionsNEN = service.ListInspectieNEN();
            if (symeriaInspectionsNEN != null)
            {
                symeriaInspectionsNEN.ToList().ForEach(inspection =>
                {
                    inspectionsNEN.Add(new DeviationInspectionNEN()
                    {
                        InspectionNENId = inspection.InspectieNENID,
                        InspectionValueId = inspection.InspectieNormID,
                        Description = inspection.Omschrijving,
                        Name = inspection.Naam,
                        ShouldBeDeleted = Convert.ToBoolean(inspection.Verwijderen)
                    });
                });
            }
            return inspectionsNEN;
        }

        /// <summary>
        /// Downloads the deviation categories and maps each to its id, name and delete flag. A null
        /// answer gives an empty list.
        /// </summary>
        public List<DeviationCategory> GetDeviationCategory()
        {
            string method = MethodInfo.GetCurrentMethod().Name;

            Log.Information(logTxtMethod, method);
            var categories = new List<DeviationCategory>();
            var symeriaCategories = service.ListAfwijkingCategorieen();
            if (symeriaCategories != null)
            {
                symeriaCategories.ToList().ForEach(category =>
                {
                    categories.Add(new DeviationCategory()
                    {
                        DeviationCategoryId = category.AfwijkingCategorieID,
                        Name = category.Naam,
                        ShouldBeDeleted = Convert.ToBoolean(category.Verwijderen)
                    });
                });
            }
            return categories;
        }

        /// <summary>
        /// Downloads the rows that link deviations, norms and NEN entries with a priority. Each row
        /// keeps all three ids, and a null answer gives an empty list.
        /// </summary>
        public List<DeviationInspectionNorm> GetInspectionNorm()
        {
            string method = MethodInfo.GetCurrentMethod().Name;

            Log.Information(logTxtMethod, method);
            var normList = new List<DeviationInspectionNorm>();
            var symeriaNormList = service.ListInspectieAfwijkingNorm();
            if (symeriaNormList != null)
            {
                symeriaNormList.ToList().ForEach(n =>
                {
                    normList.Add(new DeviationInspectionNorm()
                    {
                        DeviationInspectionNormId = n.InspectieAfwijkingNormID,
                        Prio = n.Prio,
                        InspectionNormId = n.InspectieNormID,
                        InspectionDeviationId = n.InspectieAfwijkingID,
                        InspectionNENId = n.InspectieNENID,
                        ShouldBeDeleted = Convert.ToBoolean(n.Verwijderen)
                    });
                });
            }
            return normList;
        }

        /// <summary>
        /// Requests materials with version 0 and maps each one through MaterialMapper. A null or
        /// empty answer gives an empty list.
        /// </summary>
        public List<Material> GetAllMaterialsByWorkOrderId(int workOrderId)
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            var materials = new List<Material>();

            Log.Information(logTxtMethodAndParameter, method, workOrderId);
            var symeriaMaterials = service.ListMaterialen_V2(0);
            if (symeriaMaterials != null && symeriaMaterials.Any())
            {
                Log.Information("{method} - has total of {materials} materials(s)", method, symeriaMaterials.Count());
                symeriaMaterials.ToList().ForEach(m =>
                {
                    var material = MaterialMapper.Map(m);
                    materials.Add(material);
                });
            }
            return materials;
        }

        /// <summary>
        /// Requests materials for the given version number. A null or empty answer returns an empty
        /// list without logging.
        /// </summary>
        public List<Material> GetMaterials(long versie = 0)
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            var materials = new List<Material>();

            var symeriaMaterials = service.ListMaterialen_V2(versie);
            if (symeriaMaterials == null || !symeriaMaterials.Any())
            {
                return materials;
            }

            Log.Information("{method} - has total of {materials} materials(s)", method, symeriaMaterials.Count());
            // Only the mapping sits inside the try. An exception there is logged and rethrown as
            // SymeriaWebserviceException carrying just the message, while a failing service call
            // propagates as it is.
            try
            {
                symeriaMaterials.ToList().ForEach(m =>
                {
                    var material = MaterialMapper.Map(m);
                    materials.Add(material);
                });
            }
            catch (Exception ex)
            {
                Log.Error("{method} - failed: {message}", method, ex.Message);
                throw new SymeriaWebserviceException(ex.Message);
            }
            return materials;
        }

        /// <summary>
        /// Maps each material to the work order and sends them all in one call. A null or empty
        /// list returns 0 without calling the service; otherwise the service's result is returned.
        /// </summary>
        public int InsertMaterials(List<Material> materials, int symeriaWorkOrderId, int medID)
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            if (materials == null || !materials.Any())
            {
                Log.Error("{method} - missing materials for symeriaWorkOrderId {symeriaWorkOrderId}", method, symeriaWorkOrderId);
                return 0;
            }

            var materialsWebservice = new List<WerkbonMateriaal>();
            materials.ForEach(m =>
            {
                materialsWebservice.Add(MaterialMapper.Map(m, symeriaWorkOrderId));

            });

            Log.Information(logTxtMethodAndParameter, method, symeriaWorkOrderId);

            var result = service.UpdateWerkbonMaterialenV5(materialsWebservice.ToArray(), medID);
            // A result below 1 counts as failure. The exception text lists the local material ids
            // joined by commas, for example 12,15,20.
            if (result < 1)
            {
                string err = $"InsertMaterials.UpdateWerkbonMaterialenV5 - result: {result} Could not insert materials " + string.Join(",", materials.Select(x => x.MaterialId));
                Log.Error(err);
                throw new SymeriaWebserviceException(err);
            }
            return result;
        }

        /// <summary>
        /// Lists the materials ordered for one work order, copying id, description, quantity and
        /// work order id from each entry.
        /// </summary>
        public List<MaterialOrdered> GetAllMaterialsOrdered(WorkOrder workOrder)
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            var materials = new List<MaterialOrdered>();

            var symeriaWorkOrder = WorkOrderMapper.Map(workOrder);
            var workOrders = new List<Werkbon>() { symeriaWorkOrder }.ToArray();

            Log.Information(logTxtMethodAndParameter, method, workOrder.WorkOrderId);
            var symeriaMaterials = service.ListWerkbonMaterialenBesteld(workOrders);
            if (symeriaMaterials != null && symeriaMaterials.Any())
            {
                Log.Information("{method} - has total of {materials} material(s)", method, symeriaMaterials.Count());
                symeriaMaterials.ToList().ForEach(m =>
                {
                    var material = new MaterialOrdered()
                    {
                        MaterialOrderedId = m.WerkbonMateriaalBesteldID,
                        Description = m.ArtikelOmschrijving,
                        Quantity = m.Aantal,
                        WorkOrderId = m.WerkbonID
                    };
                    materials.Add(material);
                });
            }
            return materials;
        }

        /// <summary>
        /// Lists the installed components of one work order. The service's WerkbonSysteemID becomes
        /// ComponentId, and the descriptive fields are copied as they are.
        /// </summary>
        public List<Component> GetAllComponents(WorkOrder workOrder)
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            var components = new List<Component>();

            var symeriaWorkOrder = WorkOrderMapper.Map(workOrder);
            var workOrders = new List<Werkbon>() { symeriaWorkOrder }.ToArray();

            Log.Information(logTxtMethodAndParameter, method, workOrder.WorkOrderId);
            var symeriaComponents = service.ListComponenten(workOrders);
            if (symeriaComponents != null && symeriaComponents.Any())
            {
                Log.Information("{method} - has total of {components} components(s)", method, symeriaComponents.Count());
                symeriaComponents.ToList().ForEach(c =>
                {
                    var component = new Component()
                    {
                        ComponentId = c.WerkbonSysteemID,
                        WorkOrderId = c.WerkbonID,
                        System = c.System,
                        Caption = c.Caption,
                        TypeOfDesignation = c.TypeOfDesignation,
                        Brand = c.Brand,
                        ConstructionYear = c.ConstructionYear,
                        SerialNumber = c.SerialNumber,
                        StartOfOperation = c.StartOfOperation,
                        Quantity = c.Quantity
                    };
                    components.Add(component);
                });
            }
            return components;
        }

        /// <summary>
        /// Lists the files of the work order, passing bestandIds to the service as given, and maps
        /// each file to an Attachment.
        /// </summary>
        public List<Attachment> GetAllAttachments(WorkOrder workOrder, string bestandIds)
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            var attachments = new List<Attachment>();

            var symeriaWorkOrder = WorkOrderMapper.Map(workOrder);

            var symeriaAttachments = service.ListBestandenVoorWerkbon(symeriaWorkOrder, bestandIds);
            foreach (var symeriaAttachment in symeriaAttachments)
            {
                var attachment = AttachmentMapper.Map(symeriaAttachment);
                attachments.Add(attachment);
            }

            Log.Information("{method} - has total of {attachments} attachment(s)", method, attachments.Count());
            return attachments;
        }

        /// <summary>
        /// Asks for file number `number` of the work order with an empty filter string and maps
        /// only the first entry. Returns null when the service returns no entries.
        /// </summary>
        public Attachment GetAttachment(WorkOrder workOrder, int number)
        {
            string method = MethodInfo.GetCurrentMethod().Name;

            var symeriaWorkOrder = WorkOrderMapper.Map(workOrder);
            var workOrders = new List<Werkbon>() { symeriaWorkOrder }.ToArray();

            Log.Information("{method} - Get attachment number {attachmentNumber} for workOrder {workOrderId}", method, number, workOrder.WorkOrderId);
            var symeriaAttachment = service.ListBestanden(workOrders, number, string.Empty).FirstOrDefault();
            if (symeriaAttachment != null)
            {
                var attachment = AttachmentMapper.Map(symeriaAttachment);
                return attachment;
            }

            return null;
        }

        /// <summary>
        /// Uploads one image either as a thumbnail plus full file or as a single file, then
        /// replaces the local image record with attachment records carrying the server's file ids.
        /// When checkListId is given it is used for mapping instead of workOrderId, but the stored
        /// WorkOrderId is always workOrderId. Any exception makes the method return false.
        /// </summary>
        public async Task<bool> UploadWorkOrderPhoto(Image image, int workOrderId, AttachmentService attachmentService, int MedID, int? checkListId = null)
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            if (image == null)
            {
                Log.Error("{method} - missing image", method);
                return false;
            }

            var attachments = (checkListId == null) ? AttachmentMapper.Map(image, workOrderId) : AttachmentMapper.Map(image, checkListId.Value);
            try
            {
                if (attachments.Count == 2)
                {
                    // The first entry that is not a thumbnail is moved to the end. The list sent
                    // to the service, and therefore the answer array, follows the order: other
                    // entry first, full file last.
                    var attachment2 = attachments.FirstOrDefault(a => !a.IsThumbnail);
                    attachments.Remove(attachment2);
                    attachments.Add(attachment2);
                    var result = await InsertPhotoWithThumbnail(attachments, MedID, image.FileName);
                    if (result.Any())
                    {
                        // Each service answer is split on underscores. When there are more than
                        // five parts, part 3 is read as the file id. For example, "a_b_c_42_d_e"
                        // splits into six parts and gives file id 42.
                        var split = result[0].Split('_');
                        if (split.Count() > 5)
                        {
                            string bestandId = split[3];
                            attachments[0].FileId = Convert.ToInt32(bestandId);
                            attachments[0].PhotoId = Convert.ToInt32(bestandId);
                            attachments[0].WorkOrderId = workOrderId;
                            // Both records get the first answer's id as their PhotoId.
                            attachments[1].PhotoId = Convert.ToInt32(bestandId);
                        }
                        // If the service returned fewer than two names, this index throws. The
                        // catch then returns false before anything is stored locally.
                        split = result[1].Split('_');
                        if (split.Count() > 5)
                        {
                            string bestandId = split[3];
                            attachments[1].FileId = Convert.ToInt32(bestandId);
                            attachments[1].WorkOrderId = workOrderId;
                        }
                        // The records are stored and the image removed once both answers have been
                        // read. An answer that does not split into more than five parts leaves
                        // that record's FileId unset, but the record is still stored.
                        attachmentService.Insert(attachments[0]);
                        attachmentService.Insert(attachments[1]);
                        attachmentService.Delete(image);
                    }
                }
                else if (attachments.Count == 1)
                {
                    // For a single file, the local records change only when the answer splits into
                    // more than five parts. Otherwise nothing is stored or deleted, and the method
                    // still returns true.
                    var result = (await InsertAttachment(attachmentService, attachments.FirstOrDefault(), MedID)).Split('_');
                    if (result.Count() > 5)
                    {
                        string bestandId = result[3];
                        attachments[0].FileId = Convert.ToInt32(bestandId);
                        attachments[0].WorkOrderId = workOrderId;

                        attachmentService.Insert(attachments.FirstOrDefault());
                        attachmentService.Delete(image);
                    }
                }

            }
            catch
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Starts an upload task for every attachment at once and waits for all of them.
        /// Afterwards, an empty or null answer from any upload raises SymeriaWebserviceException.
        /// </summary>
        public void UploadWorkOrderAttachments(AttachmentService attachmentService, List<Attachment> attachments, int workOrderId, int MedID)
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            if (attachments == null || !attachments.Any())
            {
                Log.Error("{method} - missing attachments", method);
                return;
            }

            var taskList = new List<Task<string>>();
            foreach (var attachment in attachments)
            {
                var task = InsertAttachment(attachmentService, attachment, MedID);
                taskList.Add(task);
            }
            var fileUploadTasks = taskList.ToArray();
            // If a task itself throws, WaitAll rethrows the failure inside an AggregateException
            // and the empty-answer check is never reached.
            Task.WaitAll(fileUploadTasks);

            var hasErrors = taskList.Any(t => string.IsNullOrEmpty(t.Result));
            if (hasErrors)
            {
                throw new SymeriaWebserviceException($"Could not upload attachments");
            }
        }

        /// <summary>
        /// Runs InsertBestandenV3 on the thread pool and returns its answer. The attachment is
        /// marked as not new through attachmentService after the call returns, whether or not the
        /// answer is empty.
        /// </summary>
        public Task<string> InsertAttachment(AttachmentService attachmentService, Attachment attachment, int MedID)
        {
            return Task.Run(() =>
            {
                var postBestandenV3Result = service.InsertBestandenV3(AttachmentMapper.Map(attachment), MedID);
                if (string.IsNullOrEmpty(postBestandenV3Result))
                {
                    Log.Error("UploadWorkOrderPhotos.InsertBestandenV3 - Attachment could not be uploaded");
                }
                attachmentService.SetAttachmentNotNew(attachment.Id);
                return postBestandenV3Result;
            });
        }

        /// <summary>
        /// Maps the attachments in list order and sends them with fileGuid in one call. The task
        /// returns the service's array of names.
        /// </summary>
        public Task<string[]> InsertPhotoWithThumbnail(List<Attachment> attachments, int MedID, string fileGuid)
        {
            return Task.Run(() =>
            {
                var bestanden = new Bestand[attachments.Count];
                for (var i = 0; i < attachments.Count; i++)
                {
                    bestanden[i] = AttachmentMapper.Map(attachments[i]);
                }
                var result = service.InsertFotoMetThumbnailV3(bestanden, MedID, fileGuid);
                if (!result.Any())
                {
                    Log.Error("UploadWorkOrderPhotos.InsertFotoMetThumbnail - Attachment could not be uploaded");
                }
                return result;
            });
        }


        /// <summary>
        /// Reads the configuration with 0 as the second argument, maps only the first entry and
        /// sets the user id on it. Returns null when the answer is null or empty.
        /// </summary>
        public PortusConfiguration GetConfiguration(int userId)
        {
            string method = MethodInfo.GetCurrentMethod().Name;

            Log.Information(logTxtMethodAndParameter, method, $"userId - {userId}");
            var configurations = service.GetConfiguratie_V3(userId, 0);
            if (configurations != null && configurations.Any())
            {
                var configuration = PortusConfigurationMapper.Map(configurations.FirstOrDefault());
                configuration.UserId = userId;
                Log.Information($"Current configuation for user {userId} {Newtonsoft.Json.JsonConvert.SerializeObject(configuration)}");
                return configuration;
            }

            return null;
        }

        /// <summary>
        /// Forwards the user id and returns the service's dossier-access flag as it is.
        /// </summary>
        public bool GetDossierAccess(int userId)
        {
            string method = MethodInfo.GetCurrentMethod().Name;

            Log.Information(logTxtMethodAndParameter, method, $"userId - {userId}");
            return service.GetDossierToegang(userId);
        }

        /// <summary>
        /// Forwards the user id and returns the service's day-planning access flag as it is.
        /// </summary>
        public bool GetDagPlanningAccess(int userId)
        {
            string method = MethodInfo.GetCurrentMethod().Name;

            Log.Information(logTxtMethodAndParameter, method, $"userId - {userId}");
            return service.GetDagplanningToegang(userId);
        }

        /// <summary>
        /// Forwards the user id and returns the service's flag for emergency tickets.
        /// </summary>
        public bool GetEmergencyTicketAuthorization(int userId)
        {
            string method = MethodInfo.GetCurrentMethod().Name;

            Log.Information(logTxtMethodAndParameter, method, $"userId - {userId}");
            return service.GetBevoegdheidTijdelijkeTaak(userId);
        }

        /// <summary>
        /// Returns whatever license key the service holds for this Android id.
        /// </summary>
        public string GetLicenseKey(string androidId)
        {
            string method = MethodInfo.GetCurrentMethod().Name;

            Log.Information(logTxtMethodAndParameter, method, "androidId - " + androidId);
            return service.GetLicenseKey_V2(androidId);
        }

        /// <summary>
        /// Returns the service's setting for showing the barcode entry in the menu.
        /// </summary>
        public bool GetBarcodeWeergevenInMenu()
        {
            string method = MethodInfo.GetCurrentMethod().Name;

            Log.Information(logTxtMethodAndParameter, method);
            return service.GetBarcodeWeergevenInMenu();
        }

        /// <summary>
        /// Lists the activities of one work order, sent as a one-element array, and maps each
        /// through ActivityMapper. A null or empty answer gives an empty list.
        /// </summary>
        public List<WorkOrderActivity> GetActivities(WorkOrder workOrder)
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            var activities = new List<WorkOrderActivity>();

            Log.Information(logTxtMethodAndParameter, method, workOrder.WorkOrderId);
            var symeriaActivities = service.ListWerkzaamheden(new List<Werkbon>() { WorkOrderMapper.Map(workOrder) }.ToArray());
            if (symeriaActivities != null && symeriaActivities.Any())
            {
                symeriaActivities.ToList().ForEach(activity =>
                {
                    activities.Add(ActivityMapper.Map(activity));
                });
            }

            return activities;
        }

        /// <summary>
        /// Sends one activity under its employee id. A positive id or ItemAlreadyExists (-11)
        /// counts as success and is returned as is. Any other result, such as 0 or -10, throws
        /// SymeriaWebserviceException.
        /// </summary>
        public int InsertActivity(WorkOrderActivity activity)
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            // A null activity is not treated as an error: it is logged at information level and 0
            // is returned.
            if (activity == null)
            {
                Log.Information("{method} - missing activity", method);
                return 0;
            }

            Log.Information(logTxtMethodAndParameter, method, activity.PortusWorkOrderId);
            var result = service.InsertWerkzaamheidV3(ActivityMapper.Map(activity), activity.EmployeeId);
            if (result > 0 || result == (int)WebserviceCallResponses.ItemAlreadyExists)
            {
                Log.Information("Finished sending activity result: " + result.ToString());
            }
            else
            {
                throw new SymeriaWebserviceException($"InsertActivity.InsertWerkzaamheidV3 - could not insert activity {activity.Id}");
            }

            return result;
        }

        /// <summary>
        /// Builds a SpoedWerkbon from the ticket's user, customer, address and phone fields and
        /// sends it as a one-element array. Returns the service's bool, or false for a null ticket.
        /// </summary>
        public bool InsertEmergencyTicket(EmergencyTicket emergencyTicket)
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            if (emergencyTicket == null)
            {
                Log.Information("{method} - missing activity", method);
                return false;
            }

            var symeriaEmergencyTicket = new SpoedWerkbon()
            {
                Invoermedewerker = emergencyTicket.UserId,
                Opdrachtgever = emergencyTicket.Customer,
                WerkOmschrijving = emergencyTicket.Description,
                WerkStraat = emergencyTicket.StreetCustomer,
                WerkPostcode = emergencyTicket.PostalCodeCustomer,
                WerkHuisnummer = emergencyTicket.HouseNumberCustomer,
                WerkPlaats = emergencyTicket.CityCustomer,
                WerkTelefoon = emergencyTicket.PhoneCustomer
            };
            Log.Information(logTxtMethod, method);
            return service.InsertSpoedWerkbonnenV2(new List<SpoedWerkbon>() { symeriaEmergencyTicket }.ToArray());
        }

        /// <summary>
        /// Fetches the notes for the current date and the given version string and maps each
        /// through NoteMapper. A null answer gives an empty list, and the count is logged either
        /// way.
        /// </summary>
        public List<Note> GetNotes(int userId, string versie = "")
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            var notes = new List<Note>();

            Log.Information(logTxtMethodAndParameter, method, userId);
            var symeriaNotes = service.ListOpmerkingen(userId, DateHelper.GetCurrentDate(), versie);
            if (symeriaNotes != null)
            {
                symeriaNotes.ToList().ForEach(note =>
                {
                    notes.Add(NoteMapper.Map(note));
                });
            }

            Log.Information($"{method} - has total of {notes.Count} note(s)");
            return notes;
        }

        /// <summary>
        /// Does the same work as GetNotes, but inside a task started on the default scheduler, so
        /// the caller can await it.
        /// </summary>
        public Task<List<Note>> GetNotesAsync(int userId, string versie = "")
        {
            return Task<List<Note>>.Factory.StartNew(() =>
            {
                string method = MethodInfo.GetCurrentMethod().Name;
                var notes = new List<Note>();

                Log.Information(logTxtMethodAndParameter, method, userId);
                var symeriaNotes = service.ListOpmerkingen(userId, DateHelper.GetCurrentDate(), versie);
                if (symeriaNotes != null)
                {
                    symeriaNotes.ToList().ForEach(note =>
                    {
                        notes.Add(NoteMapper.Map(note));
                    });
                }
                Log.Information($"{method} - has total of {notes.Count} note(s)");
                return notes;
            });
        }

        /// <summary>
        /// Sends each log file in its own call and flags the final one with isLastFile. Failures
        /// are logged and collected, and one exception is thrown after every file was tried.
        /// </summary>
        public void SendLogFiles(List<LogFile> logFiles, int userId, string userName)
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            // An empty list only logs and returns. A null list makes Any throw
            // ArgumentNullException.
            if (!logFiles.Any())
            {
                Log.Error("{method} - missing logfiles", method);
                return;
            }

            bool hasErrors = false;
            for (int i = 0; i < logFiles.Count; i++)
            {
                var logFile = new Bestand()
                {
                    Content = logFiles[i].Content,
                    Naam = logFiles[i].FileName,
                    Extensie = logFiles[i].Extension
                };

                // With three files, for example, isLastFile is false for i = 0 and 1 and true for
                // i = 2.
                bool isLastFile = i == (logFiles.Count - 1);

                Log.Information(logTxtMethodAndParameter, method, userId);
                // The Unix timestamp in seconds is taken again for each call, so files in one
                // batch can carry different times.
                var result = service.InsertLogBestanden(new List<Bestand>() { logFile }.ToArray(), userId, DateHelper.GetUnixTimeStampInSeconds(DateTime.Now), userName, string.Empty, isLastFile);
                if (!result)
                {
                    Log.Error($"SendLogFiles.InsertLogBestanden - could not send file " + logFiles[i].FileName);
                    hasErrors = true;
                }
            }

            if (hasErrors)
            {
                var errorMsg = $"Could not send logfiles for user {userId}";
                Log.Error(errorMsg);
                throw new SymeriaWebserviceException(errorMsg);
            }
        }

        /// <summary>
        /// Wraps the template choice in a NieuweWerkbon and sends it as a one-element array,
        /// forwarding createNewAppointment. Returns the service's bool, or false when the input is
        /// null.
        /// </summary>
        public bool CreateNewWorkOrder(int userId, Model.WorkOrderTaskTemplate newWorkOrder, bool createNewAppointment = true)
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            if (newWorkOrder == null)
            {
                Log.Information("{method} - missing newworkorder", method);
                return false;
            }

            var newWerkbon = new NieuweWerkbon()
            {
                WerkbonId = newWorkOrder.WorkOrderId,
                TaakSjabloonId = newWorkOrder.TaskTemplateId,
                Werkomschrijving = newWorkOrder.WorkDescription
            };
            Log.Information(logTxtMethod, method);
            var result = service.CreateNieuweTaken(userId, new NieuweWerkbon[] { newWerkbon }, createNewAppointment);
            return result;
        }

        /// <summary>
        /// Copies each team's name and members. Members are added straight to team.Members, so a
        /// new Model.Team must already hold a collection there.
        /// </summary>
        public List<Model.Team> GetTeams()
        {
            var teams = new List<Model.Team>();
            var symeriaTeams = service.GetTeams_V2();

            foreach (var symeriaTeam in symeriaTeams)
            {
                var team = new Model.Team() { Name = symeriaTeam.Name };
                foreach (var member in symeriaTeam.Members)
                {
                    team.Members.Add(new Model.Employee
                    {
                        UserId = member.UserId,
                        Name = member.Name
                    });
                }
                teams.Add(team);
            }
            return teams;
        }

        public List<Model.Employee> GetColleagues()
        {
            var colleagues = new List<Model.Employee>();
            // Colleagues are sorted by name before mapping, so the returned list is in name order.
            var symeriaColleagues = service.GetColleagues().OrderBy(x => x.Name);

            foreach (var symeriaColleague in symeriaColleagues)
            {
                var colleague = new Model.Employee
                {
                    UserId = symeriaColleague.UserId,
                    Name = symeriaColleague.Name
                };
                colleagues.Add(colleague);
            }
            return colleagues;
        }

        /// <summary>
        /// Lists a mechanic's work orders for the given date, keeping only each work order's id and
        /// number.
        /// </summary>
        public List<WorkOrderBasic> GetWorkOrdersForEmployeeOfDay(int employeeId, DateTime date)
        {
            var workOrders = new List<WorkOrderBasic>();
            var webserviceWorkOrders = service.ListWerkbonnenMonteurVanDeDag(employeeId, date);

            foreach (var webserviceWorkOrder in webserviceWorkOrders)
            {
                var workOrder = new WorkOrderBasic(webserviceWorkOrder.WerkbonId, webserviceWorkOrder.Nummer);
                workOrders.Add(workOrder);
            }

            return workOrders;
        }

        /// <summary>
        /// Requests task templates for the user and version. An empty answer returns early; a
        /// mapping failure is logged and rethrown as SymeriaWebserviceException with only its
        /// message.
        /// </summary>
        public List<TaskTemplate> GetTaskTemplates(int userId, long versie = 0)
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            var tasktemplates = new List<TaskTemplate>();

            var symeriaTaskTemplates = service.ListTaakSjablonen(userId, versie);
            if (symeriaTaskTemplates == null || !symeriaTaskTemplates.Any())
            {
                return tasktemplates;
            }

            Log.Information("{method} - has total of {tasktemplates} tasktemplate(s)", method, symeriaTaskTemplates.Count());
            try
            {
                symeriaTaskTemplates.ToList().ForEach(m =>
                {
                    var taskTemplate = TaskTemplateMapper.Map(m);
                    tasktemplates.Add(taskTemplate);
                });
            }
            catch (Exception ex)
            {
                Log.Error("{method} - failed: {message}", method, ex.Message);
                throw new SymeriaWebserviceException(ex.Message);
            }
            return tasktemplates;
        }

        /// <summary>
        /// Same pattern as GetTaskTemplates for hour types, except that the log entry also records
        /// the exception itself.
        /// </summary>
        public List<HourType> GetHourTypes(int userId, long versie = 0)
        {
            string method = MethodInfo.GetCurrentMethod().Name;
            var hourTypes = new List<HourType>();

            var symeriaHourTypes = service.ListUurSoorten(userId, versie);
            if (symeriaHourTypes == null || !symeriaHourTypes.Any())
            {
                return hourTypes;
            }

            Log.Information("{method} - has total of {hourTypes} HourType(s)", method, symeriaHourTypes.Count());
            try
            {
                symeriaHourTypes.ToList().ForEach(m =>
                {
                    var hourType = HourTypeMapper.Map(m);
                    hourTypes.Add(hourType);
                });
            }
            catch (Exception ex)
            {
                Log.Error(ex, "{method} - failed: {message}", method, ex.Message);
                throw new SymeriaWebserviceException(ex.Message);
            }
            return hourTypes;
        }

        /// <summary>
        /// Passes the note straight to the service and returns its bool.
        /// </summary>
        public bool AddNote(int userId, int projectManagerId, int workOrderId, DateTime noteDate, string noteText)
        {
            return service.AddNote(userId, projectManagerId, workOrderId, noteDate, noteText);
        }

        /// <summary>
        /// Passes the task request straight to the service and returns its bool.
        /// </summary>
        public bool AddTask(int userId, int workOrderId, DateTime time)
        {
            return service.AddTask(userId, workOrderId, time);
        }

        /// <summary>
        /// Converts the colleague ids to an array for the service and returns its bool.
        /// </summary>
        public bool AddColleagueToAppointment(int appointmentId, DateTime time, List<int> medewerkers)
        {
            return service.AddColleagueToAppointment(appointmentId, time, medewerkers.ToArray());
        }

        /// <summary>
        /// Searches work orders by the given term and copies only id, number, project number,
        /// address, description and planning text into each WorkOrder.
        /// </summary>
        public List<WorkOrder> SearchWorkOrders(string searchTerm)
        {
            var workorders = new List<WorkOrder>();
            var symeriaWorkOrders = service.SearchWerkbonnen(searchTerm);

            foreach (var symeriaWorkOrder in symeriaWorkOrders)
            {
                var workOrder = new WorkOrder()
                {
                    WorkOrderId = symeriaWorkOrder.WerkbonID,
                    Number = symeriaWorkOrder.WerkbonNummer,
                    ProjectNumber = symeriaWorkOrder.WerkbonProjectNummer,
                    CustomerAddress = symeriaWorkOrder.WerkbonWerkAdresAdres,
                    WorkDescription = symeriaWorkOrder.WerkbonWerkOmschrijving,
                    ScheduleText = symeriaWorkOrder.WerkbonPlanbordTekst,
                };

                workorders.Add(workOrder);
            }

            return workorders;
        }
    }
}
