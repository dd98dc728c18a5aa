using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Android.Content;
using EvteLix.Model;
using EvteLix.Services.Attachments;
using EvteLix.Services.Images;
using EvteLix.Services.WorkOrders;
using Xunit;

namespace EvteLix.Tests
{
    /// <summary>
    /// J20 photos, J21 attachments, J22 signatures: through the device, as a user runs them behind the login, against
    /// the web-service stand-in (what the upload cycle sent is read back through the app's own web-service class).
    /// </summary>
    public class PhotosTests
    {
        /// <summary>
        /// A fresh GUID per test instance keeps one test's files from clashing with another's.
        /// </summary>
        private readonly string folder = Path.Combine(TestDevice.Folder, "photos-" + Guid.NewGuid().ToString("N"));

        public PhotosTests()
        {
            TestApp.Start();
            Directory.CreateDirectory(folder);
        }

        /// <summary>
        /// The application context the stored-image and attachment services are built with.
        /// </summary>
        private static Context Context
        {
            get { return Android.App.Application.Context; }
        }

        [Fact]
        public void PhotosAreTakenPickedListedViewedAndUploaded()
        {
            var user = TestApp.LogIn();
            TestApp.LaunchAfterLogin();
            // 4000x3000 with orientation 3 means the app must turn the image 180°, moving the blue
            // quarter from bottom right to top left.
            var camera = MakeJpeg("camera.jpg", 4000, 3000, 3);

            TestApp.Open("WB1001");
            // The camera command registers the image the device will return before the tap opens
            // the camera.
            TestApp.Run("camera " + camera, "tap takeOrPickPhoto");
            var screen = TestApp.Run("dialog Maak een foto");
            Assert.Contains("[intent] Intent { act=android.media.action.IMAGE_CAPTURE }", screen);
            Assert.Contains("== PhotoActivity", screen);
            Assert.Contains("image_item ImageView [bitmap 40x30]", screen);
            // Baseline count of listed photos, so the gallery step can check exactly two more.
            var listed = Count(screen, "image_item ImageView [bitmap");

            // The highest Id among the photos of work order 1001 is taken as the one just shot.
            var taken = new ImageService(Context).GetImages(i => i.WorkOrderId == 1001 && i.ImageType == ImageType.Photo).OrderBy(i => i.Id).Last();
            using (var stored = new Bitmap(taken.FilesystemPath))
            using (var thumbnail = new Bitmap(taken.ThumbnailFilesystemPath))
            {
                // 4000x3000 scaled by 0.48 gives 1920x1440; pixel (10,10) blue and (1910,1430) not
                // blue shows the 180° turn was applied.
                Assert.Equal(new Size(1920, 1440), stored.Size);
                Assert.True(IsBlue(stored.GetPixel(10, 10)) && !IsBlue(stored.GetPixel(1910, 1430)));
                Assert.Equal(new Size(600, 450), thumbnail.Size);
            }

            // Two gallery images are registered in one command and picked in one go.
            screen = TestApp.Run("gallery " + MakeJpeg("gallery1.jpg", 800, 600, 1) + " " + MakeJpeg("gallery2.jpg", 1200, 900, 1),
                "tap TakeOrAddPhotoImageButton", "dialog Kies uit galerij");
            Assert.Contains("[intent] Intent { act=com.nguyenhoanglam.imagepicker.PICK }", screen);
            Assert.Equal(listed + 2, Count(screen, "image_item ImageView [bitmap"));

            screen = TestApp.Run("tap recyclerViewImages 0");
            Assert.Contains("[intent] Intent { act=android.intent.action.VIEW dat=content://", screen);
            Assert.Contains("/Images/1001/", screen);

            screen = TestApp.Run("back", "back", "refresh refreshLayout");
            // Going back and refreshing starts the upload; three photos give three success
            // messages.
            Assert.Equal(3, Count(screen, "Werkbonfoto voor werkbon WB1001 is succesvol verstuurd."));
            // Only attachments whose names start with "1001_1_" are kept, leaving the six sent for
            // the three photos.
            var sent = TestApp.Server(user).GetAllAttachments(new WorkOrderService().GetWorkOrderByWorkorderId(1001), "901,902,903")
                .Where(a => a.Name.StartsWith("1001_1_")).ToList();
            Assert.Equal(6, sent.Count);
            var images = Path.Combine(Context.GetExternalFilesDir(null).AbsolutePath, "Images", "1001");
            foreach (var file in sent)
            {
                // The third "_"-separated part of the sent name is the local file name; thumbnails
                // carry a "_thumbnail" suffix locally.
                var local = Path.Combine(images, file.Name.Split('_')[2] + (file.IsThumbnail ? "_thumbnail" : "") + ".jpg");
                // Each decoded upload must be as long as its local file.
                Assert.Equal(new FileInfo(local).Length, Convert.FromBase64String(file.Source).Length);
            }
        }

