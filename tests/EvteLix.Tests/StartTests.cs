/*
 * Drives the device through TestApp commands for start-up, login validation, logout and restart
 * after a crash, and checks the screen dumps and the active user in UserService. Which screen
 * Launch shows depends on whether a user is stored and when that user last logged in, so each test
 * sets that up with TestApp.LogIn before launching.
 */
using System;
using Android.OS;
using EvteLix.Services.Users;
using Xunit;

namespace EvteLix.Tests
{
    /// <summary>J1 start, J2 log in, J3 log out, J37 crash restart: through the device, as a user runs them.</summary>
    public class StartTests
    {
        public StartTests()
        {
            TestApp.Start();
        }

        [Fact]
        public void StartShowsLoginWithoutUserAndWorkOrdersWithOne()
        {
            // With no stored user, launch opens the login screen; after LogIn it opens the
            // work-order list.
            Assert.Contains("== LoginActivity", TestApp.Launch());

            TestApp.LogIn();
            Assert.Contains("== WorkOrdersActivity", TestApp.Launch());
        }

        [Fact]
        public void LoginChecksEachFieldAndTheStandInRefusesTheLicence()
        {
            TestApp.Launch();
            // Both fields are emptied, so the username error comes first.
            var screen = TestApp.Run("type txtUsername ", "type txtPassword ", "tap loginButton");
            Assert.Contains("lblLoginError TextView \"Vul de gebruikersnaam in.\"", screen);

            screen = TestApp.Run("type txtUsername jan", "tap loginButton");
            Assert.Contains("\"Vul het wachtwoord in.\"", screen);

            // The licence field only appears after this menu item.
            screen = TestApp.Run("menu navigation_licentieCode_wijzigen");
            Assert.Contains("txtLicenseKey EditText hint \"Licentiecode\"", screen);
            screen = TestApp.Run("type txtPassword welkom", "tap loginButton");
            Assert.Contains("\"Vul de licentiecode in.\"", screen);

            screen = TestApp.Run("type txtLicenseKey ABC-123", "tap loginButton");
            Assert.Contains("\"Gebruikersnaam, wachtwoord of licentiecode is onjuist.\"", screen);
            Assert.Contains("== LoginActivity", screen);
            Assert.Null(new UserService().GetActiveUser());
        }

        [Fact]
        public void LogoutAsksAndLogsOffAndAYesterdaysLoginIsLoggedOffOnResume()
        {
            TestApp.LogIn();
            TestApp.Launch();
            var screen = TestApp.Run("menu home", "menu nav_logout");
            Assert.Contains("Uitloggen", screen);
            screen = TestApp.Run("dialog positive");
            Assert.Contains("== LoginActivity", screen);
            Assert.Null(new UserService().GetActiveUser());

            // A user last logged in yesterday is logged off when the app resumes and sent to the
            // login screen.
            TestApp.LogIn(lastLoggedIn: DateTime.Now.AddDays(-1));
            Assert.Contains("== LoginActivity", TestApp.Launch());
            Assert.Null(new UserService().GetActiveUser());
            // Going back from that login screen leaves no activity open.
            Assert.Contains("(no activity)", TestApp.Run("back"));
        }

        [Fact]
        public void CrashOnTheUiThreadRestartsAtTheLoginWithAToast()
        {
            TestApp.LogIn();
            TestApp.Launch();
            // Throws on the main looper to provoke a crash on the UI thread.
            new Handler(Looper.MainLooper).Post(() => { throw new InvalidOperationException("kapot"); });

            var screen = TestApp.Run("wait");
            Assert.Contains("== LoginActivity", screen);
            Assert.Contains("[toast", screen);
            // The device keeps running while the app restarts at the login screen with a toast.
            Assert.True(StandIn.Device.Running);
        }
    }
}
