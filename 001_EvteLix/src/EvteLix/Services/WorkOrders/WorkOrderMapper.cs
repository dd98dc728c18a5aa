/*
 * Builds the web-service Werkbon from a local WorkOrder, copying the work order fields and
 * flattening its Checklist into the Controlelijst fields. Nulls are replaced with values the
 * Werkbon can carry: empty strings for missing signatures and "-1" for a missing agreement date.
 */
using EvteLix.Model;
using EvteLix.RENVITROAndroidWebService;
using EvteLix.Helpers;

namespace EvteLix.Services.WorkOrders
{
    public static class WorkOrderMapper
    {
        public static Werkbon Map(WorkOrder workOrder)
        {
            // A missing checklist is replaced on the work order itself with an empty one, so the
            // checklist fields below read its defaults instead of throwing.
            if (workOrder.Checklist == null) workOrder.Checklist = new Checklist();

            // Null signatures go out as empty strings. A missing AgreementDate is sent as the
            // literal "-1", and a set one as the string from DateHelper.ParseDateTime.
            // Convert.ToInt32 sends WorkFinished and IsInspectionReport as numbers; for a bool,
            // true becomes 1 and false 0.
            var werkbon = new Werkbon
            {
                WerkbonID = workOrder.WorkOrderId,
                WerkbonNummer = workOrder.Number,
                WerkbonProjectNummer = workOrder.ProjectNumber,
                WerkbonTypeID = workOrder.TypeId,
                WerkbonType = workOrder.Type,
                WerkbonStatusID = workOrder.StatusId,
                WerkbonStatus = workOrder.Status,
                WerkbonOpdrachtgever = workOrder.Customer,
                WerkbonWerkAdresNaam = workOrder.CustomerAddressName,
                WerkbonWerkAdresNaam2 = workOrder.CustomerAddressName2,
                WerkbonWerkAdresNaam3 = workOrder.CustomerAddressName3,
                WerkbonWerkAdresAdres = workOrder.CustomerAddress,
                WerkbonWerkAdresPostcode = workOrder.CustomerAddressZipcode,
                WerkbonWerkAdresPlaats = workOrder.CustomerAddressCity,
                WerkbonWerkAdresTelefoon1 = workOrder.CustomerAddressPhone1,
                WerkbonWerkAdresTelefoon2 = workOrder.CustomerAddressPhone2,
                WerkbonWerkOmschrijving = workOrder.WorkDescription,
                WerkbonHandtekeningOpdrachtgever = workOrder.SignatureCustomer == null ? string.Empty : workOrder.SignatureCustomer,
                WerkbonHandtekeningUitvoerder = workOrder.Signature == null ? string.Empty : workOrder.Signature,
                WerkbonNaamOpdrachtgever = workOrder.SignatureNameCustomer,
                WerkbonAkkoordDatum = workOrder.AgreementDate == null ? "-1" : DateHelper.ParseDateTime(workOrder.AgreementDate),
                WerkbonAkkoordPlaats = workOrder.AgreementCity,
                WerkbonWerkGereed = System.Convert.ToInt32(workOrder.WorkFinished),
                WerkbonSysteemBedrijfsvaardig = workOrder.SystemAble,
                WerkbonProjectleider = workOrder.Projectmanager,
                LocatieId = workOrder.LocationId,
                NormID = workOrder.NormId,
                NormNaam = workOrder.NormName,
                WerkbonPlanbordTekst = workOrder.ScheduleText,
                ControlelijstID = workOrder.Checklist.ChecklistId,
                ControlelijstNaam = workOrder.Checklist.Name,
                ControlelijstCategorie = workOrder.Checklist.Category,
                ControlelijstDatumControle = workOrder.Checklist.CheckDate,
                ControlelijstOpmerking = workOrder.Checklist.Note,
                ControlelijstInstallatieInOrde = workOrder.Checklist.InstallationChecked,
                ControlelijstMaatregelenLeidinggevende = workOrder.Checklist.MeasuresManager,
                ControlelijstIsInspectieRapport = System.Convert.ToInt32(workOrder.Checklist.IsInspectionReport),
                Versie = workOrder.Version
            };


            return werkbon;
        }
    }
}
