/*
 * Records one tree change by its kind, the object type, the old and new path and when it happened.
 */
using System;
using Bravovik.Shared.Core.DataStructures.Enums;

namespace Bravovik.Shared.Core.DataStructures.SubStructures
{
	public class TreeHistoryChangeElement
	{
		public int ID;

		public BravovikTreeChangeType changeType;

		public TreeHistoryObjectType objectType;

		public string path;

		public string newpath;

		public DateTime timestamp;
	}
}