        [Fact]
        public void AChecklistPhotoIsViewedAndReplacedThroughItsDialogs()
        {
            TestApp.LogIn();
            TestApp.LaunchAfterLogin();
            TestApp.Open("WB1001");
            // Adds a first photo to checklist item 1 of the inspection report, so the next tap on
            // that item offers view and replace.
            TestApp.Run("menu navigation_bottom_more_options", "tap textBottomSheetInspectionReport",
                "camera " + MakeJpeg("first.jpg", 800, 600, 1), "tap image_button_add_photo 1", "dialog Maak een foto");

            var screen = TestApp.Run("tap image_button_add_photo 1");
            Assert.Contains("item 0 \"Foto bekijken\"", screen);
            Assert.Contains("item 1 \"Foto vervangen\"", screen);
            screen = TestApp.Run("dialog Foto bekijken");
            // An 800x600 image is expected to be stored at 1920x1440.
            Assert.Contains("imageView_Preview ImageView [bitmap 1920x1440]", screen);

            TestApp.Run("dialog negative", "tap image_button_add_photo 1", "dialog Foto vervangen",
                "camera " + MakeJpeg("second.jpg", 3000, 2000, 1), "dialog Maak een foto");
            screen = TestApp.Run("tap image_button_add_photo 1", "dialog Foto bekijken");
            // The replacement 3000x2000 scaled by 0.64 gives 1920x1280, so the preview shows the
            // new photo.
            Assert.Contains("imageView_Preview ImageView [bitmap 1920x1280]", screen);
        }

        [Fact]
        public void AttachmentsAreListedOpenedAttachedAndSentAfterFinishing()
        {
            var user = TestApp.LogIn();
            TestApp.LaunchAfterLogin();
            TestApp.Open("WB1002");
            var screen = TestApp.Run("menu navigation_bottom_more_options", "tap textBottomSheetAttachments");
            Assert.Contains("attachment_item_name TextView \"Storingscodes warmtepomp.txt\"", screen);

            screen = TestApp.Run("tap recyclerView 0");
            // The attachment opens through a VIEW intent with the space encoded as %20 and the
            // text/plain type.
            Assert.Contains("/Attachments/1002/Storingscodes%20warmtepomp.txt typ=text/plain }", screen);

            var report = Path.Combine(folder, "keuringsrapport.txt");
            File.WriteAllText(report, "Warmtepomp gekeurd, geen gebreken.");
            screen = TestApp.Run("gallery " + report, "tap addAttachmentButton");
            Assert.Contains("attachment_item_name TextView \"keuringsrapport.txt\"", screen);
            // Single requires exactly one new local attachment for 1002, whose stored file must
            // hold the written text.
            var stored = new AttachmentService(Context).GetLocalAttachments(1002, AttachmentType.WorkOrderAttachment).Single(a => a.IsNew);
            Assert.Equal("Warmtepomp gekeurd, geen gebreken.", File.ReadAllText(stored.PathFilesystem));

            // A file without an extension, twice: the second gets the time in its name.
            var noExtension = Path.Combine(folder, "meetwaarden");
            File.WriteAllText(noExtension, "Isolatieweerstand 2 MOhm.");
            screen = TestApp.Run("gallery " + noExtension, "tap addAttachmentButton", "gallery " + noExtension, "tap addAttachmentButton");
            Assert.Contains("attachment_item_name TextView \"meetwaarden\"", screen);
            // Only the date part of the suffix is checked.
            Assert.Contains("attachment_item_name TextView \"meetwaarden_" + DateTime.Now.ToString("yyyy-MM-dd"), screen);

            TestApp.Run("back", "back");
            // The work order is only sent after an activity is saved and the appointment finished.
            TestApp.SaveActivity(2003, "Werkzaamheden uitgevoerd.");
            TestApp.FinishAppointment(2003);
            screen = TestApp.Run("refresh refreshLayout");
            Assert.Contains("Taak WB1002 is verzonden.", screen);
            var sent = TestApp.Server(user).GetAllAttachments(new WorkOrderService().GetWorkOrderByWorkorderId(1002), "900")
                .Single(a => a.Name.EndsWith("_keuringsrapport"));
            Assert.Equal("Warmtepomp gekeurd, geen gebreken.", System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(sent.Source)));
        }

