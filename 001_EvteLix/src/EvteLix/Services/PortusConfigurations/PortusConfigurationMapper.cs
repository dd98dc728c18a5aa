/*
 * Copies a web-service Configuratie into a local PortusConfiguration field by field; Id and UserId
 * are left unset here and are filled in by PortusConfigurationService.SyncConfiguration.
 */
using EvteLix.Model;
using EvteLix.RENVITROAndroidWebService;

namespace EvteLix.Services.PortusConfigurations
{
    public static class PortusConfigurationMapper
    {
        public static PortusConfiguration Map(Configuratie config)
        {
            return new PortusConfiguration()
            {
                ConfigurationId = config.ConfiguratieID,
                HourProcessTypeId = config.UurVerwerkingType,
                TravelTypeId = config.ReisuurType,
                KilometersTypeId = config.KilometerType,
                Color = config.KleurHuisstijl,
                SubDomain = config.Subdomein
            };
        }
    }
}
