using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using RallaVan.AlphaCloudApi.AlphaStructures;
using RallaVan.AlphaCloudApi.Cloud.Api;
using Xunit;

namespace Bravovik.Tests
{
    public class OAuthCloudTests
    {
        // Against stubs/oauthclouds/server.js (port OAUTH_CLOUDS_PORT, default 5090), which the test starts.
        [Theory]
        [InlineData(typeof(BoxApi))]
        [InlineData(typeof(GoogleDriveApi))]
        [InlineData(typeof(HiDriveApi))]
        [InlineData(typeof(OneDriveApi))]
        public async Task SignInUploadListDownloadDeleteFileAndFolder(Type type)
        {
            string port = Environment.GetEnvironmentVariable("OAUTH_CLOUDS_PORT") ?? "5090";
            string data = Path.Combine(Path.GetTempPath(), "bravovik-oauthclouds-" + Guid.NewGuid().ToString("N"));
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "oauthclouds", "server.js"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            var node = Process.Start(new ProcessStartInfo("node", $"\"{Path.Combine(dir, "stubs", "oauthclouds", "server.js")}\" \"{data}\" {port}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            try
            {
                Assert.StartsWith("ready", node.StandardOutput.ReadLine());
                // The drive already holds a page of other files (Google Drive and Box list a page at a time).
                string service = Path.Combine(data, type.Name.Replace("Api", "").ToLowerInvariant()), stored = Path.Combine(service, "backup");
                for (int i = 0; i < 100; i++) File.WriteAllText(Path.Combine(service, i.ToString("000")), "");
                IGeneralApi cloud = Create(type, port), refused = Create(type, port);
                // A code that the service does not know gets an error reply and no token.
                Assert.True(await refused.BrowserNavigating(new Uri(SignIn(refused).Replace("code=", "code=unknown"))));
                Assert.False(refused.HasAccessToken);
                Assert.True(await cloud.BrowserNavigating(new Uri(SignIn(cloud))));
                Assert.True(cloud.HasAccessToken);

                // Google Drive finds a folder by its name, the others by its path; Box creates it by name under its parent's id.
                var folder = new FolderElement("", type == typeof(GoogleDriveApi) ? "backup" : "/backup");
                // OneDrive's is given with a trailing slash.
                await cloud.CreateFolder(type == typeof(BoxApi) ? new FolderElement("", "backup", "", "0") : new FolderElement("", folder.name + (type == typeof(OneDriveApi) ? "/" : "")));
                byte[] first = new byte[70000], second = Encoding.UTF8.GetBytes("second file");
                new Random(5).NextBytes(first);
                await cloud.UploadFile(folder, new FileElement("first.bin"), new MemoryStream(first));
                await cloud.UploadFile(folder, new FileElement("second.txt"), new MemoryStream(second));
                Assert.True(File.Exists(Path.Combine(stored, "first.bin")));
                var listed = (await cloud.GetFolder(folder)).Select(f => f.name).ToList();
                Assert.Contains("first.bin", listed);
                Assert.Contains("second.txt", listed);

                Assert.Equal(first, await cloud.DownloadFile(folder, new FileElement("first.bin")));
                // Without a token the upload is refused, and the caller learns of it.
                await Assert.ThrowsAnyAsync<Exception>(() => refused.UploadFile(folder, new FileElement("third.bin"), new MemoryStream(first)));
                Assert.Equal(second, await cloud.DownloadFile(folder, new FileElement("second.txt")));
                await cloud.DeleteFile(folder, new FileElement("first.bin"));
                listed = (await cloud.GetFolder(folder)).Select(f => f.name).ToList();
                Assert.DoesNotContain("first.bin", listed);
                Assert.Contains("second.txt", listed);

                // A folder that is not there takes no other with it (Box names the missing one).
                try { await cloud.DeleteFolder(new FolderElement("", folder.name + "/missing")); } catch (DirectoryNotFoundException) { }
                Assert.True(Directory.Exists(stored));

                // The folder goes with what is left in it.
                await cloud.DeleteFolder(folder);
                Assert.False(Directory.Exists(stored));
            }
            finally
            {
                if (!node.HasExited) node.Kill();
                node.WaitForExit();
                if (Directory.Exists(data)) Directory.Delete(data, true);
            }
        }

        // The browser: the sign-in address answers with the redirect that BrowserNavigating takes.
        private static string SignIn(IGeneralApi cloud)
        {
            var browser = (HttpWebRequest)WebRequest.Create(cloud.Start());
            browser.AllowAutoRedirect = false;
            using (WebResponse signIn = browser.GetResponse()) return signIn.Headers["Location"];
        }

        private static IGeneralApi Create(Type type, string port)
        {
            var cloud = (IGeneralApi)Activator.CreateInstance(type);
            // What the appSetting BoxBaseUrl, GoogleDriveBaseUrl, HiDriveBaseUrl or OneDriveBaseUrl sets.
            type.GetField("baseUrl", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(cloud, "http://127.0.0.1:" + port);
            return cloud;
        }
    }
}
