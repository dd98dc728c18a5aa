/*
 * Runs the app's SymeriaAndroidWebservice client over HTTP against a WebserviceServer that is
 * local to the test. xUnit creates a new instance of this class for each test, so each test gets
 * its own server, state folder and token. The constructor starts the server, points the app's
 * web-service setting at it and builds the token for "jan". Dispose stops the server and deletes
 * its folder. The tests cover a refused login and licence, the download sync with its version
 * filter, and uploads that are read back through the same client or through a SoapService.
 */
extern alias webservice;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvteLix.Helpers;
using EvteLix.Model;
using EvteLix.RENVITROAndroidWebService;
using EvteLix.Services;
using EvteLix.Services.Appointments;
using EvteLix.Soap;
using EvteLix.Tools;
using webservice::EvteLix.WebserviceStub;
using Xunit;

namespace EvteLix.Tests
{
    /// <summary>
    /// The app's own SymeriaAndroidWebservice against the RENVITRO web-service stand-in, each test on a stand-in of its
    /// own on a free port, started from the shipped data file (mechanic 1 Jan, mechanic 2 Piet, project manager 3).
    /// </summary>
    public class WebserviceTests : IDisposable
    {
        /// <summary>
        /// The typed licence goes into the token and also into RegisterLicenseKey and Login, so
        /// every call presents the same licence.
        /// </summary>
        private const string LicenceTyped = "ABC-123";

        /// <summary>
        /// A GUID keeps each instance's state files apart from every other instance's. Dispose
        /// removes the folder recursively.
        /// </summary>
        private readonly string stateFolder = Path.Combine(Path.GetTempPath(), "evtelix-webservice-" + Guid.NewGuid().ToString("N"));
        private readonly WebserviceServer server;
        /// <summary>
        /// The password travels as its MD5 hash, the same form TestApp.LogIn stores.
        /// </summary>
        private readonly string password = CryptographyHelper.GetMd5Hash("welkom");
        private readonly string token;

        public WebserviceTests()
        {
            // This call does nothing itself, but it forces TestDevice's static constructor to run.
            // That constructor checks HOME, empties the device folder and sets the Android
            // context, and all of this must happen before SharedPrefs is written below.
            TestDevice.Init();
            // With port 0 each instance gets a free port, and server.Url reports the port that was
            // actually bound.
            server = WebserviceServer.Start(0, stateFolder);
            // The setting is written after the server starts because its Url is only known at that
            // point.
            SharedPrefs.PutString(SharedPrefsKeys.WebserviceUrl, server.Url);
            token = TokenHelper.GetFullToken("jan", password, LicenceTyped);
        }

        public void Dispose()
        {
            server.Stop();
            Directory.Delete(stateFolder, true);
        }

        [Fact]
        public void LoginAndLicenceAreRefused()
        {
            var beforeLogin = new SymeriaAndroidWebservice(TokenHelper.GetFullToken(string.Empty, string.Empty, string.Empty));
            Assert.Equal(string.Empty, beforeLogin.GetLicenseKey("device-1"));

            var webservice = new SymeriaAndroidWebservice(token);
            Assert.False(webservice.RegisterLicenseKey("device-1", LicenceTyped));
            Assert.Null(webservice.Login("jan", password, token, LicenceTyped, "1.0", "9", 1, "Pixel"));
            // This is checked again after the refused registration, to show that nothing was
            // stored for "device-1".
            Assert.Equal(string.Empty, beforeLogin.GetLicenseKey("device-1"));
        }

        [Fact]
        public void DownloadSyncServesTheMechanicsOwnDay()
        {
            var webservice = new SymeriaAndroidWebservice(token);

            // For employee 1, every row must carry EmployeeId 1. Today's ids are sorted before the
            // compare because the service gives no order, while tomorrow has only 2005.
            var appointments = webservice.GetAppointments(1);
            Assert.All(appointments, a => Assert.Equal(1, a.EmployeeId));
            Assert.Equal(new[] { 2001, 2003 }, appointments.Where(a => a.AppointmentDateTime.Date == DateTime.Today).Select(a => a.AppointmentId).OrderBy(id => id));
            Assert.Equal(new[] { 2005 }, appointments.Where(a => a.AppointmentDateTime.Date == DateTime.Today.AddDays(1)).Select(a => a.AppointmentId));
            var shared = appointments.Single(a => a.AppointmentId == 2001);
            Assert.Equal(new[] { 1, 2 }, shared.Mechanics.Select(m => m.EmployeeId));
            Assert.True(shared.HeadResponsible);

            // This builds "id,version;" pairs, for example "2001,7;2003,4;". Sending back every
            // version the list currently holds must yield an empty list, so nothing unchanged is
            // downloaded again.
            var versions = string.Join(string.Empty, appointments.Select(a => $"{a.AppointmentId},{a.WorkOrder.Version};"));
            Assert.Empty(webservice.GetAppointments(1, versions));

            // GetWerkbonData takes the service-side work-order type, so the app's appointment is
            // mapped to it first.
            var details = webservice.GetWerkbonData(AppointmentMapper.Map(shared));
            Assert.Equal(new[] { 5, 1, 2, 3, 4, 6, 11, 8 }, details.ControlelijstVragen.Select(q => q.VraagTypeID));
            Assert.Equal(new[] { "Goed", "Matig", "Slecht" }, details.ControlelijstVraagAntwoorden.Select(a => a.Antwoord));
            Assert.Equal("Remeha", details.Componenten.Single().Brand);

            Assert.Equal(new[] { 1, 3 }, webservice.GetNotes(1).Select(n => n.OpmerkingID));
            Assert.Equal("voorbeeld", webservice.GetConfiguration(1).SubDomain);
            Assert.Equal(2, webservice.GetAllAttachments(shared.WorkOrder, "901").Count);
        }

