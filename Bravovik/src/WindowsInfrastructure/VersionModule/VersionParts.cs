namespace Bravovik.WindowsInfrastructure.VersionModule {
    public enum VersionParts
    {
        /// <summary>
        /// SolteRel is 0 and the default, and BravovikUpdater is 1.
        /// </summary>
        SolteRel, BravovikUpdater
    }
}
