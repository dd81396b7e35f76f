/*
 * Main MDI window. The constructor styles the eight module buttons, which all start disabled; Load
 * purges old log rows, and Shown opens the login form over the window. A one-second timer reopens
 * the login once dLastAction is older than the configured delay, and OuvrirModule refreshes
 * dLastAction. Droit answers each rights question by querying the autorisation row for
 * UserGroupId, except for Administrateur, which needs no query.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace GestionCentreMontagePneus
{
    /// <summary>
    /// Fenêtre principale (MDI) : les boutons des modules, allumés par frmLogin.Config_frmBase
    /// selon le groupe de l'utilisateur connecté.
    /// </summary>
    public class frmBase : Form
    {
        private IContainer components;
        private FlowLayoutPanel flowLayoutPanel1;
        public Button btClient;
        public Button btStock;
        public Button btAgenda;
        public Button btFacturation;
        public Button btGardiennage;
        public Button btStatistique;
        public Button btUtilisateur;
        public Button btConfiguration;
        private ToolTip toolTip1;
        /// <summary>
        /// Ticks every 1000 ms, so the login comes back at most about a second after the delay runs
        /// out.
        /// </summary>
        private Timer tInactivite;

        /// <summary>
        /// Heure de la dernière action, écrite par chaque gestionnaire des fenêtres.
        /// </summary>
        public DateTime dLastAction = DateTime.Now;
        /// <summary>
        /// User, UserGroup and UserGroupId are public and start empty; Droit and Autorisation read
        /// the group fields, so rights only mean something once those fields are set.
        /// </summary>
        public string User = "";
        public string UserGroup = "";
        public string UserGroupId = "";

        private Mysql mSql = new Mysql();
        private AppDesign dApp = new AppDesign();

        public frmBase()
        {
            InitializeComponent();

            dApp.DesignButton(btClient, "", "Clients", toolTip1, "Gestion des clients");
            dApp.DesignButton(btStock, "", "Stock", toolTip1, "Gestion du stock des pneus, produits et services");
            dApp.DesignButton(btAgenda, "", "Agenda", toolTip1, "Agenda des rendez-vous");
            dApp.DesignButton(btFacturation, "", "Facturation", toolTip1, "Factures pneus et factures mécanique");
            dApp.DesignButton(btGardiennage, "", "Gardiennage", toolTip1, "Gardiennage des pneus");
            dApp.DesignButton(btStatistique, "", "Statistiques", toolTip1, "Statistiques");
            dApp.DesignButton(btUtilisateur, "", "Utilisateurs", toolTip1, "Gestion des utilisateurs");
            dApp.DesignButton(btConfiguration, "", "Configuration", toolTip1, "Configuration du programme");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.btClient = new Button();
            this.btStock = new Button();
            this.btAgenda = new Button();
            this.btFacturation = new Button();
            this.btGardiennage = new Button();
            this.btStatistique = new Button();
            this.btUtilisateur = new Button();
            this.btConfiguration = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.tInactivite = new Timer(this.components);
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = Color.LightSlateGray;
            this.flowLayoutPanel1.Controls.AddRange(new Control[] { this.btClient, this.btStock, this.btAgenda, this.btFacturation, this.btGardiennage, this.btStatistique, this.btUtilisateur, this.btConfiguration });
            this.flowLayoutPanel1.Dock = DockStyle.Left;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(160, 562);
            foreach (Button bt in new Button[] { this.btClient, this.btStock, this.btAgenda, this.btFacturation, this.btGardiennage, this.btStatistique, this.btUtilisateur, this.btConfiguration })
            {
                bt.Enabled = false;
                bt.Width = 156;
            }
            this.btClient.Name = "btClient";
            this.btStock.Name = "btStock";
            this.btStock.Click += new EventHandler(this.btStock_Click);
            this.btAgenda.Name = "btAgenda";
            this.btFacturation.Name = "btFacturation";
            this.btFacturation.Click += new EventHandler(this.btFacturation_Click);
            this.btGardiennage.Name = "btGardiennage";
            this.btStatistique.Name = "btStatistique";
            this.btUtilisateur.Name = "btUtilisateur";
            this.btConfiguration.Name = "btConfiguration";
            // 
            // tInactivite
            // 
            this.tInactivite.Interval = 1000;
            this.tInactivite.Enabled = true;
            this.tInactivite.Tick += new EventHandler(this.tInactivite_Tick);
            // 
            // frmBase
            // 
            this.ClientSize = new Size(1348, 562);
            this.Controls.Add(this.flowLayoutPanel1);
            this.IsMdiContainer = true;
            this.Name = "frmBase";
            this.Text = "Gestion d'un centre de montage de pneus";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.frmBase_Load);
            this.Shown += new EventHandler(this.frmBase_Shown);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A missing purge_log_jour key makes Trim throw, and a non-numeric value makes
        /// Convert.ToInt32 throw, both before the window appears.
        /// </summary>
        private void frmBase_Load(object sender, EventArgs e)
        {
            // Purge des log plus anciens que le nombre de jours de la configuration
            mSql.PurgeLog(Convert.ToInt32(ConfigurationManager.AppSettings["purge_log_jour"].Trim()));
        }

        /// <summary>
        /// The login opens on Shown rather than Load, so its owner is an already visible main
        /// window.
        /// </summary>
        private void frmBase_Shown(object sender, EventArgs e)
        {
            new frmLogin().Show(this);
        }

        /// <summary>
        /// Après le délai d'inactivité de la configuration (en minutes), l'identification revient
        /// par-dessus les fenêtres ouvertes ; une seule à la fois.
        /// </summary>
        private void tInactivite_Tick(object sender, EventArgs e)
        {
            // Checking OpenForms keeps only one login open even though this runs every second.
            // Example: with a 15-minute delay and a last action 16 minutes ago, 16 > 15 opens the
            // login, and later ticks find it open and do nothing.
            if (Application.OpenForms["frmLogin"] == null
                && DateTime.Now - dLastAction > TimeSpan.FromMinutes(Convert.ToDouble(ConfigurationManager.AppSettings["delai_inactivite"].Trim())))
            {
                new frmLogin().Show(this);
            }
        }

        private void btStock_Click(object sender, EventArgs e)
        {
            OuvrirModule<frmStock>();
        }

        private void btFacturation_Click(object sender, EventArgs e)
        {
            OuvrirModule<frmFacturation>();
        }

        /// <summary>
        /// Ouvre le module dans la fenêtre principale, ou reprend celui qui est déjà ouvert.
        /// </summary>
        private void OuvrirModule<T>() where T : Form, new()
        {
            dLastAction = DateTime.Now;
            // The lookup uses the type name, so it finds the open instance only when the form's
            // Name equals its class name; otherwise each click creates another instance.
            Form fModule = Application.OpenForms[typeof(T).Name];
            if (fModule == null)
            {
                fModule = new T();
                fModule.MdiParent = this;
            }
            fModule.Show();
            fModule.Activate();
        }

        /// <summary>
        /// Remplit ds (table "resultat") avec la ligne d'autorisation du groupe connecté.
        /// </summary>
        public DataSet Autorisation(DataSet ds)
        {
            return mSql.seldata("select * from autorisation where gid = @gid", ds, "resultat", new MySqlParameter("@gid", UserGroupId));
        }

        /// <summary>
        /// Droit du groupe connecté sur un module, par la position de sa colonne dans la table
        /// autorisation (2 client, 3 stock, 4 agenda, ...). "Administrateur" a tous les droits.
        /// </summary>
        public bool Droit(int iColonne)
        {
            if (UserGroup == "Administrateur")
            {
                return true;
            }
            // Each call runs a fresh query. The result is false unless exactly one row comes back,
            // and the cell at iColonne must print as "True", which is how a boolean value prints.
            // For example, Droit(3) checks the stock column.
            DataSet ds = Autorisation(new DataSet());
            return ds.Tables.Contains("resultat") && ds.Tables["resultat"].Rows.Count == 1
                && ds.Tables["resultat"].Rows[0][iColonne].ToString() == "True";
        }
    }
}
