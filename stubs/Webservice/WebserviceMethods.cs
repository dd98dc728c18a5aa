// Stand-in for the RENVITRO web service's web methods: one plain method per web method the app reaches.
// Named and typed as in the app's proxy; each answers from and updates WebserviceState.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.Services.Protocols;
using Newtonsoft.Json;
using Serilog;
using EvteLix.RENVITROAndroidWebService;

namespace EvteLix.WebserviceStub
{
    public class WebserviceMethods
    {
        private const string AppDateFormat = "dd-MM-yyyy HH:mm";
        private const int MultipleChoiceQuestionType = 11;
        private const int ChecklistPhotoFileType = 3;
        private const int DeviationFileType = 2;
        private const int ThumbnailImageType = 1;
        private const int ItemAlreadyExists = -11;

        private static readonly string[] appDateFormats = { "dd MM yyyy HH mm", "dd MM yyyy", "dd-MM-yyyy HH:mm", "dd-MM-yyyy" };

        private readonly WebserviceState state;
        private readonly object stateLock = new object();

        public WebserviceMethods(WebserviceState state)
        {
            this.state = state;
        }

        /// <summary>Not a web method: the back office's access to the state (WebserviceServer.UseState).</summary>
        public void UseState(Action<WebserviceState> use)
        {
            lock (stateLock)
            {
                use(state);
                state.Save();
            }
        }

        #region Login and licence

        /// <summary>The stand-in holds no licence keys: there is none to hand out for any device.</summary>
        public string GetLicenseKey_V2(string androidId)
        {
            return string.Empty;
        }

        /// <summary>The stand-in holds no licence keys and cannot validate one, so it registers none.</summary>
        public void SetLicenseKey_V2(string androidId, string LlicenseKey)
        {
            throw new SoapException("This web service holds no licence keys and cannot register one.", SoapException.ClientFaultCode);
        }

        /// <summary>Without licence keys and user accounts no login can be validated: no user.</summary>
        public User LoginV9(string userName, string password, string versionApp, string versionAndroid, int versionCode, string androidModel)
        {
            Log.Information("{method} - no user for {userName}: this web service holds no accounts or licence keys", nameof(LoginV9), userName);
            return null;
        }

        public bool GetBarcodeWeergevenInMenu()
        {
            lock (stateLock)
            {
                return state.BarcodeWeergevenInMenu;
            }
        }

        public bool InsertLogBestanden(Bestand[] Bestanden, int MedewerkerID, long VerzendDatum, string UserName, string Password, bool IsLast)
        {
            lock (stateLock)
            {
                foreach (var bestand in Bestanden ?? new Bestand[0])
                {
                    var logBestand = new LogBestand
                    {
                        MedewerkerID = MedewerkerID,
                        UserName = UserName,
                        VerzendDatum = VerzendDatum,
                        Naam = bestand.Naam,
                        Extensie = bestand.Extensie,
                        IsLaatste = IsLast,
                        Ontvangen = DateTime.Now
                    };
                    logBestand.Pad = System.IO.Path.Combine("logbestanden", $"{state.LogBestanden.Count + 1}_{WebserviceState.SafeName(UserName)}_{WebserviceState.SafeName(bestand.Naam)}{WebserviceState.SafeName(bestand.Extensie)}");
                    state.WriteFile(logBestand.Pad, Convert.FromBase64String(bestand.Content ?? string.Empty));
                    state.LogBestanden.Add(logBestand);
                }
                state.Save();
                return true;
            }
        }

        /// <summary>A single-sign-on token for the web portal (hours registration, online dossier), valid five minutes.</summary>
        public AuthenticationToken GetAuthenticationToken(int medewerkerId, int? locatieId)
        {
            lock (stateLock)
            {
                if (state.GetMedewerker(medewerkerId) == null)
                {
                    return null;
                }
                var token = new PortaalToken
                {
                    Token = Guid.NewGuid().ToString("N"),
                    MedewerkerID = medewerkerId,
                    LocatieID = locatieId,
                    GeldigTot = DateTime.Now.AddMinutes(5)
                };
                state.PortaalTokens.Add(token);
                state.Save();
                return new AuthenticationToken { Token = token.Token };
            }
        }

        public bool RegisterDevice_V4(string deviceKey, string versionApp, string versionAndroid, int versionCode, int medewerkerId, string androidModel)
        {
            lock (stateLock)
            {
                if (state.GetMedewerker(medewerkerId) == null || string.IsNullOrEmpty(deviceKey))
                {
                    return false;
                }
                state.Apparaten.RemoveAll(a => a.MedewerkerID == medewerkerId);
                state.Apparaten.Add(new Apparaat
                {
                    MedewerkerID = medewerkerId,
                    DeviceKey = deviceKey,
                    VersieApp = versionApp,
                    VersieAndroid = versionAndroid,
                    VersieCode = versionCode,
                    AndroidModel = androidModel,
                    Geregistreerd = DateTime.Now
                });
                state.Save();
                return true;
            }
        }

        #endregion

        #region Download sync

