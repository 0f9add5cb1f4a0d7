/*
 * Caches up to ten backup trees loaded from the cloud, newest first. Next to them sits an
 * ObservableCollection of BackupData summaries whose indices match the tree list. GetTrees follows
 * the previous-tree links back from the active tree. The other methods walk, extend or unlink
 * entries in that chain, and unlinking rewrites and re-uploads the neighbouring trees. GetNewTree
 * polls the newTreeIsReady flag until loading has produced the newest tree.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading.Tasks;
using Bravovik.Shared.Core.DataStructures.CloudStructures;
using Bravovik.Shared.Core.Statics;
using Bravovik.Systems.SystemFunctions;

namespace Bravovik.Shared.Core.DataStructures.SubStructures
{
	public class BravovikTreeCache
	{
		public delegate void BackupTreeLoadedCallback(CloudFileTree tree);

		public List<CloudFileTree> BravovikTreeList { get; private set; }

		public bool IsEmpty => BravovikTreeList.Count == 0;

		public ObservableCollection<BackupData> BackupList { get; private set; }

		/// <summary>
		/// This starts false, so GetNewTree keeps waiting until GetTrees has set it.
		/// </summary>
		private bool newTreeIsReady;

		/// <summary>
		/// An empty delegate by default, so it can be called without a null check; it fires once
		/// for each tree loaded.
		/// </summary>
		public BackupTreeLoadedCallback backupTreeLoadedCallback = delegate(CloudFileTree a)
		{
		};

		public BravovikTreeCache()
		{
			BravovikTreeList = new List<CloudFileTree>();
			BackupList = new ObservableCollection<BackupData>();
		}

		public async Task GetTrees()
		{
			// Both lists are cleared first so GetNewTree waits while they are refilled.
			newTreeIsReady = false;
			BravovikTreeList.Clear();
			BackupList.Clear();
			await BravovikDataStatics.WaitForCloudRoot();
			BravovikTreeReference activeTreeReference = BravovikDataStatics.cloudRoot.GetActiveTreeReference();
			if (activeTreeReference != null)
			{
				await GetTreesRecursive(activeTreeReference);
			}
			newTreeIsReady = true;
		}

		private async Task GetTreesRecursive(BravovikTreeReference treeRef)
		{
			// Walks backwards along prevRef from the newest tree and appends each one, so the
			// newest is first, as a new backup leaves the list.
			CloudFileTree tree = await BravovikClassStatics.taskmanager.GetTreeFromCloud(treeRef.treeInfo);
			if (tree != null)
			{
				AddTree(tree, BravovikTreeList.Count);
				backupTreeLoadedCallback(tree);
				// This is set after the first tree and not only at the end of GetTrees, so
				// GetNewTree can return the newest tree while older ones are still loading.
				newTreeIsReady = true;
				// The Count < 10 check stops the walk at ten trees, and a null prevRef ends the
				// chain.
				if (tree.prevRef != null && BravovikTreeList.Count < 10)
				{
					await GetTreesRecursive(tree.prevRef);
				}
			}
		}

		public void AddTree(CloudFileTree tree, int index = 0)
		{
			// At ten entries the one at index 9 is dropped before inserting at index (0, the
			// newest, for a new backup), so neither list grows past ten.
			if (BravovikTreeList.Count == 10)
			{
				BravovikTreeList.RemoveAt(9);
			}
			BravovikTreeList.Insert(index, tree);
			if (BackupList.Count == 10)
			{
				BackupList.RemoveAt(9);
			}
			BackupList.Insert(index, new BackupData
			{
				date = tree.lastChange,
				name = tree.root.name,
				version = tree.version
			});
		}

		public void RemoveTree(CloudFileTree delTree, CloudFileTree nextTree, CloudFileTree prevTree)
		{
			UpdateAdjacentTrees(nextTree, prevTree);
			// The index is read before the tree is removed because both lists share positions.
			// delTree must be in the list; otherwise IndexOf gives -1 and RemoveAt throws.
			BackupList.RemoveAt(BravovikTreeList.IndexOf(delTree));
			BravovikTreeList.Remove(delTree);
		}

		private void UpdateAdjacentTrees(CloudFileTree nextTree, CloudFileTree prevTree)
		{
			if (nextTree != null)
			{
				// nextTree is the newer neighbour and prevTree the older one, as GetNextTree and
				// GetPrevTree define them. For example, with C, B, A (newest first) and B deleted,
				// C.prevRef becomes A.thisRef and A.nextRef becomes C.thisRef.
				nextTree.prevRef = ((prevTree != null) ? prevTree.thisRef : null);
			}
			else if (prevTree != null)
			{
				prevTree.nextRef = null;
			}
			if (prevTree != null)
			{
				prevTree.nextRef = ((nextTree != null) ? nextTree.thisRef : null);
			}
			else if (nextTree != null)
			{
				nextTree.prevRef = null;
			}
			if (nextTree != null)
			{
				// The two neighbours use distinct file names, so neither upload file overwrites
				// the other. Both the write and the upload path resolve to the Temp\Bravovik
				// folder.
				string filename = "upload_treenext";
				FileSystem.WriteTextToTemp(filename, nextTree.GetTreeAsJSON());
				BravovikClassStatics.taskmanager.AddTask(new TaskManagement.TaskData(TaskManagement.TaskType.Upload, nextTree.thisRef.treeInfo, Path.Combine(FileSystem.GetAppDataPath(true), filename), true), false);
			}
			if (prevTree != null)
			{
				string filename2 = "upload_treeprev";
				FileSystem.WriteTextToTemp(filename2, prevTree.GetTreeAsJSON());
				BravovikClassStatics.taskmanager.AddTask(new TaskManagement.TaskData(TaskManagement.TaskType.Upload, prevTree.thisRef.treeInfo, Path.Combine(FileSystem.GetAppDataPath(true), filename2), true), false);
			}
		}

		public CloudFileTree GetNextTree(CloudFileTree thisTree)
		{
			// The list runs newest first, so the newer tree is one index lower; index 0 or an
			// unknown tree gives null.
			int num = BravovikTreeList.IndexOf(thisTree);
			if (num > 0)
			{
				return BravovikTreeList[num - 1];
			}
			return null;
		}

		public async Task<CloudFileTree> GetPrevTree(CloudFileTree thisTree)
		{
			int num = BravovikTreeList.IndexOf(thisTree);
			// At positions 0 to 8 the cached neighbour is used, and the last cached entry has
			// none. Position 9, or a tree not in the cache, falls back to loading its prevRef from
			// the cloud without caching the result.
			if (num >= 0 && num < 9)
			{
				if (num < BravovikTreeList.Count - 1)
				{
					return BravovikTreeList[num + 1];
				}
				return null;
			}
			if (thisTree.prevRef != null)
			{
				return await BravovikClassStatics.taskmanager.GetTreeFromCloud(thisTree.prevRef.treeInfo);
			}
			return null;
		}

		public async Task<CloudFileTree> GetNewTree()
		{
			while (!newTreeIsReady)
			{
				await Task.Delay(500);
			}
			if (BravovikTreeList.Count > 0)
			{
				return BravovikTreeList[0];
			}
			return null;
		}

		public CloudFileTree GetTreeFromBackupData(BackupData backupData)
		{
			if (backupData != null)
			{
				foreach (CloudFileTree bravovikTree in BravovikTreeList)
				{
					// Returns the first tree whose root name and version both match; a null input
					// or no match gives null.
					if (bravovikTree.root.name == backupData.name && bravovikTree.version == backupData.version)
					{
						return bravovikTree;
					}
				}
			}
			return null;
		}
	}
}
