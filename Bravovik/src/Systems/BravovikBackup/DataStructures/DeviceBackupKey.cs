/*
 * Holds a user, a backup folder and a version, and orders two such keys by user, then folder, then
 * version, using the culture-sensitive String.Compare for the strings. The comparer is implemented
 * explicitly, so it is only reachable through an IComparer reference, and it compares its two
 * arguments, not the instance it is called on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Bravovik.Systems.BravovikBackup.DataStructures
{
    [TypeConverter(typeof(DeviceBackupKeyConverter))]
    class DeviceBackupKey : IComparer
    {
        public string user;
        public string backupFolder;
        public long version;

        public DeviceBackupKey(string aUser, string aBackupFolder, long aVersion)
        {
            user = aUser;
            backupFolder = aBackupFolder;
            version = aVersion;
        }

        int IComparer.Compare(Object a, Object b)
        {
            DeviceBackupKey aa = (DeviceBackupKey)a;
            DeviceBackupKey bb = (DeviceBackupKey)b;
            int value = 0;

            if (String.Compare(aa.user, bb.user) == 0)
            {
                if (String.Compare(aa.backupFolder, bb.backupFolder) == 0)
                {
                    // Versions compare numerically, so 10 sorts after 9.
                    if (aa.version > bb.version)
                    {
                        value = 1;
                    }
                    else if (aa.version < bb.version)
                    {
                        value = -1;
                    }
                }
                else value = String.Compare(aa.backupFolder, bb.backupFolder);
            }
            else value = String.Compare(aa.user, bb.user);

            return value;
        }
    }
}
