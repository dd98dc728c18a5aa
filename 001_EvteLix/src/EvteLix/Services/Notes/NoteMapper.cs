/*
 * Converts a web-service Opmerking into a local Note, copying each field directly.
 */
using System;
using EvteLix.Model;
using EvteLix.RENVITROAndroidWebService;

namespace EvteLix.Services.Notes
{
    public static class NoteMapper
    {
        public static Note Map(Opmerking opmerking)
        {
            // Datum arrives as seconds since the Unix epoch in UTC and becomes local time. For
            // example, 86400 is midnight on 2 January 1970 UTC, shifted to the local zone.
            return new Note
            {
                OpmerkingID = opmerking.OpmerkingID,
                MedewerkerID = opmerking.MedewerkerID,
                Opmerking = opmerking.opmerking,
                Datum = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(opmerking.Datum).ToLocalTime(),
                Versie = opmerking.Versie,
                Verwijderen = opmerking.Verwijderen
            };
        }
    }
}
