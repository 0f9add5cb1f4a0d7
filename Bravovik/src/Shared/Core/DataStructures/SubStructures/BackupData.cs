/*
 * Plain record of a backup's name, date and version number.
 */
using System;

namespace Bravovik.Shared.Core.DataStructures.SubStructures
{
    public class BackupData
    {
        public String name;
        public DateTime date;
        public int version;
    }
}
