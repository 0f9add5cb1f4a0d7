using System;
using System.ComponentModel;
using System.Globalization;

namespace Bravovik.Systems.BravovikBackup.DataStructures
{
    /// <summary>
    /// Writes a DeviceBackupKey as "user|version|backupFolder" (the dictionary key in treeMap.conf)
    /// and reads it back. The folder comes last, so it may hold any character.
    /// </summary>
    class DeviceBackupKeyConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string[] parts = ((string)value).Split(new[] { '|' }, 3);
            return new DeviceBackupKey(parts[0], parts[2], long.Parse(parts[1], CultureInfo.InvariantCulture));
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType != typeof(string))
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }
            DeviceBackupKey key = (DeviceBackupKey)value;
            return key.user + "|" + key.version.ToString(CultureInfo.InvariantCulture) + "|" + key.backupFolder;
        }
    }
}
