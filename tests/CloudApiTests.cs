using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using RallaVan.AlphaCloudApi;
using RallaVan.AlphaCloudApi.AlphaStructures;
using RallaVan.AlphaCloudApi.Cloud.Api;
using RallaVan.AlphaCloudApi.Exceptions;
using Xunit;

namespace Bravovik.Tests
{
    [Collection("cloud servers")]
    public class CloudApiTests
    {
        private readonly CloudServers servers;

        public CloudApiTests(CloudServers servers)
        {
            this.servers = servers;
        }

        // As CloudManager builds it from a token: credentials {sessionToken, AccessKey, SecretKey, uri}.
        private AlphaCloudApi Cloud(CloudType type)
        {
            // S3 gets a fixed key pair, the fixture's bucket and a region, with no session token
            // or uri; Azure gets only the fixture's container SAS uri and no bucket or region.
            return type == CloudType.AmazonS3
                ? new AlphaCloudApi(type, new[] { null, "S3RVER", "S3RVER", "" }, CloudServers.Bucket, "eu-central-1", 1)
                : new AlphaCloudApi(type, new[] { "sas", "", "", servers.ContainerSasUri }, "", "", 2);
        }

        [Theory]
        [InlineData(CloudType.AmazonS3)]
        [InlineData(CloudType.Azure)]
        public async Task UploadDownloadDeleteThenMissingFileGivesNoFileException(CloudType type)
        {
            var cloud = Cloud(type);
            var folder = new FolderElement("admin", "");
            var file = new FileElement("chunk-" + Guid.NewGuid().ToString("N"));
            // The 70000 random bytes come from seed 5, so a failing comparison repeats the same
            // way on every run.
            byte[] bytes = new byte[70000];
            new Random(5).NextBytes(bytes);

            await cloud.UploadFile(folder, file, new MemoryStream(bytes));
            Assert.Equal(bytes, await cloud.DownloadFile(folder, file));
            await cloud.DeleteFile(folder, file);
            // Once the file is deleted, a download must raise NoFileException rather than return
            // data.
            await Assert.ThrowsAsync<NoFileException>(() => cloud.DownloadFile(folder, file));
        }

        [Theory]
        [InlineData(CloudType.AmazonS3)]
        [InlineData(CloudType.Azure)]
        public async Task GetFolderListsUploadedFileAndDeleteFolderRemovesItsContent(CloudType type)
        {
            var cloud = Cloud(type);
            string root = "list-" + Guid.NewGuid().ToString("N");
            await cloud.UploadFile(new FolderElement(root, ""), new FileElement("a"), new MemoryStream(new byte[] { 1 }));

            FolderElement[] listed = await cloud.GetFolder(new FolderElement("", root));

            Assert.Equal(new[] { root + "/a" }, listed.Select(f => f.name));

            // The facade has no folder calls: the provider it picks, as it picks it.
            await cloud.UploadFile(new FolderElement(root, "sub"), new FileElement("b"), new MemoryStream(new byte[] { 2 }));
            // The sibling root + "-kept" starts with root's name, so it shows that deleting root
            // removes only paths under root + "/".
            await cloud.UploadFile(new FolderElement(root + "-kept", ""), new FileElement("c"), new MemoryStream(new byte[] { 3 }));
            var provider = (IGeneralApi)typeof(AlphaCloudApi).GetField("api", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cloud);
            // A folder named below a root path, as the files in it are.
            await provider.DeleteFolder(new FolderElement(root, "sub"));
            Assert.Equal(new[] { root + "/a" }, (await cloud.GetFolder(new FolderElement("", root + "/"))).Select(f => f.name));
            await provider.DeleteFolder(new FolderElement("", root));

            // After root is deleted, both its own file and the sub folder are gone from the
            // listing, while the sibling's file is still listed.
            Assert.Empty(await cloud.GetFolder(new FolderElement("", root + "/")));
            Assert.Equal(new[] { root + "-kept/c" }, (await cloud.GetFolder(new FolderElement("", root + "-kept"))).Select(f => f.name));
        }
    }
}
