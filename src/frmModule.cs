using System;
using System.Windows.Forms;

namespace GestionCentreMontagePneus
{
    /// <summary>
    /// Fenêtre d'un module que frmLogin reprend après une identification (frmAgenda, frmClient,
    /// frmGardiennage) : elle suit le droit du groupe connecté sur ce module.
    /// </summary>
    public class frmModule : Form
    {
        private frmBase fBase;
        private int iColonneDroit;

        /// <param name="iColonneDroit">position du droit du module dans la table autorisation</param>
        public frmModule(string nom, string titre, int iColonneDroit)
        {
            this.Name = nom;
            this.Text = titre;
            this.iColonneDroit = iColonneDroit;
            fBase = (frmBase)Application.OpenForms["frmBase"];
        }

        public void TestPermission()
        {
            this.Enabled = fBase.Droit(iColonneDroit);
            fBase.dLastAction = DateTime.Now;
        }
    }
}
