namespace GestionCentreMontagePneus
{
    /// <summary>
    /// Gestion des clients : le module lui-même n'est pas dans ces sources.
    /// </summary>
    public class frmClient : frmModule
    {
        public frmClient() : base("frmClient", "Gestion des clients...", 2)
        {
        }
    }
}
