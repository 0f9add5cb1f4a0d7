/*
 * Records an append-only list of changes to root objects. Each entry holds the change type, the
 * object type, a reference to the changed object, and an ID equal to its position in the list.
 */
using Bravovik.Shared.Core.DataStructures.Enums;
using Bravovik.Shared.Core.DataStructures.SubStructures;
using System.Collections.Generic;

namespace Bravovik.Shared.Core.UnifiedCloud
{
    public class CloudRootHistory
    {
        /// <summary>
        /// Stays -1 unless a caller sets it; AddElement does not read it.
        /// </summary>
        public int ID = -1;

        public List<RootHistoryChangeElement> changeList;

        public CloudRootHistory()
        {
            changeList = new List<RootHistoryChangeElement>();
        }

        /// <summary>
        /// Erstellt einen neuen Änderungseintrag.
        /// </summary>
        /// <param name="changeType">Der Typ des durchgefühten Änderungsvorgangs.</param>
        /// <param name="objectType">Der Typ des Objekts, das abgeändert wurde.</param>
        /// <param name="objectReference">Die Referenz des verändeten Objekts.</param>
        public void AddElement(RootHistoryChangeType changeType, RootHistoryObjectType objectType, object objectReference)
        {
            var change = new RootHistoryChangeElement();
            // The count before adding becomes the ID, so entries get 0, 1, 2 and so on, as long as
            // nothing is removed from the public list.
            change.ID = changeList.Count;
            change.changeType = changeType;
            change.objectType = objectType;
            change.objectReference = objectReference;
            changeList.Add(change);
        }
    }
}
