/*
 * Models one stored version of a backed-up folder as a tree of nodes, with links to the versions
 * before and after it. CreateTreeFromPath builds a tree from disk. GetTreeAsJSON saves it as JSON
 * with type names, and GetTreeFromJson reads it back after checking each type name and then
 * rebuilds parent links. GetDifferenceTree marks a copy of an older tree as nochange, changed,
 * deleted or created against a newer one; UploadChangedFiles then queues uploads for created and
 * changed files, and GetCleanDifferentTree drops unchanged nodes. DeletePermittedFiles queues
 * deletion of files that no neighbour version still holds, and neighbour trees are fetched lazily
 * through download tasks on the shared task manager.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Bravovik.Shared.Core.DataProcessing;
using Bravovik.Shared.Core.DataStructures.Enums;
using Bravovik.Shared.Core.DataStructures.SubStructures;
using Bravovik.Shared.Core.Helpers;
using Bravovik.Shared.Core.Statics;
using Bravovik.Shared.Core.TaskManagement;
using Bravovik.Systems.Core.General;
using Bravovik.Systems.BravovikBackup.Enums;
using System;
using System.Collections.Generic;
using System.IO;

namespace Bravovik.Shared.Core.DataStructures.CloudStructures
{
    public class CloudFileTree : ICloneable
    {
        /// <summary>
        /// ID and version keep these values until Create gives a random ID and version 0.
        /// </summary>
        public String ID = "-1";
        public int version = -1;
        public DateTime lastChange;
        /// <summary>
        /// Clone copies each entry, so this list must not be null; Create sets it to an empty list.
        /// </summary>
        public List<BravovikTreeReference> subtreeList;
        public BravovikTreeNode root;

        /// <summary>
        /// Reference to this tree's own stored file; DeletePermittedFiles passes its treeInfo to
        /// the delete task queued after the file deletions, so it must be set before that call.
        /// </summary>
        public BravovikTreeReference thisRef;
        /// <summary>
        /// References to the neighbour versions' stored files; WaitForPrevTree and WaitForNextTree
        /// download from them when the matching tree is not loaded yet.
        /// </summary>
        public BravovikTreeReference prevRef;
        public BravovikTreeReference nextRef;

        /// <summary>
        /// Loaded neighbour trees are not written to JSON, so a deserialized tree starts without
        /// them and loads them again on demand.
        /// </summary>
        [JsonIgnore]
        public CloudFileTree prevTree;
        [JsonIgnore]
        public CloudFileTree nextTree;
        /// <summary>
        /// Set while a neighbour download is queued and cleared by the matching callback, so
        /// repeated Wait calls don't queue the same download twice.
        /// </summary>
        [JsonIgnore]
        private bool isWaitingForPrevTree = false;
        [JsonIgnore]
        private bool isWaitingForNextTree = false;

        #region Initialize

        /// <summary>
        /// Starts an empty tree: a random ID, version 0, no subtrees and a root with no children
        /// that carries the given name, empty by default.
        /// </summary>
        public void Create (string name = "")
        {
            this.ID = RandomFunctions.GenerateRandom16BytesString();
            this.version = 0;
            this.subtreeList = new List<BravovikTreeReference>();
            this.root = new BravovikTreeNodeRoot
            {
                type = BravovikTreeNodeType.Root,
                children = new ControlledList<BravovikTreeNode>(),
                parentTree = null,
                pathInParent = "",
                name = name
            };
        }
        #endregion Initialize

        #region Serialization / Deserialization
        /// <summary>
        /// Type names are written for every object so the node subclasses (root, folder, file) come
        /// back as the same classes; GetTreeFromJson reads with the same setting.
        /// </summary>
        public string GetTreeAsJSON ()
        {
            JsonSerializerSettings settings = new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.All
            };

            String json = JsonConvert.SerializeObject(this, settings);
            BravovikLogger.log.Debug("CloudFileTree > GetTreeAsJSON > Created Json");
            return json;
        }

        /// <summary>
        /// The type check runs on the raw text before deserializing, so a disallowed $type throws
        /// JsonSerializationException and no object is built. Parent links are then set from the
        /// children lists, which UploadChangedFiles needs when it rebuilds file paths.
        /// </summary>
        public static CloudFileTree GetTreeFromJson (string json)
        {
            JsonSerializerSettings settings = new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.All
            };
            CloudFileTree tree;
            try
            {
                EnsureTreeTypes(json);
                tree = JsonConvert.DeserializeObject<CloudFileTree>(json, settings);
            }
            catch (Exception ex)
            {

                throw ex;
            }
            SetAllParentRecursively(tree.root);
            return tree;
        }

        /// <summary>
        /// Walks every token under a top-level object or array and checks each $type property; JSON
        /// whose top level is a plain value returns without any check.
        /// </summary>
        private static void EnsureTreeTypes (string json)
        {
            JContainer container = JToken.Parse(json) as JContainer;
            if (container == null)
            {
                return;
            }
            foreach (JToken token in container.Descendants())
            {
                JProperty property = token as JProperty;
                if (property != null && property.Name == "$type")
                {
                    // A non-string $type value, or a name Type.GetType cannot load, gives null and
                    // is rejected like a disallowed type.
                    Type type = property.Value.Type == JTokenType.String ? Type.GetType((string)property.Value, false) : null;
                    if (type == null || !IsTreeType(type))
                    {
                        throw new JsonSerializationException("Type '" + property.Value + "' is not allowed in a file tree.");
                    }
                }
            }
        }

        /// <summary>
        /// Allows primitives, strings, types whose namespace starts with "Bravovik.", arrays of
        /// allowed types, and closed generics whose definition is List&lt;&gt; or itself allowed
        /// and whose arguments are all allowed. For example, List&lt;BravovikTreeReference&gt;
        /// passes through List&lt;&gt; and its argument, while Dictionary&lt;string,string&gt;
        /// fails because its definition's namespace is System.Collections.Generic.
        /// </summary>
        private static bool IsTreeType (Type type)
        {
            if (type.IsArray)
            {
                return IsTreeType(type.GetElementType());
            }
            if (type.IsPrimitive || type == typeof(string))
            {
                return true;
            }
            if (type.IsGenericType && !type.IsGenericTypeDefinition)
            {
                Type definition = type.GetGenericTypeDefinition();
                if (definition != typeof(List<>) && !IsTreeType(definition))
                {
                    return false;
                }
                foreach (Type argument in type.GetGenericArguments())
                {
                    if (!IsTreeType(argument))
                    {
                        return false;
                    }
                }
                return true;
            }
            // An ordinal prefix test that includes the dot, so a namespace such as BravovikX does
            // not match.
            return type.Namespace != null && type.Namespace.StartsWith("Bravovik.", StringComparison.Ordinal);
        }

        /// <summary>
        /// Sets each child's parent to the node holding it and descends only into folders. The
        /// passed node's own parent is left as it is, and a null node returns at once.
        /// </summary>
        public static void SetAllParentRecursively (BravovikTreeNode node)
        {
            if (node == null)
            {
                return;
            }
            foreach (BravovikTreeNode childNode in node.children)
            {
                childNode.parent = node;
                if (childNode.type == BravovikTreeNodeType.Folder)
                {
                    SetAllParentRecursively((childNode));
                }
            }
        }
        #endregion Serialization / Deserialization

        #region Creation
        /// <summary>
        /// The root is named after the last URI segment of fullPath, so C:\Data\Docs gives a root
        /// named Docs, and the folder's contents are then scanned into it. URI segments are
        /// escaped, so names with spaces are stored with %20, which DownloadFullTreeRecursively
        /// undoes.
        /// </summary>
        public static CloudFileTree CreateTreeFromPath (string fullPath)
        {
            Uri uriPath = new Uri(fullPath);
            int position = uriPath.Segments.Length - 1;
            CloudFileTree tree = new CloudFileTree();
            tree.Create(uriPath.Segments[uriPath.Segments.Length - 1]);
            RecursiveBuildTreeLevel(tree.root, fullPath, uriPath, position);
            return tree;
        }

        /// <summary>
        /// Adds each file of actualPath and then each subfolder to baseNode, scanning subfolders
        /// depth first. baseNode's hash becomes a chain of MD5 over its children in that order: a
        /// folder with two files of hashes h1 and h2 ends with MD5(MD5("0"+h1)+h2). Sizes are
        /// summed the same way.
        /// </summary>
        public static void RecursiveBuildTreeLevel (BravovikTreeNode baseNode, string actualPath, Uri fullUri, int position)
        {
            try
            {
                // Set on the shared error controller before any call that can throw, so it holds
                // the folder being read when one of the logs below is written.
                BravovikClassStatics.errorController.CurrentPath = actualPath;
                IEnumerable<String> enFiles = Directory.EnumerateFiles(actualPath);
                IEnumerable<String> enDirectories = Directory.EnumerateDirectories(actualPath);
                foreach (String file in enFiles)
                {
                    Uri fileUri = new Uri(file);
                    String name = fileUri.Segments[fileUri.Segments.Length - 1];
                    BravovikTreeNodeFile node = new BravovikTreeNodeFile
                    {
                        name = name,
                        type = BravovikTreeNodeType.File,
                        state = BravovikTreeNodeState.existing,
                        hash = BravovikTreeNodeFile.GetFileNodeHash(name, file, BravovikTreeNodeState.existing),
                        parent = baseNode,
                        size = (new FileInfo(file)).Length,
                    };
                    // Chaining the previous hash with the new child's hash makes the result depend
                    // on the order in which the files are listed.
                    baseNode.hash = Hashing.GetMD5HashFromString(baseNode.hash + node.hash);
                    baseNode.size += node.size;
                    baseNode.children.Add(node);
                }

                foreach (String directory in enDirectories)
                {
                    Uri directoryUri = new Uri(directory);
                    String name = directoryUri.Segments[directoryUri.Segments.Length - 1];

                    BravovikTreeNodeFolder node = new BravovikTreeNodeFolder
                    {
                        name = name,
                        type = BravovikTreeNodeType.Folder,
                        hash = "0",
                        parent = baseNode
                    };
                    // The folder is attached before it is scanned, so anything added to it stays
                    // in the tree even if its scan stops on an exception; its hash and size are
                    // folded into the parent only after the scan.
                    baseNode.children.Add(node);
                    String newActualPath = directory + Path.DirectorySeparatorChar;
                    RecursiveBuildTreeLevel(node, newActualPath, new Uri(newActualPath), position + 1);
                    baseNode.hash = Hashing.GetMD5HashFromString(baseNode.hash + node.hash);
                    baseNode.size += node.size;
                }
            }
            catch (DirectoryNotFoundException ex)
            {
                // Each level catches its own errors, so a failing subfolder cuts short only its
                // own scan, and the parent goes on with its next sibling.
                BravovikClassStatics.errorController.AddErrorLog("RecursiveBuildTreeLevel > ", ex, true);
            }
            catch (PathTooLongException ex)
            {
                // Logged only: the folder is left out of the tree and the backup goes on.
                BravovikClassStatics.errorController.AddErrorLog("RecursiveBuildTreeLevel > ", ex, false);
            }
            catch (Exception ex)
            {
                BravovikClassStatics.errorController.AddErrorLog("RecursiveBuildTreeLevel > ", ex, true);
            }
        }
        #endregion Creation

        #region AccessTreeReference
        /// <summary>
        /// For example, "docs/a.txt" gives the segments "/", "docs/" and "a.txt". The path must
        /// name at least one segment. Uri escapes it the same way tree names were escaped, so "a
        /// b.txt" matches a node named "a%20b.txt". Returns null when a segment has no match.
        /// </summary>
        public BravovikTreeNode FindNode (String relativePath)
        {
            // Made absolute below the root "/", whose segment 0 is the root itself.
            Uri relativeUri = new Uri(new Uri("file:///"), relativePath);
            return RecursiveFindPath(this.root, relativeUri, 1);
        }

        /// <summary>
        /// Takes the first child whose name equals the current segment and descends without trying
        /// later siblings, so with two children of the same name only the first is searched.
        /// </summary>
        public BravovikTreeNode RecursiveFindPath (BravovikTreeNode node, Uri relativePath, int position)
        {
            foreach (BravovikTreeNode childNode in node.children)
            {
                // A folder's segment ends with "/", its name does not.
                if (childNode.name == relativePath.Segments[position].TrimEnd('/'))
                {
                    position++;
                    if (position == relativePath.Segments.Length)
                    {
                        return childNode;
                    }
                    return RecursiveFindPath(childNode, relativePath, position);
                }
            }
            return null;
        }
        #endregion AccessTreeReference

        #region Comparison

        /// <summary>
        /// Works on a clone of this older tree, so this tree itself stays unmarked. Equal root
        /// hashes mean nothing changed, and null is returned. Otherwise newTree is changed too: its
        /// matching file nodes receive the older fileKeys, and its unmatched nodes are attached to
        /// the returned tree.
        /// </summary>
        public CloudFileTree GetDifferenceTree (CloudFileTree newTree)
        {
            CloudFileTree tempTree = (CloudFileTree)this.Clone();
            if (tempTree.root.hash == newTree.root.hash)
            {
                BravovikLogger.log.Info("CloudFileTree > GetDifferenceTree: keine Unterschiede gefunden!");
                tempTree.root.lastDifference = BravovikTreeNodeChangeType.nochange;
                return null;
            }
            tempTree.root.lastDifference = BravovikTreeNodeChangeType.changed;
            RecursivlyBuildDifferenceTree(tempTree.root, newTree.root);
            return tempTree;
        }

        /// <summary>
        /// Pairs children by name. An older child with no partner is marked deleted, together with
        /// all its descendants. A pair is nochange when the hashes match and changed otherwise, and
        /// is walked further in both cases. New children left unpaired are marked created and added
        /// to differenceNode's children as the same objects, not copies.
        /// </summary>
        public void RecursivlyBuildDifferenceTree (BravovikTreeNode differenceNode, BravovikTreeNode newNode)
        {
            // A copy of the new children; paired ones are removed, so only the created ones are
            // left after the loop.
            List<BravovikTreeNode> processedNewNodes = new List<BravovikTreeNode>(newNode.children);

            foreach (BravovikTreeNode actualDifferenceNode in differenceNode.children)
            {
                BravovikTreeNode matchingNewNode = null;
                // The loop does not stop at the first name match, so with duplicate names the last
                // one is paired, while every same-named new file node receives the older node's
                // fileKeys.
                foreach (BravovikTreeNode actualNewNode in processedNewNodes)
                {
                    if (actualNewNode.name == actualDifferenceNode.name)
                    {
                        matchingNewNode = actualNewNode;
                        if (matchingNewNode.GetType() == typeof(BravovikTreeNodeFile))
                        {
                            ((BravovikTreeNodeFile)matchingNewNode).fileKeys = ((BravovikTreeNodeFile)actualDifferenceNode).fileKeys;
                        }
                    }
                }
                if (matchingNewNode == null)
                {
                    actualDifferenceNode.lastDifference = BravovikTreeNodeChangeType.deleted;
                    RecursivlySetNodesToChangeState(actualDifferenceNode, BravovikTreeNodeChangeType.deleted);
                }
                else
                {
                    processedNewNodes.Remove(matchingNewNode);
                    if (actualDifferenceNode.hash == matchingNewNode.hash)
                    {
                        actualDifferenceNode.lastDifference = BravovikTreeNodeChangeType.nochange;
                        // Walked like a changed folder: every pair matches and stays nochange, and the
                        // files below keep their keys in the new tree.
                        RecursivlyBuildDifferenceTree(actualDifferenceNode, matchingNewNode);
                    }
                    else
                    {
                        actualDifferenceNode.lastDifference = BravovikTreeNodeChangeType.changed;
                        RecursivlyBuildDifferenceTree(actualDifferenceNode, matchingNewNode);
                    }
                }
            }
            if (processedNewNodes.Count > 0)
            {
                foreach (BravovikTreeNode entry in processedNewNodes)
                {
                    entry.lastDifference = BravovikTreeNodeChangeType.created;
                    differenceNode.children.Add(entry);
                    RecursivlySetNodesToChangeState(entry, BravovikTreeNodeChangeType.created);
                }
            }
        }

        /// <summary>
        /// Marks every descendant of node, but not node itself, descending only into folders.
        /// </summary>
        private void RecursivlySetNodesToChangeState (BravovikTreeNode node, BravovikTreeNodeChangeType change)
        {
            foreach (BravovikTreeNode childNode in node.children)
            {
                childNode.lastDifference = change;
                if (childNode.type == BravovikTreeNodeType.Folder)
                {
                    RecursivlySetNodesToChangeState(childNode, change);
                }
            }
        }

        /// <summary>
        /// References, the root and the loaded neighbour trees are copied through their own Clone
        /// methods, and the waiting flags are carried over. root must be a BravovikTreeNodeRoot.
        /// Cloning a neighbour also clones that neighbour's loaded neighbours.
        /// </summary>
        public Object Clone ()
        {
            List<BravovikTreeReference> subtreeList = new List<BravovikTreeReference>();
            foreach (BravovikTreeReference treeRef in this.subtreeList)
            {
                subtreeList.Add((BravovikTreeReference)treeRef.Clone());
            }
            return new CloudFileTree()
            {
                ID = this.ID,
                isWaitingForNextTree = this.isWaitingForNextTree,
                isWaitingForPrevTree = this.isWaitingForPrevTree,
                lastChange = this.lastChange,
                nextRef = this.nextRef != null ? (BravovikTreeReference)this.nextRef.Clone() : null,
                nextTree = this.nextTree != null ? (CloudFileTree)this.nextTree.Clone() : null,
                prevRef = this.prevRef != null ? (BravovikTreeReference)this.prevRef.Clone() : null,
                prevTree = this.prevTree != null ? (CloudFileTree)this.prevTree.Clone() : null,
                root = this.root != null ? ((BravovikTreeNodeRoot)this.root).Clone() : null,
                subtreeList = subtreeList,
                thisRef = this.thisRef != null ? (BravovikTreeReference)this.thisRef.Clone() : null,
                version = this.version,
            };
        }

        /// <summary>
        /// Entfernt alle identischen Elemente aus dem Tree, sodass nur noch unterschiedliche Elemente übrigbleiben
        /// </summary>
        public CloudFileTree GetCleanDifferentTree ()
        {
            CloudFileTree tempTree = (CloudFileTree)this.Clone();
            if (tempTree == null || tempTree.root == null)
            {
                return null;
            }
            //Wenn alles gleich ist, return null
            if (tempTree.root.lastDifference == BravovikTreeNodeChangeType.nochange)
            {
                return null;
            }
            // A breadth-first walk that drops nochange children. Created, changed and deleted
            // folders are kept and walked, so unchanged descendants go while created and deleted
            // subtrees stay whole.
            Queue<BravovikTreeNode> queue = new Queue<BravovikTreeNode>();
            queue.Enqueue(tempTree.root);
            while (queue.Count > 0)
            {
                BravovikTreeNode actualNode = queue.Dequeue();
                for (int i = 0; i < actualNode.children.Count; i++)
                {
                    BravovikTreeNode childNode = actualNode.children[i];
                    if (childNode.lastDifference == BravovikTreeNodeChangeType.nochange)
                    {
                        actualNode.children.Remove(childNode);
                        // Stepping back keeps i on the child that moved into the removed slot.
                        i--;
                    }
                    else
                    {
                        if (childNode.type == BravovikTreeNodeType.Folder)
                        {
                            queue.Enqueue(childNode);
                        }
                    }
                }
            }
            return tempTree;
        }
        #endregion Comparison

        #region Deletion

        /// <summary>
        /// Walks this tree against nextTree and prevTree, either of which may be null, and queues
        /// deletion of each file that no neighbour holds with the same name and hash. It then
        /// queues deletion of this tree's own stored file through thisRef. Folders found unchanged
        /// in a neighbour are removed from this tree, so the tree is changed in place.
        /// </summary>
        public void DeletePermittedFiles (CloudFileTree nextTree, CloudFileTree prevTree)
        {
            if (this.root == null)
            {
                return;
            }
            BravovikTreeNode nextTreeNode = nextTree != null ? nextTree.root : null;
            BravovikTreeNode prevTreeNode = prevTree != null ? prevTree.root : null;

            this.RecursivelyDeletePermittedFiles(nextTreeNode, this.root, prevTreeNode);

            BravovikClassStatics.taskmanager.AddTask(new TaskData(TaskType.Delete, this.thisRef.treeInfo, "filetree"));
        }

        private void RecursivelyDeletePermittedFiles (BravovikTreeNode nextTreeNode, BravovikTreeNode deletingTreeNode, BravovikTreeNode prevTreeNode)
        {
            // Iterates over a copy because matched folders are removed from the live list inside
            // the loop.
            foreach (BravovikTreeNode childNode in new List<BravovikTreeNode>(deletingTreeNode.children))
            {
                BravovikTreeNode matchingNextChild = null;
                if (nextTreeNode != null)
                {
                    foreach (BravovikTreeNode innerNode in nextTreeNode.children)
                    {
                        if (childNode.name == innerNode.name)
                        {
                            matchingNextChild = innerNode;
                            break;
                        }
                    }
                }
                BravovikTreeNode matchingPrevChild = null;
                if (prevTreeNode != null)
                {
                    foreach (BravovikTreeNode innerNode in prevTreeNode.children)
                    {
                        if (childNode.name == innerNode.name)
                        {
                            matchingPrevChild = innerNode;
                            break;
                        }
                    }
                }
                // A child is kept when either neighbour has a same-named child with the same hash.
                // Example: a.txt with hash H here and H in next is kept. With G in prev and no
                // a.txt in next, it is deleted.
                bool useForDeletion = ((matchingNextChild == null || matchingNextChild.hash != childNode.hash) && (matchingPrevChild == null || matchingPrevChild.hash != childNode.hash));

                switch (childNode.type)
                {
                    case BravovikTreeNodeType.Folder:
                        // A differing folder is walked with its same-named neighbour folders,
                        // which may be null, so its files are compared one by one.
                        if (useForDeletion)
                        {
                            this.RecursivelyDeletePermittedFiles(matchingNextChild, childNode, matchingPrevChild);
                        }
                        else
                        {
                            // A folder identical in a neighbour is dropped from this tree, and
                            // none of its files are queued.
                            deletingTreeNode.children.Remove(childNode);
                        }
                        break;
                    case BravovikTreeNodeType.File:
                        if (useForDeletion)
                        {
                            // Only differing files are queued, by their fileKeys and name; shared
                            // files stay in the tree and keep their data.
                            BravovikClassStatics.taskmanager.AddTask(new TaskData(TaskType.Delete, ((BravovikTreeNodeFile)childNode).fileKeys, ((BravovikTreeNodeFile)childNode).name));
                        }
                        break;

                } //switch
            } // foreach
        }
        #endregion Deletion

        #region Upload

        /// <summary>
        /// Reads the lastDifference marks set by GetDifferenceTree, walking breadth-first through
        /// folders not marked nochange and queuing an upload for each created or changed file.
        /// Returns whether any upload was queued. It returns true at once when the backup status is
        /// CloudCancelled, even if nothing was queued.
        /// </summary>
        public bool UploadChangedFiles (string basepath)
        {
            bool hasUploaded = false;
            if (this.root == null)
            {
                return hasUploaded;
            }
            if (this.root.lastDifference == BravovikTreeNodeChangeType.nochange)
            {
                return hasUploaded;
            }

            Queue<BravovikTreeNode> queue = new Queue<BravovikTreeNode>();
            queue.Enqueue(this.root);
            while (queue.Count > 0)
            {
                BravovikTreeNode actualNode = queue.Dequeue();
                for (int i = 0; i < actualNode.children.Count; i++)
                {
                    // Checked before each child, so cancelling stops the queuing part way; uploads
                    // queued so far stay queued.
                    if (Systems.BravovikBackup.Program.backupController.BackupStatus == BackupStatusEnum.CloudCancelled)
                    {
                        BravovikLogger.log.Debug("Taskerstellung für Upload abgebrochen");
                        return true;
                    }
                    BravovikTreeNode childNode = actualNode.children[i];
                    switch (childNode.type)
                    {
                        case BravovikTreeNodeType.Folder:
                            if (childNode.lastDifference != BravovikTreeNodeChangeType.nochange)
                            {
                                queue.Enqueue(childNode);
                            }
                            break;
                        case BravovikTreeNodeType.File:
                            if (childNode.lastDifference == BravovikTreeNodeChangeType.created || childNode.lastDifference == BravovikTreeNodeChangeType.changed)
                            {
                                // Existing keys are renewed for the current size. A file without
                                // keys gets a new package of random chunk references, with the
                                // count derived from the file size, plus a data key and IV from
                                // GenerateRandom32Bytes and GenerateRandom16Bytes.
                                if (((childNode as BravovikTreeNodeFile).fileKeys) != null)
                                {
                                    (childNode as BravovikTreeNodeFile).fileKeys.GetNewKeys(childNode.size);
                                }
                                else
                                {
                                    (childNode as BravovikTreeNodeFile).fileKeys = new DataKeyPackage
                                    {
                                        Chunks = ChunkReference.GetRandomChunkReferenceList(ChunkFunctions.GenerateChunkNumberForFileSize(childNode.size)),
                                        DataKey = RandomFunctions.GenerateRandom32Bytes(),
                                        DataIv = RandomFunctions.GenerateRandom16Bytes()
                                    };
                                }
                                // Builds the path from the file up to the first node without a
                                // parent and leaves that node's name out. When the root has no
                                // parent, a root Docs with folder sub and file a.txt gives
                                // basepath + "/sub/a.txt". The parent links must already be set.
                                string path = "";
                                for (BravovikTreeNode ancestor = childNode; ancestor.parent != null; ancestor = ancestor.parent)
                                {
                                    path = "/" + ancestor.name + path;
                                }
                                path = basepath + path;
                                BravovikClassStatics.taskmanager.AddTask(new TaskData(TaskType.Upload, (childNode as BravovikTreeNodeFile).fileKeys, path));
                                hasUploaded = true;
                            }
                            break;
                    } //switch
                } //for
            } // while
            return hasUploaded;
        }
        #endregion Upload

        /// <summary>
        /// Creates the whole folder structure under basePath at once and queues a download for
        /// every file; the root's own name is not part of any path.
        /// </summary>
        public void DownloadFullTreeToPath(string basePath)
        {
            if(this.root == null)
            {
                return;
            }
            DownloadFullTreeRecursively(basePath, this.root);
        }

        /// <summary>
        /// Paths are joined with "/" while still escaped, since names came from URI segments, and
        /// are unescaped only when handed to the file system: a folder "my%20docs" is created as
        /// "my docs".
        /// </summary>
        private void DownloadFullTreeRecursively(string path, BravovikTreeNode node)
        {
            foreach(BravovikTreeNode childNode in node.children)
            {
                switch (childNode.type)
                {
                    case BravovikTreeNodeType.Folder:
                        string path2 = path + "/" + childNode.name;
                        Directory.CreateDirectory(Uri.UnescapeDataString(path2));
                        DownloadFullTreeRecursively(path2, childNode);
                        break;

                    case BravovikTreeNodeType.File:
                        string path3 = path + "/" + childNode.name;
                        BravovikClassStatics.taskmanager.AddTask(new TaskData(TaskType.Download, (childNode as BravovikTreeNodeFile).fileKeys, Uri.UnescapeDataString(path3)));
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the downloaded bytes to filename, replacing any existing file.
        /// </summary>
        private void CompleteFileDownloadProcess (byte[] result, string filename)
        {
            File.WriteAllBytes(filename, result);
        }

        #region Lazy Loading Prev And Next Tree

        /// <summary>
        /// Returns WaitForTree while a download is pending, TreeAvailable once prevTree is set, and
        /// ThereIsNoTree without prevRef. Otherwise it queues a download of the previous tree's
        /// stored file to a random name under "tmp", relative to the working directory, and returns
        /// WaitForTree, so it must be called again to see the result.
        /// </summary>
        public BravovikTreeWaitForTreeState WaitForPrevTree ()
        {
            if (this.isWaitingForPrevTree)
            {
                BravovikLogger.log.Info("CloudFileTree > WaitForPrevTree: is waiting for prevTree...");
                return BravovikTreeWaitForTreeState.WaitForTree;
            }
            if (this.prevTree != null)
            {
                BravovikLogger.log.Info("CloudFileTree > WaitForPrevTree: no reference for prevTree found!");
                return BravovikTreeWaitForTreeState.TreeAvailable;
            }
            if (this.prevRef == null)
            {
                BravovikLogger.log.Info("CloudFileTree > WaitForPrevTree: there is no tree!");
                return BravovikTreeWaitForTreeState.ThereIsNoTree;
            }
            // Set before queuing, so a second call while the download runs returns WaitForTree
            // instead of queuing again.
            this.isWaitingForPrevTree = true;
            Directory.CreateDirectory("tmp");
            string filePath = "tmp/" + RandomFunctions.GenerateRandom40BytesString();
            string[] chunkPaths = new string[this.prevRef.treeInfo.Chunks.Count];
            int count = 0;
            foreach (ChunkReference chunk in this.prevRef.treeInfo.Chunks)
            {
                chunkPaths[count++] = chunk.Path;
            }
            BravovikClassStatics.taskmanager.AddTask(new TaskData(TaskType.Download, this.prevRef.treeInfo, filePath));
            return BravovikTreeWaitForTreeState.WaitForTree;
        }

        /// <summary>
        /// Parses the file at filename through GetTreeFromJson, including its type check, then
        /// clears the wait flag. If parsing throws, the flag stays set, and later Wait calls keep
        /// returning WaitForTree.
        /// </summary>
        public void SetPrevTreeCallback (byte[] result, string filename)
        {
            this.prevTree = GetTreeFromJson(File.ReadAllText(filename));
            this.isWaitingForPrevTree = false;
        }

        /// <summary>
        /// Returns prevTree only when it is already loaded. The first call on an unloaded tree
        /// starts the download and returns null, as does a tree with no prevRef.
        /// </summary>
        public CloudFileTree GetPrevTree ()
        {
            if (this.WaitForPrevTree() == BravovikTreeWaitForTreeState.TreeAvailable)
            {
                return this.prevTree;
            }
            return null;
        }

        /// <summary>
        /// Sets the tree and reference directly without touching the wait flag, so while a download
        /// is pending WaitForPrevTree still reports WaitForTree.
        /// </summary>
        public void SetPrevTree (CloudFileTree tree, BravovikTreeReference reference)
        {
            this.prevTree = tree;
            this.prevRef = reference;
        }

        /// <summary>
        /// Same steps as WaitForPrevTree, using nextRef, nextTree and their own flag.
        /// </summary>
        public BravovikTreeWaitForTreeState WaitForNextTree ()
        {
            if (this.isWaitingForNextTree)
            {
                BravovikLogger.log.Info("CloudFileTree > WaitForNextTree: is waiting for nextTree...");
                return BravovikTreeWaitForTreeState.WaitForTree;
            }
            if (this.nextTree != null)
            {
                BravovikLogger.log.Info("CloudFileTree > WaitForNextTree: no reference for nextTree found!");
                return BravovikTreeWaitForTreeState.TreeAvailable;
            }
            if (this.nextRef == null)
            {
                BravovikLogger.log.Info("CloudFileTree > WaitForNextTree: there is no tree!");
                return BravovikTreeWaitForTreeState.ThereIsNoTree;
            }
            this.isWaitingForNextTree = true;
            Directory.CreateDirectory("tmp");
            string filePath = "tmp/" + RandomFunctions.GenerateRandom40BytesString();
            string[] chunkPaths = new string[this.nextRef.treeInfo.Chunks.Count];
            int count = 0;
            foreach (ChunkReference chunk in this.nextRef.treeInfo.Chunks)
            {
                chunkPaths[count++] = chunk.Path;
            }
            BravovikClassStatics.taskmanager.AddTask(new TaskData(TaskType.Download, this.nextRef.treeInfo, filePath));
            return BravovikTreeWaitForTreeState.WaitForTree;
        }

        /// <summary>
        /// Same as SetPrevTreeCallback, for the next tree.
        /// </summary>
        public void SetNextTreeCallback (byte[] result, string filename)
        {
            this.nextTree = GetTreeFromJson(File.ReadAllText(filename));
            this.isWaitingForNextTree = false;
        }

        /// <summary>
        /// Returns nextTree only once it is loaded; otherwise it may start the download and returns
        /// null.
        /// </summary>
        public CloudFileTree GetNextTree ()
        {
            if (this.WaitForNextTree() == BravovikTreeWaitForTreeState.TreeAvailable)
            {
                return this.nextTree;
            }
            return null;
        }

        public void SetNextTree (CloudFileTree tree, BravovikTreeReference reference)
        {
            this.nextTree = tree;
            this.nextRef = reference;
        }

        #endregion Lazy Loading Prev And Next Tree

        /// <summary>
        /// Lists every node below the root, one per line, as name -&gt; hash, followed by
        /// lastDifference when hasDifferences is true.
        /// </summary>
        public String DebugGetTextualTree (bool hasDifferences = false)
        {
            return "Tree: \n" + DebugDepthSearchGetTextualTree(this.root, 0, hasDifferences);
        }
        /// <summary>
        /// Prefixes one "+ " per depth level, so a file inside a subfolder's subfolder reads "+ +
        /// a.txt -&gt; h". A folder's children follow it directly.
        /// </summary>
        private String DebugDepthSearchGetTextualTree (BravovikTreeNode node, int depth, bool hasDifferences = false)
        {
            String returner = "";
            foreach (BravovikTreeNode child in node.children)
            {
                for (int i = depth; i > 0; i--)
                {
                    returner += "+ ";
                }
                returner += child.name + " -> " + child.hash + (hasDifferences ? ", " + child.lastDifference.ToString() : "") + "\n";
                if (child.type == BravovikTreeNodeType.Folder)
                {
                    returner += DebugDepthSearchGetTextualTree(child, depth + 1, hasDifferences);
                }
            }
            return returner;
        }
    }
}
