/*
 * Converts work order activities between the local WorkOrderActivity model and the web service's
 * Werkzaamheid type, copying each field to its counterpart. The two Map overloads mirror each
 * other, so a field added on one side needs a matching line in both overloads to survive a round
 * trip.
 */
using System;
using EvteLix.Model;

namespace EvteLix.Services.Activities
{
    public static class ActivityMapper
    {
        public static RENVITROAndroidWebService.Werkzaamheid Map(WorkOrderActivity activity)
        {
            return new RENVITROAndroidWebService.Werkzaamheid
            {
                WerkzaamheidID = activity.WorkOrderActivityId,
                WerkbonID = activity.WorkOrderId,
                MedewerkerID = activity.EmployeeId,
                AfspraakDatum = activity.AppointmentDate,
                Medewerker = activity.EmployeeName,
                Omschrijving = activity.Description,
                AanmaakDatum = activity.CreatedDate,
                Synced = activity.IsSynced,
                Versie = activity.Version,
                Verwijderen = activity.ShouldDelete,
            };
        }

        /// <summary>
        /// Incoming WerkbonID fills both PortusWorkOrderId and WorkOrderId, so the two start out
        /// equal, while the outgoing overload sends back WorkOrderId only.
        /// </summary>
        public static WorkOrderActivity Map(RENVITROAndroidWebService.Werkzaamheid activity)
        {
            return new WorkOrderActivity {
                WorkOrderActivityId = activity.WerkzaamheidID,
                PortusWorkOrderId = activity.WerkbonID,
                EmployeeId = activity.MedewerkerID,
                AppointmentDate = activity.AfspraakDatum,
                EmployeeName = activity.Medewerker,
                Description = activity.Omschrijving,
                CreatedDate = activity.AanmaakDatum,
                IsSynced = activity.Synced,
                Version = activity.Versie,
                ShouldDelete = activity.Verwijderen,
                WorkOrderId = activity.WerkbonID,

            };
        }
    }
}