        /// <summary>
        /// The appointments of one employee from the last working day before <paramref name="Datum"/> up to three days
        /// after it, one work order per appointment. Appointments whose "AfspraakID,Versie" pair is in
        /// <paramref name="Versies"/> unchanged are left out; listed ones no longer in the list come with Verwijderen=1.
        /// </summary>
        public Werkbon[] ListWerkbonnenV14(string Versies, int Medewerker, string Datum, double Latitude, double Longitude)
        {
            lock (stateLock)
            {
                var date = ParseDate(Datum) ?? DateTime.Today;
                var first = DayOf(date) - DaysSinceLastWorkingDay(date);
                var last = DayOf(date) + 3;
                var known = ParseVersions(Versies);

                var appointments = state.Afspraken
                    .Where(a => a.MedewerkerID == Medewerker && !a.NietUitgevoerd && !a.Uitgevoerd && a.Dag >= first && a.Dag <= last && state.GetWerkbon(a.WerkbonID) != null)
                    .OrderBy(a => a.Dag).ThenBy(a => a.Tijd).ToList();

                var result = appointments
                    .Where(a => !(known.ContainsKey(a.AfspraakID) && known[a.AfspraakID] == a.Versie))
                    .Select(a => BuildWerkbon(a, 0))
                    .ToList();

                foreach (var appointmentId in known.Keys.Where(id => appointments.All(a => a.AfspraakID != id)))
                {
                    var appointment = state.Afspraken.FirstOrDefault(a => a.AfspraakID == appointmentId);
                    if (appointment != null && state.GetWerkbon(appointment.WerkbonID) != null)
                    {
                        result.Add(BuildWerkbon(appointment, 1));
                    }
                }

                Log.Information("{method} - {count} work order(s) for employee {employee}", nameof(ListWerkbonnenV14), result.Count, Medewerker);
                return result.ToArray();
            }
        }

        /// <summary>The details of one work order: components, activity lines, ordered materials and its checklist.</summary>
        public WerkbonData GetWerkbonData_V2(Werkbon werkbon)
        {
            lock (stateLock)
            {
                var stored = state.GetWerkbon(werkbon.WerkbonID);
                var checklistId = stored == null ? 0 : stored.ControlelijstID;
                var questions = state.ControlelijstVragen.Where(v => checklistId > 0 && v.ControlelijstID == checklistId).OrderBy(v => v.Volgorde).ToList();
                var questionIds = questions.Select(v => v.ControlelijstVraagID).ToList();

                return Copy(new WerkbonData
                {
                    Bestanden = new Bestand[0],
                    Componenten = state.Componenten.Where(c => stored != null && c.WerkbonID == stored.WerkbonID).ToArray(),
                    Werkzaamheden = state.Werkzaamheden.Where(w => stored != null && w.WerkbonID == stored.WerkbonID).ToArray(),
                    BesteldeMaterialen = state.BesteldeMaterialen.Where(m => stored != null && m.WerkbonID == stored.WerkbonID).ToArray(),
                    ControlelijstVragen = questions.ToArray(),
                    ControlelijstVraagAntwoorden = state.ControlelijstVraagAntwoorden.Where(a => questionIds.Contains(a.ControlelijstVraagID)).ToArray(),
                    ControlelijstVraagAfwijkingen = state.ControlelijstVraagAfwijkingen.Where(a => questionIds.Contains(a.ControlelijstVraagID)).ToArray()
                });
            }
        }

        /// <summary>
        /// The notes of one employee from <paramref name="Datum"/> on that are new or changed compared with
        /// <paramref name="Versies"/> ("OpmerkingID,Versie;"); listed ones no longer there come with Verwijderen=1.
        /// </summary>
        public Opmerking[] ListOpmerkingen(int Medewerker, string Datum, string Versies)
        {
            lock (stateLock)
            {
                var from = DayOf(ParseDate(Datum) ?? DateTime.Today);
                var known = ParseVersions(Versies);
                var notes = state.Opmerkingen.Where(n => n.MedewerkerID == Medewerker && n.Verwijderen == 0 && n.Dag >= from).ToList();

                var result = notes
                    .Where(n => !(known.ContainsKey(n.OpmerkingID) && known[n.OpmerkingID] == n.Versie))
                    .Select(n => ToOpmerking(n, 0))
                    .ToList();
                foreach (var noteId in known.Keys.Where(id => notes.All(n => n.OpmerkingID != id)))
                {
                    var note = state.Opmerkingen.FirstOrDefault(n => n.OpmerkingID == noteId);
                    if (note != null)
                    {
                        result.Add(ToOpmerking(note, 1));
                    }
                }
                return result.ToArray();
            }
        }

        public Configuratie[] GetConfiguratie_V3(int Medewerker, long Versie)
        {
            lock (stateLock)
            {
                if (state.Configuratie == null || state.Configuratie.Versie <= Versie)
                {
                    return new Configuratie[0];
                }
                return new[] { Copy(state.Configuratie) };
            }
        }

        public Materiaal[] ListMaterialen_V2(long Versie)
        {
            lock (stateLock)
            {
                return Copy(state.Materialen.Where(m => m.Versie > Versie).ToArray());
            }
        }

        public TaakSjabloon[] ListTaakSjablonen(int Medewerker, long Versie)
        {
            lock (stateLock)
            {
                return Copy(state.TaakSjablonen.Where(t => t.Versie > Versie).ToArray());
            }
        }

        public UurSoort[] ListUurSoorten(int Medewerker, long Versie)
        {
            lock (stateLock)
            {
                return Copy(state.UurSoorten.Where(u => u.Versie > Versie).ToArray());
            }
        }

