/*
 * Background image choices: cloud 0, harddrive 1 and blur 2.
 */
namespace Bravovik.Systems.BravovikBackup.Enums
{
    public enum BackgroundImageEnum
    {
        cloud = 0,
        harddrive = 1,
        blur = 2
    }
}
