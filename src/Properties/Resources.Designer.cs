namespace GestionCentreMontagePneus.Properties {
    
    
    /// <summary>
    ///   Accès typé aux ressources du programme (Resources.resx).
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("GestionCentreMontagePneus.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap gomme_16 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("gomme_16")));
            }
        }
    }
}
