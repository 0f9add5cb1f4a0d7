/*
 * Three release states; RELEASE is zero, so it is the default.
 */
namespace Bravovik.WindowsInfrastructure.VersionModule {
    public enum VersionState
    {
        RELEASE, BETA, ALPHA
    }
}
