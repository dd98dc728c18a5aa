/*
 * Tests of the data layer without the UI: the mapping of a server work order record to an
 * appointment, the appointment sync into local storage, and the user store. The constructor only
 * prepares the test device, and each test creates its services directly. ServerCopy builds the
 * server records for the mapping and sync tests. All of its ids derive from one appointment id, so
 * repeated calls describe the same appointment and differ only in the travel, kilometre and note
 * arguments.
 */
using System;
using System.Linq;
using EvteLix.Model;
using EvteLix.RENVITROAndroidWebService;
using EvteLix.Services.Appointments;
using EvteLix.Services.Users;
using Xunit;
using User = EvteLix.Model.User;

namespace EvteLix.Tests
{
    public class DataLayerTests
    {
        public DataLayerTests()
        {
            // xUnit builds a new instance for each test, so this runs before every test.
            TestDevice.Init();
        }

        private static Werkbon ServerCopy(int appointmentId, double travelHours, double kilometers, string note)
        {
            return new Werkbon
            {
                WerkbonID = appointmentId * 10,
                WerkbonNummer = "WB-" + appointmentId,
                WerkbonAfspraakID = appointmentId,
                MedewerkerID = 9,
                WerkbonAfspraakDatum = DateTime.Today.ToString("dd-MM-yyyy") + " 08:00",
                WerkbonAfspraakHoofdverantwoordelijk = 1,
                WerkbonAfspraakOpmerking = note,
                WerkbonOpdrachtgever = "Bakkerij De Vries",
                WerkbonWerkAdresAdres = "Dorpsstraat 1",
                WerkbonWerkAdresPostcode = "1234 AB",
                WerkbonMedewerkers = new[]
                {
                    new WerkbonMedewerker { Id = 9, Naam = "Jan", WerkbonAfspraakID = appointmentId * 100, WerkbonAfspraakReisUren = travelHours, WerkbonAfspraakKilometers = kilometers },
                    new WerkbonMedewerker { Id = 2, Naam = "Piet", WerkbonAfspraakID = appointmentId * 100 + 1 }
                }
            };
        }

        [Fact]
        public void WerkbonMapsToAppointmentWithWorkOrderAndMechanics()
        {
            var appointment = AppointmentMapper.Map(ServerCopy(7, 1.5, 10, "Sleutel bij buren"));

            Assert.Equal(7, appointment.AppointmentId);
            Assert.Equal(70, appointment.WorkOrderId);
            // The day-month-year text with 08:00 becomes today at eight o'clock.
            Assert.Equal(DateTime.Today.AddHours(8), appointment.AppointmentDateTime);
            Assert.True(appointment.IsActive);
            Assert.Equal("WB-7", appointment.WorkOrder.Number);
            Assert.Equal("Dorpsstraat 1", appointment.WorkOrder.CustomerAddress);
            // The checklist carries the same work order id as the work order, 70 for appointment
            // 7.
            Assert.Equal(70, appointment.WorkOrder.Checklist.WorkOrderId);
            // The mechanics keep the order they had in the server record.
            Assert.Equal(new[] { "Jan", "Piet" }, appointment.Mechanics.Select(m => m.Name));
            Assert.Equal(1.5, appointment.Mechanics[0].TravelHoursFromPortus);
        }