        [Fact]
        public void UploadsAreStoredAndListedAgain()
        {
            var webservice = new SymeriaAndroidWebservice(token);

            // One catalogue material is sent by id, and one free-text line has MaterialId 0 and an
            // empty barcode. The listing returns both in that order, and the catalogue one comes
            // back with its stored name.
            var materials = new List<Material>
            {
                new Material { MaterialId = 301, Quantity = 2 },
                new Material { MaterialId = 0, Description = "Flexibele slang 50 cm", Barcode = string.Empty, Quantity = 1 }
            };
            Assert.True(webservice.InsertMaterials(materials, 1002, 1) > 0);
            // A separate SoapService, with Url set to this server, reads what was stored, without
            // going through the client that sent it.
            var used = new SoapService(token) { Url = server.Url }.ListWerkbonMaterialen(new[] { new Werkbon { WerkbonID = 1002 } });
            Assert.Equal(new[] { "301:2:Cv-ketelfilter", "0:1:Flexibele slang 50 cm" }, used.Select(m => $"{m.MateriaalID}:{m.Aantal}:{m.Naam}"));

            var appointment = webservice.GetAppointments(1).Single(a => a.AppointmentId == 2003);
            appointment.WorkOrder.Signature = "aGFuZHRla2VuaW5nIG1vbnRldXI=";
            appointment.WorkOrder.SignatureCustomer = "aGFuZHRla2VuaW5nIGtsYW50";
            appointment.WorkOrder.SignatureNameCustomer = "K. de Boer";
            appointment.WorkOrder.AgreementDate = DateTime.Now;
            appointment.WorkOrder.WorkFinished = true;
            var mechanic = appointment.Mechanics.Single();
            mechanic.WorkHours = 3.5;
            mechanic.PauseHours = 0.5;
            mechanic.Kilometers = 31;
            // These are 13:00 and 17:00 today as Unix seconds, adding 3600 per hour. The final
            // assert compares against these exact values.
            mechanic.StartTime = DateHelper.GetUnixTimeStampInSeconds(DateTime.Today) + 13 * 3600;
            mechanic.EndTime = DateHelper.GetUnixTimeStampInSeconds(DateTime.Today) + 17 * 3600;
            Assert.True(webservice.FinishWorkOrder(appointment, 1));

            // Carried out, it leaves the mechanic's list: a device that knows it gets it once more, to delete it.
            Assert.DoesNotContain(webservice.GetAppointments(1), a => a.AppointmentId == 2003);
            // Passing the version from before the finish marks 2003 as known to this device. The
            // server then returns it once with Delete set to 1, and with a version above the one
            // that was sent.
            var finished = webservice.GetAppointments(1, $"2003,{appointment.WorkOrder.Version};").Single(a => a.AppointmentId == 2003);
            Assert.Equal(1, finished.Delete);
            Assert.Equal("aGFuZHRla2VuaW5nIG1vbnRldXI=", finished.WorkOrder.Signature);
            Assert.Equal("aGFuZHRla2VuaW5nIGtsYW50", finished.WorkOrder.SignatureCustomer);
            Assert.Equal("K. de Boer", finished.WorkOrder.SignatureNameCustomer);
            Assert.True(finished.WorkOrder.WorkFinished);
            Assert.True(finished.WorkOrder.Version > appointment.WorkOrder.Version);
            var hours = finished.Mechanics.Single();
            // The values are boxed, so 31.0 must be a double to equal the boxed Kilometers value.
            // An int 31 would fail the compare.
            Assert.Equal(new object[] { 3.5, 0.5, 31.0, mechanic.StartTime, mechanic.EndTime }, new object[] { hours.WorkHours, hours.PauseHours, hours.Kilometers, hours.StartTime, hours.EndTime });
        }
    }
}
