/*
 * Drives the client's account flow end to end against the local backend started by the
 * CloudServers fixture. RegisterLoginRefreshLogout registers, logs in through the real login form,
 * lets the main window's timers refresh the token and fetch company data, then logs out and checks
 * that the old token is refused. ServerErrorsBecomeExceptions checks how ServerRequest maps a bad
 * path and an unreachable server to exceptions. The UI work runs on its own STA thread and reaches
 * private controls and handlers by reflection, and every step reads or resets static session and
 * company state that other tests share.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Bravovik.Shared.Core.ErrorManagement;
using Bravovik.Shared.Core.Statics;
using Bravovik.Shared.ServerApi;
using Bravovik.Shared.ServerApi.Exceptions;
using Bravovik.Shared.ServerApi.Structures;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.Systems.BravovikBackup.RemoteControlApi;
using Bravovik.Systems.BravovikBackup.Views;
using Bravovik.Systems.Core.General;
using Bravovik.Systems.SystemFunctions;
using Xunit;

namespace Bravovik.Tests
{
    [Collection("cloud servers")]
    public class AccountTests
    {
        private readonly CloudServers servers;

        public AccountTests(CloudServers servers)
        {
            this.servers = servers;
        }

        /// <summary>
        /// Throws unless the main page holds exactly one TemplateView, so each check sees the view
        /// currently shown after a switch.
        /// </summary>
        private static TemplateView Current => GeneralPage.generalPage.Controls.OfType<TemplateView>().Single();

        /// <summary>LoginView's button with the given password, as the user clicks it.</summary>
        private static void LogIn(string email, string password)
        {
            LoginView login = Assert.IsType<LoginView>(Current);
            // Fills the private email and password boxes by field name, then invokes the click
            // handler with a null sender; renaming those members in LoginView breaks these lookups
            // at run time, not at compile time.
            foreach (var box in new[] { ("emailTextBox", email), ("passwordTextBox", password) })
                ((Control)typeof(LoginView).GetField(box.Item1, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(login)).Text = box.Item2;
            typeof(LoginView).GetMethod("LabelLogin_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Runs the main window's messages (the token timer, the data fetch) until done.</summary>
        private static void Pump(Func<bool> done)
        {
            // At most 600 rounds of 50 ms, about 30 seconds; DoEvents lets WinForms timers fire on
            // this thread, which owns the page, and the final assert fails the test on timeout.
            for (int i = 0; i < 600 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(done());
        }

        // Registration as ChoosePasswordView sends it, then the login, token refresh, company data and
        // logout as the client joins them: LoginView -> ErrorView.DoLogin -> GeneralPage's timers ->
        // ImportRootKeyView.Logout.
        [Fact]
        public void RegisterLoginRefreshLogout()
        {
            // A fresh data folder per run, set through XDG_DATA_HOME before the client touches any
            // file, so registration's files land under it and are deleted at the end.
            string home = Path.Combine(Path.GetTempPath(), "account-" + Guid.NewGuid().ToString("N"));
            string old = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            Exception failure = null;
            // Forms need an STA thread, and an exception thrown here would not fail the test, so
            // it is kept in failure and rethrown once the thread has joined.
            var ui = new Thread(() =>
            {
                GeneralPage page = null;
                try
                {
                    BravovikLogger.log = log4net.LogManager.GetLogger(typeof(AccountTests));
                    BravovikClassStatics.errorController = new ErrorController();
                    string email = "anna" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@beispiel.de";
                    CompanyData.compData = new GeneralCompany { compName = "Firma " + email };
                    CompanyData.userData = new GeneralAdmin { firstName = "Anna", lastName = "Muster", Email = email, password = "Geheim123" };
                    // Registers from the static company and user data set just above, and also
                    // writes the cloudroot file below the data folder that is checked two lines
                    // on.
                    Assert.True(ErrorView.ResendRegistration());
                    Assert.False(ErrorView.ResendRegistration()); // the email is taken now
                    Assert.True(File.Exists(Path.Combine(home, "Bravovik", FileSystem.userFolder, "cloudroot")));
                    // A fresh start: no session or company data (other tests leave theirs in the statics).
                    SessionData.Clear();
                    CompanyData.Clear();
                    page = new GeneralPage();
                    page.Show();
                    LogIn(email, "Falsch");
                    Assert.Equal("EMAIL ODER PASSWORT SIND FALSCH", Current.Controls["labelErrorMessage"].Text);
                    // Captured before the successful login so Pump can wait until the data fetch
                    // has replaced this static listener.
                    object oldListener = typeof(RemoteControlListener).GetField("listener", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                    LogIn(email, "Geheim123");
                    Assert.IsType<MainView>(Current);
                    // The token timer's refresh, then the data fetch, which ends by starting the remote control.
                    Pump(() => typeof(RemoteControlListener).GetField("listener", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null) != oldListener);
                    Assert.NotNull(SessionData.GetSessionToken());
                    Assert.True(SessionData.Expiration > DateTime.UtcNow);
                    Assert.Equal("Firma " + email, CompanyData.compData.compName);

                    // After Logout, Pump waits until the session email is cleared; the old email
                    // and token are then put back by hand so RefreshToken sends a token the server
                    // has already dropped, which must raise WrongTokenException.
                    string token = SessionData.loginToken;
                    ImportRootKeyView.Logout();
                    Assert.IsType<LoginView>(Current);
                    Pump(() => SessionData.email == null);
                    Assert.Null(SessionData.tokenList);
                    SessionData.email = email;
                    SessionData.loginToken = token;
                    Assert.Throws<WrongTokenException>(() => Authentication.RefreshToken());
                }
                catch (Exception e)
                {
                    failure = e;
                }
                finally
                {
                    // Closes the window and clears the shared statics even when an assert failed,
                    // so later tests in the collection start without this session.
                    page?.CloseMainWindow();
                    page?.Dispose();
                    SessionData.Clear();
                    CompanyData.Clear();
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ui.Join();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", old);
            if (Directory.Exists(home)) Directory.Delete(home, true);
            if (failure != null) throw new Exception("UI thread failed", failure);
        }

        [Fact]
        public void ServerErrorsBecomeExceptions()
        {
            // An error in the envelope (the stand-in has no such path).
            Assert.Throws<UnexpectedServerErrorException>(() =>
                ServerRequest.SendRequest<GeneralRequest, LogoutResponse>("/no/such/path", "POST", new GeneralRequest()));

            FieldInfo basePath = typeof(ServerRequest).GetField("basePath", BindingFlags.NonPublic | BindingFlags.Static);
            // Nothing listens on port 1 here, so the connection fails and Login must raise
            // NoInternetConnectionException; finally puts the fixture's backend URL back for the
            // tests that follow.
            basePath.SetValue(null, "http://127.0.0.1:1");
            try
            {
                Assert.Throws<NoInternetConnectionException>(() => Authentication.Login("a@b.de", "x"));
            }
            finally
            {
                basePath.SetValue(null, servers.BackendUrl);
            }
        }
    }
}
