using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Bravovik.Tests
{
    /// <summary>
    /// Starts the local S3 (s3rver, 127.0.0.1:4569, bucket "bravovik") and Azure blob server (azurite,
    /// 127.0.0.1:10000, container "bravovik") from stubs/cloudservers/start.js for the tests of one collection.
    /// </summary>
    public class CloudServers : IDisposable
    {
        public const string Bucket = "bravovik";
        public readonly string ContainerSasUri;
        private readonly Process node;
        private readonly string data = Path.Combine(Path.GetTempPath(), "bravovik-clouds-" + Guid.NewGuid().ToString("N"));

        public CloudServers()
        {
            // Other ports through CLOUD_S3_PORT and CLOUD_BLOB_PORT, for runs side by side.
            string s3Port = Environment.GetEnvironmentVariable("CLOUD_S3_PORT") ?? "4569";
            string blobPort = Environment.GetEnvironmentVariable("CLOUD_BLOB_PORT") ?? "10000";
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "cloudservers", "start.js"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            node = Process.Start(new ProcessStartInfo("node", $"\"{Path.Combine(dir, "stubs", "cloudservers", "start.js")}\" \"{data}\" {s3Port} {blobPort}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            var line = node.StandardOutput.ReadLineAsync();
            if (!line.Wait(TimeSpan.FromSeconds(60)) || line.Result == null || !line.Result.StartsWith("ready "))
            {
                Dispose();
                throw new InvalidOperationException("cloud servers did not start (npm ci in stubs/cloudservers?)");
            }
            ContainerSasUri = line.Result.Substring("ready ".Length);
            // The AWS SDK takes the S3 endpoint from here.
            Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL_S3", "http://127.0.0.1:" + s3Port);
        }

        public void Dispose()
        {
            if (!node.HasExited) node.Kill();
            node.WaitForExit();
            if (Directory.Exists(data)) Directory.Delete(data, true);
        }
    }

    [CollectionDefinition("cloud servers")]
    public class CloudServersCollection : ICollectionFixture<CloudServers>
    {
    }
}
