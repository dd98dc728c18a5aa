/*
 * Copies a UurSoort from the web service into an HourType field by field, with Verwijderen kept as
 * ShouldBeDeleted and Versie as Version.
 */
using EvteLix.Model;
using EvteLix.RENVITROAndroidWebService;

namespace EvteLix.Services.HourTypes
{
    internal class HourTypeMapper
    {
        public static HourType Map(UurSoort uursoort)
        {
            return new HourType
            {
                HourTypeID = uursoort.UurSoortID,
                Name = uursoort.Naam,
                ShouldBeDeleted = uursoort.Verwijderen,
                Version = uursoort.Versie
            };
        }
    }
}
