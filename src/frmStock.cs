/*
 * Declares the controls of a stock form and a few working fields, and releases the form's
 * component container when the form is disposed. The controls are a tab control with three pages,
 * two toolbars, two data grids, a flow layout panel, a group box, buttons, and many text boxes,
 * most of them paired with a label. Only mSql and the three public flags get a value where they
 * are declared; every other field keeps its type's default value. The class is partial, so these
 * members merge with the other declarations of frmStock into one class.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using MySql.Data.MySqlClient;
using System.Drawing.Drawing2D;
using System.Resources;

namespace GestionCentreMontagePneus
{
    public partial class frmStock : Form
    {
        /// <summary>
        /// Container whose contents Dispose releases; Dispose checks it for null first, so it may
        /// be left unassigned without causing an error.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// The tab control and the three TabPage fields declared after it (tabPage1, tabPage2 and
        /// tabPage3) are independent fields; nothing declared here places the pages inside the
        /// control.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlStock;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        /// <summary>
        /// The button and separator fields from here down to btSupPneus alternate, and
        /// ToolStripSeparator draws the gap between neighbouring toolbar items.
        /// </summary>
        private System.Windows.Forms.ToolStripButton btAjtPneus;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btModPneus;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btSupPneus;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox cbSaison;
        private System.Windows.Forms.ToolStripLabel lblrechPneus;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripTextBox tbDimension;
        private System.Windows.Forms.ToolStripTextBox tbMarque;
        private System.Windows.Forms.ToolStripTextBox tbProfil;
        /// <summary>
        /// dgvStockPneus and dgvStockProduit are the form's two DataGridView fields.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvStockPneus;
        private System.Windows.Forms.ToolStripButton btEffacer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btReservation;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Starting here, each TextBox field is declared next to a Label field, in pairs down to
        /// tPrixTarif and label20.
        /// </summary>
        private System.Windows.Forms.TextBox tMarque;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tDiametre;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tHauteur;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tLargeur;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tSaison;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tType;
        private System.Windows.Forms.TextBox tRunFlat;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tProfil;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tIV;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tIC2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tIC;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tCarbu;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tCatBruit;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tBruit;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tAdhe;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tRem;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tEan;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tIp;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tCom;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tReservation;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox tStock;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox tPrixTarif;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btAnnuler;
        private System.Windows.Forms.Button btSavePneus;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripTextBox tbProduitOuService;
        private System.Windows.Forms.ToolStripLabel lblrechProduit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton btAjtProduit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton btModProduit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton btSupProduit;
        private System.Windows.Forms.DataGridView dgvStockProduit;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btAnnulerProduit;
        private System.Windows.Forms.Button btSauvProduit;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox tbPrix;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox tbStock;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox tbType;
        private System.Windows.Forms.Label label24;
        /// <summary>
        /// tDhrMajTarif and label27 form one more text box and label pair, separate from the
        /// earlier groups.
        /// </summary>
        private System.Windows.Forms.TextBox tDhrMajTarif;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        private System.Windows.Forms.ToolStripComboBox cbType;
        private System.Windows.Forms.ToolStripButton btDispoStock;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label28;
        /// <summary>
        /// The eight tbMajRapSt_ text boxes share a prefix, and eight labels, label28 to label35,
        /// are declared among them.
        /// </summary>
        private System.Windows.Forms.TextBox tbMajRapSt_Marque;
        private System.Windows.Forms.TextBox tbMajRapSt_Quantite;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox tbMajRapSt_IndVit;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox tbMajRapSt_IndCharge;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox tbMajRapSt_Diametre;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox tbMajRapSt_Hauteur;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox tbMajRapSt_Largeur;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox tbMajRapSt_Profil;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button btAnnulerMajRapStock;
        private System.Windows.Forms.Button btMajRapStock;
        private System.Windows.Forms.Label lblMAJRapStock;

        #region variables et icones
        /// <summary>
        /// Declared with no value, so it is null until some code assigns an icon.
        /// </summary>
        private System.Drawing.Icon ico;
        /// <summary>
        /// A field initializer runs before the constructor body, so each frmStock instance has its
        /// own Mysql object by the time the constructor starts.
        /// </summary>
        private Mysql mSql = new Mysql();
        /// <summary>
        /// fBase and fAgenda hold references to other forms and stay null until they are assigned.
        /// </summary>
        private frmBase fBase;
        private frmAgenda fAgenda;
        /// <summary>
        /// PneusId and ProduitId are int fields, so they start at 0 until they are set.
        /// </summary>
        private int PneusId;
        private int ProduitId;
        /// <summary>
        /// A default System.Drawing.Color equals Color.Empty, so cCellule holds no colour until
        /// something sets it.
        /// </summary>
        public System.Drawing.Color cCellule;

        /// <summary>
        /// These three public flags start false, and other classes can read or change them.
        /// </summary>
        public bool fermetureFrmStock = false;
        public bool affPrixCal = false;
        public bool affPrixTarif = false;


        #endregion

        /// <summary>
        /// The disposing argument is true when Dispose is called directly and false when it is
        /// called from a finalizer. The contained components are released only in the first case,
        /// because during finalization other managed objects may already have been collected.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check lets disposal run safely when components was never assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called in every case, so the Form base class releases its own window and resources
            // whether or not components existed.
            base.Dispose(disposing);
        }
    }
}
