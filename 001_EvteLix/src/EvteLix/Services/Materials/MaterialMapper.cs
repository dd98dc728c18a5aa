/*
 * Converts material records between the web-service types and the local models: catalogue entries
 * come in, materials used on a work order go out, and ordered materials come in. Each Map overload
 * copies fields one to one, apart from the cases noted below.
 */
using EvteLix.Model;
using EvteLix.RENVITROAndroidWebService;

namespace EvteLix.Services.Materials
{
    public static class MaterialMapper
    {
        public static Material Map(Materiaal material)
        {
            // Quantity and WorkOrderId are not set here and keep their default values.
            return new Material
            {
                MaterialId = material.MateriaalID,
                Description = material.Naam,
                CategoryId = material.CategorieID,
                Category = material.Categorie,
                Version = material.Versie,
                Barcode = material.Barcode
            };
        }

        public static WerkbonMateriaal Map(Material material, int portusWorkOrderId)
        {
            // Naam and Barcode are sent only when MaterialId is 0, meaning the material has no
            // catalogue id to identify it. Catalogue items send null for both.
            return new WerkbonMateriaal()
            {
                MateriaalID = material.MaterialId,
                WerkbonID = portusWorkOrderId,
                Aantal = material.Quantity,
                Versie = material.Version,
                Naam = (material.MaterialId == 0 ? material.Description : null),
                Barcode = (material.MaterialId == 0 ? material.Barcode : null)
            };
        }

        public static MaterialOrdered Map(WerkbonMateriaalBesteld orderedMaterial)
        {
            // Verwijderen is a numeric flag: 1 gives Delete true, and any other value gives false.
            return new MaterialOrdered()
            {
                MaterialOrderedId = orderedMaterial.WerkbonMateriaalBesteldID,
                Description = orderedMaterial.ArtikelOmschrijving,
                Quantity = orderedMaterial.Aantal,
                WorkOrderId = orderedMaterial.WerkbonID,
                Delete = orderedMaterial.Verwijderen == 1
            };
        }
    }
}
