using System;
using System.IO;
using System.Reflection;
using Bravovik.Shared.ServerApi;
using Bravovik.Shared.ServerApi.Exceptions;
using Bravovik.Shared.ServerApi.Structures;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Views;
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

        [Fact]
        public void RegisterLoginRefreshLogout()
        {
            string home = Path.Combine(Path.GetTempPath(), "account-" + Guid.NewGuid().ToString("N"));
            string old = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            try
            {
                string email = "anna" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@beispiel.de";
                CompanyData.compData = new GeneralCompany { compName = "Firma " + email };
                CompanyData.userData = new GeneralAdmin { firstName = "Anna", lastName = "Muster", Email = email, password = "Geheim123" };
                Assert.True(ErrorView.ResendRegistration());
                Assert.False(ErrorView.ResendRegistration()); // the email is taken now
                Assert.True(File.Exists(Path.Combine(home, "Bravovik", Systems.SystemFunctions.FileSystem.userFolder, "cloudroot")));

                Assert.NotEqual("Successfull", Authentication.Login(email, "Falsch").LoginStatus);
                LoginResponse login = Authentication.Login(email, "Geheim123");
                Assert.Equal("Successfull", login.LoginStatus);
                SessionData.email = email;
                SessionData.tokenList = null;
                SessionData.loginToken = login.SessionToken;

                Authentication.RefreshToken();
                Assert.NotNull(SessionData.GetSessionToken());
                Assert.True(SessionData.Expiration > DateTime.UtcNow);
                Assert.Equal(CompanyData.compData.compName, Authentication.GetCompanyInfo().compData.compName);

                Authentication.Logout();
                Assert.Throws<WrongTokenException>(() => Authentication.RefreshToken());
                Assert.Null(SessionData.tokenList);
            }
            finally
            {
                SessionData.Clear();
                CompanyData.Clear();
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", old);
                if (Directory.Exists(home)) Directory.Delete(home, true);
            }
        }

        [Fact]
        public void ServerErrorsBecomeExceptions()
        {
            // An error in the envelope (the stand-in has no such path).
            Assert.Throws<UnexpectedServerErrorException>(() =>
                ServerRequest.SendRequest<GeneralRequest, LogoutResponse>("/no/such/path", "POST", new GeneralRequest()));

            FieldInfo basePath = typeof(ServerRequest).GetField("basePath", BindingFlags.NonPublic | BindingFlags.Static);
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
