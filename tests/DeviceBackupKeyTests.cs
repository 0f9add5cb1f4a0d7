/*
 * Checks that a DeviceBackupKey survives a Json.NET round trip as a dictionary key, with its user,
 * folder and version intact. Json.NET writes dictionary keys as strings.
 */
using System.Collections.Generic;
using System.Linq;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Newtonsoft.Json;
using Xunit;

namespace Bravovik.Tests
{
    public class DeviceBackupKeyTests
    {
        [Fact]
        public void KeyRoundTripsAsDictionaryKey()
        {
            // The folder holds backslashes and a '|', so the key's string form has to carry those
            // characters back unchanged.
            var map = new Dictionary<DeviceBackupKey, int> { { new DeviceBackupKey("ab12", "C:\\Users\\a|b\\Docs", 7), 1 } };
            string json = JsonConvert.SerializeObject(map);
            DeviceBackupKey key = JsonConvert.DeserializeObject<Dictionary<DeviceBackupKey, int>>(json).Keys.Single();
            Assert.Equal("ab12", key.user);
            Assert.Equal("C:\\Users\\a|b\\Docs", key.backupFolder);
            Assert.Equal(7, key.version);
        }
    }
}
