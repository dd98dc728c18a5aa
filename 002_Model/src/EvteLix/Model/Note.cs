/*
 * Stores a row in the Note table, keyed by an auto-incremented Id, with the fields OpmerkingID,
 * MedewerkerID, Opmerking, Datum, Verwijderen and Versie.
 */
using SQLite;
using System;

namespace EvteLix.Model
{
    [Table("Note")]
    public class Note: BaseModel
    {
        [PrimaryKey, AutoIncrement, NotNull]
        public int Id { get; set; }
        public int OpmerkingID { get; set; }
        public int MedewerkerID { get; set; }
        public string Opmerking { get; set; }
        public DateTime Datum { get; set; }
        public int Verwijderen { get; set; }
        public long Versie { get; set; }
    }
}
