/*
 * Tests the remote control listener over loopback by starting it, connecting as a TCP client and
 * checking the framed JSON replies. For each test the constructor points XDG_DATA_HOME at a new
 * temp folder, finds a free loopback port and fills the static session, logger, cloud, tree cache
 * and company state the listener reads. Dispose restores the variable and deletes the folder. The
 * Call helper sends one length-prefixed GeneralAction, reads the length-prefixed reply and retries
 * while the listener is not yet accepting.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using Bravovik.Shared.Core.Cloud;
using Bravovik.Shared.Core.DataStructures.SubStructures;
using Bravovik.Shared.Core.ErrorManagement;
using Bravovik.Shared.Core.Statics;
using Bravovik.Shared.ServerApi.Structures;
using Bravovik.Systems.BravovikBackup;
using Bravovik.Systems.BravovikBackup.Controller;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.RemoteControlApi;
using Bravovik.Systems.BravovikBackup.RemoteControlApi.DataStructures;
using Bravovik.Systems.BravovikBackup.RemoteControlApi.Enums;
using Bravovik.Systems.Core.General;
using Newtonsoft.Json;
using Xunit;

namespace Bravovik.Tests
{
    /// <summary>
    /// The remote control listener over loopback: a 2-byte little-endian length and UTF-8 JSON both ways.
    /// </summary>
    [Collection("LocalApplicationData")]
    public class RemoteControlTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own folder.
        /// </summary>
        private readonly string home = Path.Combine(Path.GetTempPath(), "remote-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Saved so Dispose can restore it; if it was unset this is null, and setting null removes
        /// the variable again.
        /// </summary>
        private readonly string oldHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        public RemoteControlTests()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            // Binding to port 0 makes the system choose a free port, and stopping the listener
            // releases it for the remote control listener to bind.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            SessionData.remoteAddress = "127.0.0.1";
            SessionData.port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // The state a login leaves: a backup controller, the clouds and the company data.
            Program.backupController = (BackupController)FormatterServices.GetUninitializedObject(typeof(BackupController));
            BravovikLogger.log = log4net.LogManager.GetLogger(typeof(RemoteControlTests));
            BravovikClassStatics.errorController = new ErrorController();
            BravovikClassStatics.cloudmanager = new CloudManager(clouds => { }, new System.Collections.Generic.List<GeneralToken>());
            BravovikDataStatics.bravovikTreeCache = new BravovikTreeCache();
            // The first test reads these two values back from the greeting body as storageSize 50
            // and occupiedSpace 1.5.
            CompanyData.compData = new GeneralCompany { StorageSize = 50 };
            CompanyData.occupiedSpace = 1.5f;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldHome);
            // The existence check is needed because Directory.Delete throws when the folder is
            // missing.
            if (Directory.Exists(home)) Directory.Delete(home, true);
        }

        [Fact]
        public void ListenerAnswersGreetingAndBackupListAfterRestart()
        {
            RemoteControlListener.StartListener();
            Assert.Equal(ActionType.greetingresponse, Call(ActionType.greetingrequest).type);
            // A new login starts it again; the new listener must take over the port.
            RemoteControlListener.StartListener();
            GeneralAction list = Call(ActionType.getbackuplistrequest);
            Assert.Equal(ActionType.getbackuplistresponse, list.type);
            // No backups were added to the tree cache, so the list serializes as an empty JSON
            // array.
            Assert.Equal("[]", list.body);
            MainData data = JsonConvert.DeserializeObject<MainData>(Call(ActionType.greetingrequest).body);
            Assert.Equal(50f, data.storageSize);
            Assert.Equal(1.5f, data.occupiedSpace);
        }

        [Fact]
        public void ReplyLongerThan255BytesCarriesItsLengthInTwoBytes()
        {
            // Five named entries make the serialized list longer than 255 bytes, so the high byte
            // of the length prefix is non-zero.
            for (int i = 0; i < 5; i++)
                BravovikDataStatics.bravovikTreeCache.BackupList.Add(new BackupData { name = "backup folder " + i, version = i });
            RemoteControlListener.StartListener();
            int length;
            GeneralAction list = Call(ActionType.getbackuplistrequest, out length);
            Assert.True(length > 255);
            Assert.Equal(5, JsonConvert.DeserializeObject<BackupData[]>(list.body).Length);
        }

        [Fact]
        public void MalformedRequestIsDroppedAndARequestInTwoPiecesIsAnswered()
        {
            RemoteControlListener.StartListener();
            Assert.Equal(ActionType.greetingresponse, Call(ActionType.greetingrequest).type);
            using (var client = new TcpClient("127.0.0.1", SessionData.port) { ReceiveTimeout = 10000 })
            {
                NetworkStream stream = client.GetStream();
                // The header announces a one-byte body, and that body is a lone '{', which is not
                // valid JSON.
                stream.Write(new byte[] { 1, 0, (byte)'{' }, 0, 3);
                // Closed without a reply.
                Assert.Equal(-1, stream.ReadByte());
            }
            int length;
            // The request is sent with a 300 ms pause in the middle of its body, so the listener
            // must keep reading until the full announced length arrives.
            Assert.Equal(ActionType.getbackuplistresponse, Call(ActionType.getbackuplistrequest, out length, true).type);
        }

        private static GeneralAction Call(ActionType type)
        {
            int length;
            return Call(type, out length);
        }

        private static GeneralAction Call(ActionType type, out int length, bool inTwoPieces = false)
        {
            byte[] json = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new GeneralAction { type = type }));
            // The loop has no exit condition; it ends by returning a reply, or by throwing once
            // the exception filter fails after 50 retries.
            for (int tries = 0; ; tries++)
            {
                try
                {
                    using (var client = new TcpClient("127.0.0.1", SessionData.port) { ReceiveTimeout = 10000 })
                    {
                        NetworkStream stream = client.GetStream();
                        // The length is sent low byte first: a 300-byte body gives 300 & 0xFF =
                        // 44, then 300 >> 8 = 1.
                        stream.Write(new[] { (byte)json.Length, (byte)(json.Length >> 8) }, 0, 2);
                        int first = inTwoPieces ? json.Length / 2 : json.Length;
                        stream.Write(json, 0, first);
                        if (inTwoPieces) Thread.Sleep(300);
                        stream.Write(json, first, json.Length - first);
                        // The reply length is rebuilt in the same order, for example 44 + (1 << 8)
                        // = 300.
                        length = stream.ReadByte() + (stream.ReadByte() << 8);
                        byte[] reply = new byte[length];
                        // A single Read may return fewer bytes than requested, so reading
                        // continues until the whole announced length is in the buffer.
                        for (int read = 0; read < length;)
                            read += stream.Read(reply, read, length - read);
                        // One request a connection: the listener closes it after the reply.
                        Assert.Equal(-1, stream.ReadByte());
                        return JsonConvert.DeserializeObject<GeneralAction>(Encoding.UTF8.GetString(reply));
                    }
                }
                catch (SocketException) when (tries < 50)
                {
                    Thread.Sleep(100); // the listener starts on a task
                }
            }
        }
    }
}
