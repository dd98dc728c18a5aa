extern alias webservice;

using System.IO;
using System.Linq;
using EvteLix.Helpers;
using EvteLix.RENVITROAndroidWebService;
using EvteLix.Soap;
using Xunit;
using ZXing;

namespace EvteLix.Tests
{
    /// <summary>J17 materials used, J18 ordered materials, J19 components, J26 booking-number barcode: through the device.</summary>
    public class MaterialsTests
    {
        /// <summary>
        /// Static, so every test in the class writes into the same folder; a barcode file is named
        /// after its contents, so scanning the same code twice overwrites one file.
        /// </summary>
        private static readonly string Folder = Path.Combine(TestDevice.Folder, "materials");

        public MaterialsTests()
        {
            TestApp.Start();
            // Runs after TestApp.Start for each test, so the folder exists before any barcode is
            // written; it does nothing if the folder is already there.
            Directory.CreateDirectory(Folder);
        }

        [Fact]
        public void MaterialsFoundByTermCountedAddedAndScannedReachTheStandInAfterFinishing()
        {
            var user = TestApp.LogIn();
            TestApp.LaunchAfterLogin();
            TestApp.Run("tap cardview_workorder 1", "tap cardViewMaterials");

            // Typing the term filters the catalogue list, so only matching materials stay on
            // screen.
            var screen = TestApp.Run("type txtSearch ketel");
            Assert.Contains("componentDescription TextView \"Cv-ketelfilter\"", screen);
            Assert.DoesNotContain("Expansievat", screen);
            // Two plus taps and one minus tap on row 0 are expected to leave the quantity at 1.00,
            // shown with two decimals.
            screen = TestApp.Run("tap plusquantity 0", "tap plusquantity 0", "tap minquantity 0");
            Assert.Contains("componentQuantity EditText \"1.00\"", screen);

            // Typing an empty search term clears the filter before the add dialog opens and a
            // free-text material with quantity 2 is added.
            TestApp.Run("type txtSearch ", "tap addButton", "type textInput_Description Flexibele slang 50 cm", "type textInput_Quantity 2", "dialog positive");

            // The scan command must come before the tap, so the image is waiting when the scan
            // button asks the device for a barcode.
            screen = TestApp.Run("scan " + BarcodeImage(BarcodeFormat.EAN_13, "8710000000024"), "tap ScanBarcodeButton");
            Assert.Contains("[dialog] AlertDialog \"Materiaal wijzigen\"", screen);
            // A barcode that matches a catalogue material opens the edit dialog with the
            // description filled in and locked, so only the quantity can change.
            Assert.Contains("textInput_Description TextInputEditText \"Expansievat 18 l\" [disabled]", screen);
            TestApp.Run("type textInput_Quantity 3", "dialog positive");

            screen = TestApp.Run("tap saveButton");
            Assert.Contains("== WorkOrderDetailsActivity", screen);
            // Cuts the dump at the materials list, so the names are checked there and not
            // elsewhere on the details screen.
            var details = screen.Substring(screen.IndexOf("recyclerViewListMaterials"));
            Assert.Contains("\"Expansievat 18 l\"", details);
            Assert.Contains("\"Flexibele slang 50 cm\"", details);
            Assert.Contains("\"Cv-ketelfilter\"", details);

            // The next login syncs the catalogue again; the materials used stay.
            TestApp.LaunchAfterLogin();
            screen = TestApp.Run("tap cardview_workorder 1");
            Assert.Contains("\"Expansievat 18 l\"", screen.Substring(screen.IndexOf("recyclerViewListMaterials")));

            TestApp.Run("tap imageButtonAddActivity", "type txtActivityDescription Cv-ketelfilter vervangen", "tap imageButtonAddActivity");
            TestApp.FinishAppointment(2001);
            TestApp.Run("back", "refresh refreshLayout");

            var used = new SoapService(CryptographyHelper.Decrypt(user.Token)) { Url = TestApp.Webservice.Url }.ListWerkbonMaterialen(new[] { new Werkbon { WerkbonID = 1001 } });
            // Each material is flattened to "id:count:name" and sorted, so the check ignores the
            // order the server returns; the free-text material has id 0, while the catalogue ones
            // keep their ids.
            Assert.Equal(new[] { "0:2:Flexibele slang 50 cm", "301:1:Cv-ketelfilter", "302:3:Expansievat 18 l" },
                used.Select(m => $"{m.MateriaalID}:{m.Aantal}:{m.Naam}").OrderBy(m => m));
        }

        [Fact]
        public void AnAmountOfNoneIsNotSavedAndAnUnknownBarcodeOffersToAddTheMaterial()
        {
            TestApp.LogIn();
            TestApp.LaunchAfterLogin();
            TestApp.Run("tap cardview_workorder 1", "tap cardViewMaterials");

            // This EAN-13 code matches no catalogue material, so the app asks whether to add it by
            // hand.
            var screen = TestApp.Run("scan " + BarcodeImage(BarcodeFormat.EAN_13, "4006381333931"), "tap ScanBarcodeButton");
            Assert.Contains("message \"Geen materiaal gevonden met deze barcode. Wilt u het materiaal zelf toevoegen?\"", screen);
            screen = TestApp.Run("dialog positive");
            // Accepting the question opens the add dialog with the scanned code prefilled as the
            // description.
            Assert.Contains("textInput_Description TextInputEditText \"4006381333931\"", screen);

            // A quantity of only a comma is expected to keep the OK button disabled.
            screen = TestApp.Run("type textInput_Description Kabelbinders", "type textInput_Quantity ,");
            Assert.Contains("button positive \"OK\" [disabled]", screen);
            // An empty quantity is accepted by the dialog and the material shows in the list, but
            // after saving it is absent from the work order.
            screen = TestApp.Run("type textInput_Quantity ", "dialog positive");
            Assert.Contains("componentDescription TextView \"Kabelbinders\"", screen);

            screen = TestApp.Run("tap saveButton");
            Assert.Contains("textWorkOrderMaterialDescription TextView \"Voeg de gebruikte materialen toe\"", screen);
            Assert.DoesNotContain("Kabelbinders", screen);
        }

