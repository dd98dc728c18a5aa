// Stand-in for the RENVITRO web service's database: what the stand-in serves and stores.
// Read from the shipped data file at start, saved to the state folder after every change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using EvteLix.RENVITROAndroidWebService;

namespace EvteLix.WebserviceStub
{
    /// <summary>
    /// Everything the stand-in knows. Dates of appointments and notes are day offsets (<c>Dag</c>) from the day the
    /// server runs, so "today" in the data file is always the day of the run.
    /// </summary>
    public class WebserviceState
    {
        public const string StateFileName = "webservice-state.json";

        public List<Medewerker> Medewerkers { get; set; } = new List<Medewerker>();
        public List<TeamGegevens> Teams { get; set; } = new List<TeamGegevens>();
        public Configuratie Configuratie { get; set; }
        public bool BarcodeWeergevenInMenu { get; set; }
        public List<Werkbon> Werkbonnen { get; set; } = new List<Werkbon>();
        public List<Afspraak> Afspraken { get; set; } = new List<Afspraak>();
        public List<Materiaal> Materialen { get; set; } = new List<Materiaal>();
        public List<WerkbonMateriaal> WerkbonMaterialen { get; set; } = new List<WerkbonMateriaal>();
        public List<WerkbonMateriaalBesteld> BesteldeMaterialen { get; set; } = new List<WerkbonMateriaalBesteld>();
        public List<WerkbonSysteem> Componenten { get; set; } = new List<WerkbonSysteem>();
        public List<Werkzaamheid> Werkzaamheden { get; set; } = new List<Werkzaamheid>();
        public List<ControlelijstVraag> ControlelijstVragen { get; set; } = new List<ControlelijstVraag>();
        public List<ControlelijstVraagAntwoord> ControlelijstVraagAntwoorden { get; set; } = new List<ControlelijstVraagAntwoord>();
        public List<ControlelijstVraagAfwijking> ControlelijstVraagAfwijkingen { get; set; } = new List<ControlelijstVraagAfwijking>();
        public List<OpgeslagenBestand> Bestanden { get; set; } = new List<OpgeslagenBestand>();
        public List<LogBestand> LogBestanden { get; set; } = new List<LogBestand>();
        public List<TaakSjabloon> TaakSjablonen { get; set; } = new List<TaakSjabloon>();
        public List<UurSoort> UurSoorten { get; set; } = new List<UurSoort>();
        public List<Notitie> Opmerkingen { get; set; } = new List<Notitie>();
        public List<InspectieAfwijking> InspectieAfwijkingen { get; set; } = new List<InspectieAfwijking>();
        public List<InspectieBouwlaag> InspectieBouwlagen { get; set; } = new List<InspectieBouwlaag>();
        public List<InspectieRuimte> InspectieRuimten { get; set; } = new List<InspectieRuimte>();
        public List<InspectieNEN> InspectieNEN { get; set; } = new List<InspectieNEN>();
        public List<InspectieAfwijkingNorm> InspectieAfwijkingNormen { get; set; } = new List<InspectieAfwijkingNorm>();
        public List<AfwijkingCategorie> AfwijkingCategorieen { get; set; } = new List<AfwijkingCategorie>();
        public List<SpoedWerkbon> SpoedWerkbonnen { get; set; } = new List<SpoedWerkbon>();
        public List<Apparaat> Apparaten { get; set; } = new List<Apparaat>();
        public List<PortaalToken> PortaalTokens { get; set; } = new List<PortaalToken>();

        [JsonIgnore]
        public string Folder { get; private set; }

        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            DefaultValueHandling = DefaultValueHandling.Ignore,
            Formatting = Formatting.Indented
        };

        /// <summary>
        /// Reads the state folder's state file, or the shipped data file when the folder has none yet.
        /// </summary>
        public static WebserviceState Load(string dataFile, string stateFolder)
        {
            Directory.CreateDirectory(stateFolder);
            var stateFile = Path.Combine(stateFolder, StateFileName);
            var file = File.Exists(stateFile) ? stateFile : dataFile;
            var state = JsonConvert.DeserializeObject<WebserviceState>(File.ReadAllText(file), settings);
            state.Folder = stateFolder;
            state.MoveContentToFiles(state.Bestanden);
            state.Save();
            return state;
        }

        public void Save()
        {
            var stateFile = Path.Combine(Folder, StateFileName);
            var temporaryFile = stateFile + ".tmp";
            File.WriteAllText(temporaryFile, JsonConvert.SerializeObject(this, settings));
            if (File.Exists(stateFile))
            {
                File.Delete(stateFile);
            }
            File.Move(temporaryFile, stateFile);
        }

        /// <summary>
        /// Files of the data file carry their content inline; in the state folder every file is a file of its own.
        /// </summary>
        private void MoveContentToFiles(List<OpgeslagenBestand> bestanden)
        {
            foreach (var bestand in bestanden.Where(b => b.Content != null))
            {
                WriteFile(bestand, Convert.FromBase64String(bestand.Content));
                bestand.Content = null;
            }
        }

        public void WriteFile(OpgeslagenBestand bestand, byte[] content)
        {
            bestand.Pad = Path.Combine("bestanden", bestand.BestandID.ToString(CultureInfo.InvariantCulture) + SafeName(bestand.Extensie));
            WriteFile(bestand.Pad, content);
        }

