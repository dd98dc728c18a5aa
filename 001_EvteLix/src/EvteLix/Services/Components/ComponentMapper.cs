/*
 * Turns a WerkbonSysteem record from the web service into the app's Component model, copying
 * fields one to one.
 */
using EvteLix.Model;
using EvteLix.RENVITROAndroidWebService;

namespace EvteLix.Services.Components
{
    public static class ComponentMapper
    {
        public static Component Map(WerkbonSysteem component)
        {
            // Delete is true only when Verwijderen is exactly 1; 0, 2 or any other value give
            // false.
            return new Component
            {
                ComponentId = component.WerkbonSysteemID,
                WorkOrderId = component.WerkbonID,
                Caption = component.Caption,
                Quantity = component.Quantity,
                Brand = component.Brand,
                ConstructionYear = component.ConstructionYear,
                SerialNumber = component.SerialNumber,
                StartOfOperation = component.StartOfOperation,
                System = component.System,
                TypeOfDesignation = component.TypeOfDesignation,
                Delete = component.Verwijderen == 1
            };
        }
    }
}
