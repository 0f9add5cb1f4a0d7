/*
 * Runs the backup client end to end against the collection's cloud servers, and checks its smaller
 * rules one by one. Each test points XDG_DATA_HOME at a fresh temporary folder, resets the static
 * state the client keeps (logger, error controller, data statics, tree cache, controllers on
 * Program), and deletes the folder afterwards. The end-to-end tests sign in a new company and
 * start backups through Program.backupController. They then poll with Wait until the status and
 * tree cache show the result, and check restores byte for byte with SameFiles. BackupRuleTests
 * builds a three-cloud CloudManager without signing in, and checks chunk counts, chunk preparation
 * and reassembly, AES round trips, parity and tree differences.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using Bravovik.Shared.Core.Cloud;
using Bravovik.Shared.Core.DataProcessing;
using Bravovik.Shared.Core.DataStructures.CloudStructures;
using Bravovik.Shared.Core.DataStructures.Enums;
using Bravovik.Shared.Core.DataStructures.Helpers;
using Bravovik.Shared.Core.DataStructures.SubStructures;
using Bravovik.Shared.Core.ErrorManagement;
using Bravovik.Shared.Core.Helpers;
using Bravovik.Shared.Core.Statics;
using Bravovik.Shared.Core.TaskManagement;
using Bravovik.Shared.Core.UnifiedCloud;
using Bravovik.Shared.ServerApi;
using Bravovik.Shared.ServerApi.Structures;
using Bravovik.Systems;
using Bravovik.Systems.BravovikBackup;
using Bravovik.Systems.BravovikBackup.Configuration;
using Bravovik.Systems.BravovikBackup.Controller;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.Systems.Core.General;
using Bravovik.Systems.SystemFunctions;
using RallaVan.AlphaCloudApi;
using Xunit;

namespace Bravovik.Tests
{
    /// <summary>
    /// Tests in one xunit collection run one at a time and share the CloudServers fixture passed to
    /// the constructor. That matters because every test here rewrites process-wide state such as
    /// XDG_DATA_HOME, SessionData and Program.backupController.
    /// </summary>
    [Collection("cloud servers")]
    public class BackupTests : IDisposable
    {
        /// <summary>
        /// xunit makes a new instance for each test, so each test gets its own folder under the
        /// temp path; the N format gives 32 hex digits with no dashes.
        /// </summary>
        private readonly string home = Path.Combine(Path.GetTempPath(), "backup-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Read before the constructor changes it, so Dispose can put back the old value. It is
        /// null when the variable was unset, and setting null removes the variable again.
        /// </summary>
        private readonly string oldXdg = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        public BackupTests(CloudServers servers)
        {
            // On Unix, .NET takes LocalApplicationData from XDG_DATA_HOME, so the app's data lands
            // under this test's home; this is why tests below create data/Bravovik/logs there.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, "data"));
            BravovikLogger.log = log4net.LogManager.GetLogger(typeof(BackupTests));
            // Each static gets a new object per test, so no error controller, data statics or tree
            // cache carries over from an earlier test in the same process. The Invalidater is an
            // empty action, so calls to it do nothing.
            BravovikClassStatics.errorController = new ErrorController();
            BravovikClassStatics.Invalidater = () => { };
            BravovikDataStatics.Initialize();
            BravovikDataStatics.bravovikTreeCache = new BravovikTreeCache();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldXdg);
            // Recursive delete of everything the test wrote, app data included.
            Directory.Delete(home, true);
        }

        /// <summary>
        /// Polls up to 600 times with 100 ms sleeps, about 60 seconds. It then checks once more
        /// inside Assert.True, so a condition still false after that fails the test instead of
        /// hanging it.
        /// </summary>
        private static void Wait(Func<bool> done)
        {
            for (int i = 0; i < 600 && !done(); i++) Thread.Sleep(100);
            Assert.True(done());
        }

        /// <summary>
        /// Compares two trees by relative path and content. Substring cuts off the root, so
        /// "&lt;expected&gt;/sub/c.txt" becomes "/sub/c.txt" on either side; empty folders are
        /// ignored because only files are listed.
        /// </summary>
        private static bool SameFiles(string expected, string actual)
        {
            var files = Directory.GetFiles(expected, "*", SearchOption.AllDirectories).Select(f => f.Substring(expected.Length)).OrderBy(f => f).ToList();
            // Thanks to &&, contents are read only when the sorted path lists are equal, so every
            // actual + f that is read exists. A missing, extra or differing file gives false,
            // which Wait keeps retrying.
            return files.SequenceEqual(Directory.GetFiles(actual, "*", SearchOption.AllDirectories).Select(f => f.Substring(actual.Length)).OrderBy(f => f))
                && files.All(f => File.ReadAllBytes(expected + f).SequenceEqual(File.ReadAllBytes(actual + f)));
        }

        private static void Login()
        {
            // SessionData is cleared first so no token from an earlier test is reused. A new GUID
            // in the email makes every registration a new company, so runs never clash on an
            // existing account.
            SessionData.Clear();
            string email = "job-" + Guid.NewGuid().ToString("N") + "@example.com";
            Assert.Equal("Successfull", Authentication.Register(new RegisterRequest { compName = email, adminData = new GeneralAdmin { Email = email, password = "pw" } }));
            SessionData.email = email;
            SessionData.loginToken = Authentication.Login(email, "pw").SessionToken;
            Authentication.RefreshToken();
        }

        private static byte[] Key(CloudFileTree tree, string name)
        {
            // Only direct children of the root are searched; Single throws if no file or more than
            // one file has that name, which fails the test.
            return tree.root.children.OfType<BravovikTreeNodeFile>().Single(n => n.name == name).fileKeys.DataKey;
        }

        /// <summary>
        /// Signs in before the argumentless company lookup, then writes new root keys to disk and
        /// sets an empty CloudRoot before the controllers are built. InitCloudmanager runs last, on
        /// the controller just stored in Program.backupController.
        /// </summary>
        private static void StartClient()
        {
            Login();
            CompanyData.compData = Authentication.GetCompanyInfo().compData;
            FileSystem.userFolder = "user";
            RootKeyPackageFunctions.CreateNewKeys();
            BravovikDataStatics.WriteRootKeys();
            BravovikDataStatics.cloudRoot = new CloudRoot();
            Program.backupController = new BackupController();
            Program.deviceController = new DeviceController();
            Program.backupController.InitCloudmanager();
        }

        [Fact]
        public void BackupToBothCloudsThenRecoverByteForByteAndSecondBackupUploadsOnlyTheChange()
        {
            StartClient();
            // The registered company is expected to have two clouds here; the second test swaps
            // out the Azure one of them.
            Assert.Equal(2, BravovikClassStatics.cloudmanager.NumClouds);

            string src = Path.Combine(home, "src");
            Directory.CreateDirectory(Path.Combine(src, "sub"));
            File.WriteAllText(Path.Combine(src, "a.txt"), "first");
            // The cast keeps the low 8 bits, so byte i is i*7 mod 256: for example, i = 37 gives
            // 259, stored as 3. This makes a file far larger than a.txt.
            File.WriteAllBytes(Path.Combine(src, "b.bin"), Enumerable.Range(0, 300000).Select(i => (byte)(i * 7)).ToArray());
            File.WriteAllText(Path.Combine(src, "sub", "c.txt"), "nested");
            Config.AddBackupFolder(src);
            Assert.Equal(src, Config.GetActiveBackupFolderPath());

            // The started task is waited on, and the result is still polled: the test goes on only
            // once the status is back to CloudInactive and the tree cache holds a version.
            Program.backupController.StartFullBackup().Wait();
            Wait(() => Program.backupController.BackupStatus == BackupStatusEnum.CloudInactive && BravovikDataStatics.bravovikTreeCache.BravovikTreeList.Count > 0);
            // Index 0 is the newest version, the order the third test checks for trees loaded from
            // the clouds.
            CloudFileTree first = BravovikDataStatics.bravovikTreeCache.BravovikTreeList[0];
            // The data keys are kept for comparison with the second backup, where an unchanged
            // file keeps its key and a changed one gets a new key.
            byte[] keyA = Key(first, "a.txt"), keyB = Key(first, "b.bin");
            // FindNode takes a slash-separated path from the root, here reaching into the sub
            // folder.
            Assert.Equal("c.txt", first.FindNode("sub/c.txt").name);

            string restore = Path.Combine(home, "restore");
            Directory.CreateDirectory(restore);
            Program.backupController.RestoreFullBackup(first, restore);
            Wait(() => SameFiles(src, restore));

            // Only a.txt changes; the wait below looks for version 2 at index 0, the tree of this
            // second backup.
            File.WriteAllText(Path.Combine(src, "a.txt"), "second");
            Program.backupController.StartFullBackup().Wait();
            Wait(() => Program.backupController.BackupStatus == BackupStatusEnum.CloudInactive && BravovikDataStatics.bravovikTreeCache.BravovikTreeList[0].version == 2);
            CloudFileTree second = BravovikDataStatics.bravovikTreeCache.BravovikTreeList[0];
            // b.bin keeps the key from the first backup, so it was not encrypted and uploaded
            // again, while a.txt gets a new key.
            Assert.Equal(keyB, Key(second, "b.bin"));
            Assert.NotEqual(keyA, Key(second, "a.txt"));

            // Restored over a longer file of the same name, nothing of the old content stays.
            string restore2 = Path.Combine(home, "restore2");
            Directory.CreateDirectory(restore2);
            // "a longer old text" has 17 characters against the 6 of "second". A restore that
            // wrote over the start of the file without cutting it short would leave 11 old
            // characters and fail SameFiles.
            File.WriteAllText(Path.Combine(restore2, "a.txt"), "a longer old text");
            Program.backupController.RestoreFullBackup(second, restore2);
            Wait(() => SameFiles(src, restore2));

            // Deleting the first version spares what the second still has unchanged (the folder "sub").
            bool deleted = false;
            // The handler is added before DeletePermittedFiles runs, so a quick finish is not
            // missed.
            BravovikClassStatics.taskmanager.recoveryFinished += () => deleted = true;
            first.DeletePermittedFiles(second, null);
            Wait(() => deleted);
            // After the delete, the root of the first tree no longer lists sub.
            Assert.DoesNotContain(first.root.children, c => c.name == "sub");
        }

        [Fact]
        public void BackupGoesOnWhenTheConnectionComesBackAndRootVerificationMendsTheOtherRootFile()
        {
            StartClient();
            // The Azure blob service behind a port where nothing listens, as with the network gone.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // Single throws unless the session holds exactly one Azure token; its cloudId finds
            // the matching cloud in the manager's list.
            GeneralToken token = SessionData.tokenList.Single(t => t.GetCloudType() == CloudType.Azure);
            // The test relies on writes to this list reaching the cloud manager: the Azure entry
            // is replaced by one that cannot connect, and the saved reachable one is put back once
            // the connection is reported lost.
            List<AlphaCloudApi> clouds = BravovikClassStatics.cloudmanager.cloudList;
            int azure = clouds.FindIndex(c => c.CloudId == token.cloudId);
            AlphaCloudApi reachable = clouds[azure];
            // The new AlphaCloudApi gets the same session token, keys, bucket, region and cloud
            // id; only the port of the token's URI is changed, through UriBuilder, to the free
            // one.
            clouds[azure] = new AlphaCloudApi(CloudType.Azure, new[] { token.sessionToken, token.AccessKey, token.SecretKey, new UriBuilder(token.uri) { Port = port }.Uri.AbsoluteUri }, token.bucketName, token.region, token.cloudId);

            // A lost connection sends the logs.
            Directory.CreateDirectory(Path.Combine(home, "data", "Bravovik", "logs"));
            string src = Path.Combine(home, "src");
            Directory.CreateDirectory(src);
            File.WriteAllBytes(Path.Combine(src, "b.bin"), Enumerable.Range(0, 300000).Select(i => (byte)(i * 3)).ToArray());
            Config.AddBackupFolder(src);
            Program.backupController.StartFullBackup().Wait();
            // Waits until the task manager reports the connection lost, then restores the working
            // Azure cloud. The backup is then expected to finish on its own and restore byte for
            // byte.
            Wait(() => !BravovikClassStatics.taskmanager.connected);
            clouds[azure] = reachable;
            Wait(() => Program.backupController.BackupStatus == BackupStatusEnum.CloudInactive && BravovikDataStatics.bravovikTreeCache.BravovikTreeList.Count > 0);
            string restore = Path.Combine(home, "restore");
            Directory.CreateDirectory(restore);
            Program.backupController.RestoreFullBackup(BravovikDataStatics.bravovikTreeCache.BravovikTreeList[0], restore);
            Wait(() => SameFiles(src, restore));

            // The first root file matches the local root and the second does not: the older of the two roots is brought up to date.
            BravovikDataStatics.cloudRoot.StartCloudRootVerification(BravovikDataStatics.rootKeys, Config.cloudroot, Config.temproot).Wait();
            // GetRootFileInfo is not public, so it is looked up with NonPublic | Instance and
            // invoked on the current cloud root; an exception inside it arrives wrapped in a
            // TargetInvocationException.
            MethodInfo getRootFileInfo = typeof(CloudRoot).GetMethod("GetRootFileInfo", BindingFlags.NonPublic | BindingFlags.Instance);
            Func<bool, DataKeyPackage> rootFileInfo = firstFile => (DataKeyPackage)getRootFileInfo.Invoke(BravovikDataStatics.cloudRoot, new object[] { BravovikDataStatics.rootKeys, firstFile });
            // Downloads the chosen root file into local app data under the name "downloaded" and
            // parses it, so its Version can be compared.
            Func<bool, CloudRoot> rootFile = firstFile =>
            {
                BravovikClassStatics.taskmanager.DownloadCloudRootFile(rootFileInfo(firstFile), "downloaded").Wait();
                return CloudRoot.GetRootFromJson(FileSystem.ReadTextFromLocalAppData("downloaded"));
            };
            // Writes a copy of the saved cloud root with only Version changed, and uploads it over
            // the root file picked by false, leaving the other root file as it was.
            Action<int> uploadSecond = version =>
            {
                CloudRoot root = CloudRoot.GetRootFromJson(FileSystem.ReadTextFromLocalAppData(Config.cloudroot));
                root.Version = version;
                FileSystem.WriteTextToLocalAppData("changed", root.GetRootAsJSON());
                BravovikClassStatics.taskmanager.UploadCloudRootFile(rootFileInfo(false), "changed").Wait();
            };
            // Example: if the saved root has Version 5, the second file gets 4, and the
            // verification must raise it back to 5.
            int saved = CloudRoot.GetRootFromJson(FileSystem.ReadTextFromLocalAppData(Config.cloudroot)).Version;
            uploadSecond(saved - 1);
            BravovikDataStatics.cloudRoot.StartCloudRootVerification(BravovikDataStatics.rootKeys, Config.cloudroot, Config.temproot).Wait();
            Assert.Equal(saved, rootFile(false).Version);
            // Newer than the root in memory (which counts on from the saved one).
            int newer = BravovikDataStatics.cloudRoot.Version + 1;
            uploadSecond(newer);
            BravovikDataStatics.cloudRoot.StartCloudRootVerification(BravovikDataStatics.rootKeys, Config.cloudroot, Config.temproot).Wait();
            Assert.Equal(newer, BravovikDataStatics.cloudRoot.Version);
            Assert.Equal(newer, rootFile(true).Version);
        }

        [Fact]
        public void VersionsLoadedFromTheCloudsAreNewestFirst()
        {
            StartClient();
            string src = Path.Combine(home, "src");
            Directory.CreateDirectory(src);
            Config.AddBackupFolder(src);
            // Two backups of a.txt with different content. Each wait needs the tree count to equal
            // the loop's version, so the second wait holds until the second tree exists.
            for (int version = 1; version <= 2; version++)
            {
                File.WriteAllText(Path.Combine(src, "a.txt"), "version " + version);
                Program.backupController.StartFullBackup().Wait();
                Wait(() => Program.backupController.BackupStatus == BackupStatusEnum.CloudInactive && BravovikDataStatics.bravovikTreeCache.BravovikTreeList.Count == version);
            }

            // As after a restart, once the newest tree is in the clouds (a failed download sends the logs).
            Directory.CreateDirectory(Path.Combine(home, "data", "Bravovik", "logs"));
            // Each try throws the cache away and loads it again from the clouds, so a partial list
            // from a failed try is not kept. Tries go on until two trees arrive or Wait gives up.
            Wait(() =>
            {
                BravovikDataStatics.bravovikTreeCache = new BravovikTreeCache();
                BravovikDataStatics.bravovikTreeCache.GetTrees().Wait();
                return BravovikDataStatics.bravovikTreeCache.BravovikTreeList.Count == 2;
            });
            // Both the tree list and the backup list are newest first, and GetNewTree gives
            // version 2.
            Assert.Equal(new[] { 2, 1 }, BravovikDataStatics.bravovikTreeCache.BravovikTreeList.Select(t => t.version));
            Assert.Equal(new[] { 2, 1 }, BravovikDataStatics.bravovikTreeCache.BackupList.Select(b => b.version));
            Assert.Equal(2, BravovikDataStatics.bravovikTreeCache.GetNewTree().Result.version);
        }

        [Fact]
        public void ACancelledBackupNeverBecomesAVersion()
        {
            StartClient();
            string src = Path.Combine(home, "src");
            Directory.CreateDirectory(src);
            File.WriteAllText(Path.Combine(src, "a.txt"), "cancelled");
            Config.AddBackupFolder(src);
            Program.backupController.StartFullBackup().Wait();
            // The backup is cancelled as soon as the task of StartFullBackup completes.
            Program.backupController.CancelBackup().Wait();

            // The next upload that is no backup (such as DeleteBackup's trees) ends in backupFinished.
            bool finished = false;
            // Attached before AddTask, so a quick finish is not missed.
            BravovikClassStatics.taskmanager.backupFinished += () => finished = true;
            // Two random chunk references give this upload two chunks under a random key and IV.
            var keys = new DataKeyPackage { DataKey = RandomFunctions.GenerateRandom32Bytes(), DataIv = RandomFunctions.GenerateRandom16Bytes(), Chunks = ChunkReference.GetRandomChunkReferenceList(2) };
            BravovikClassStatics.taskmanager.AddTask(new TaskData(TaskType.Upload, keys, Path.Combine(src, "a.txt")));
            Wait(() => finished);
            // Although an upload finished and raised backupFinished, the cache still has no tree,
            // so the cancelled backup left no version.
            Assert.Empty(BravovikDataStatics.bravovikTreeCache.BravovikTreeList);
        }

        [Fact]
        public void CheckBackupDateWaitsForTheNextDateAndLowSpaceBlocksADueBackup()
        {
            // This test signs in but does not call StartClient, so no cloud manager is set up by
            // it.
            Login();
            FileSystem.userFolder = "interval";
            RootKeyPackageFunctions.CreateNewKeys();
            BravovikDataStatics.WriteRootKeys();
            var controller = new BackupController();
            Program.backupController = controller;
            // backupTimer is private, so it is read by reflection. Interval is read through the
            // runtime type and unboxed as an int, which throws if that property has another type.
            FieldInfo timerField = typeof(BackupController).GetField("backupTimer", BindingFlags.NonPublic | BindingFlags.Instance);
            object timer = timerField.GetValue(controller);
            Func<int> interval = () => (int)timer.GetType().GetProperty("Interval").GetValue(timer);

            // Hourly since 90 minutes ago, last backup just now: the next one is due in about 30 minutes.
            Config.SaveBackupIntervallDataFile(DateTime.Now.AddMinutes(-90), 1, IntervallDistanceType.Hours);
            Config.SaveLastBackupDateFile(DateTime.Now);
            controller.CheckBackupDate();
            Assert.InRange(interval(), 29 * 60000, 31 * 60000);

            // No backup since the last scheduled date, but the folder is larger than the storage left.
            Config.SaveLastBackupDateFile(DateTime.Now.AddHours(-2));
            // GetUninitializedObject makes a GeneralPage without running its constructor; the test
            // only reads isLowOnSpace from it.
            GeneralPage.generalPage = (GeneralPage)FormatterServices.GetUninitializedObject(typeof(GeneralPage));
            // With StorageSize 0 and a folder size of 1,000,000,000, the folder cannot fit, so the
            // due backup must not start and the status stays CloudInactive.
            CompanyData.compData = new GeneralCompany { StorageSize = 0 };
            controller.actualBackupFolderSize = 1000000000;
            controller.CheckBackupDate();
            Assert.True(GeneralPage.generalPage.isLowOnSpace);
            Assert.Equal(BackupStatusEnum.CloudInactive, controller.BackupStatus);
            // The static page is cleared and the task manager's working timer disposed, so neither
            // reaches into later tests.
            GeneralPage.generalPage = null;
            BravovikClassStatics.taskmanager.workingTimer.Dispose();
        }

        [Fact]
        public void DeviceBackupMirrorsTheFolderOnTheDriveAndASecondRunKeepsOnlyTheChangedFileAsAVersion()
        {
            // userFolder names the folder under BravovikUp on the drive, here
            // drive/BravovikUp/device, where the mirror is expected.
            FileSystem.userFolder = "device";
            RootKeyPackageFunctions.CreateNewKeys();
            BravovikDataStatics.WriteRootKeys();
            BravovikDataStatics.cloudRoot = new CloudRoot();
            Program.backupController = new BackupController();
            // This test does not sign in; the company data is set by hand with StorageSize 1.
            CompanyData.compData = new GeneralCompany { StorageSize = 1 };
            string src = Path.Combine(home, "src"), user = Path.Combine(home, "drive", "BravovikUp", "device");
            Directory.CreateDirectory(Path.Combine(src, "sub"));
            File.WriteAllText(Path.Combine(src, "a.txt"), "first");
            File.WriteAllText(Path.Combine(src, "sub", "c.txt"), "nested");
            Config.AddBackupFolder(src);
            // A drive as Mono reports a mount point: its root has no trailing separator.
            var drive = (DriveInfo)Activator.CreateInstance(typeof(DriveInfo), BindingFlags.NonPublic | BindingFlags.Instance, null,
                new object[] { Directory.CreateDirectory(Path.Combine(home, "drive")).FullName, "ext2" }, null);
            var devices = new DeviceController();
            // The configuration file is written on the drive first, so CheckForKnownDrive then
            // finds the drive known.
            devices.WriteConfigFileOnDevice(drive);
            Assert.True(DeviceController.CheckForKnownDrive(drive));
            // Each run registers the drive in runningDeviceBackups before the backup; the assert
            // after the first run expects the backup to remove that entry when done.
            Action run = () => { devices.runningDeviceBackups[drive] = new RunningDeviceBackupInfo(); devices.BackupOnExternalDevice(drive).Wait(); };

            run();
            Assert.True(SameFiles(src, Path.Combine(user, "src")));
            // The configuration's timestamp must differ from the constant in this assert once a
            // run has finished.
            Assert.NotEqual(new DateTime(2000, 1, 1), DeviceController.GetExternalDeviceConfiguration(drive).timestamp);
            Assert.Empty(devices.runningDeviceBackups);

            File.WriteAllText(Path.Combine(src, "a.txt"), "second");
            run();
            Assert.True(SameFiles(src, Path.Combine(user, "src")));
            // Version 2 of src holds only the file that changed, with its old content "first"; the
            // unchanged sub/c.txt is not copied into it.
            string version2 = Path.Combine(user, ".BravovikUpVersions", "src", "2", "src");
            Assert.Equal(new[] { Path.Combine(version2, "a.txt") }, Directory.GetFiles(version2, "*", SearchOption.AllDirectories));
            Assert.Equal("first", File.ReadAllText(Path.Combine(version2, "a.txt")));

            // A deleted folder leaves the mirror, and its files go into the next version.
            Directory.Delete(Path.Combine(src, "sub"), true);
            run();
            Assert.True(SameFiles(src, Path.Combine(user, "src")));
            Assert.Equal("nested", File.ReadAllText(Path.Combine(user, ".BravovikUpVersions", "src", "3", "src", "sub", "c.txt")));
        }
    }

    /// <summary>
    /// This is a separate collection from BackupTests, so by default these tests may run alongside
    /// those, but not alongside other tests of the LocalApplicationData collection.
    /// </summary>
    [Collection("LocalApplicationData")]
    public class BackupRuleTests : IDisposable
    {
        private readonly string home = Path.Combine(Path.GetTempPath(), "rules-" + Guid.NewGuid().ToString("N"));
        private readonly string oldXdg = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        public BackupRuleTests()
        {
            // Here the data folder is home itself. The temporary app data folder is created at
            // once, since Temp and the chunk files rely on it.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            Directory.CreateDirectory(FileSystem.GetAppDataPath(true));
            BravovikLogger.log = log4net.LogManager.GetLogger(typeof(BackupRuleTests));
            BravovikClassStatics.errorController = new ErrorController();
            BravovikDataStatics.Initialize();
            // Three tokens give three clouds, two AWS and one Azure at a local address; the chunk
            // and download tests count on three.
            BravovikClassStatics.cloudmanager = new CloudManager(l => { }, new List<GeneralToken>
            {
                new GeneralToken { type = "AWS", cloudId = 1, bucketName = "b", region = "eu-central-1" },
                new GeneralToken { type = "Azure", cloudId = 2, uri = "http://127.0.0.1/devstoreaccount1/c" },
                new GeneralToken { type = "AWS", cloudId = 3, bucketName = "b", region = "eu-central-1" },
            });
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldXdg);
            Directory.Delete(home, true);
        }

        private string Temp(string name)
        {
            // Chunk and parity files are named without a folder and live in this temporary app
            // data folder.
            return Path.Combine(FileSystem.GetAppDataPath(true), name);
        }

        [Fact]
        public void ChunkCountIsAMultipleOfTheCloudsWithOneChunkPerFiveMegabyteShare()
        {
            // 10,000,000 bytes give 3 chunks and 20,000,000 give 9; both counts are multiples of
            // the three clouds.
            Assert.Equal(3, ChunkFunctions.GenerateChunkNumberForFileSize(10000000));
            Assert.Equal(9, ChunkFunctions.GenerateChunkNumberForFileSize(20000000));
        }

        [Fact]
        public void UploadPreparationAndDownloadFinishRoundTrip()
        {
            string source = Path.Combine(home, "file.bin");
            // Values cycle through 0 to 250, a period of 251 bytes.
            byte[] bytes = Enumerable.Range(0, 100000).Select(i => (byte)(i % 251)).ToArray();
            File.WriteAllBytes(source, bytes);
            var keys = new DataKeyPackage
            {
                DataKey = RandomFunctions.GenerateRandom32Bytes(),
                DataIv = RandomFunctions.GenerateRandom16Bytes(),
                Chunks = ChunkReference.GetRandomChunkReferenceList(ChunkFunctions.GenerateChunkNumberForFile(source))
            };
            var upload = new TaskData(TaskType.Upload, keys, source);
            // Making the upload TaskData starts its preparation. The loop waits up to 100 × 100
            // ms, ten seconds, and the assert then needs every chunk file in the temp folder.
            for (int i = 0; i < 100 && !upload.prepared; i++) Thread.Sleep(100);
            Assert.All(upload.chunkFileNames, c => Assert.True(File.Exists(Temp(c))));

            // One of the three clouds may be missing: the first two blocks are the data.
            string target = Path.Combine(home, "back.bin");
            var download = new TaskData(TaskType.Download, keys, target);
            // Two chunks are needed to download this file. So the third chunk file, index 2, is
            // deleted, and the file must still come back byte for byte.
            Assert.Equal(2, download.neededChunks);
            File.Delete(Temp(upload.chunkFileNames[2]));
            download.FinishDownload().Wait();
            Assert.Equal(bytes, File.ReadAllBytes(target));
        }

        [Fact]
        public void Aes256WithAWrongKeyDoesNotDecrypt()
        {
            string plain = Path.Combine(home, "plain"), enc = Path.Combine(home, "enc"), dec = Path.Combine(home, "dec");
            File.WriteAllText(plain, "secret backup data");
            // The key is 32 bytes, as AES-256 needs, and the IV 16 bytes, one AES block.
            byte[] key = Enumerable.Repeat((byte)1, 32).ToArray(), iv = new byte[16];
            BCAes256.EncryptFileStream(key, iv, plain, enc);
            Assert.NotEqual(File.ReadAllBytes(plain), File.ReadAllBytes(enc));
            BCAes256.DecryptFileStream(key, iv, enc, dec);
            Assert.Equal("secret backup data", File.ReadAllText(dec));
            // Decrypting with a key of 32 bytes of 2 must throw rather than write wrong plain
            // text.
            Assert.ThrowsAny<Exception>(() => BCAes256.DecryptFileStream(Enumerable.Repeat((byte)2, 32).ToArray(), iv, enc, dec));
        }

        [Fact]
        public void ParityIsTheXorOfTheBlocksWithShorterBlocksCountingAsZeros()
        {
            // Worked example: 1^7 = 6 and 2^7 = 5. b2 has no third to fifth bytes, so 3, 4 and 5
            // pass through, giving a parity as long as the longest block.
            File.WriteAllBytes(Temp("b1"), new byte[] { 1, 2, 3, 4, 5 });
            File.WriteAllBytes(Temp("b2"), new byte[] { 7, 7 });
            // The names are given without a folder and resolved in the temp folder; the last one
            // is the file written.
            Redundancy.GetRaid5FromChunkFileStreams(new[] { "b1", "b2", "parity" });
            Assert.Equal(new byte[] { 6, 5, 3, 4, 5 }, File.ReadAllBytes(Temp("parity")));
        }

        [Fact]
        public void DifferenceTreeMarksChangedCreatedDeletedAndUnchangedFiles()
        {
            string dir = Path.Combine(home, "tree");
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "same.txt"), "same");
            File.WriteAllText(Path.Combine(dir, "edit.txt"), "old");
            File.WriteAllText(Path.Combine(dir, "sub", "gone.txt"), "gone");
            CloudFileTree oldTree = CloudFileTree.CreateTreeFromPath(dir);
            // Two trees of unchanged files have the same root hash, and the difference of a tree
            // with an equal one is null rather than an empty tree.
            Assert.Equal(oldTree.root.hash, CloudFileTree.CreateTreeFromPath(dir).root.hash);
            Assert.Null(oldTree.GetDifferenceTree(CloudFileTree.CreateTreeFromPath(dir)));

            File.WriteAllText(Path.Combine(dir, "edit.txt"), "new content");
            File.Delete(Path.Combine(dir, "sub", "gone.txt"));
            File.WriteAllText(Path.Combine(dir, "sub", "new.txt"), "new");
            // The difference tree still lists unchanged files, marked nochange. It also keeps
            // gone.txt, marked deleted, next to new.txt, marked created.
            CloudFileTree diff = oldTree.GetDifferenceTree(CloudFileTree.CreateTreeFromPath(dir));

            // Single fails the test if a child is missing or its name appears twice.
            Func<BravovikTreeNode, string, BravovikTreeNode> child = (n, name) => n.children.Single(c => c.name == name);
            BravovikTreeNode sub = child(diff.root, "sub");
            Assert.Equal(BravovikTreeNodeChangeType.nochange, child(diff.root, "same.txt").lastDifference);
            Assert.Equal(BravovikTreeNodeChangeType.changed, child(diff.root, "edit.txt").lastDifference);
            Assert.Equal(BravovikTreeNodeChangeType.deleted, child(sub, "gone.txt").lastDifference);
            Assert.Equal(BravovikTreeNodeChangeType.created, child(sub, "new.txt").lastDifference);
        }
    }
}