        public void WriteFile(string relativePath, byte[] content)
        {
            var path = Path.Combine(Folder, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, content);
        }

        public byte[] ReadFile(OpgeslagenBestand bestand)
        {
            var path = Path.Combine(Folder, bestand.Pad);
            return File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
        }

        /// <summary>
        /// A name the app sent, reduced to characters that can stand in a file name inside the state folder.
        /// </summary>
        public static string SafeName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return string.Empty;
            }
            var invalid = Path.GetInvalidFileNameChars();
            return new string(name.Select(c => invalid.Contains(c) || c == '/' || c == '\\' ? '_' : c).ToArray()).Replace("..", "_");
        }

        public Medewerker GetMedewerker(int id)
        {
            return Medewerkers.FirstOrDefault(m => m.Id == id);
        }

        public Werkbon GetWerkbon(int id)
        {
            return Werkbonnen.FirstOrDefault(w => w.WerkbonID == id);
        }

        public static int NextId(IEnumerable<int> ids)
        {
            return ids.DefaultIfEmpty(0).Max() + 1;
        }
    }

    public class Medewerker
    {
        public int Id { get; set; }
        public string Naam { get; set; }
        public string Telefoonnummer { get; set; }
        /// <summary>"Monteur" or "Projectleider".</summary>
        public string Functie { get; set; }
    }

    public class TeamGegevens
    {
        public string Naam { get; set; }
        public int TeamleiderID { get; set; }
        public List<int> Leden { get; set; } = new List<int>();
    }

    /// <summary>
    /// One employee's appointment on a work order, with the hours the app sent for it.
    /// </summary>
    public class Afspraak
    {
        public int AfspraakID { get; set; }
        public int WerkbonID { get; set; }
        public int MedewerkerID { get; set; }
        /// <summary>Days from the day the server runs: 0 today, 1 tomorrow.</summary>
        public int Dag { get; set; }
        /// <summary>"HH:mm".</summary>
        public string Tijd { get; set; }
        public int Volgorde { get; set; }
        public string Opmerking { get; set; }
        public bool Hoofdverantwoordelijk { get; set; }
        public bool VasteAfspraak { get; set; }
        public int UurSoortID { get; set; }
        public double PauzeUren { get; set; }
        public double ReisUren { get; set; }
        public double WerkUren { get; set; }
        public double Kilometers { get; set; }
        public long BeginTijd { get; set; }
        public long EindTijd { get; set; }
        public bool NietAanToegekomen { get; set; }
        /// <summary>Returned by the mechanic as not carried out (SetAppointmentNotDue): no longer in the mechanic's list.</summary>
        public bool NietUitgevoerd { get; set; }
        /// <summary>Carried out (UpdateWerkbonV12 stored its hours): no longer in the mechanic's list.</summary>
        public bool Uitgevoerd { get; set; }
        public long Versie { get; set; }
    }

    /// <summary>
    /// A note ("opmerking") for an employee: a message to a mechanic, or a mechanic's note to a project manager (AddNote).
    /// </summary>
    public class Notitie
    {
        public int OpmerkingID { get; set; }
        public int MedewerkerID { get; set; }
        public string Tekst { get; set; }
        /// <summary>Days from the day the server runs.</summary>
        public int Dag { get; set; }
        /// <summary>"HH:mm".</summary>
        public string Tijd { get; set; }
        public int AfzenderID { get; set; }
        public int WerkbonID { get; set; }
        public int Verwijderen { get; set; }
        public long Versie { get; set; }
    }

    /// <summary>
    /// A file of a work order, a checklist question or a deviation. The data file carries <see cref="Content"/> inline;
    /// in the state folder the content is the file at <see cref="Pad"/>.
    /// </summary>
    public class OpgeslagenBestand
    {
        public int BestandID { get; set; }
        public int WerkbonID { get; set; }
        /// <summary>The photo this file belongs to (the thumbnail's BestandID), or the question of a checklist photo.</summary>
        public int ID { get; set; }
        public int ControlelijstVraagID { get; set; }
        public int AfwijkingID { get; set; }
        public int MedewerkerID { get; set; }
        /// <summary>The name as stored, which the upload answers with.</summary>
        public string Naam { get; set; }
        public string Extensie { get; set; }
        public int FileType { get; set; }
        public int ImageType { get; set; }
        public long Versie { get; set; }
        public int Verwijderd { get; set; }
        public string Content { get; set; }
        public string Pad { get; set; }
    }

    public class LogBestand
    {
        public int MedewerkerID { get; set; }
        public string UserName { get; set; }
        public long VerzendDatum { get; set; }
        public string Naam { get; set; }
        public string Extensie { get; set; }
        public bool IsLaatste { get; set; }
        public string Pad { get; set; }
        public DateTime Ontvangen { get; set; }
    }

    public class Apparaat
    {
        public int MedewerkerID { get; set; }
        public string DeviceKey { get; set; }
        public string VersieApp { get; set; }
        public string VersieAndroid { get; set; }
        public int VersieCode { get; set; }
        public string AndroidModel { get; set; }
        public DateTime Geregistreerd { get; set; }
    }

    public class PortaalToken
    {
        public string Token { get; set; }
        public int MedewerkerID { get; set; }
        public int? LocatieID { get; set; }
        public DateTime GeldigTot { get; set; }
    }
}
