/*
 * Lays out the appointment-book window on frmModule: a tire field, a disabled quantity field and a
 * grid anchored on all four sides, so the grid grows with the window.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GestionCentreMontagePneus
{
    /// <summary>
    /// Agenda des rendez-vous : frmStock y met le pneus réservé (tbPneus) ; le module lui-même
    /// n'est pas dans ces sources.
    /// </summary>
    public class frmAgenda : frmModule
    {
        private Label label1;
        private Label label2;
        public TextBox tbPneus;
        public TextBox tbQuantite;
        public DataGridView dgvAgenda;

        public frmAgenda() : base("frmAgenda", "Agenda...", 4)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.tbPneus = new TextBox();
            this.label2 = new Label();
            this.tbQuantite = new TextBox();
            this.dgvAgenda = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAgenda)).BeginInit();
            this.SuspendLayout();
            this.label1.Location = new Point(8, 12);
            this.label1.Size = new Size(70, 20);
            this.label1.Text = "Pneus : ";
            this.tbPneus.Location = new Point(80, 10);
            this.tbPneus.Name = "tbPneus";
            this.tbPneus.Size = new Size(500, 20);
            this.label2.Location = new Point(590, 12);
            this.label2.Size = new Size(70, 20);
            this.label2.Text = "Quantité : ";
            this.tbQuantite.Enabled = false;
            this.tbQuantite.Location = new Point(660, 10);
            this.tbQuantite.Name = "tbQuantite";
            this.tbQuantite.Size = new Size(60, 20);
            this.dgvAgenda.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvAgenda.Location = new Point(8, 40);
            this.dgvAgenda.Name = "dgvAgenda";
            this.dgvAgenda.Size = new Size(980, 510);
            this.ClientSize = new Size(1000, 560);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbPneus);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbQuantite);
            this.Controls.Add(this.dgvAgenda);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAgenda)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
