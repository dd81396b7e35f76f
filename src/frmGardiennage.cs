namespace GestionCentreMontagePneus
{
    /// <summary>
    /// Gardiennage des pneus : le module lui-même n'est pas dans ces sources.
    /// </summary>
    public class frmGardiennage : frmModule
    {
        public frmGardiennage() : base("frmGardiennage", "Gardiennage des pneus...", 6)
        {
        }
    }
}
