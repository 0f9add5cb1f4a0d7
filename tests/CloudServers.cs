/*
 * Starts the local S3, Azure blob and backend servers as node processes once for the "cloud
 * servers" collection and points the client at them. The constructor waits for each process's
 * first output line, takes the container SAS URI from the cloud script's ready line, sets the S3
 * endpoint variable, and then sets ServerRequest's private static paths, so this has to run before
 * any test calls the backend. Dispose kills both processes and removes the data folder, and the
 * constructor calls it itself when a start fails.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bravovik.Tests
{
    /// <summary>
    /// Starts the local S3 (s3rver, 127.0.0.1:4569, bucket "bravovik") and Azure blob server (azurite,
    /// 127.0.0.1:10000, container "bravovik") from stubs/cloudservers/start.js, and the backend stand-in
    /// (stubs/backend/server.js, 127.0.0.1:5080) pointed at them, for the tests of one collection.
    /// ServerRequest is pointed at the stand-in.
    /// </summary>
    public class CloudServers : IDisposable
    {
        public const string Bucket = "bravovik";
        public readonly string ContainerSasUri;
        public readonly string BackendUrl;
        private readonly Process node;
        private Process backend;
        private readonly string data = Path.Combine(Path.GetTempPath(), "bravovik-clouds-" + Guid.NewGuid().ToString("N"));

        public CloudServers()
        {
            // Other ports through CLOUD_S3_PORT and CLOUD_BLOB_PORT, for runs side by side.
            string s3Port = Environment.GetEnvironmentVariable("CLOUD_S3_PORT") ?? "4569";
            string blobPort = Environment.GetEnvironmentVariable("CLOUD_BLOB_PORT") ?? "10000";
            // Walks up from the test binaries' folder until it finds the stubs folder with
            // start.js, making that folder the base for both scripts.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "cloudservers", "start.js"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            node = Process.Start(new ProcessStartInfo("node", $"\"{Path.Combine(dir, "stubs", "cloudservers", "start.js")}\" \"{data}\" {s3Port} {blobPort}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            var line = node.StandardOutput.ReadLineAsync();
            // Gives up after 60 seconds, at the end of output, or when the first line does not
            // begin with ready; what follows ready is used as the container SAS URI.
            if (!line.Wait(TimeSpan.FromSeconds(60)) || line.Result == null || !line.Result.StartsWith("ready "))
            {
                Dispose();
                throw new InvalidOperationException("cloud servers did not start (npm ci in stubs/cloudservers?)");
            }
            ContainerSasUri = line.Result.Substring("ready ".Length);
            // The AWS SDK takes the S3 endpoint from here.
            Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL_S3", "http://127.0.0.1:" + s3Port);

            string backendPort = Environment.GetEnvironmentVariable("BACKEND_PORT") ?? "5080";
            BackendUrl = "http://127.0.0.1:" + backendPort;
            backend = Process.Start(new ProcessStartInfo("node", $"\"{Path.Combine(dir, "stubs", "backend", "server.js")}\" --port {backendPort}"
                + $" --s3 http://127.0.0.1:{s3Port} --azure http://127.0.0.1:{blobPort}/devstoreaccount1")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            line = backend.StandardOutput.ReadLineAsync();
            // Any first line within 30 seconds counts as a started backend.
            if (!line.Wait(TimeSpan.FromSeconds(30)) || line.Result == null)
            {
                Dispose();
                throw new InvalidOperationException("backend stand-in did not start");
            }
            // basePath gets the backend URL itself, and testPath gets the same URL with a suffix
            // added.
            foreach (string field in new[] { "basePath", "testPath" })
            {
                typeof(Bravovik.Shared.ServerApi.ServerRequest).GetField(field, BindingFlags.NonPublic | BindingFlags.Static)
                    .SetValue(null, BackendUrl + (field == "testPath" ? "/alpha" : ""));
            }
        }

        public void Dispose()
        {
            foreach (Process p in new[] { backend, node })
            {
                // backend is still null when the first start fails and the constructor calls
                // Dispose, hence the skip; each process is killed if still running and awaited
                // before the data folder is deleted.
                if (p == null) continue;
                if (!p.HasExited) p.Kill();
                p.WaitForExit();
            }
            if (Directory.Exists(data)) Directory.Delete(data, true);
        }
    }

    /// <summary>
    /// xUnit creates one CloudServers for all classes marked with this collection name and disposes
    /// it after their last test.
    /// </summary>
    [CollectionDefinition("cloud servers")]
    public class CloudServersCollection : ICollectionFixture<CloudServers>
    {
    }
}