        /// <summary>
        /// The files of a work order that are not in <paramref name="bestandIds"/> (comma separated), with their content;
        /// listed ids the work order no longer has come back with Verwijderd=1.
        /// </summary>
        public Bestand[] ListBestandenVoorWerkbon(Werkbon werkbon, string bestandIds)
        {
            lock (stateLock)
            {
                var known = (bestandIds ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(id => int.TryParse(id.Trim(), out var value) ? value : 0).Where(id => id > 0).ToList();
                var files = state.Bestanden
                    .Where(b => b.WerkbonID == werkbon.WerkbonID && b.Verwijderd == 0)
                    .Where(b => !(b.FileType == ChecklistPhotoFileType && b.ImageType == ThumbnailImageType))
                    .ToList();

                var result = new List<Bestand>();
                var newFiles = files.Where(b => !known.Contains(b.BestandID)).ToList();
                for (var i = 0; i < newFiles.Count; i++)
                {
                    var file = newFiles[i];
                    result.Add(new Bestand
                    {
                        BestandID = file.BestandID,
                        WerkbonID = file.WerkbonID,
                        ID = file.ID,
                        Content = Convert.ToBase64String(state.ReadFile(file)),
                        Naam = file.Naam,
                        Extensie = file.Extensie,
                        FileType = file.FileType,
                        ImageType = file.ImageType,
                        Versie = file.Versie,
                        Nummer = i + 1,
                        Totaal = newFiles.Count
                    });
                }
                foreach (var id in known.Where(id => files.All(b => b.BestandID != id)))
                {
                    var file = state.Bestanden.FirstOrDefault(b => b.BestandID == id);
                    result.Add(new Bestand
                    {
                        BestandID = id,
                        WerkbonID = werkbon.WerkbonID,
                        Naam = id.ToString(CultureInfo.InvariantCulture),
                        Extensie = file == null ? string.Empty : file.Extensie,
                        FileType = file == null ? 0 : file.FileType,
                        Content = string.Empty,
                        Verwijderd = 1
                    });
                }
                return result.ToArray();
            }
        }

        /// <summary>The materials used on the given work orders, as the app sent them (UpdateWerkbonMaterialenV5).</summary>
        public WerkbonMateriaal[] ListWerkbonMaterialen(Werkbon[] Werkbonnen)
        {
            lock (stateLock)
            {
                var ids = (Werkbonnen ?? new Werkbon[0]).Select(w => w.WerkbonID).ToList();
                return Copy(state.WerkbonMaterialen.Where(m => ids.Contains(m.WerkbonID)).ToArray());
            }
        }

        public InspectieAfwijking[] ListInspectieAfwijkingenV2()
        {
            lock (stateLock)
            {
                return Copy(state.InspectieAfwijkingen.ToArray());
            }
        }

        public InspectieBouwlaag[] ListInspectieBouwlagen(long Versie)
        {
            lock (stateLock)
            {
                return Copy(state.InspectieBouwlagen.Where(b => b.Versie > Versie).ToArray());
            }
        }

        public InspectieRuimte[] ListInspectieRuimten(long Versie)
        {
            lock (stateLock)
            {
                return Copy(state.InspectieRuimten.Where(r => r.Versie > Versie).ToArray());
            }
        }

        public InspectieNEN[] ListInspectieNEN()
        {
            lock (stateLock)
            {
                return Copy(state.InspectieNEN.ToArray());
            }
        }

        public AfwijkingCategorie[] ListAfwijkingCategorieen()
        {
            lock (stateLock)
            {
                return Copy(state.AfwijkingCategorieen.ToArray());
            }
        }

        public InspectieAfwijkingNorm[] ListInspectieAfwijkingNorm()
        {
            lock (stateLock)
            {
                return Copy(state.InspectieAfwijkingNormen.ToArray());
            }
        }

        #endregion

        #region Uploads

        /// <summary>
        /// A photo and its thumbnail for a work order (WerkbonID) or a checklist question (WerkbonID is then the question
        /// id). Answers one stored name per file in the order sent, "{werkbon}_{med}_{guid}_{BestandID}_{imagetype}_{naam}".
        /// </summary>
        public string[] InsertFotoMetThumbnailV3(Bestand[] Bestanden, int MedID, string fileGuid)
        {
            lock (stateLock)
            {
                var stored = new List<OpgeslagenBestand>();
                foreach (var bestand in Bestanden ?? new Bestand[0])
                {
                    var file = StoreFile(bestand, MedID, fileGuid);
                    if (file == null)
                    {
                        stored.ForEach(s => state.Bestanden.Remove(s));
                        return new string[0];
                    }
                    stored.Add(file);
                }

                var thumbnail = stored.FirstOrDefault(s => s.ImageType == ThumbnailImageType);
                foreach (var file in stored.Where(s => s.FileType != ChecklistPhotoFileType))
                {
                    file.ID = thumbnail == null ? file.BestandID : thumbnail.BestandID;
                }
                state.Save();
                return stored.Select(s => s.Naam).ToArray();
            }
        }

        /// <summary>One file for a work order (or a checklist question); answers its stored name, or "" when refused.</summary>
        public string InsertBestandenV3(Bestand Bestand, int MedID)
        {
            lock (stateLock)
            {
                var file = StoreFile(Bestand, MedID, Guid.NewGuid().ToString("N"));
                if (file == null)
                {
                    return string.Empty;
                }
                if (file.FileType != ChecklistPhotoFileType)
                {
                    file.ID = file.BestandID;
                }
                state.Save();
                return file.Naam;
            }
        }

        /// <summary>The appointment is returned as not carried out: it leaves the employee's list.</summary>
        public int SetAppointmentNotDue(int appointmentId, int employeeId, int medId)
        {
            lock (stateLock)
            {
                var appointment = state.Afspraken.FirstOrDefault(a => a.AfspraakID == appointmentId);
                if (appointment == null)
                {
                    return 0;
                }
                appointment.NietUitgevoerd = true;
                BumpVersion(appointment.WerkbonID);
                state.Save();
                return appointmentId;
            }
        }

        /// <summary>The activities performed on a work order; -11 when the same text was already sent for that day.</summary>
        public int InsertWerkzaamheidV3(Werkzaamheid Werkzaamheid, int MedID)
        {
            lock (stateLock)
            {
                if (Werkzaamheid == null || state.GetWerkbon(Werkzaamheid.WerkbonID) == null)
                {
                    return 0;
                }
                var employeeId = Werkzaamheid.MedewerkerID > 0 ? Werkzaamheid.MedewerkerID : MedID;
                if (state.Werkzaamheden.Any(w => w.WerkbonID == Werkzaamheid.WerkbonID && w.MedewerkerID == employeeId
                    && w.AfspraakDatum.Date == Werkzaamheid.AfspraakDatum.Date && w.Omschrijving == Werkzaamheid.Omschrijving))
                {
                    return ItemAlreadyExists;
                }

                var activity = Copy(Werkzaamheid);
                activity.WerkzaamheidID = WebserviceState.NextId(state.Werkzaamheden.Select(w => w.WerkzaamheidID));
                activity.MedewerkerID = employeeId;
                activity.Medewerker = state.GetMedewerker(employeeId)?.Naam;
                activity.AanmaakDatum = DateTime.Now.ToString(AppDateFormat, CultureInfo.InvariantCulture);
                activity.Synced = 1;
                activity.Versie = 1;
                activity.Verwijderen = 0;
                state.Werkzaamheden.Add(activity);
                state.Save();
                return activity.WerkzaamheidID;
            }
        }

        /// <summary>The materials used on a work order; a catalogue material gets its name and barcode from the catalogue.</summary>
        public int UpdateWerkbonMaterialenV5(WerkbonMateriaal[] WerkbonMaterialen, int MedID)
        {
            lock (stateLock)
            {
                if (WerkbonMaterialen == null || WerkbonMaterialen.Length == 0 || WerkbonMaterialen.Any(m => state.GetWerkbon(m.WerkbonID) == null))
                {
                    return 0;
                }
                foreach (var sent in WerkbonMaterialen)
                {
                    var material = Copy(sent);
                    material.WerkbonMateriaalID = WebserviceState.NextId(state.WerkbonMaterialen.Select(m => m.WerkbonMateriaalID));
                    var catalogue = state.Materialen.FirstOrDefault(m => material.MateriaalID > 0 && m.MateriaalID == material.MateriaalID);
                    if (catalogue != null)
                    {
                        material.Naam = material.Naam ?? catalogue.Naam;
                        material.Barcode = material.Barcode ?? catalogue.Barcode;
                    }
                    material.Versie = 1;
                    state.WerkbonMaterialen.Add(material);
                }
                state.Save();
                return WerkbonMaterialen.Length;
            }
        }

        /// <summary>Inserts (id 0) or updates an inspection deviation of a checklist question; answers its id.</summary>
        public int UpdateControlelijstVraagAfwijkingen_V4(ControlelijstVraagAfwijking ControlelijstVraagAfwijking)
        {
            lock (stateLock)
            {
                if (ControlelijstVraagAfwijking == null)
                {
                    return 0;
                }
                var deviation = Copy(ControlelijstVraagAfwijking);
                var question = state.ControlelijstVragen.FirstOrDefault(v => v.ControlelijstVraagID == deviation.ControlelijstVraagID);
                if (question != null)
                {
                    deviation.ControlelijstID = question.ControlelijstID;
                }
                deviation.DatumAfgehandeld = ToAppDate(deviation.DatumAfgehandeld);

                var index = state.ControlelijstVraagAfwijkingen.FindIndex(a => deviation.ControlelijstVraagAfwijkingID > 0 && a.ControlelijstVraagAfwijkingID == deviation.ControlelijstVraagAfwijkingID);
                if (index >= 0)
                {
                    deviation.Versie = state.ControlelijstVraagAfwijkingen[index].Versie + 1;
                    state.ControlelijstVraagAfwijkingen[index] = deviation;
                }
                else
                {
                    deviation.ControlelijstVraagAfwijkingID = WebserviceState.NextId(state.ControlelijstVraagAfwijkingen.Select(a => a.ControlelijstVraagAfwijkingID));
                    deviation.Versie = 1;
                    state.ControlelijstVraagAfwijkingen.Add(deviation);
                }
                state.Save();
                return deviation.ControlelijstVraagAfwijkingID;
            }
        }

        /// <summary>A photo of an inspection deviation (WerkbonID is the deviation id); answers its stored name.</summary>
        public string InsertAfwijkingBestanden(Bestand[] Bestanden)
        {
            lock (stateLock)
            {
                var name = string.Empty;
                foreach (var bestand in Bestanden ?? new Bestand[0])
                {
                    var deviation = state.ControlelijstVraagAfwijkingen.FirstOrDefault(a => a.ControlelijstVraagAfwijkingID == bestand.WerkbonID);
                    if (deviation == null)
                    {
                        return string.Empty;
                    }
                    var workOrder = state.Werkbonnen.FirstOrDefault(w => w.ControlelijstID > 0 && w.ControlelijstID == deviation.ControlelijstID);
                    var file = new OpgeslagenBestand
                    {
                        BestandID = WebserviceState.NextId(state.Bestanden.Select(b => b.BestandID)),
                        WerkbonID = workOrder == null ? 0 : workOrder.WerkbonID,
                        AfwijkingID = deviation.ControlelijstVraagAfwijkingID,
                        ControlelijstVraagID = deviation.ControlelijstVraagID,
                        Extensie = bestand.Extensie,
                        FileType = DeviationFileType,
                        ImageType = bestand.ImageType,
                        Versie = 1
                    };
                    file.ID = file.BestandID;
                    file.Naam = $"{deviation.ControlelijstVraagAfwijkingID}_{file.BestandID}_{bestand.ImageType}_{WebserviceState.SafeName(bestand.Naam)}";
                    state.WriteFile(file, Convert.FromBase64String(bestand.Content ?? string.Empty));
                    state.Bestanden.Add(file);
                    name = file.Naam;
                }
                state.Save();
                return name;
            }
        }

        /// <summary>The answer to a checklist question; a multiple-choice answer also selects its option.</summary>
        public int UpdateControlelijstVraagV7(ControlelijstVraag ControlelijstVraag, int MedID)
        {
            lock (stateLock)
            {
                var question = ControlelijstVraag == null ? null : state.ControlelijstVragen.FirstOrDefault(v => v.ControlelijstVraagID == ControlelijstVraag.ControlelijstVraagID);
                if (question == null)
                {
                    return 0;
                }
                question.Voldoet01 = ControlelijstVraag.Voldoet01;
                question.Waarde01 = ControlelijstVraag.Waarde01;
                question.Datum01 = ToAppDate(ControlelijstVraag.Datum01);
                question.Opmerking = ControlelijstVraag.Opmerking;
                question.OpenVraagTekst = ControlelijstVraag.OpenVraagTekst;
                question.AntwoordID = ControlelijstVraag.AntwoordID;
                question.Uitgevoerd = ControlelijstVraag.Uitgevoerd;
                question.Versie++;

                if (question.VraagTypeID == MultipleChoiceQuestionType)
                {
                    foreach (var option in state.ControlelijstVraagAntwoorden.Where(a => a.ControlelijstVraagID == question.ControlelijstVraagID))
                    {
                        option.Geselecteerd = option.ControlelijstVraagAntwoordID == question.AntwoordID ? 1 : 0;
                        option.Versie++;
                    }
                }
                state.Save();
                return question.ControlelijstVraagID;
            }
        }

        /// <summary>
        /// Finishes a work order: stores the sign-off (signatures, customer name, agreement, work finished, system
        /// operational), the checklist sign-off and each mechanic's hours, kilometres and times on their appointment.
        /// </summary>
        public int UpdateWerkbonV12(Werkbon werkbon, int medId)
        {
            lock (stateLock)
            {
                var stored = werkbon == null ? null : state.GetWerkbon(werkbon.WerkbonID);
                if (stored == null)
                {
                    return 0;
                }
                stored.WerkbonHandtekeningOpdrachtgever = werkbon.WerkbonHandtekeningOpdrachtgever;
                stored.WerkbonHandtekeningUitvoerder = werkbon.WerkbonHandtekeningUitvoerder;
                stored.WerkbonNaamOpdrachtgever = werkbon.WerkbonNaamOpdrachtgever;
                stored.WerkbonAkkoordDatum = ToAppDate(werkbon.WerkbonAkkoordDatum);
                stored.WerkbonAkkoordPlaats = werkbon.WerkbonAkkoordPlaats;
                stored.WerkbonWerkGereed = werkbon.WerkbonWerkGereed;
                stored.WerkbonSysteemBedrijfsvaardig = werkbon.WerkbonSysteemBedrijfsvaardig;
                stored.ControlelijstOpmerking = werkbon.ControlelijstOpmerking;
                stored.ControlelijstInstallatieInOrde = werkbon.ControlelijstInstallatieInOrde;
                stored.ControlelijstMaatregelenLeidinggevende = werkbon.ControlelijstMaatregelenLeidinggevende;
                stored.ControlelijstDatumControle = ToAppDate(werkbon.ControlelijstDatumControle);
                stored.ChecklistComplete = werkbon.ChecklistComplete;

                var own = state.Afspraken.FirstOrDefault(a => a.AfspraakID == werkbon.WerkbonAfspraakID);
                foreach (var mechanic in werkbon.WerkbonMedewerkers ?? new WerkbonMedewerker[0])
                {
                    var appointment = state.Afspraken.FirstOrDefault(a => a.AfspraakID == mechanic.WerkbonAfspraakID && a.WerkbonID == stored.WerkbonID)
                        ?? state.Afspraken.FirstOrDefault(a => own != null && a.WerkbonID == stored.WerkbonID && a.Dag == own.Dag && a.MedewerkerID == mechanic.Id);
                    if (appointment == null)
                    {
                        continue;
                    }
                    appointment.UurSoortID = mechanic.WerkbonAfspraakUurSoortID;
                    appointment.PauzeUren = mechanic.WerkbonAfspraakPauzeUren;
                    appointment.ReisUren = mechanic.WerkbonAfspraakReisUren;
                    appointment.WerkUren = mechanic.WerkbonAfspraakWerkUren;
                    appointment.Kilometers = mechanic.WerkbonAfspraakKilometers;
                    appointment.BeginTijd = mechanic.WerkbonAfspraakBeginTijd;
                    appointment.EindTijd = mechanic.WerkbonAfspraakEindTijd;
                    appointment.NietAanToegekomen = mechanic.WerkbonAfspraakNietAanToegekomen;
                    appointment.Uitgevoerd = true;
                }

                BumpVersion(stored.WerkbonID);
                state.Save();
                Log.Information("{method} - work order {workOrder} finished by employee {employee}", nameof(UpdateWerkbonV12), stored.WerkbonNummer, medId);
                return stored.WerkbonID;
            }
        }

        #endregion

        #region Screens

        /// <summary>
        /// Emergency tickets: each becomes a temporary work order ("Tijdelijk") at the customer's address, planned now for
        /// the employee who entered it.
        /// </summary>
        public bool InsertSpoedWerkbonnenV2(SpoedWerkbon[] SpoedWerkbonnen)
        {
            lock (stateLock)
            {
                var tickets = SpoedWerkbonnen ?? new SpoedWerkbon[0];
                if (tickets.Length == 0 || tickets.Any(t => state.GetMedewerker(t.Invoermedewerker) == null))
                {
                    return false;
                }
                var projectManager = state.Medewerkers.FirstOrDefault(m => m.Functie == "Projectleider");
                foreach (var ticket in tickets)
                {
                    var id = WebserviceState.NextId(state.Werkbonnen.Select(w => w.WerkbonID));
                    state.Werkbonnen.Add(new Werkbon
                    {
                        WerkbonID = id,
                        WerkbonNummer = "S" + id.ToString(CultureInfo.InvariantCulture),
                        WerkbonProjectNummer = string.Empty,
                        WerkbonTypeID = 3,
                        WerkbonType = "Tijdelijk",
                        WerkbonStatusID = 1,
                        WerkbonStatus = "Gepland",
                        WerkbonOpdrachtgever = ticket.Opdrachtgever,
                        WerkbonWerkAdresNaam = ticket.Opdrachtgever,
                        WerkbonWerkAdresAdres = $"{ticket.WerkStraat} {ticket.WerkHuisnummer}".Trim(),
                        WerkbonWerkAdresPostcode = ticket.WerkPostcode,
                        WerkbonWerkAdresPlaats = ticket.WerkPlaats,
                        WerkbonWerkAdresTelefoon1 = ticket.WerkTelefoon,
                        WerkbonWerkOmschrijving = ticket.WerkOmschrijving,
                        WerkbonPlanbordTekst = ticket.WerkOmschrijving,
                        WerkbonProjectleider = projectManager == null ? ticket.Projectleider : projectManager.Naam,
                        WerkbonProjectleiderUserId = projectManager == null ? 0 : projectManager.Id,
                        WerkbonAkkoordDatum = "-1"
                    });
                    AddAppointment(id, ticket.Invoermedewerker, 0, TimeNow(), true);
                    state.SpoedWerkbonnen.Add(Copy(ticket));
                }
                state.Save();
                return true;
            }
        }

        /// <summary>
        /// Follow-up tasks: each becomes a new work order under the existing one, with the template's description when
        /// none is given, and an appointment now for the employee when <paramref name="NieuweAfspraak"/> is set.
        /// </summary>
        public bool CreateNieuweTaken(int Medewerker, NieuweWerkbon[] Werkbonnen, bool NieuweAfspraak)
        {
            lock (stateLock)
            {
                var tasks = Werkbonnen ?? new NieuweWerkbon[0];
                if (state.GetMedewerker(Medewerker) == null || tasks.Length == 0 || tasks.Any(t => state.GetWerkbon(t.WerkbonId) == null))
                {
                    return false;
                }
                foreach (var task in tasks)
                {
                    var source = state.GetWerkbon(task.WerkbonId);
                    var template = state.TaakSjablonen.FirstOrDefault(t => t.TaakSjabloonId == task.TaakSjabloonId);
                    var id = WebserviceState.NextId(state.Werkbonnen.Select(w => w.WerkbonID));
                    var description = string.IsNullOrEmpty(task.Werkomschrijving) && template != null ? template.Werkomschrijving : task.Werkomschrijving;
                    state.Werkbonnen.Add(new Werkbon
                    {
                        WerkbonID = id,
                        WerkbonNummer = $"{source.WerkbonNummer}-{id}",
                        WerkbonProjectNummer = source.WerkbonProjectNummer,
                        BoekNummer = source.BoekNummer,
                        WerkbonTypeID = source.WerkbonTypeID,
                        WerkbonType = source.WerkbonType,
                        WerkbonStatusID = 1,
                        WerkbonStatus = "Gepland",
                        WerkbonOpdrachtgever = source.WerkbonOpdrachtgever,
                        WerkbonWerkAdresNaam = source.WerkbonWerkAdresNaam,
                        WerkbonWerkAdresNaam2 = source.WerkbonWerkAdresNaam2,
                        WerkbonWerkAdresNaam3 = source.WerkbonWerkAdresNaam3,
                        WerkbonWerkAdresAdres = source.WerkbonWerkAdresAdres,
                        WerkbonWerkAdresPostcode = source.WerkbonWerkAdresPostcode,
                        WerkbonWerkAdresPlaats = source.WerkbonWerkAdresPlaats,
                        WerkbonWerkAdresTelefoon1 = source.WerkbonWerkAdresTelefoon1,
                        WerkbonWerkAdresTelefoon2 = source.WerkbonWerkAdresTelefoon2,
                        WerkbonWerkOmschrijving = description,
                        WerkbonPlanbordTekst = template == null ? description : template.Naam,
                        WerkbonProjectleider = source.WerkbonProjectleider,
                        WerkbonProjectleiderUserId = source.WerkbonProjectleiderUserId,
                        LocatieId = source.LocatieId,
                        NormID = source.NormID,
                        NormNaam = source.NormNaam,
                        WerkbonAkkoordDatum = "-1"
                    });
                    if (NieuweAfspraak)
                    {
                        AddAppointment(id, Medewerker, 0, TimeNow(), true);
                    }
                }
                state.Save();
                return true;
            }
        }

        /// <summary>A mechanic's note on a work order to its project manager: it arrives in the project manager's notes.</summary>
        public bool AddNote(int medewerkerId, int projectleiderId, int werkbonId, DateTime notitieDatum, string notitieText)
        {
            lock (stateLock)
            {
                var workOrder = state.GetWerkbon(werkbonId);
                if (workOrder == null || state.GetMedewerker(projectleiderId) == null || string.IsNullOrEmpty(notitieText))
                {
                    return false;
                }
                var sender = state.GetMedewerker(medewerkerId);
                state.Opmerkingen.Add(new Notitie
                {
                    OpmerkingID = WebserviceState.NextId(state.Opmerkingen.Select(n => n.OpmerkingID)),
                    MedewerkerID = projectleiderId,
                    AfzenderID = medewerkerId,
                    WerkbonID = werkbonId,
                    Tekst = $"Werkbon {workOrder.WerkbonNummer} ({(sender == null ? medewerkerId.ToString(CultureInfo.InvariantCulture) : sender.Naam)}): {notitieText}",
                    Dag = DayOf(notitieDatum),
                    Tijd = notitieDatum.ToString("HH:mm", CultureInfo.InvariantCulture),
                    Versie = 1
                });
                state.Save();
                return true;
            }
        }

        /// <summary>The employee plans himself on a work order at the given time.</summary>
        public bool AddTask(int medewerkerId, int werkbonId, DateTime tijdstip)
        {
            lock (stateLock)
            {
                if (state.GetMedewerker(medewerkerId) == null || state.GetWerkbon(werkbonId) == null)
                {
                    return false;
                }
                var day = DayOf(tijdstip);
                var head = !state.Afspraken.Any(a => a.WerkbonID == werkbonId && a.Dag == day && !a.NietUitgevoerd && a.Hoofdverantwoordelijk);
                AddAppointment(werkbonId, medewerkerId, day, tijdstip.ToString("HH:mm", CultureInfo.InvariantCulture), head);
                BumpVersion(werkbonId);
                state.Save();
                return true;
            }
        }

        /// <summary>Adds the chosen employees to the appointment's work order on the appointment's day, at the given time.</summary>
        public bool AddColleagueToAppointment(int afspraakId, DateTime tijdstip, int[] medewerkers)
        {
            lock (stateLock)
            {
                var source = state.Afspraken.FirstOrDefault(a => a.AfspraakID == afspraakId);
                if (source == null || medewerkers == null || medewerkers.Any(id => state.GetMedewerker(id) == null))
                {
                    return false;
                }
                foreach (var employeeId in medewerkers.Distinct())
                {
                    if (state.Afspraken.Any(a => a.WerkbonID == source.WerkbonID && a.Dag == source.Dag && a.MedewerkerID == employeeId && !a.NietUitgevoerd))
                    {
                        continue;
                    }
                    AddAppointment(source.WerkbonID, employeeId, source.Dag, tijdstip.ToString("HH:mm", CultureInfo.InvariantCulture), false);
                }
                BumpVersion(source.WerkbonID);
                state.Save();
                return true;
            }
        }

        /// <summary>The mechanics that can be added to an appointment.</summary>
        public Employee[] GetColleagues()
        {
            lock (stateLock)
            {
                return state.Medewerkers.Where(m => m.Functie == "Monteur").Select(ToEmployee).ToArray();
            }
        }

        public Team[] GetTeams_V2()
        {
            lock (stateLock)
            {
                return state.Teams.Select(t => new Team
                {
                    Name = t.Naam,
                    Members = t.Leden.Select(state.GetMedewerker).Where(m => m != null).Select(ToEmployee).ToArray()
                }).ToArray();
            }
        }

        /// <summary>Work orders whose number, project number, customer, address or description holds the search term.</summary>
        public Werkbon[] SearchWerkbonnen(string zoekterm)
        {
            lock (stateLock)
            {
                var term = (zoekterm ?? string.Empty).Trim();
                var found = state.Werkbonnen.Where(w => term.Length == 0 || new[]
                {
                    w.WerkbonNummer, w.WerkbonProjectNummer, w.WerkbonOpdrachtgever, w.WerkbonWerkAdresNaam, w.WerkbonWerkAdresAdres,
                    w.WerkbonWerkAdresPostcode, w.WerkbonWerkAdresPlaats, w.WerkbonWerkOmschrijving, w.WerkbonPlanbordTekst
                }.Any(text => text != null && text.IndexOf(term, StringComparison.OrdinalIgnoreCase) >= 0)).ToArray();

                var result = Copy(found);
                foreach (var werkbon in result)
                {
                    werkbon.WerkbonMedewerkers = new WerkbonMedewerker[0];
                }
                return result;
            }
        }

        #endregion

        #region Helpers

        private Werkbon BuildWerkbon(Afspraak appointment, int verwijderen)
        {
            var werkbon = Copy(state.GetWerkbon(appointment.WerkbonID));
            werkbon.MedewerkerID = appointment.MedewerkerID;
            werkbon.WerkbonAfspraakID = appointment.AfspraakID;
            werkbon.WerkbonAfspraakDatum = AppointmentDate(appointment).ToString(AppDateFormat, CultureInfo.InvariantCulture);
            werkbon.WerkbonAfspraakVolgorde = appointment.Volgorde;
            werkbon.WerkbonAfspraakOpmerking = appointment.Opmerking;
            werkbon.WerkbonAfspraakHoofdverantwoordelijk = appointment.Hoofdverantwoordelijk ? 1 : 0;
            werkbon.WerkbonAfspraakVasteAfspraak = appointment.VasteAfspraak ? 1 : 0;
            werkbon.WerkbonAfspraakUurSoortID = appointment.UurSoortID;
            werkbon.WerkbonAfspraakPauzeUren = appointment.PauzeUren;
            werkbon.WerkbonAfspraakReisUren = appointment.ReisUren;
            werkbon.WerkbonAfspraakWerkUren = appointment.WerkUren;
            werkbon.WerkbonAfspraakKilometers = appointment.Kilometers;
            werkbon.WerkbonAfspraakBeginTijd = appointment.BeginTijd;
            werkbon.WerkbonAfspraakEindTijd = appointment.EindTijd;
            werkbon.WerkbonAfspraakNietAanToegekomen = appointment.NietAanToegekomen;
            werkbon.WerkbonMedewerkers = state.Afspraken
                .Where(a => a.WerkbonID == appointment.WerkbonID && a.Dag == appointment.Dag && !a.NietUitgevoerd)
                .OrderBy(a => a.Hoofdverantwoordelijk ? 0 : 1).ThenBy(a => a.AfspraakID)
                .Select(ToWerkbonMedewerker)
                .ToArray();
            werkbon.Verwijderen = verwijderen;
            werkbon.Versie = appointment.Versie;
            return werkbon;
        }

        private WerkbonMedewerker ToWerkbonMedewerker(Afspraak appointment)
        {
            var employee = state.GetMedewerker(appointment.MedewerkerID);
            var date = AppointmentDate(appointment);
            return new WerkbonMedewerker
            {
                Id = appointment.MedewerkerID,
                Naam = employee == null ? string.Empty : employee.Naam,
                Telefoonnummer = employee == null ? string.Empty : employee.Telefoonnummer,
                AfspraakdatumJaar = date.Year,
                AfspraakdatumMaand = date.Month,
                AfspraakdatumDag = date.Day,
                WerkbonAfspraakID = appointment.AfspraakID,
                WerkbonAfspraakUurSoortID = appointment.UurSoortID,
                WerkbonAfspraakPauzeUren = appointment.PauzeUren,
                WerkbonAfspraakReisUren = appointment.ReisUren,
                WerkbonAfspraakWerkUren = appointment.WerkUren,
                WerkbonAfspraakKilometers = appointment.Kilometers,
                WerkbonAfspraakBeginTijd = appointment.BeginTijd,
                WerkbonAfspraakEindTijd = appointment.EindTijd,
                WerkbonAfspraakNietAanToegekomen = appointment.NietAanToegekomen
            };
        }

        private static Employee ToEmployee(Medewerker medewerker)
        {
            return new Employee { UserId = medewerker.Id, Name = medewerker.Naam };
        }

        private static Opmerking ToOpmerking(Notitie note, int verwijderen)
        {
            var date = DateTime.Today.AddDays(note.Dag).Add(ParseTime(note.Tijd));
            return new Opmerking
            {
                OpmerkingID = note.OpmerkingID,
                MedewerkerID = note.MedewerkerID,
                opmerking = note.Tekst,
                Datum = (int)(date.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds,
                Verwijderen = verwijderen,
                Versie = note.Versie
            };
        }

        private void AddAppointment(int werkbonId, int medewerkerId, int day, string time, bool head)
        {
            state.Afspraken.Add(new Afspraak
            {
                AfspraakID = WebserviceState.NextId(state.Afspraken.Select(a => a.AfspraakID)),
                WerkbonID = werkbonId,
                MedewerkerID = medewerkerId,
                Dag = day,
                Tijd = time,
                Volgorde = state.Afspraken.Count(a => a.MedewerkerID == medewerkerId && a.Dag == day) + 1,
                Hoofdverantwoordelijk = head,
                UurSoortID = state.UurSoorten.Select(u => u.UurSoortID).FirstOrDefault(),
                Versie = 1
            });
        }

        /// <summary>Every appointment on the work order shows the change at the app's next sync.</summary>
        private void BumpVersion(int werkbonId)
        {
            foreach (var appointment in state.Afspraken.Where(a => a.WerkbonID == werkbonId))
            {
                appointment.Versie++;
            }
        }

        private static DateTime AppointmentDate(Afspraak appointment)
        {
            return DateTime.Today.AddDays(appointment.Dag).Add(ParseTime(appointment.Tijd));
        }

        private static TimeSpan ParseTime(string time)
        {
            return TimeSpan.TryParseExact(time ?? string.Empty, "hh\\:mm", CultureInfo.InvariantCulture, out var value) ? value : TimeSpan.Zero;
        }

        /// <summary>Now, rounded up to the next quarter of an hour, as "HH:mm".</summary>
        private static string TimeNow()
        {
            var now = DateTime.Now;
            var minutes = Math.Min((int)Math.Ceiling((now.Hour * 60 + now.Minute) / 15.0) * 15, 23 * 60 + 45);
            return $"{minutes / 60:00}:{minutes % 60:00}";
        }

        private static int DayOf(DateTime date)
        {
            return (int)(date.Date - DateTime.Today).TotalDays;
        }

        private static int DaysSinceLastWorkingDay(DateTime date)
        {
            switch (date.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    return 3;
                case DayOfWeek.Sunday:
                    return 2;
                default:
                    return 1;
            }
        }

        private static DateTime? ParseDate(string date)
        {
            return DateTime.TryParseExact((date ?? string.Empty).Trim(), appDateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var value)
                ? value : (DateTime?)null;
        }

        /// <summary>A date the app sends ("dd MM yyyy HH mm") as the app reads dates back ("dd-MM-yyyy HH:mm"); "-1" stays.</summary>
        private static string ToAppDate(string date)
        {
            var value = ParseDate(date);
            return value == null ? date : value.Value.ToString(AppDateFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>"id,versie;id,versie;" as the app builds it.</summary>
        private static Dictionary<int, long> ParseVersions(string versions)
        {
            var result = new Dictionary<int, long>();
            foreach (var pair in (versions ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = pair.Split(',');
                if (parts.Length == 2 && int.TryParse(parts[0], out var id) && long.TryParse(parts[1], out var version))
                {
                    result[id] = version;
                }
            }
            return result;
        }

        private OpgeslagenBestand StoreFile(Bestand bestand, int medId, string fileGuid)
        {
            if (bestand == null)
            {
                return null;
            }
            var workOrderId = bestand.WerkbonID;
            var questionId = 0;
            if (state.GetWerkbon(workOrderId) == null)
            {
                var question = state.ControlelijstVragen.FirstOrDefault(v => v.ControlelijstVraagID == bestand.WerkbonID);
                var workOrder = question == null ? null : state.Werkbonnen.FirstOrDefault(w => w.ControlelijstID > 0 && w.ControlelijstID == question.ControlelijstID);
                if (workOrder == null)
                {
                    return null;
                }
                workOrderId = workOrder.WerkbonID;
                questionId = question.ControlelijstVraagID;
            }

            var file = new OpgeslagenBestand
            {
                BestandID = WebserviceState.NextId(state.Bestanden.Select(b => b.BestandID)),
                WerkbonID = workOrderId,
                ID = questionId,
                ControlelijstVraagID = questionId,
                MedewerkerID = medId,
                Extensie = bestand.Extensie,
                FileType = bestand.FileType,
                ImageType = bestand.ImageType,
                Versie = 1
            };
            var guid = WebserviceState.SafeName(fileGuid).Replace('_', '-');
            file.Naam = $"{bestand.WerkbonID}_{medId}_{guid}_{file.BestandID}_{bestand.ImageType}_{WebserviceState.SafeName(bestand.Naam)}";
            state.WriteFile(file, Convert.FromBase64String(bestand.Content ?? string.Empty));
            state.Bestanden.Add(file);
            return file;
        }

        /// <summary>A copy of stored data, so an answer being written never shares objects with the state.</summary>
        private static T Copy<T>(T value)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value));
        }

        #endregion
    }
}
