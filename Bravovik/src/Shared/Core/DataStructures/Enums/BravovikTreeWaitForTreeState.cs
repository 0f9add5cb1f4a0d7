/*
 * Three states: no tree, waiting for a tree, tree available.
 */
namespace Bravovik.Shared.Core.DataStructures.Enums
{
    public enum BravovikTreeWaitForTreeState
    {
        ThereIsNoTree = 0,
        WaitForTree = 1,
        TreeAvailable = 2
    }
}
