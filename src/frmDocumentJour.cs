/*
 * Read-only grid that fills the window, with nine fixed text columns; the caller adds the rows,
 * and users can neither add nor delete them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GestionCentreMontagePneus
{
    /// <summary>
    /// Liste des documents du jour, remplie par frmFacturation.btDocumentJour_Click, avec une
    /// ligne de total à la fin.
    /// </summary>
    public class frmDocumentJour : Form
    {
        public DataGridView dgvListeDocument;

        public frmDocumentJour()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dgvListeDocument = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListeDocument)).BeginInit();
            this.SuspendLayout();
            this.dgvListeDocument.AllowUserToAddRows = false;
            this.dgvListeDocument.AllowUserToDeleteRows = false;
            this.dgvListeDocument.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            foreach (string colonne in new string[] { "Numéro", "Date", "Nom", "Prénom", "Véhicule", "Plaque", "Châssis", "Km", "Total TVAC" })
            {
                this.dgvListeDocument.Columns.Add(colonne, colonne);
            }
            this.dgvListeDocument.Dock = DockStyle.Fill;
            this.dgvListeDocument.Name = "dgvListeDocument";
            this.dgvListeDocument.ReadOnly = true;
            this.ClientSize = new Size(800, 300);
            this.Controls.Add(this.dgvListeDocument);
            this.Name = "frmDocumentJour";
            this.Text = "Documents du jour...";
            ((System.ComponentModel.ISupportInitialize)(this.dgvListeDocument)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
