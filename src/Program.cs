using System;
using System.Windows.Forms;

namespace GestionCentreMontagePneus
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée : la fenêtre principale, qui ouvre l'identification par-dessus elle.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmBase());
        }
    }
}
