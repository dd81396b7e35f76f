namespace GestionCentreMontagePneus
{
    partial class frmFacturation
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFacturation));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.tbNom = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbPrenom = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbAdresse = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbCp = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbVille = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbPays = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbTva = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbPlaque = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbChassis = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbRem = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbKm = new System.Windows.Forms.TextBox();
            this.btEffacer = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btEffacerProduitService = new System.Windows.Forms.Button();
            this.btEffacerPneus = new System.Windows.Forms.Button();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblDateFacture = new System.Windows.Forms.Label();
            this.tbDate = new System.Windows.Forms.TextBox();
            this.lblNumFacture = new System.Windows.Forms.Label();
            this.tbNumero = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.lblTva21 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblTva6 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblTotHtva = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblTotTvaC = new System.Windows.Forms.Label();
            this.gbPneus = new System.Windows.Forms.GroupBox();
            this.cbSaison = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbMarque = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbDimension = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.dgvPneus = new System.Windows.Forms.DataGridView();
            this.gbProduitService = new System.Windows.Forms.GroupBox();
            this.dgvProduitService = new System.Windows.Forms.DataGridView();
            this.tbProduitService = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cbDocument = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btNouveauDocument = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btNumero = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btEnregistrer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btImprimer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btSupprimer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tbNumeroDocument = new System.Windows.Forms.ToolStripTextBox();
            this.btAfficher = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btDocumentJour = new System.Windows.Forms.ToolStripButton();
            this.dgvFacture = new System.Windows.Forms.DataGridView();
            this.idPneus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idProduit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Article = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pCatalogue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remise = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pVente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.affRemise = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Tva = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.gbPneus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPneus)).BeginInit();
            this.gbProduitService.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProduitService)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFacture)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Controls.Add(this.tbNom);
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.Controls.Add(this.tbPrenom);
            this.flowLayoutPanel1.Controls.Add(this.label3);
            this.flowLayoutPanel1.Controls.Add(this.tbAdresse);
            this.flowLayoutPanel1.Controls.Add(this.label4);
            this.flowLayoutPanel1.Controls.Add(this.tbCp);
            this.flowLayoutPanel1.Controls.Add(this.label5);
            this.flowLayoutPanel1.Controls.Add(this.tbVille);
            this.flowLayoutPanel1.Controls.Add(this.label6);
            this.flowLayoutPanel1.Controls.Add(this.tbPays);
            this.flowLayoutPanel1.Controls.Add(this.label7);
            this.flowLayoutPanel1.Controls.Add(this.tbTva);
            this.flowLayoutPanel1.Controls.Add(this.label9);
            this.flowLayoutPanel1.Controls.Add(this.cbPlaque);
            this.flowLayoutPanel1.Controls.Add(this.label8);
            this.flowLayoutPanel1.Controls.Add(this.tbChassis);
            this.flowLayoutPanel1.Controls.Add(this.label10);
            this.flowLayoutPanel1.Controls.Add(this.tbRem);
            this.flowLayoutPanel1.Controls.Add(this.label11);
            this.flowLayoutPanel1.Controls.Add(this.tbKm);
            this.flowLayoutPanel1.Controls.Add(this.btEffacer);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 71);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1181, 107);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.TabStop = true;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Location = new System.Drawing.Point(2, 5);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.label1.Size = new System.Drawing.Size(45, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Nom :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbNom
            // 
            this.tbNom.Location = new System.Drawing.Point(54, 7);
            this.tbNom.Margin = new System.Windows.Forms.Padding(5, 7, 5, 6);
            this.tbNom.Name = "tbNom";
            this.tbNom.Size = new System.Drawing.Size(175, 21);
            this.tbNom.TabIndex = 3;
            this.tbNom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNom_KeyDown);
            this.tbNom.Leave += new System.EventHandler(this.tbNom_Leave);
            this.tbNom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNom_KeyPress);
            this.tbNom.Enter += new System.EventHandler(this.tbNom_Enter);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(236, 5);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.label2.Size = new System.Drawing.Size(65, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "Prénom :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPrenom
            // 
            this.tbPrenom.Location = new System.Drawing.Point(308, 7);
            this.tbPrenom.Margin = new System.Windows.Forms.Padding(5, 7, 5, 6);
            this.tbPrenom.Name = "tbPrenom";
            this.tbPrenom.Size = new System.Drawing.Size(125, 21);
            this.tbPrenom.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(440, 5);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "Adresse :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAdresse
            // 
            this.tbAdresse.Location = new System.Drawing.Point(512, 7);
            this.tbAdresse.Margin = new System.Windows.Forms.Padding(5, 7, 5, 6);
            this.tbAdresse.Name = "tbAdresse";
            this.tbAdresse.Size = new System.Drawing.Size(150, 21);
            this.tbAdresse.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(669, 5);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.label4.Size = new System.Drawing.Size(45, 20);
            this.label4.TabIndex = 8;
            this.label4.Text = "C.P. :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCp
            // 
            this.tbCp.Location = new System.Drawing.Point(721, 7);
            this.tbCp.Margin = new System.Windows.Forms.Padding(5, 7, 5, 6);
            this.tbCp.Name = "tbCp";
            this.tbCp.Size = new System.Drawing.Size(50, 21);
            this.tbCp.TabIndex = 9;
            this.tbCp.Validated += new System.EventHandler(this.tbCp_Validated);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(778, 5);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.label5.Size = new System.Drawing.Size(43, 20);
            this.label5.TabIndex = 10;
            this.label5.Text = "Ville :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbVille
            // 
            this.tbVille.Location = new System.Drawing.Point(828, 7);
            this.tbVille.Margin = new System.Windows.Forms.Padding(5, 7, 5, 6);
            this.tbVille.Name = "tbVille";
            this.tbVille.Size = new System.Drawing.Size(125, 21);
            this.tbVille.TabIndex = 11;
            this.tbVille.Leave += new System.EventHandler(this.tbVille_Leave);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(960, 5);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.label6.Name = "label6";
            this.label6.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.label6.Size = new System.Drawing.Size(45, 20);
            this.label6.TabIndex = 12;
            this.label6.Text = "Pays :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPays
            // 
            this.tbPays.Location = new System.Drawing.Point(1012, 7);
            this.tbPays.Margin = new System.Windows.Forms.Padding(5, 7, 5, 6);
            this.tbPays.Name = "tbPays";
            this.tbPays.Size = new System.Drawing.Size(125, 21);
            this.tbPays.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(2, 39);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.label7.Name = "label7";
            this.label7.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.label7.Size = new System.Drawing.Size(65, 20);
            this.label7.TabIndex = 14;
            this.label7.Text = "N° TVA :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbTva
            // 
            this.flowLayoutPanel1.SetFlowBreak(this.tbTva, true);
            this.tbTva.Location = new System.Drawing.Point(74, 41);
            this.tbTva.Margin = new System.Windows.Forms.Padding(5, 7, 5, 6);
            this.tbTva.Name = "tbTva";
            this.tbTva.Size = new System.Drawing.Size(125, 21);
            this.tbTva.TabIndex = 15;
            this.tbTva.Leave += new System.EventHandler(this.tbTva_Leave);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(2, 73);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.label9.Name = "label9";
            this.label9.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.label9.Size = new System.Drawing.Size(74, 20);
            this.label9.TabIndex = 18;
            this.label9.Text = "N° Plaque :";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPlaque
            // 
            this.cbPlaque.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbPlaque.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbPlaque.FormattingEnabled = true;
            this.cbPlaque.Location = new System.Drawing.Point(83, 75);
            this.cbPlaque.Margin = new System.Windows.Forms.Padding(5, 7, 5, 6);
            this.cbPlaque.Name = "cbPlaque";
            this.cbPlaque.Size = new System.Drawing.Size(121, 21);
            this.cbPlaque.TabIndex = 17;
            this.cbPlaque.SelectedIndexChanged += new System.EventHandler(this.cbPlaque_SelectedIndexChanged);
            this.cbPlaque.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPlaque_KeyPress);
            this.cbPlaque.Validated += new System.EventHandler(this.cbPlaque_Validated);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(211, 73);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.label8.Name = "label8";
            this.label8.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.label8.Size = new System.Drawing.Size(80, 20);
            this.label8.TabIndex = 16;
            this.label8.Text = "N° Chassis :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbChassis
            // 
            this.tbChassis.Location = new System.Drawing.Point(298, 75);
            this.tbChassis.Margin = new System.Windows.Forms.Padding(5, 7, 5, 6);
            this.tbChassis.Name = "tbChassis";
            this.tbChassis.Size = new System.Drawing.Size(150, 21);
            this.tbChassis.TabIndex = 19;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(455, 73);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.label10.Name = "label10";
            this.label10.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.label10.Size = new System.Drawing.Size(45, 20);
            this.label10.TabIndex = 20;
            this.label10.Text = "Rem :";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbRem
            // 
            this.tbRem.Location = new System.Drawing.Point(507, 75);
            this.tbRem.Margin = new System.Windows.Forms.Padding(5, 7, 5, 6);
            this.tbRem.Name = "tbRem";
            this.tbRem.Size = new System.Drawing.Size(150, 21);
            this.tbRem.TabIndex = 21;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(664, 73);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.label11.Name = "label11";
            this.label11.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.label11.Size = new System.Drawing.Size(90, 20);
            this.label11.TabIndex = 22;
            this.label11.Text = "Kilométrage :";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbKm
            // 
            this.tbKm.Location = new System.Drawing.Point(761, 75);
            this.tbKm.Margin = new System.Windows.Forms.Padding(5, 7, 5, 6);
            this.tbKm.Name = "tbKm";
            this.tbKm.Size = new System.Drawing.Size(75, 21);
            this.tbKm.TabIndex = 23;
            // 
            // btEffacer
            // 
            this.btEffacer.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btEffacer.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.btEffacer.Image = global::GestionCentreMontagePneus.Properties.Resources.gomme_16;
            this.btEffacer.Location = new System.Drawing.Point(851, 74);
            this.btEffacer.Margin = new System.Windows.Forms.Padding(10, 6, 0, 0);
            this.btEffacer.Name = "btEffacer";
            this.btEffacer.Size = new System.Drawing.Size(113, 23);
            this.btEffacer.TabIndex = 24;
            this.btEffacer.Text = "Effacer";
            this.btEffacer.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.btEffacer, "Efface les informations du client");
            this.btEffacer.UseVisualStyleBackColor = true;
            this.btEffacer.Click += new System.EventHandler(this.btEffacer_Click);
            // 
            // btEffacerProduitService
            // 
            this.btEffacerProduitService.AutoSize = true;
            this.btEffacerProduitService.Image = global::GestionCentreMontagePneus.Properties.Resources.gomme_16;
            this.btEffacerProduitService.Location = new System.Drawing.Point(466, 18);
            this.btEffacerProduitService.Name = "btEffacerProduitService";
            this.btEffacerProduitService.Size = new System.Drawing.Size(26, 23);
            this.btEffacerProduitService.TabIndex = 2;
            this.toolTip1.SetToolTip(this.btEffacerProduitService, "Effacer le contenu des différents filtres ainsi que le résultat de la recherche");
            this.btEffacerProduitService.UseVisualStyleBackColor = true;
            this.btEffacerProduitService.Click += new System.EventHandler(this.btEffacerProduitService_Click);
            // 
            // btEffacerPneus
            // 
            this.btEffacerPneus.Image = global::GestionCentreMontagePneus.Properties.Resources.gomme_16;
            this.btEffacerPneus.Location = new System.Drawing.Point(615, 18);
            this.btEffacerPneus.Name = "btEffacerPneus";
            this.btEffacerPneus.Size = new System.Drawing.Size(26, 23);
            this.btEffacerPneus.TabIndex = 12;
            this.toolTip1.SetToolTip(this.btEffacerPneus, "Effacer le contenu des différents filtres ainsi que le résultat de la recherche");
            this.btEffacerPneus.UseVisualStyleBackColor = true;
            this.btEffacerPneus.Click += new System.EventHandler(this.btEffacerPneus_Click);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.LightSlateGray;
            this.flowLayoutPanel2.Controls.Add(this.lblDateFacture);
            this.flowLayoutPanel2.Controls.Add(this.tbDate);
            this.flowLayoutPanel2.Controls.Add(this.lblNumFacture);
            this.flowLayoutPanel2.Controls.Add(this.tbNumero);
            this.flowLayoutPanel2.Controls.Add(this.label16);
            this.flowLayoutPanel2.Controls.Add(this.lblTva21);
            this.flowLayoutPanel2.Controls.Add(this.label17);
            this.flowLayoutPanel2.Controls.Add(this.lblTva6);
            this.flowLayoutPanel2.Controls.Add(this.label18);
            this.flowLayoutPanel2.Controls.Add(this.lblTotHtva);
            this.flowLayoutPanel2.Controls.Add(this.label19);
            this.flowLayoutPanel2.Controls.Add(this.lblTotTvaC);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 437);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(1181, 33);
            this.flowLayoutPanel2.TabIndex = 3;
            // 
            // lblDateFacture
            // 
            this.lblDateFacture.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateFacture.ForeColor = System.Drawing.Color.White;
            this.lblDateFacture.Location = new System.Drawing.Point(3, 10);
            this.lblDateFacture.Margin = new System.Windows.Forms.Padding(3, 10, 0, 0);
            this.lblDateFacture.Name = "lblDateFacture";
            this.lblDateFacture.Size = new System.Drawing.Size(139, 13);
            this.lblDateFacture.TabIndex = 0;
            this.lblDateFacture.Text = "Date de la Facture : ";
            // 
            // tbDate
            // 
            this.tbDate.Location = new System.Drawing.Point(142, 7);
            this.tbDate.Margin = new System.Windows.Forms.Padding(0, 7, 10, 6);
            this.tbDate.Name = "tbDate";
            this.tbDate.Size = new System.Drawing.Size(120, 21);
            this.tbDate.TabIndex = 1;
            // 
            // lblNumFacture
            // 
            this.lblNumFacture.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumFacture.ForeColor = System.Drawing.Color.White;
            this.lblNumFacture.Location = new System.Drawing.Point(275, 10);
            this.lblNumFacture.Margin = new System.Windows.Forms.Padding(3, 10, 0, 0);
            this.lblNumFacture.Name = "lblNumFacture";
            this.lblNumFacture.Size = new System.Drawing.Size(108, 13);
            this.lblNumFacture.TabIndex = 2;
            this.lblNumFacture.Text = "N° de Facture : ";
            // 
            // tbNumero
            // 
            this.tbNumero.Location = new System.Drawing.Point(383, 7);
            this.tbNumero.Margin = new System.Windows.Forms.Padding(0, 7, 10, 6);
            this.tbNumero.Name = "tbNumero";
            this.tbNumero.Size = new System.Drawing.Size(120, 21);
            this.tbNumero.TabIndex = 3;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(516, 10);
            this.label16.Margin = new System.Windows.Forms.Padding(3, 10, 0, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(90, 13);
            this.label16.TabIndex = 4;
            this.label16.Text = "TVA à 21% :  ";
            // 
            // lblTva21
            // 
            this.lblTva21.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTva21.ForeColor = System.Drawing.Color.White;
            this.lblTva21.Location = new System.Drawing.Point(609, 10);
            this.lblTva21.Margin = new System.Windows.Forms.Padding(3, 10, 0, 0);
            this.lblTva21.Name = "lblTva21";
            this.lblTva21.Size = new System.Drawing.Size(75, 13);
            this.lblTva21.TabIndex = 5;
            this.lblTva21.Text = "0 €";
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(687, 10);
            this.label17.Margin = new System.Windows.Forms.Padding(3, 10, 0, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(90, 13);
            this.label17.TabIndex = 6;
            this.label17.Text = "TVA à 6% :  ";
            // 
            // lblTva6
            // 
            this.lblTva6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTva6.ForeColor = System.Drawing.Color.White;
            this.lblTva6.Location = new System.Drawing.Point(780, 10);
            this.lblTva6.Margin = new System.Windows.Forms.Padding(3, 10, 0, 0);
            this.lblTva6.Name = "lblTva6";
            this.lblTva6.Size = new System.Drawing.Size(75, 13);
            this.lblTva6.TabIndex = 7;
            this.lblTva6.Text = "0 €";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.White;
            this.label18.Location = new System.Drawing.Point(858, 10);
            this.label18.Margin = new System.Windows.Forms.Padding(3, 10, 0, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(90, 13);
            this.label18.TabIndex = 8;
            this.label18.Text = "Total HTVA : ";
            // 
            // lblTotHtva
            // 
            this.lblTotHtva.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotHtva.ForeColor = System.Drawing.Color.White;
            this.lblTotHtva.Location = new System.Drawing.Point(951, 10);
            this.lblTotHtva.Margin = new System.Windows.Forms.Padding(3, 10, 0, 0);
            this.lblTotHtva.Name = "lblTotHtva";
            this.lblTotHtva.Size = new System.Drawing.Size(75, 13);
            this.lblTotHtva.TabIndex = 9;
            this.lblTotHtva.Text = "0 €";
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label19.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.White;
            this.label19.Location = new System.Drawing.Point(1026, 7);
            this.label19.Margin = new System.Windows.Forms.Padding(0, 7, 0, 6);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(105, 21);
            this.label19.TabIndex = 10;
            this.label19.Text = "TOTAL TVAC : ";
            // 
            // lblTotTvaC
            // 
            this.lblTotTvaC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblTotTvaC.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotTvaC.ForeColor = System.Drawing.Color.White;
            this.lblTotTvaC.Location = new System.Drawing.Point(0, 41);
            this.lblTotTvaC.Margin = new System.Windows.Forms.Padding(0, 7, 10, 6);
            this.lblTotTvaC.Name = "lblTotTvaC";
            this.lblTotTvaC.Size = new System.Drawing.Size(120, 21);
            this.lblTotTvaC.TabIndex = 11;
            this.lblTotTvaC.Text = "0 €";
            // 
            // gbPneus
            // 
            this.gbPneus.BackColor = System.Drawing.SystemColors.Control;
            this.gbPneus.Controls.Add(this.cbSaison);
            this.gbPneus.Controls.Add(this.btEffacerPneus);
            this.gbPneus.Controls.Add(this.label15);
            this.gbPneus.Controls.Add(this.tbMarque);
            this.gbPneus.Controls.Add(this.label14);
            this.gbPneus.Controls.Add(this.tbDimension);
            this.gbPneus.Controls.Add(this.label13);
            this.gbPneus.Controls.Add(this.dgvPneus);
            this.gbPneus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbPneus.Location = new System.Drawing.Point(3, 217);
            this.gbPneus.Name = "gbPneus";
            this.gbPneus.Size = new System.Drawing.Size(645, 216);
            this.gbPneus.TabIndex = 1;
            this.gbPneus.TabStop = false;
            this.gbPneus.Text = "   Pneus   ";
            // 
            // cbSaison
            // 
            this.cbSaison.AutoCompleteCustomSource.AddRange(new string[] {
            "Eté",
            "Hiver",
            "4 Saisons"});
            this.cbSaison.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbSaison.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.cbSaison.FormattingEnabled = true;
            this.cbSaison.Items.AddRange(new object[] {
            "Eté",
            "Hiver",
            "4 Saisons"});
            this.cbSaison.Location = new System.Drawing.Point(484, 20);
            this.cbSaison.Name = "cbSaison";
            this.cbSaison.Size = new System.Drawing.Size(121, 21);
            this.cbSaison.TabIndex = 11;
            this.cbSaison.SelectedIndexChanged += new System.EventHandler(this.cbSaison_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(418, 23);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(60, 13);
            this.label15.TabIndex = 9;
            this.label15.Text = "Saisons :";
            // 
            // tbMarque
            // 
            this.tbMarque.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMarque.Location = new System.Drawing.Point(287, 20);
            this.tbMarque.Name = "tbMarque";
            this.tbMarque.Size = new System.Drawing.Size(125, 21);
            this.tbMarque.TabIndex = 8;
            this.tbMarque.TextChanged += new System.EventHandler(this.tbMarque_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(223, 23);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(58, 13);
            this.label14.TabIndex = 7;
            this.label14.Text = "Marque :";
            // 
            // tbDimension
            // 
            this.tbDimension.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDimension.Location = new System.Drawing.Point(88, 20);
            this.tbDimension.Name = "tbDimension";
            this.tbDimension.Size = new System.Drawing.Size(125, 21);
            this.tbDimension.TabIndex = 6;
            this.tbDimension.TextChanged += new System.EventHandler(this.tbDimension_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(6, 23);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(76, 13);
            this.label13.TabIndex = 5;
            this.label13.Text = "Dimension :";
            // 
            // dgvPneus
            // 
            this.dgvPneus.AllowUserToAddRows = false;
            this.dgvPneus.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvPneus.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPneus.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvPneus.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvPneus.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.InfoText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPneus.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPneus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPneus.EnableHeadersVisualStyles = false;
            this.dgvPneus.Location = new System.Drawing.Point(5, 47);
            this.dgvPneus.MultiSelect = false;
            this.dgvPneus.Name = "dgvPneus";
            this.dgvPneus.ReadOnly = true;
            this.dgvPneus.Size = new System.Drawing.Size(633, 163);
            this.dgvPneus.TabIndex = 4;
            this.dgvPneus.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvRecherche_MouseDoubleClick);
            // 
            // gbProduitService
            // 
            this.gbProduitService.Controls.Add(this.dgvProduitService);
            this.gbProduitService.Controls.Add(this.btEffacerProduitService);
            this.gbProduitService.Controls.Add(this.tbProduitService);
            this.gbProduitService.Controls.Add(this.label12);
            this.gbProduitService.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbProduitService.Location = new System.Drawing.Point(654, 217);
            this.gbProduitService.Name = "gbProduitService";
            this.gbProduitService.Size = new System.Drawing.Size(635, 216);
            this.gbProduitService.TabIndex = 2;
            this.gbProduitService.TabStop = false;
            this.gbProduitService.Text = "   Produit et Service   ";
            // 
            // dgvProduitService
            // 
            this.dgvProduitService.AllowUserToAddRows = false;
            this.dgvProduitService.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvProduitService.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvProduitService.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvProduitService.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvProduitService.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.InfoText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProduitService.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvProduitService.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProduitService.EnableHeadersVisualStyles = false;
            this.dgvProduitService.Location = new System.Drawing.Point(5, 47);
            this.dgvProduitService.MultiSelect = false;
            this.dgvProduitService.Name = "dgvProduitService";
            this.dgvProduitService.ReadOnly = true;
            this.dgvProduitService.Size = new System.Drawing.Size(625, 163);
            this.dgvProduitService.TabIndex = 3;
            this.dgvProduitService.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvRecherche_MouseDoubleClick);
            // 
            // tbProduitService
            // 
            this.tbProduitService.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbProduitService.Location = new System.Drawing.Point(215, 20);
            this.tbProduitService.Name = "tbProduitService";
            this.tbProduitService.Size = new System.Drawing.Size(245, 21);
            this.tbProduitService.TabIndex = 1;
            this.tbProduitService.TextChanged += new System.EventHandler(this.tbProduitService_TextChanged);
            this.tbProduitService.Click += new System.EventHandler(this.tbProduitService_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(7, 23);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(202, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Produit ou Service à rechercher : ";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.LightSlateGray;
            this.toolStrip1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(48, 48);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.cbDocument,
            this.toolStripSeparator1,
            this.btNouveauDocument,
            this.toolStripSeparator2,
            this.btNumero,
            this.toolStripSeparator3,
            this.btEnregistrer,
            this.toolStripSeparator4,
            this.btImprimer,
            this.toolStripSeparator5,
            this.btSupprimer,
            this.toolStripSeparator6,
            this.tbNumeroDocument,
            this.btAfficher,
            this.toolStripSeparator7,
            this.btDocumentJour});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1184, 68);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(44, 65);
            this.toolStripLabel1.Text = "Type :";
            // 
            // cbDocument
            // 
            this.cbDocument.AutoCompleteCustomSource.AddRange(new string[] {
            "facture",
            "mecanique"});
            this.cbDocument.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbDocument.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbDocument.BackColor = System.Drawing.Color.Lime;
            this.cbDocument.Font = new System.Drawing.Font("Verdana", 8F);
            this.cbDocument.Items.AddRange(new object[] {
            "facture",
            "mecanique"});
            this.cbDocument.Name = "cbDocument";
            this.cbDocument.Size = new System.Drawing.Size(121, 68);
            this.cbDocument.Tag = "";
            this.cbDocument.Text = "facture";
            this.cbDocument.SelectedIndexChanged += new System.EventHandler(this.cbDocument_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 68);
            // 
            // btNouveauDocument
            // 
            this.btNouveauDocument.ForeColor = System.Drawing.Color.White;
            this.btNouveauDocument.Image = ((System.Drawing.Image)(resources.GetObject("btNouveauDocument.Image")));
            this.btNouveauDocument.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btNouveauDocument.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.btNouveauDocument.Name = "btNouveauDocument";
            this.btNouveauDocument.Size = new System.Drawing.Size(61, 65);
            this.btNouveauDocument.Text = "Nouveau";
            this.btNouveauDocument.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btNouveauDocument.Click += new System.EventHandler(this.btNouveauDocument_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 68);
            // 
            // btNumero
            // 
            this.btNumero.ForeColor = System.Drawing.Color.White;
            this.btNumero.Image = ((System.Drawing.Image)(resources.GetObject("btNumero.Image")));
            this.btNumero.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btNumero.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.btNumero.Name = "btNumero";
            this.btNumero.Size = new System.Drawing.Size(56, 65);
            this.btNumero.Text = "Numero";
            this.btNumero.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btNumero.Click += new System.EventHandler(this.btNumero_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 68);
            // 
            // btEnregistrer
            // 
            this.btEnregistrer.ForeColor = System.Drawing.Color.White;
            this.btEnregistrer.Image = ((System.Drawing.Image)(resources.GetObject("btEnregistrer.Image")));
            this.btEnregistrer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btEnregistrer.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.btEnregistrer.Name = "btEnregistrer";
            this.btEnregistrer.Size = new System.Drawing.Size(69, 65);
            this.btEnregistrer.Text = "Enregister";
            this.btEnregistrer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btEnregistrer.Click += new System.EventHandler(this.btEnregistrer_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 68);
            // 
            // btImprimer
            // 
            this.btImprimer.ForeColor = System.Drawing.Color.White;
            this.btImprimer.Image = ((System.Drawing.Image)(resources.GetObject("btImprimer.Image")));
            this.btImprimer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btImprimer.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.btImprimer.Name = "btImprimer";
            this.btImprimer.Size = new System.Drawing.Size(65, 65);
            this.btImprimer.Text = "Imprimer";
            this.btImprimer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btImprimer.Click += new System.EventHandler(this.btImprimer_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 68);
            // 
            // btSupprimer
            // 
            this.btSupprimer.ForeColor = System.Drawing.Color.White;
            this.btSupprimer.Image = ((System.Drawing.Image)(resources.GetObject("btSupprimer.Image")));
            this.btSupprimer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btSupprimer.Name = "btSupprimer";
            this.btSupprimer.Size = new System.Drawing.Size(52, 65);
            this.btSupprimer.Text = "Effacer";
            this.btSupprimer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btSupprimer.Click += new System.EventHandler(this.btSupprimer_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 68);
            // 
            // tbNumeroDocument
            // 
            this.tbNumeroDocument.Margin = new System.Windows.Forms.Padding(20, 0, 1, 0);
            this.tbNumeroDocument.Name = "tbNumeroDocument";
            this.tbNumeroDocument.Size = new System.Drawing.Size(200, 68);
            this.tbNumeroDocument.ToolTipText = "Numéro du document à afficher";
            this.tbNumeroDocument.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumeroDocument_KeyPress);
            this.tbNumeroDocument.TextChanged += new System.EventHandler(this.tbNumeroDocument_TextChanged);
            // 
            // btAfficher
            // 
            this.btAfficher.ForeColor = System.Drawing.Color.White;
            this.btAfficher.Image = ((System.Drawing.Image)(resources.GetObject("btAfficher.Image")));
            this.btAfficher.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btAfficher.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.btAfficher.Name = "btAfficher";
            this.btAfficher.Size = new System.Drawing.Size(115, 65);
            this.btAfficher.Text = "Afficher la Facture";
            this.btAfficher.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btAfficher.Click += new System.EventHandler(this.btAfficher_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 68);
            // 
            // btDocumentJour
            // 
            this.btDocumentJour.ForeColor = System.Drawing.Color.White;
            this.btDocumentJour.Image = ((System.Drawing.Image)(resources.GetObject("btDocumentJour.Image")));
            this.btDocumentJour.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btDocumentJour.Name = "btDocumentJour";
            this.btDocumentJour.Size = new System.Drawing.Size(56, 65);
            this.btDocumentJour.Text = "Jounrée";
            this.btDocumentJour.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btDocumentJour.Click += new System.EventHandler(this.btDocumentJour_Click);
            // 
            // dgvFacture
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvFacture.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFacture.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvFacture.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFacture.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idPneus,
            this.idProduit,
            this.Article,
            this.Quantite,
            this.pCatalogue,
            this.Remise,
            this.pVente,
            this.pTotal,
            this.affRemise,
            this.Tva});
            this.dgvFacture.Location = new System.Drawing.Point(3, 474);
            this.dgvFacture.MultiSelect = false;
            this.dgvFacture.Name = "dgvFacture";
            this.dgvFacture.Size = new System.Drawing.Size(1169, 84);
            this.dgvFacture.TabIndex = 7;
            this.dgvFacture.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFacture_CellEndEdit);
            // 
            // idPneus
            // 
            this.idPneus.HeaderText = "ID Pneus";
            this.idPneus.Name = "idPneus";
            // 
            // idProduit
            // 
            this.idProduit.HeaderText = "ID Produit";
            this.idProduit.Name = "idProduit";
            // 
            // Article
            // 
            this.Article.HeaderText = "Article";
            this.Article.MaxInputLength = 256;
            this.Article.Name = "Article";
            this.Article.Width = 350;
            // 
            // Quantite
            // 
            this.Quantite.HeaderText = "Quantité";
            this.Quantite.Name = "Quantite";
            // 
            // pCatalogue
            // 
            dataGridViewCellStyle7.NullValue = null;
            this.pCatalogue.DefaultCellStyle = dataGridViewCellStyle7;
            this.pCatalogue.HeaderText = "Prix Catalogue";
            this.pCatalogue.Name = "pCatalogue";
            // 
            // Remise
            // 
            dataGridViewCellStyle8.NullValue = null;
            this.Remise.DefaultCellStyle = dataGridViewCellStyle8;
            this.Remise.HeaderText = "Remise (%)";
            this.Remise.Name = "Remise";
            // 
            // pVente
            // 
            dataGridViewCellStyle9.NullValue = null;
            this.pVente.DefaultCellStyle = dataGridViewCellStyle9;
            this.pVente.HeaderText = "Prix de Vente";
            this.pVente.Name = "pVente";
            // 
            // pTotal
            // 
            dataGridViewCellStyle10.NullValue = null;
            this.pTotal.DefaultCellStyle = dataGridViewCellStyle10;
            this.pTotal.HeaderText = "Prix Total HTVA";
            this.pTotal.Name = "pTotal";
            // 
            // affRemise
            // 
            this.affRemise.FalseValue = "non";
            this.affRemise.HeaderText = "Afficher Remise";
            this.affRemise.IndeterminateValue = "";
            this.affRemise.Name = "affRemise";
            this.affRemise.TrueValue = "oui";
            // 
            // Tva
            // 
            this.Tva.HeaderText = "TVA";
            this.Tva.Items.AddRange(new object[] {
            "21",
            "6",
            "0"});
            this.Tva.Name = "Tva";
            // 
            // frmFacturation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 562);
            this.Controls.Add(this.dgvFacture);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.gbProduitService);
            this.Controls.Add(this.gbPneus);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimumSize = new System.Drawing.Size(1200, 600);
            this.Name = "frmFacturation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmFacturation";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmFacturation_Load);
            this.Enter += new System.EventHandler(this.frmFacturation_Enter);
            this.Resize += new System.EventHandler(this.frmFacturation_Resize);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.gbPneus.ResumeLayout(false);
            this.gbPneus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPneus)).EndInit();
            this.gbProduitService.ResumeLayout(false);
            this.gbProduitService.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProduitService)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFacture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbNom;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbPrenom;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox tbAdresse;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox tbCp;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox tbVille;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox tbPays;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox tbTva;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox tbChassis;
        public System.Windows.Forms.Label label9;
        public System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox tbRem;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox tbKm;
        public System.Windows.Forms.Button btEffacer;
        public System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        public System.Windows.Forms.Label lblDateFacture;
        public System.Windows.Forms.TextBox tbDate;
        public System.Windows.Forms.Label lblNumFacture;
        public System.Windows.Forms.TextBox tbNumero;
        public System.Windows.Forms.GroupBox gbPneus;
        public System.Windows.Forms.GroupBox gbProduitService;
        public System.Windows.Forms.TextBox tbProduitService;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.Button btEffacerProduitService;
        public System.Windows.Forms.DataGridView dgvProduitService;
        public System.Windows.Forms.DataGridView dgvPneus;
        public System.Windows.Forms.Label label15;
        public System.Windows.Forms.TextBox tbMarque;
        public System.Windows.Forms.Label label14;
        public System.Windows.Forms.TextBox tbDimension;
        public System.Windows.Forms.Label label13;
        public System.Windows.Forms.Button btEffacerPneus;
        public System.Windows.Forms.ComboBox cbSaison;
        public System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripButton btNouveauDocument;
        public System.Windows.Forms.ToolStripLabel toolStripLabel1;
        public System.Windows.Forms.ToolStripComboBox cbDocument;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.ToolStripButton btNumero;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public System.Windows.Forms.ToolStripButton btEnregistrer;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        public System.Windows.Forms.ToolStripButton btImprimer;
        public System.Windows.Forms.DataGridView dgvFacture;
        public System.Windows.Forms.ComboBox cbPlaque;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        public System.Windows.Forms.ToolStripButton btSupprimer;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        public System.Windows.Forms.ToolStripTextBox tbNumeroDocument;
        public System.Windows.Forms.ToolStripButton btAfficher;
        public System.Windows.Forms.Label label16;
        public System.Windows.Forms.Label lblTva21;
        public System.Windows.Forms.Label label17;
        public System.Windows.Forms.Label lblTva6;
        public System.Windows.Forms.Label label18;
        public System.Windows.Forms.Label lblTotHtva;
        public System.Windows.Forms.Label label19;
        public System.Windows.Forms.Label lblTotTvaC;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton btDocumentJour;
        private System.Windows.Forms.DataGridViewTextBoxColumn idPneus;
        private System.Windows.Forms.DataGridViewTextBoxColumn idProduit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Article;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantite;
        private System.Windows.Forms.DataGridViewTextBoxColumn pCatalogue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remise;
        private System.Windows.Forms.DataGridViewTextBoxColumn pVente;
        private System.Windows.Forms.DataGridViewTextBoxColumn pTotal;
        private System.Windows.Forms.DataGridViewCheckBoxColumn affRemise;
        private System.Windows.Forms.DataGridViewComboBoxColumn Tva;
    }
}