        [Fact]
        public void SyncMarksChangedCopyKeepsLocalHoursAndTakesNewTravel()
        {
            var service = new AppointmentService();
            // The first sync stores appointment 1 locally.
            service.SyncAppointments(new[] { AppointmentMapper.Map(ServerCopy(1, 1.5, 10, "")) }.ToList());

            // Work hours and start and end times are edited locally and written back through
            // Update.
            var local = service.GetAppointmentByAppointmentId(1, true, true, true).Mechanics.Single(m => m.EmployeeId == 9);
            local.WorkHours = 4;
            local.StartTimeHours = 8;
            local.EndTimeHours = 12;
            local.EndTimeMinutes = 30;
            service.Update(local);

            // Same appointment, but with new travel hours, kilometres and note, so this copy
            // differs from the stored one.
            var changed = AppointmentMapper.Map(ServerCopy(1, 2.0, 25, "Nieuwe opmerking"));
            service.SyncAppointments(new[] { changed }.ToList());

            // The sync sets HasChanged on the incoming object itself.
            Assert.True(changed.HasChanged);
            var mechanic = service.GetAppointmentByAppointmentId(1, true, true, true).Mechanics.Single(m => m.EmployeeId == 9);
            // The locally entered hours and times survive the sync, while travel hours, kilometres
            // and note take the server's new values.
            Assert.Equal(4, mechanic.WorkHours);
            Assert.Equal(8, mechanic.StartTimeHours);
            Assert.Equal(30, mechanic.EndTimeMinutes);
            Assert.Equal(2.0, mechanic.TravelHours);
            Assert.Equal(25, mechanic.Kilometers);
            Assert.Equal("Nieuwe opmerking", service.GetAppointmentByAppointmentId(1, true, true, true).Note);

            // A colleague taken off the appointment leaves; the hours entered for the others stay.
            var withoutPiet = ServerCopy(1, 2.0, 25, "Nieuwe opmerking");
            // The server copy now keeps only the first mechanic, employee 9.
            withoutPiet.WerkbonMedewerkers = withoutPiet.WerkbonMedewerkers.Take(1).ToArray();
            service.SyncAppointments(new[] { AppointmentMapper.Map(withoutPiet) }.ToList());
            // Single throws if the removed mechanic were still stored.
            var left = service.GetAppointmentByAppointmentId(1, true, true, true).Mechanics.Single();
            Assert.Equal(9, left.EmployeeId);
            Assert.Equal(4, left.WorkHours);
            Assert.Equal(30, left.EndTimeMinutes);
        }

        [Fact]
        public void SyncLeavesUnchangedCopyAlone()
        {
            var service = new AppointmentService();
            service.SyncAppointments(new[] { AppointmentMapper.Map(ServerCopy(2, 1, 5, "Zelfde")) }.ToList());

            // This copy is identical to the stored one, so the second sync finds no difference and
            // HasChanged stays false.
            var same = AppointmentMapper.Map(ServerCopy(2, 1, 5, "Zelfde"));
            service.SyncAppointments(new[] { same }.ToList());

            Assert.False(same.HasChanged);
        }

        [Fact]
        public void ActiveUserIsStoredFoundAndLoggedOff()
        {
            var users = new UserService();
            // The stored user becomes the active one.
            users.SetCurrentUser(new User { Id = 99, UserName = "kees", Password = "x", Token = "t", LicenseKey = "k", IsActive = true, LastLoggedIn = DateTime.Now });

            var active = users.GetActiveUser();
            Assert.Equal("kees", active.UserName);
            // An unknown user name gives null.
            Assert.Null(users.GetUserByUserName("piet"));

            // Another user logs in, then the known one again: only the one who logged in last is active.
            users.SetCurrentUser(new User { Id = 98, UserName = "piet", Password = "x", Token = "t", LicenseKey = "k", IsActive = true, LastLoggedIn = DateTime.Now });
            // Id 99 is set again after another user, so the test covers an existing user becoming
            // current again.
            users.SetCurrentUser(new User { Id = 99, UserName = "kees", Password = "x", Token = "t", LicenseKey = "k", IsActive = true, LastLoggedIn = DateTime.Now });
            // Setting a current user leaves the previous one inactive.
            Assert.False(users.GetUserByUserName("piet").IsActive);
            active = users.GetActiveUser();
            Assert.Equal("kees", active.UserName);

            users.LogOffUser(active);
            // After log-off no user is active, and GetActiveUser returns null.
            Assert.Null(users.GetActiveUser());
        }
    }
}
