/*
 * Translates between the web service's flat Werkbon record and the app's Appointment model in both
 * directions. Reading, one Werkbon becomes an Appointment that owns a new WorkOrder, which owns a
 * new Checklist, and its WerkbonMedewerkers become Mechanic items through GetMechanics. Writing,
 * the nested model is flattened back into one Werkbon, with booleans turned into integers, null
 * signatures into empty strings and the mechanic list into a WerkbonMedewerker array through the
 * private Map overload. Some fields travel one way only, such as BoekNummer and IsActive inbound
 * and ChecklistComplete outbound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvteLix.Helpers;
using EvteLix.Model;
using EvteLix.RENVITROAndroidWebService;


namespace EvteLix.Services.Appointments
{
    public static class AppointmentMapper
    {
        /// <summary>
        /// Builds the whole object graph in one initializer; workOrder must be non-null and must
        /// carry a WerkbonMedewerkers collection, since GetMechanics enumerates it.
        /// </summary>
        public static Appointment Map(Werkbon workOrder)
        {
            // Parsed with the current culture and the pattern must match exactly, so a value with
            // seconds or without the time part throws FormatException before anything is built.
            // The raw string is still stored in Date next to the parsed AppointmentDateTime.
            var dateTime = DateTime.ParseExact(workOrder.WerkbonAfspraakDatum, "dd-MM-yyyy HH:mm", null);

            // Integer flags pass through Convert.ToBoolean, so 0 gives false and any other value
            // true. IsActive compares calendar days only: an appointment from yesterday at 23:00
            // with head-responsible flag 1 is active, the same with flag 0 is not, and one from
            // two days ago never is. LastUpdated records when this mapping ran, and WorkOrderId is
            // copied into Appointment, WorkOrder and Checklist alike.
            return new Appointment
            {
                WorkOrderId = workOrder.WerkbonID,
                AppointmentId = workOrder.WerkbonAfspraakID,
                EmployeeId = workOrder.MedewerkerID,
                Date = workOrder.WerkbonAfspraakDatum,
                AppointmentDateTime = dateTime,
                Order = workOrder.WerkbonAfspraakVolgorde,
                Note = workOrder.WerkbonAfspraakOpmerking,
                HeadResponsible = Convert.ToBoolean(workOrder.WerkbonAfspraakHoofdverantwoordelijk),
                Fixed = Convert.ToBoolean(workOrder.WerkbonAfspraakVasteAfspraak),
                IsActive = (dateTime.Date == DateTime.Today.AddDays(-1) || dateTime.Date == DateTime.Today) && Convert.ToBoolean(workOrder.WerkbonAfspraakHoofdverantwoordelijk),
                Mechanics = GetMechanics(workOrder),
                Delete = workOrder.Verwijderen,

                WorkOrder = new WorkOrder
                {
                    WorkOrderId = workOrder.WerkbonID,
                    Number = workOrder.WerkbonNummer,
                    ProjectNumber = workOrder.WerkbonProjectNummer,
                    BoekNummer = workOrder.BoekNummer,
                    TypeId = workOrder.WerkbonTypeID,
                    Type = workOrder.WerkbonType,
                    StatusId = workOrder.WerkbonStatusID,
                    Status = workOrder.WerkbonStatus,
                    Customer = workOrder.WerkbonOpdrachtgever,
                    CustomerAddressName = workOrder.WerkbonWerkAdresNaam,
                    CustomerAddressName2 = workOrder.WerkbonWerkAdresNaam2,
                    CustomerAddressName3 = workOrder.WerkbonWerkAdresNaam3,
                    CustomerAddress = workOrder.WerkbonWerkAdresAdres,
                    CustomerAddressZipcode = workOrder.WerkbonWerkAdresPostcode,
                    CustomerAddressCity = workOrder.WerkbonWerkAdresPlaats,
                    CustomerAddressPhone1 = workOrder.WerkbonWerkAdresTelefoon1,
                    CustomerAddressPhone2 = workOrder.WerkbonWerkAdresTelefoon2,
                    WorkDescription = workOrder.WerkbonWerkOmschrijving,
                    SignatureCustomer = workOrder.WerkbonHandtekeningOpdrachtgever,
                    Signature = workOrder.WerkbonHandtekeningUitvoerder,
                    SignatureNameCustomer = workOrder.WerkbonNaamOpdrachtgever,
                    AgreementCity = workOrder.WerkbonAkkoordPlaats,
                    WorkFinished = Convert.ToBoolean(workOrder.WerkbonWerkGereed),
                    SystemAble = workOrder.WerkbonSysteemBedrijfsvaardig,
                    Projectmanager = workOrder.WerkbonProjectleider,
                    ProjectManagerUserId = workOrder.WerkbonProjectleiderUserId,

                    LocationId = workOrder.LocatieId,

                    NormId = workOrder.NormID,
                    NormName = workOrder.NormNaam,
                    ScheduleText = workOrder.WerkbonPlanbordTekst,

                    Checklist = new Checklist
                    {
                        WorkOrderId = workOrder.WerkbonID,
                        ChecklistId = workOrder.ControlelijstID,
                        Name = workOrder.ControlelijstNaam,
                        Category = workOrder.ControlelijstCategorie,
                        CheckDate = workOrder.ControlelijstDatumControle,
                        Note = workOrder.ControlelijstOpmerking,
                        InstallationChecked = workOrder.ControlelijstInstallatieInOrde,
                        MeasuresManager = workOrder.ControlelijstMaatregelenLeidinggevende,
                        IsInspectionReport = Convert.ToBoolean(workOrder.ControlelijstIsInspectieRapport)
                    },

                    LastUpdated = DateTime.Now,
                    Version = workOrder.Versie,
                    Synched = workOrder.Synced
                }
            };
        }

        /// <summary>
        /// Reverse mapping for sending an appointment back; it reads through appointment.WorkOrder
        /// and appointment.Mechanics, so both must be non-null.
        /// </summary>
        public static Werkbon Map(Appointment appointment)
        {
            // A missing checklist is set on the passed appointment itself, so the Checklist reads
            // below cannot hit null and the caller sees an empty Checklist afterwards.
            if (appointment.WorkOrder.Checklist == null)
            {
                appointment.WorkOrder.Checklist = new Checklist();
            }

            var workOrder = new Werkbon
            {
                WerkbonID = appointment.WorkOrderId,
                WerkbonNummer = appointment.WorkOrder.Number,
                WerkbonProjectNummer = appointment.WorkOrder.ProjectNumber,
                WerkbonTypeID = appointment.WorkOrder.TypeId,
                WerkbonType = appointment.WorkOrder.Type,
                WerkbonStatusID = appointment.WorkOrder.StatusId,
                WerkbonStatus = appointment.WorkOrder.Status,
                WerkbonOpdrachtgever = appointment.WorkOrder.Customer,
                WerkbonWerkAdresNaam = appointment.WorkOrder.CustomerAddressName,
                WerkbonWerkAdresNaam2 = appointment.WorkOrder.CustomerAddressName2,
                WerkbonWerkAdresNaam3 = appointment.WorkOrder.CustomerAddressName3,
                WerkbonWerkAdresAdres = appointment.WorkOrder.CustomerAddress,
                WerkbonWerkAdresPostcode = appointment.WorkOrder.CustomerAddressZipcode,
                WerkbonWerkAdresPlaats = appointment.WorkOrder.CustomerAddressCity,
                WerkbonWerkAdresTelefoon1 = appointment.WorkOrder.CustomerAddressPhone1,
                WerkbonWerkAdresTelefoon2 = appointment.WorkOrder.CustomerAddressPhone2,
                WerkbonWerkOmschrijving = appointment.WorkOrder.WorkDescription
            };

            // Null signatures go out as empty strings; SignatureNameCustomer and the other text
            // fields pass through as they are, nulls included.
            workOrder.WerkbonHandtekeningOpdrachtgever = appointment.WorkOrder.SignatureCustomer == null ?
                string.Empty : appointment.WorkOrder.SignatureCustomer;

            workOrder.WerkbonHandtekeningUitvoerder = appointment.WorkOrder.Signature == null ?
                string.Empty : appointment.WorkOrder.Signature;

            workOrder.WerkbonNaamOpdrachtgever = appointment.WorkOrder.SignatureNameCustomer;
            // A null AgreementDate is sent as the string "-1"; any other value is formatted by
            // DateHelper.ParseDateTime.
            workOrder.WerkbonAkkoordDatum = appointment.WorkOrder.AgreementDate == null
                ? "-1" : DateHelper.ParseDateTime(appointment.WorkOrder.AgreementDate);
            workOrder.WerkbonAkkoordPlaats = appointment.WorkOrder.AgreementCity;
            // Booleans go back through Convert.ToInt32, 1 for true and 0 for false, the inverse of
            // the Convert.ToBoolean reads in the other Map.
            workOrder.WerkbonWerkGereed = Convert.ToInt32(appointment.WorkOrder.WorkFinished);
            workOrder.WerkbonSysteemBedrijfsvaardig = appointment.WorkOrder.SystemAble;
            workOrder.WerkbonProjectleider = appointment.WorkOrder.Projectmanager;
            workOrder.LocatieId = appointment.WorkOrder.LocationId;
            workOrder.NormID = appointment.WorkOrder.NormId;
            workOrder.NormNaam = appointment.WorkOrder.NormName;
            workOrder.WerkbonPlanbordTekst = appointment.WorkOrder.ScheduleText;

            workOrder.ControlelijstID = appointment.WorkOrder.Checklist.ChecklistId;
            workOrder.ControlelijstNaam = appointment.WorkOrder.Checklist.Name;
            workOrder.ControlelijstCategorie = appointment.WorkOrder.Checklist.Category;
            workOrder.ControlelijstDatumControle = appointment.WorkOrder.Checklist.CheckDate;
            workOrder.ControlelijstOpmerking = appointment.WorkOrder.Checklist.Note;
            workOrder.ControlelijstInstallatieInOrde = appointment.WorkOrder.Checklist.InstallationChecked;
            workOrder.ControlelijstMaatregelenLeidinggevende = appointment.WorkOrder.Checklist.MeasuresManager;
            workOrder.ControlelijstIsInspectieRapport = Convert.ToInt32(appointment.WorkOrder.Checklist.IsInspectionReport);

            workOrder.ChecklistComplete = appointment.WorkOrder.ChecklistComplete;

            workOrder.WerkbonAfspraakID = appointment.AppointmentId;
            workOrder.MedewerkerID = appointment.EmployeeId;
            // Sent as the stored string, not reformatted from AppointmentDateTime.
            workOrder.WerkbonAfspraakDatum = appointment.Date;
            workOrder.WerkbonAfspraakVolgorde = appointment.Order;
            workOrder.WerkbonAfspraakOpmerking = appointment.Note;
            workOrder.WerkbonAfspraakHoofdverantwoordelijk = Convert.ToInt32(appointment.HeadResponsible);
            workOrder.WerkbonAfspraakVasteAfspraak = Convert.ToInt32(appointment.Fixed);
            workOrder.Versie = appointment.WorkOrder.Version;

            // Overload resolution picks the private List<Mechanic> overload here, not this method.
            workOrder.WerkbonMedewerkers = Map(appointment.Mechanics);

            return workOrder;
        }

        /// <summary>
        /// Each WerkbonMedewerker becomes one Mechanic in the same order, and an empty array gives
        /// an empty list. AppointmentId comes from the parent Werkbon, while EmployeeAppointmentId
        /// comes from the mechanic's own WerkbonAfspraakID.
        /// </summary>
        private static List<Mechanic> GetMechanics(Werkbon workOrder)
        {
            var mechanics = new List<Mechanic>();

            workOrder.WerkbonMedewerkers.ToList().ForEach(m =>
            {
                // TravelHoursFromPortus and KilometersFromPortus receive a second copy of the
                // server's travel hours and kilometres; the outbound overload reads only
                // TravelHours and Kilometers.
                mechanics.Add(new Mechanic
                {
                    EmployeeId = m.Id,
                    AppointmentId = workOrder.WerkbonAfspraakID,
                    Name = m.Naam,
                    Phone = m.Telefoonnummer,
                    EmployeeAppointmentId = m.WerkbonAfspraakID,
                    EmployeeAppointmentHourTypeId = m.WerkbonAfspraakUurSoortID,
                    PauseHours = m.WerkbonAfspraakPauzeUren,
                    TravelHours = m.WerkbonAfspraakReisUren,
                    WorkHours = m.WerkbonAfspraakWerkUren,
                    Kilometers = m.WerkbonAfspraakKilometers,
                    StartTime = m.WerkbonAfspraakBeginTijd,
                    EndTime = m.WerkbonAfspraakEindTijd,
                    TravelHoursFromPortus = m.WerkbonAfspraakReisUren,
                    KilometersFromPortus = m.WerkbonAfspraakKilometers
                });
            });

            return mechanics;
        }

        /// <summary>
        /// Builds an array of exactly mechanics.Count entries, index for index, so three mechanics
        /// give a three-element array in the same order.
        /// </summary>
        private static WerkbonMedewerker[] Map(List<Mechanic> mechanics)
        {
            var portusMechanics = new WerkbonMedewerker[mechanics.Count];

            for (var i = 0; i < mechanics.Count; i++)
            {
                portusMechanics[i] = new WerkbonMedewerker
                {
                    Id = mechanics[i].EmployeeId,
                    Naam = mechanics[i].Name,
                    Telefoonnummer = mechanics[i].Phone,
                    WerkbonAfspraakID = mechanics[i].EmployeeAppointmentId,
                    WerkbonAfspraakUurSoortID = mechanics[i].EmployeeAppointmentHourTypeId,
                    WerkbonAfspraakPauzeUren = mechanics[i].PauseHours,
                    WerkbonAfspraakReisUren = mechanics[i].TravelHours,
                    WerkbonAfspraakWerkUren = mechanics[i].WorkHours,
                    WerkbonAfspraakKilometers = mechanics[i].Kilometers,
                    WerkbonAfspraakBeginTijd = mechanics[i].StartTime,
                    WerkbonAfspraakEindTijd = mechanics[i].EndTime
                };
            }

            return portusMechanics;
        }
    }
}
