/*
 * Copies a TaakSjabloon from the web service into a TaskTemplate field by field: id, name, work
 * description and version.
 */
using EvteLix.Model;

namespace EvteLix.Services.TaskTemplates
{
    class TaskTemplateMapper
    {
        public static TaskTemplate Map(RENVITROAndroidWebService.TaakSjabloon tasktemplate)
        {
            return new TaskTemplate
            {
                TaskTemplateId = tasktemplate.TaakSjabloonId,
                Name = tasktemplate.Naam,
                WorkDescription = tasktemplate.Werkomschrijving,
                Version = tasktemplate.Versie
            };
        }
    }
}
