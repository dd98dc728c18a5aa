/*
 * Converts checklist data between the web service types, aliased here as Question, Answer and
 * QuestionDeviation, and the app's model types. Questions and multiple-choice answers are mapped
 * in both directions, and deviations only go out to the service type. The service keeps a
 * question's answer fields flat on the question, while the model groups them in a nested
 * Model.Answer. Boolean flags become integers on the way out. The methods are static and keep no
 * state, so they can be called in any order.
 */
using EvteLix.Helpers;
using EvteLix.Model;
using Answer = EvteLix.RENVITROAndroidWebService.ControlelijstVraagAntwoord;
using Question = EvteLix.RENVITROAndroidWebService.ControlelijstVraag;
using QuestionDeviation = EvteLix.RENVITROAndroidWebService.ControlelijstVraagAfwijking;

namespace EvteLix.Services.CheckLists
{
    public static class CheckListMapper
    {
        /// <summary>
        /// Builds a model question from a service question and gathers the flat answer columns into
        /// a new Model.Answer. The date string goes through DateHelper.ParseDate, and the flag
        /// fields go through Convert.ToBoolean. Unlike the reverse mapping, this direction copies
        /// the photo into the answer.
        /// </summary>
        public static Model.Question Map(Question question)
        {
            return new Model.Question()
            {
                ChecklistQuestionId = question.ControlelijstVraagID,
                ChecklistId = question.ControlelijstID,
                Order = question.Volgorde,
                Number = question.Nummer,
                QuestionText = question.Vraag,
                TypeId = question.VraagTypeID,
                Description = question.VraagType,
                Finished = System.Convert.ToBoolean(question.Uitgevoerd),
                RequiresRemark = System.Convert.ToBoolean(question.OpmerkingVerplicht),
                RequiresPhoto = System.Convert.ToBoolean(question.FotoVerplicht),
                Version = question.Versie,
                InspectionCategory = question.InspectieCategorie,
                ValueType = question.WaardeEenheid,
                TitleValue = question.WaardeTitel,
                Answer = new Model.Answer
                {
                    AnswerTypeId = question.Voldoet01,
                    AnswerValue = question.Waarde01,
                    Date = DateHelper.ParseDate(question.Datum01),
                    Remark = question.Opmerking,
                    AnswerOpenQuestion = question.OpenVraagTekst,
                    AnswerId = question.AntwoordID,
                    Photo = question.Foto
                }
            };
        }

        /// <summary>
        /// Builds a service question from a model question and reads the nested Answer directly, so
        /// question.Answer must not be null. Voldoet01 comes from the AnswerType value cast to int,
        /// not from AnswerTypeId. Each bool becomes 1 or 0 through Convert.ToInt32, so Finished
        /// true gives Uitgevoerd 1.
        /// </summary>
        public static Question Map(Model.Question question)
        {
            // A null answer date is sent as the string "-1", and other dates are formatted by
            // DateHelper.ParseDateTime. Foto is always set to an empty string, so a photo on the
            // model question is never carried back through this mapping.
            return new Question()
            {
                ControlelijstVraagID = question.ChecklistQuestionId,
                ControlelijstID = question.ChecklistId,
                Volgorde = question.Order,
                Nummer = question.Number,
                Vraag = question.QuestionText,
                VraagTypeID = question.TypeId,
                VraagType = question.Description,
                Uitgevoerd = System.Convert.ToInt32(question.Finished),
                Voldoet01 = (int)question.Answer.AnswerType,
                Waarde01 = question.Answer.AnswerValue,
                Datum01 = question.Answer.Date == null ? "-1" : DateHelper.ParseDateTime(question.Answer.Date),
                OpmerkingVerplicht = System.Convert.ToInt32(question.RequiresRemark),
                Opmerking = question.Answer.Remark,
                FotoVerplicht = System.Convert.ToInt32(question.RequiresPhoto),
                Versie = question.Version,
                InspectieCategorie = question.InspectionCategory,
                OpenVraagTekst = question.Answer.AnswerOpenQuestion,
                AntwoordID = question.Answer.AnswerId,
                WaardeEenheid = question.ValueType,
                WaardeTitel = question.TitleValue,
                Foto = string.Empty
            };
        }

        /// <summary>
        /// Copies a service multiple-choice option into the model field by field. Geselecteerd is
        /// turned into IsSelected with Convert.ToBoolean.
        /// </summary>
        public static AnswerMultipleChoice Map(Answer answer)
        {
            return new AnswerMultipleChoice()
            {
                ChecklistQuestionAnswerId = answer.ControlelijstVraagAntwoordID,
                ChecklistQuestionId = answer.ControlelijstVraagID,
                ChecklistId = answer.ControlelijstID,
                MultipleChoiceOption = answer.Antwoord,
                IsSelected = System.Convert.ToBoolean(answer.Geselecteerd),
                Weight = answer.Wegingsfactor,
                Version = answer.Versie
            };
        }

        /// <summary>
        /// Does the reverse of the mapping above. IsSelected becomes Geselecteerd as 1 for true and
        /// 0 for false.
        /// </summary>
        public static Answer Map(AnswerMultipleChoice answer)
        {
            return new Answer()
            {
                ControlelijstVraagAntwoordID = answer.ChecklistQuestionAnswerId,
                ControlelijstVraagID = answer.ChecklistQuestionId,
                ControlelijstID = answer.ChecklistId,
                Antwoord = answer.MultipleChoiceOption,
                Geselecteerd = System.Convert.ToInt32(answer.IsSelected),
                Wegingsfactor = answer.Weight,
                Versie = answer.Version
            };
        }

        /// <summary>
        /// Maps a model deviation to the service type in one direction only. DatumAfgehandeld is
        /// not read from the deviation but stamped with DateHelper.GetCurrentDateTime at the time
        /// of the call, so mapping the same deviation twice can give different dates.
        /// </summary>
        public static QuestionDeviation MapQuestion(Deviation deviation)
        {

            return new QuestionDeviation()
            {
                ControlelijstID = deviation.ChecklistId,
                ControlelijstVraagAfwijkingID = deviation.ChecklistQuestionDeviationId,
                ControlelijstVraagID = deviation.ChecklistQuestionId,
                Bepaling = deviation.DeviationInspectionNen,
                Bouwlaag = deviation.DeviationBuildingLayer,
                DatumAfgehandeld = DateHelper.GetCurrentDateTime(),
                Omschrijving = deviation.Description,
                Prioriteit = deviation.Prio,
                Ruimte = deviation.DeviationLocation,
                TekeningNummer = deviation.DrawNumber,
                Versie = deviation.Version,
                Volgnummer = deviation.Number
            };
        }
    }
}
