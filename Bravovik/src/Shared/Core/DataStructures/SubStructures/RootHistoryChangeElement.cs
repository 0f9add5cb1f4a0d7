/*
 * Records one change at root level: its kind, the object type, the affected object and a numeric
 * timestamp.
 */
using Bravovik.Shared.Core.DataStructures.Enums;

namespace Bravovik.Shared.Core.DataStructures.SubStructures
{
	public class RootHistoryChangeElement
	{
		public int ID;

		public RootHistoryChangeType changeType;

		public RootHistoryObjectType objectType;

		public object objectReference;

		public long timestamp;
	}
}
