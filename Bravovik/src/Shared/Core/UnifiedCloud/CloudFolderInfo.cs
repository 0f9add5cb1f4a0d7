/*
 * Holds only a list of contact IDs, as long values, that a folder is shared with; the constructor
 * leaves that list null.
 */
using Bravovik.Shared.Core.DataStructures.CloudStructures;
using System.Collections.Generic;

namespace Bravovik.Shared.Core.UnifiedCloud
{
    public class CloudFolderInfo
    {
        public List<long> sharedWithContacts;

        /// <summary>
        /// Erstellt eine neue CloudFolderInfo.
        /// </summary>
        public CloudFolderInfo()
        {
        }
    }
}
