/*
 * Pairs a tree reference with an active flag.
 */
namespace Bravovik.Shared.Core.DataStructures.SubStructures
{
	public class BravovikTreeReferenceData
	{
		public bool active;

		public BravovikTreeReference bravovikTreeReference;
	}
}
