/*
 * Add hides List.Add with new, so only calls made through a ControlledList reference reach it.
 */
using System.Collections.Generic;

namespace Bravovik.Shared.Core.DataStructures.SubStructures
{
	public class ControlledList<T> : List<T>
	{
		public new void Add(T item)
		{
			base.Add(item);
		}
	}
}