        [Fact]
        public void OrderedMaterialsShowTheWorkOrdersOrderFromTheStandIn()
        {
            TestApp.LogIn();
            // Adds an ordered material for work order 1002 flagged Verwijderen = 1 before launch,
            // so the sync after login picks it up; the test expects it never to be listed.
            TestApp.Webservice.UseState(state => state.BesteldeMaterialen.Add(
                new webservice::EvteLix.RENVITROAndroidWebService.WerkbonMateriaalBesteld { WerkbonMateriaalBesteldID = 704, WerkbonID = 1002, Aantal = 2, ArtikelOmschrijving = "Vervallen sensor", Verwijderen = 1, Versie = 2 }));
            TestApp.LaunchAfterLogin();
            // Ordered materials open from the bottom sheet behind the more-options menu.
            var screen = TestApp.Run("tap cardview_workorder 2", "menu navigation_bottom_more_options", "tap textBottomSheetOrderedMaterials");
            Assert.Contains("== MaterialOrderedActivity", screen);
            Assert.Contains("componentQuantity TextView \"1\"", screen);
            Assert.Contains("componentDescription TextView \"Printplaat warmtepomp WP-200\"", screen);
            Assert.DoesNotContain("Radiator", screen);
            Assert.DoesNotContain("Vervallen sensor", screen);
        }

        [Fact]
        public void ComponentsListTheWorkOrdersComponentsAndATapShowsOne()
        {
            TestApp.LogIn();
            // Seeds a component for work order 1001 flagged Verwijderen = 1 before launch; the
            // list is expected to leave it out.
            TestApp.Webservice.UseState(state => state.Componenten.Add(
                new webservice::EvteLix.RENVITROAndroidWebService.WerkbonSysteem { WerkbonSysteemID = 803, WerkbonID = 1001, Caption = "Boiler", Quantity = 1, Verwijderen = 1 }));
            TestApp.LaunchAfterLogin();
            var screen = TestApp.Run("tap cardview_workorder 1", "menu navigation_bottom_more_options", "tap textBottomSheetComponents");
            Assert.Contains("== ComponentActivity", screen);
            Assert.Contains("component_description TextView \"Cv-ketel\"", screen);
            Assert.DoesNotContain("Warmtepomp", screen);
            Assert.DoesNotContain("Boiler", screen);

            // Tapping the first row opens the detail screen of that component.
            screen = TestApp.Run("tap recyclerView 0");
            Assert.Contains("== ComponentDetailActivity", screen);
            Assert.Contains("txtSerialNumber TextView \"RM-15-88231\"", screen);
            Assert.Contains("txtBrand TextView \"Remeha\"", screen);
            Assert.Contains("txtConstructionYear TextView \"2015\"", screen);
            Assert.Contains("txtOperationStart TextView \"03-2015\"", screen);
        }

        [Fact]
        public void TheBarcodeScreenShowsTheBookingNumberAsABarcodeThatDecodesToIt()
        {
            TestApp.LogIn();
            TestApp.LaunchAfterLogin();
            var screen = TestApp.Run("tap cardview_workorder 1", "menu navigation_bottom_more_options", "tap textBottomSheetBarcode");
            Assert.Contains("txtBarcodeNumber TextView \"B-7001\"", screen);

            var file = Path.Combine(Folder, "boeknummer.png");
            // The screenshot writes the image view to a PNG; the assertion requires the command's
            // output to hold no "! ".
            Assert.DoesNotContain("! ", TestApp.Run("screenshot imgBarcode " + file));
            using (var image = (System.Drawing.Bitmap)System.Drawing.Image.FromFile(file))
            {
                // ZXing reads the saved screenshot back, so the check covers the drawn barcode
                // rather than only the text label.
                var result = new BarcodeReader().Decode(image);
                // The barcode must be CODE_39 and decode to the same booking number as the label
                // above it.
                Assert.Equal(BarcodeFormat.CODE_39, result.BarcodeFormat);
                Assert.Equal("B-7001", result.Text);
            }
        }

        /// <summary>
        /// Renders contents as a barcode of the given format, saves it as a PNG named after the
        /// contents in Folder and returns the path for the scan command.
        /// </summary>
        private static string BarcodeImage(BarcodeFormat format, string contents)
        {
            var file = Path.Combine(Folder, contents + ".png");
            // 400 by 160 pixels is the requested size of the rendered barcode.
            var writer = new BarcodeWriter { Format = format, Options = { Width = 400, Height = 160 } };
            using (var image = writer.Write(contents))
            {
                image.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            return file;
        }
    }
}
