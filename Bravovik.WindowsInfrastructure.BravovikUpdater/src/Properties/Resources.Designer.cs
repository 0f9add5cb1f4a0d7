namespace Bravovik.WindowsInfrastructure.BravovikUpdater.Properties {
    /// <summary>
    ///   A strongly-typed resource class for the four images Form1 shows (Resources.resx).
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Bravovik.WindowsInfrastructure.BravovikUpdater.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap minimizeNEU_18x18 => (System.Drawing.Bitmap)ResourceManager.GetObject("minimizeNEU_18x18");
        
        internal static System.Drawing.Bitmap closeNEU_18x18 => (System.Drawing.Bitmap)ResourceManager.GetObject("closeNEU_18x18");
        
        internal static System.Drawing.Bitmap BravovikUp_Header_108x20 => (System.Drawing.Bitmap)ResourceManager.GetObject("BravovikUp_Header_108x20");
        
        internal static System.Drawing.Bitmap Launcher_UP => (System.Drawing.Bitmap)ResourceManager.GetObject("Launcher_UP");
    }
}
