/*
 * Keeps an append-only log of file tree changes, each stamped with the local time.
 */
using Bravovik.Shared.Core.DataStructures.Enums;
using Bravovik.Shared.Core.DataStructures.SubStructures;
using System;
using System.Collections.Generic;

namespace Bravovik.Shared.Core.DataStructures.CloudStructures {
    public class CloudFileTreeHistory {
        /// <summary>
        /// -1 marks a history that has not been given an ID yet.
        /// </summary>
        public int ID = -1;

        public List<TreeHistoryChangeElement> changeList;

        public CloudFileTreeHistory() {
            changeList = new List<TreeHistoryChangeElement>();
        }

        public void AddElement(BravovikTreeChangeType changeType, TreeHistoryObjectType objectType, string path, string newpath = "") {
            // The element ID is its index in changeList, so IDs run 0, 1, 2 and so on only as long
            // as elements are only appended. newpath defaults to an empty string.
            TreeHistoryChangeElement newElement = new TreeHistoryChangeElement() {
                ID = changeList.Count,
                changeType = changeType,
                objectType = objectType,
                path = path,
                newpath = newpath,
                timestamp = DateTime.Now
            };

            changeList.Add(newElement);
        }
    }
}