        [Fact]
        public void SignaturesAreDrawnSavedAndSentWithTheFinishedWorkOrder()
        {
            TestApp.LogIn(2, "p.bakker");
            TestApp.LaunchAfterLogin();
            TestApp.Open("WB1003");
            TestApp.Run("tap imageButtonSignatureRepairer");
            // Saving with nothing drawn keeps the inspection icon and stores no signature.
            var screen = TestApp.Run("tap btn_save_signature");
            Assert.Contains("imageButtonSignatureRepairer ImageButton [ic_inspection]", screen);
            Assert.True(string.IsNullOrEmpty(new WorkOrderService().GetWorkOrderByWorkorderId(1003).Signature));

            screen = TestApp.Run("tap imageButtonSignatureRepairer", "draw lLayout_signature 100,100 300,250 500,150", "tap btn_save_signature");
            Assert.Contains("imageButtonSignatureRepairer ImageButton [ic_checklist_done]", screen);
            screen = TestApp.Run("tap imageButtonSignatureCustomer", "draw lLayout_signature 120,200 400,120", "tap btn_save_signature");
            // Saving a customer signature without a name shows an error on the name field.
            Assert.Contains("txt_signature_name_customer EditText hint \"Naam klant\" error \"Vul de naam van de klant in.\"", screen);
            screen = TestApp.Run("type txt_signature_name_customer Fam. de Wit", "tap btn_save_signature");
            Assert.Contains("imageButtonSignatureCustomer ImageButton [ic_checklist_done]", screen);

            var signature = new ImageService(Context).GetImage(i => i.WorkOrderId == 1003 && i.ImageType == ImageType.Signature, false);
            using (var stored = new Bitmap(signature.FilesystemPath))
            {
                Assert.Equal(new Size(1000, 1000), stored.Size);
                // Samples a 100 by 100 grid, one pixel every 10 across the 1000x1000 image; any
                // pixel darker than 0.3 proves a stroke was stored.
                Assert.Contains(Enumerable.Range(0, 100).SelectMany(y => Enumerable.Range(0, 100).Select(x => stored.GetPixel(x * 10, y * 10))), p => p.GetBrightness() < 0.3);
            }

            TestApp.Run("back");
            TestApp.SaveActivity(2004, "Werkzaamheden uitgevoerd.");
            TestApp.FinishAppointment(2004);
            screen = TestApp.Run("refresh refreshLayout");
            Assert.Contains("Taak WB1003 is verzonden.", screen);
            var customer = new ImageService(Context).GetImage(i => i.WorkOrderId == 1003 && i.ImageType == ImageType.CustomerSignature, false);
            var sent = TestApp.State.Werkbonnen.Single(w => w.WerkbonID == 1003);
            // Both signatures must arrive as the Base64 of their stored files, alongside the typed
            // customer name.
            Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(signature.FilesystemPath)), sent.WerkbonHandtekeningUitvoerder);
            Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(customer.FilesystemPath)), sent.WerkbonHandtekeningOpdrachtgever);
            Assert.Equal("Fam. de Wit", sent.WerkbonNaamOpdrachtgever);
        }

        [Fact]
        public void APhotoThatIsNoImageIsRefusedAndABackedOutCameraSavesNothing()
        {
            TestApp.LogIn();
            TestApp.LaunchAfterLogin();
            var notAnImage = Path.Combine(folder, "kapot.jpg");
            // Text written under a .jpg name, so the camera step gets a file that is no image.
            File.WriteAllText(notAnImage, "geen foto");
            TestApp.Open("WB1001");
            TestApp.Run("menu navigation_bottom_more_options", "tap textBottomSheetPhotos");
            // Photo count before both attempts; it must not change.
            var before = new ImageService(Context).GetImages(i => i.ImageType == ImageType.Photo).Count;

            var screen = TestApp.Run("camera " + notAnImage, "tap TakeOrAddPhotoImageButton", "dialog Maak een foto");
            Assert.Contains("De foto kon niet worden verwerkt.", screen);
            // No camera image is registered this time, so the camera returns without a photo.
            TestApp.Run("tap TakeOrAddPhotoImageButton", "dialog Maak een foto");
            Assert.Equal(before, new ImageService(Context).GetImages(i => i.ImageType == ImageType.Photo).Count);
        }

        /// <summary>
        /// A JPEG as a camera writes it: red with a blue bottom-right quarter in its stored pixels, and an EXIF
        /// Orientation tag (APP1 segment after the JFIF one) saying how to turn it for viewing (3 = 180°).
        /// </summary>
        private string MakeJpeg(string name, int width, int height, int orientation)
        {
            byte[] jpeg;
            using (var bitmap = new Bitmap(width, height))
            using (var stream = new MemoryStream())
            {
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    // Red background with the blue quarter at bottom right; 4000x3000 fills from
                    // (2000,1500) with size 2000x1500, and width - width / 2 keeps odd sizes
                    // covered.
                    graphics.Clear(Color.Red);
                    graphics.FillRectangle(Brushes.Blue, width / 2, height / 2, width - width / 2, height - height / 2);
                }
                bitmap.Save(stream, ImageFormat.Jpeg);
                jpeg = stream.ToArray();
            }
            // Only the orientation byte varies between calls; everything else in the segment is
            // fixed.
            var exif = new byte[] { 0xFF, 0xE1, 0, 34, (byte)'E', (byte)'x', (byte)'i', (byte)'f', 0, 0, (byte)'M', (byte)'M', 0, 42, 0, 0, 0, 8,
                0, 1, 0x01, 0x12, 0, 3, 0, 0, 0, 1, 0, (byte)orientation, 0, 0, 0, 0, 0, 0 };
            // If an APP0 segment follows the 2-byte start marker, insert after it: 4 plus its
            // big-endian length, so a length of 16 gives 20; otherwise insert right after the
            // start marker at 2.
            int at = jpeg[3] == 0xE0 ? 4 + ((jpeg[4] << 8) | jpeg[5]) : 2;
            var path = Path.Combine(folder, name);
            // Splices the segment in at that offset, leaving the rest of the JPEG unchanged.
            File.WriteAllBytes(path, jpeg.Take(at).Concat(exif).Concat(jpeg.Skip(at)).ToArray());
            return path;
        }

        private static bool IsBlue(Color color)
        {
            // Thresholds rather than exact values, so pixels shifted by JPEG compression still
            // count.
            return color.B > 200 && color.R < 60;
        }

        private static int Count(string text, string part)
        {
            // Each removed occurrence shortens the text by part.Length; for "ab ab" and "ab", (5 -
            // 1) / 2 = 2.
            return (text.Length - text.Replace(part, string.Empty).Length) / part.Length;
        }
    }
}
