namespace Bravovik.Shared.Core
{
    public class CoreStarter
    {
        /// <summary>
        /// Call at startup, before any code that relies on the data directory paths.
        /// </summary>
        public static void Initialize()
        {
            //we need access to directroy paths
            Shared.Core.Statics.BravovikDataStatics.Initialize();
        }
    }
}
