using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace GestionCentreMontagePneus
{
    public partial class frmStock : Form
    {
        /// <summary>
        /// Designer layout; edit handlers, not this body, since the designer regenerates it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStock));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabControlStock = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.tMarque = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tType = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tSaison = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tLargeur = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tHauteur = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tDiametre = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tIC = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tIC2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tIV = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tProfil = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tRunFlat = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tCarbu = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tAdhe = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tBruit = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tCatBruit = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tRem = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tCom = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tIp = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tEan = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tPrixTarif = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tDhrMajTarif = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tStock = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tReservation = new System.Windows.Forms.TextBox();
            this.btSavePneus = new System.Windows.Forms.Button();
            this.btAnnuler = new System.Windows.Forms.Button();
            this.dgvStockPneus = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tbDimension = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.tbMarque = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.tbProfil = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.cbType = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cbSaison = new System.Windows.Forms.ToolStripComboBox();
            this.lblrechPneus = new System.Windows.Forms.ToolStripLabel();
            this.btEffacer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btAjtPneus = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btModPneus = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btSupPneus = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btReservation = new System.Windows.Forms.ToolStripButton();
            this.btDispoStock = new System.Windows.Forms.ToolStripButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbPrix = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tbStock = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tbType = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.btAnnulerProduit = new System.Windows.Forms.Button();
            this.btSauvProduit = new System.Windows.Forms.Button();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.dgvStockProduit = new System.Windows.Forms.DataGridView();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.tbProduitOuService = new System.Windows.Forms.ToolStripTextBox();
            this.lblrechProduit = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btAjtProduit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btModProduit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btSupProduit = new System.Windows.Forms.ToolStripButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lblMAJRapStock = new System.Windows.Forms.Label();
            this.btAnnulerMajRapStock = new System.Windows.Forms.Button();
            this.btMajRapStock = new System.Windows.Forms.Button();
            this.tbMajRapSt_Quantite = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.tbMajRapSt_IndVit = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.tbMajRapSt_IndCharge = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.tbMajRapSt_Diametre = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.tbMajRapSt_Hauteur = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.tbMajRapSt_Largeur = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.tbMajRapSt_Profil = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tbMajRapSt_Marque = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tabControlStock.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStockPneus)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStockProduit)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tabControlStock
            // 
            this.tabControlStock.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlStock.Controls.Add(this.tabPage1);
            this.tabControlStock.Controls.Add(this.tabPage2);
            this.tabControlStock.Controls.Add(this.tabPage3);
            this.tabControlStock.Font = new System.Drawing.Font("Verdana", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlStock.ItemSize = new System.Drawing.Size(300, 24);
            this.tabControlStock.Location = new System.Drawing.Point(2, 2);
            this.tabControlStock.Name = "tabControlStock";
            this.tabControlStock.SelectedIndex = 0;
            this.tabControlStock.ShowToolTips = true;
            this.tabControlStock.Size = new System.Drawing.Size(968, 537);
            this.tabControlStock.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlStock.TabIndex = 0;
            this.tabControlStock.SelectedIndexChanged += new System.EventHandler(this.tabControlStock_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.flowLayoutPanel1);
            this.tabPage1.Controls.Add(this.dgvStockPneus);
            this.tabPage1.Controls.Add(this.toolStrip1);
            this.tabPage1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage1.ImageIndex = 0;
            this.tabPage1.Location = new System.Drawing.Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(960, 505);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Pneus";
            this.tabPage1.ToolTipText = "Gestion du stock des pneus";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Enter += new System.EventHandler(this.tabPage1_Enter);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Controls.Add(this.tMarque);
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.Controls.Add(this.tType);
            this.flowLayoutPanel1.Controls.Add(this.label3);
            this.flowLayoutPanel1.Controls.Add(this.tSaison);
            this.flowLayoutPanel1.Controls.Add(this.label4);
            this.flowLayoutPanel1.Controls.Add(this.tLargeur);
            this.flowLayoutPanel1.Controls.Add(this.label5);
            this.flowLayoutPanel1.Controls.Add(this.tHauteur);
            this.flowLayoutPanel1.Controls.Add(this.label6);
            this.flowLayoutPanel1.Controls.Add(this.tDiametre);
            this.flowLayoutPanel1.Controls.Add(this.label7);
            this.flowLayoutPanel1.Controls.Add(this.tIC);
            this.flowLayoutPanel1.Controls.Add(this.label8);
            this.flowLayoutPanel1.Controls.Add(this.tIC2);
            this.flowLayoutPanel1.Controls.Add(this.label9);
            this.flowLayoutPanel1.Controls.Add(this.tIV);
            this.flowLayoutPanel1.Controls.Add(this.label10);
            this.flowLayoutPanel1.Controls.Add(this.tProfil);
            this.flowLayoutPanel1.Controls.Add(this.label11);
            this.flowLayoutPanel1.Controls.Add(this.tRunFlat);
            this.flowLayoutPanel1.Controls.Add(this.label12);
            this.flowLayoutPanel1.Controls.Add(this.tCarbu);
            this.flowLayoutPanel1.Controls.Add(this.label13);
            this.flowLayoutPanel1.Controls.Add(this.tAdhe);
            this.flowLayoutPanel1.Controls.Add(this.label14);
            this.flowLayoutPanel1.Controls.Add(this.tBruit);
            this.flowLayoutPanel1.Controls.Add(this.label15);
            this.flowLayoutPanel1.Controls.Add(this.tCatBruit);
            this.flowLayoutPanel1.Controls.Add(this.label16);
            this.flowLayoutPanel1.Controls.Add(this.tRem);
            this.flowLayoutPanel1.Controls.Add(this.label17);
            this.flowLayoutPanel1.Controls.Add(this.tCom);
            this.flowLayoutPanel1.Controls.Add(this.label18);
            this.flowLayoutPanel1.Controls.Add(this.tIp);
            this.flowLayoutPanel1.Controls.Add(this.label19);
            this.flowLayoutPanel1.Controls.Add(this.tEan);
            this.flowLayoutPanel1.Controls.Add(this.label20);
            this.flowLayoutPanel1.Controls.Add(this.tPrixTarif);
            this.flowLayoutPanel1.Controls.Add(this.label27);
            this.flowLayoutPanel1.Controls.Add(this.tDhrMajTarif);
            this.flowLayoutPanel1.Controls.Add(this.label21);
            this.flowLayoutPanel1.Controls.Add(this.tStock);
            this.flowLayoutPanel1.Controls.Add(this.label22);
            this.flowLayoutPanel1.Controls.Add(this.tReservation);
            this.flowLayoutPanel1.Controls.Add(this.btSavePneus);
            this.flowLayoutPanel1.Controls.Add(this.btAnnuler);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(7, 45);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(950, 197);
            this.flowLayoutPanel1.TabIndex = 3;
            this.flowLayoutPanel1.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "Marque : ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tMarque
            // 
            this.tMarque.Location = new System.Drawing.Point(72, 5);
            this.tMarque.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.tMarque.Name = "tMarque";
            this.tMarque.Size = new System.Drawing.Size(100, 21);
            this.tMarque.TabIndex = 1;
            this.tMarque.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tMarque_KeyDown);
            this.tMarque.Leave += new System.EventHandler(this.tMarque_Leave);
            this.tMarque.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tMarque_KeyPress);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(177, 5);
            this.label2.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 21);
            this.label2.TabIndex = 2;
            this.label2.Text = "Type : ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tType
            // 
            this.tType.AutoCompleteCustomSource.AddRange(new string[] {
            "4x4",
            "Camionnette",
            "Moto",
            "Tourisme",
            "Tracteur"});
            this.tType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tType.Location = new System.Drawing.Point(230, 5);
            this.tType.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.tType.Name = "tType";
            this.tType.Size = new System.Drawing.Size(100, 21);
            this.tType.TabIndex = 3;
            this.tType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tType_KeyDown);
            this.tType.Leave += new System.EventHandler(this.tType_Leave);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(335, 5);
            this.label3.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 21);
            this.label3.TabIndex = 4;
            this.label3.Text = "Saison : ";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tSaison
            // 
            this.tSaison.AutoCompleteCustomSource.AddRange(new string[] {
            "Eté",
            "Hiver",
            "4 Saisons"});
            this.tSaison.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tSaison.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tSaison.Location = new System.Drawing.Point(398, 5);
            this.tSaison.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.tSaison.Name = "tSaison";
            this.tSaison.Size = new System.Drawing.Size(100, 21);
            this.tSaison.TabIndex = 5;
            this.tSaison.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tSaison_KeyDown);
            this.tSaison.Leave += new System.EventHandler(this.tSaison_Leave);
            this.tSaison.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tSaison_KeyPress);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(503, 5);
            this.label4.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 21);
            this.label4.TabIndex = 6;
            this.label4.Text = "Largeur : ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tLargeur
            // 
            this.tLargeur.Location = new System.Drawing.Point(572, 5);
            this.tLargeur.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.tLargeur.Name = "tLargeur";
            this.tLargeur.Size = new System.Drawing.Size(60, 21);
            this.tLargeur.TabIndex = 7;
            this.tLargeur.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tLargeur_KeyPress);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(637, 5);
            this.label5.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 21);
            this.label5.TabIndex = 8;
            this.label5.Text = "Hauteur : ";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tHauteur
            // 
            this.tHauteur.Location = new System.Drawing.Point(707, 5);
            this.tHauteur.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.tHauteur.Name = "tHauteur";
            this.tHauteur.Size = new System.Drawing.Size(60, 21);
            this.tHauteur.TabIndex = 9;
            this.tHauteur.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tHauteur_KeyPress);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(772, 5);
            this.label6.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 21);
            this.label6.TabIndex = 10;
            this.label6.Text = "Diamètre : ";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tDiametre
            // 
            this.tDiametre.Location = new System.Drawing.Point(850, 5);
            this.tDiametre.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.tDiametre.Name = "tDiametre";
            this.tDiametre.Size = new System.Drawing.Size(60, 21);
            this.tDiametre.TabIndex = 11;
            this.tDiametre.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tDiametre_KeyPress);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(5, 36);
            this.label7.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 21);
            this.label7.TabIndex = 12;
            this.label7.Text = "Ind. Charge : ";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tIC
            // 
            this.tIC.AutoCompleteCustomSource.AddRange(new string[] {
            "20",
            "22",
            "24",
            "26",
            "28",
            "30",
            "31",
            "33",
            "35",
            "37",
            "40",
            "41",
            "42",
            "44",
            "46",
            "47",
            "48",
            "50",
            "51",
            "52",
            "53",
            "54",
            "55",
            "58",
            "59",
            "60",
            "61",
            "62",
            "63",
            "64",
            "65",
            "66",
            "67",
            "68",
            "69",
            "70",
            "71",
            "72",
            "73",
            "74",
            "75",
            "76",
            "77",
            "78",
            "79",
            "80",
            "81",
            "82",
            "83",
            "84",
            "85",
            "86",
            "87",
            "88",
            "89",
            "90",
            "91",
            "92",
            "93",
            "94",
            "95",
            "96",
            "97",
            "98",
            "99",
            "100",
            "101",
            "102",
            "103",
            "104",
            "105",
            "106",
            "107",
            "108",
            "109",
            "110",
            "111",
            "112",
            "113",
            "114",
            "115",
            "116",
            "117",
            "118",
            "119",
            "120"});
            this.tIC.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tIC.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tIC.Location = new System.Drawing.Point(99, 36);
            this.tIC.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.tIC.Name = "tIC";
            this.tIC.Size = new System.Drawing.Size(60, 21);
            this.tIC.TabIndex = 13;
            this.tIC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tIC_KeyDown);
            this.tIC.Leave += new System.EventHandler(this.tIC_Leave);
            this.tIC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tIC_KeyPress);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(164, 36);
            this.label8.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 21);
            this.label8.TabIndex = 14;
            this.label8.Text = "Ind. Charge 2 : ";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tIC2
            // 
            this.tIC2.AutoCompleteCustomSource.AddRange(new string[] {
            "20",
            "22",
            "24",
            "26",
            "28",
            "30",
            "31",
            "33",
            "35",
            "37",
            "40",
            "41",
            "42",
            "44",
            "46",
            "47",
            "48",
            "50",
            "51",
            "52",
            "53",
            "54",
            "55",
            "58",
            "59",
            "60",
            "61",
            "62",
            "63",
            "64",
            "65",
            "66",
            "67",
            "68",
            "69",
            "70",
            "71",
            "72",
            "73",
            "74",
            "75",
            "76",
            "77",
            "78",
            "79",
            "80",
            "81",
            "82",
            "83",
            "84",
            "85",
            "86",
            "87",
            "88",
            "89",
            "90",
            "91",
            "92",
            "93",
            "94",
            "95",
            "96",
            "97",
            "98",
            "99",
            "100",
            "101",
            "102",
            "103",
            "104",
            "105",
            "106",
            "107",
            "108",
            "109",
            "110",
            "111",
            "112",
            "113",
            "114",
            "115",
            "116",
            "117",
            "118",
            "119",
            "120"});
            this.tIC2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tIC2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tIC2.Location = new System.Drawing.Point(269, 36);
            this.tIC2.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.tIC2.Name = "tIC2";
            this.tIC2.Size = new System.Drawing.Size(60, 21);
            this.tIC2.TabIndex = 15;
            this.tIC2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tIC2_KeyDown);
            this.tIC2.Leave += new System.EventHandler(this.tIC2_Leave);
            this.tIC2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tIC2_KeyPress);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(334, 36);
            this.label9.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(88, 21);
            this.label9.TabIndex = 16;
            this.label9.Text = "Ind. Vitesse : ";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tIV
            // 
            this.tIV.AutoCompleteCustomSource.AddRange(new string[] {
            "A1",
            "A2",
            "A3",
            "A4",
            "A5",
            "A6",
            "A7",
            "A8",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "J",
            "K",
            "L",
            "M",
            "N",
            "P",
            "Q",
            "R",
            "S",
            "T",
            "U",
            "H",
            "V",
            "ZR",
            "W",
            "Y"});
            this.tIV.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tIV.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tIV.Location = new System.Drawing.Point(427, 36);
            this.tIV.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.tIV.Name = "tIV";
            this.tIV.Size = new System.Drawing.Size(60, 21);
            this.tIV.TabIndex = 17;
            this.tIV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tIV_KeyDown);
            this.tIV.Leave += new System.EventHandler(this.tIV_Leave);
            this.tIV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tIV_KeyPress);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(492, 36);
            this.label10.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 21);
            this.label10.TabIndex = 18;
            this.label10.Text = "Profil : ";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tProfil
            // 
            this.flowLayoutPanel1.SetFlowBreak(this.tProfil, true);
            this.tProfil.Location = new System.Drawing.Point(546, 36);
            this.tProfil.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.tProfil.Name = "tProfil";
            this.tProfil.Size = new System.Drawing.Size(197, 21);
            this.tProfil.TabIndex = 19;
            this.tProfil.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tProfil_KeyDown);
            this.tProfil.Leave += new System.EventHandler(this.tProfil_Leave);
            this.tProfil.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tProfil_KeyPress);
            this.tProfil.TabIndexChanged += new System.EventHandler(this.tProfil_TabIndexChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(5, 67);
            this.label11.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(62, 21);
            this.label11.TabIndex = 20;
            this.label11.Text = "RunFlat : ";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tRunFlat
            // 
            this.tRunFlat.AutoCompleteCustomSource.AddRange(new string[] {
            "Non",
            "Oui"});
            this.tRunFlat.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tRunFlat.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tRunFlat.Location = new System.Drawing.Point(72, 67);
            this.tRunFlat.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.tRunFlat.Name = "tRunFlat";
            this.tRunFlat.Size = new System.Drawing.Size(60, 21);
            this.tRunFlat.TabIndex = 21;
            this.tRunFlat.Text = "Non";
            this.tRunFlat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tRunFlat_KeyDown);
            this.tRunFlat.Leave += new System.EventHandler(this.tRunFlat_Leave);
            this.tRunFlat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tRunFlat_KeyPress);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(137, 67);
            this.label12.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(144, 21);
            this.label12.TabIndex = 22;
            this.label12.Text = "Coef. Perf. Carburant : ";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tCarbu
            // 
            this.tCarbu.AutoCompleteCustomSource.AddRange(new string[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G"});
            this.tCarbu.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tCarbu.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tCarbu.Location = new System.Drawing.Point(286, 67);
            this.tCarbu.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.tCarbu.Name = "tCarbu";
            this.tCarbu.Size = new System.Drawing.Size(60, 21);
            this.tCarbu.TabIndex = 23;
            this.tCarbu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tCarbu_KeyDown);
            this.tCarbu.Leave += new System.EventHandler(this.tCarbu_Leave);
            this.tCarbu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tCarbu_KeyPress);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(351, 67);
            this.label13.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(147, 21);
            this.label13.TabIndex = 24;
            this.label13.Text = "Coef. Perf. Adhérence : ";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tAdhe
            // 
            this.tAdhe.AutoCompleteCustomSource.AddRange(new string[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G"});
            this.tAdhe.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tAdhe.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tAdhe.Location = new System.Drawing.Point(503, 67);
            this.tAdhe.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.tAdhe.Name = "tAdhe";
            this.tAdhe.Size = new System.Drawing.Size(60, 21);
            this.tAdhe.TabIndex = 25;
            this.tAdhe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tAdhe_KeyDown);
            this.tAdhe.Leave += new System.EventHandler(this.tAdhe_Leave);
            this.tAdhe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tAdhe_KeyPress);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(568, 67);
            this.label14.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(113, 21);
            this.label14.TabIndex = 26;
            this.label14.Text = "Coef. Perf. Bruit : ";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tBruit
            // 
            this.tBruit.Location = new System.Drawing.Point(686, 67);
            this.tBruit.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.tBruit.Name = "tBruit";
            this.tBruit.Size = new System.Drawing.Size(60, 21);
            this.tBruit.TabIndex = 27;
            this.tBruit.Leave += new System.EventHandler(this.tBruit_Leave);
            this.tBruit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBruit_KeyPress);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(751, 67);
            this.label15.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(101, 21);
            this.label15.TabIndex = 28;
            this.label15.Text = "Cat. Niv. Bruit : ";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tCatBruit
            // 
            this.tCatBruit.AutoCompleteCustomSource.AddRange(new string[] {
            "0",
            "1",
            "2",
            "3"});
            this.tCatBruit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tCatBruit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tCatBruit.Location = new System.Drawing.Point(857, 67);
            this.tCatBruit.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.tCatBruit.Name = "tCatBruit";
            this.tCatBruit.Size = new System.Drawing.Size(60, 21);
            this.tCatBruit.TabIndex = 29;
            this.tCatBruit.Text = "0";
            this.tCatBruit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tCatBruit_KeyDown);
            this.tCatBruit.Leave += new System.EventHandler(this.tCatBruit_Leave);
            this.tCatBruit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tCatBruit_KeyPress);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(5, 98);
            this.label16.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(50, 21);
            this.label16.TabIndex = 30;
            this.label16.Text = "Rem. : ";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tRem
            // 
            this.tRem.Location = new System.Drawing.Point(60, 98);
            this.tRem.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.tRem.Name = "tRem";
            this.tRem.Size = new System.Drawing.Size(170, 21);
            this.tRem.TabIndex = 31;
            this.tRem.Leave += new System.EventHandler(this.tRem_Leave);
            this.tRem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tRem_KeyPress);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(235, 98);
            this.label17.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(51, 21);
            this.label17.TabIndex = 32;
            this.label17.Text = "Com. : ";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tCom
            // 
            this.tCom.Location = new System.Drawing.Point(291, 98);
            this.tCom.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.tCom.Name = "tCom";
            this.tCom.Size = new System.Drawing.Size(170, 21);
            this.tCom.TabIndex = 33;
            this.tCom.Leave += new System.EventHandler(this.tCom_Leave);
            this.tCom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tCom_KeyPress);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(466, 98);
            this.label18.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(32, 21);
            this.label18.TabIndex = 34;
            this.label18.Text = "IP : ";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tIp
            // 
            this.tIp.Location = new System.Drawing.Point(503, 98);
            this.tIp.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.tIp.Name = "tIp";
            this.tIp.Size = new System.Drawing.Size(170, 21);
            this.tIp.TabIndex = 35;
            this.tIp.Leave += new System.EventHandler(this.tIp_Leave);
            this.tIp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tIp_KeyPress);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(678, 98);
            this.label19.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(41, 21);
            this.label19.TabIndex = 36;
            this.label19.Text = "Ean : ";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tEan
            // 
            this.flowLayoutPanel1.SetFlowBreak(this.tEan, true);
            this.tEan.Location = new System.Drawing.Point(724, 98);
            this.tEan.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.tEan.Name = "tEan";
            this.tEan.Size = new System.Drawing.Size(170, 21);
            this.tEan.TabIndex = 37;
            this.tEan.Leave += new System.EventHandler(this.tEan_Leave);
            this.tEan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tEan_KeyPress);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(5, 129);
            this.label20.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(72, 21);
            this.label20.TabIndex = 38;
            this.label20.Text = "Prix Tarif : ";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tPrixTarif
            // 
            this.tPrixTarif.Location = new System.Drawing.Point(82, 129);
            this.tPrixTarif.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.tPrixTarif.Name = "tPrixTarif";
            this.tPrixTarif.Size = new System.Drawing.Size(100, 21);
            this.tPrixTarif.TabIndex = 39;
            this.tPrixTarif.Text = "0";
            this.tPrixTarif.TextChanged += new System.EventHandler(this.tPrixTarif_TextChanged);
            this.tPrixTarif.Leave += new System.EventHandler(this.tPrixTarif_Leave);
            this.tPrixTarif.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tPrixTarif_KeyPress);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(187, 129);
            this.label27.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(208, 21);
            this.label27.TabIndex = 46;
            this.label27.Text = "Date d\'entrée en vigueur du tarif : ";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tDhrMajTarif
            // 
            this.tDhrMajTarif.Location = new System.Drawing.Point(400, 129);
            this.tDhrMajTarif.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.tDhrMajTarif.Name = "tDhrMajTarif";
            this.tDhrMajTarif.Size = new System.Drawing.Size(100, 21);
            this.tDhrMajTarif.TabIndex = 40;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(505, 129);
            this.label21.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(52, 21);
            this.label21.TabIndex = 40;
            this.label21.Text = "Stock : ";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tStock
            // 
            this.tStock.Location = new System.Drawing.Point(562, 129);
            this.tStock.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.tStock.Name = "tStock";
            this.tStock.Size = new System.Drawing.Size(100, 21);
            this.tStock.TabIndex = 41;
            this.tStock.Text = "0";
            this.tStock.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tStock_KeyPress);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(667, 129);
            this.label22.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(88, 21);
            this.label22.TabIndex = 42;
            this.label22.Text = "Réservation : ";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tReservation
            // 
            this.flowLayoutPanel1.SetFlowBreak(this.tReservation, true);
            this.tReservation.Location = new System.Drawing.Point(760, 129);
            this.tReservation.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.tReservation.Name = "tReservation";
            this.tReservation.Size = new System.Drawing.Size(100, 21);
            this.tReservation.TabIndex = 43;
            this.tReservation.Text = "0";
            this.tReservation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tReservation_KeyPress);
            // 
            // btSavePneus
            // 
            this.btSavePneus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btSavePneus.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btSavePneus.Image = ((System.Drawing.Image)(resources.GetObject("btSavePneus.Image")));
            this.btSavePneus.Location = new System.Drawing.Point(3, 158);
            this.btSavePneus.Name = "btSavePneus";
            this.btSavePneus.Size = new System.Drawing.Size(137, 46);
            this.btSavePneus.TabIndex = 44;
            this.btSavePneus.Text = "Enregistrer";
            this.btSavePneus.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btSavePneus.UseVisualStyleBackColor = true;
            this.btSavePneus.Click += new System.EventHandler(this.btSavePneus_Click);
            // 
            // btAnnuler
            // 
            this.btAnnuler.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btAnnuler.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btAnnuler.Image = ((System.Drawing.Image)(resources.GetObject("btAnnuler.Image")));
            this.btAnnuler.Location = new System.Drawing.Point(146, 158);
            this.btAnnuler.Name = "btAnnuler";
            this.btAnnuler.Size = new System.Drawing.Size(137, 46);
            this.btAnnuler.TabIndex = 45;
            this.btAnnuler.Text = "Annuler";
            this.btAnnuler.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btAnnuler.UseVisualStyleBackColor = true;
            this.btAnnuler.Click += new System.EventHandler(this.btAnnuler_Click);
            // 
            // dgvStockPneus
            // 
            this.dgvStockPneus.AllowUserToAddRows = false;
            this.dgvStockPneus.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvStockPneus.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvStockPneus.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvStockPneus.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvStockPneus.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvStockPneus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStockPneus.Location = new System.Drawing.Point(7, 248);
            this.dgvStockPneus.MultiSelect = false;
            this.dgvStockPneus.Name = "dgvStockPneus";
            this.dgvStockPneus.ReadOnly = true;
            this.dgvStockPneus.Size = new System.Drawing.Size(947, 247);
            this.dgvStockPneus.TabIndex = 1;
            this.dgvStockPneus.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStockPneus_CellMouseLeave);
            this.dgvStockPneus.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStockPneus_CellMouseEnter);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.LightSlateGray;
            this.toolStrip1.Font = new System.Drawing.Font("Verdana", 9F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.tbDimension,
            this.toolStripLabel3,
            this.tbMarque,
            this.toolStripLabel4,
            this.tbProfil,
            this.toolStripLabel6,
            this.cbType,
            this.toolStripLabel1,
            this.cbSaison,
            this.lblrechPneus,
            this.btEffacer,
            this.toolStripSeparator3,
            this.btAjtPneus,
            this.toolStripSeparator1,
            this.btModPneus,
            this.toolStripSeparator2,
            this.btSupPneus,
            this.toolStripSeparator4,
            this.btReservation,
            this.btDispoStock});
            this.toolStrip1.Location = new System.Drawing.Point(3, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(954, 39);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.TabStop = true;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(85, 36);
            this.toolStripLabel2.Text = "Dimension : ";
            // 
            // tbDimension
            // 
            this.tbDimension.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tbDimension.Name = "tbDimension";
            this.tbDimension.Size = new System.Drawing.Size(100, 39);
            this.tbDimension.Leave += new System.EventHandler(this.tbDimension_Leave);
            this.tbDimension.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDimension_KeyPress);
            this.tbDimension.TextChanged += new System.EventHandler(this.tbDimension_TextChanged);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(67, 36);
            this.toolStripLabel3.Text = "Marque : ";
            // 
            // tbMarque
            // 
            this.tbMarque.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tbMarque.Name = "tbMarque";
            this.tbMarque.Size = new System.Drawing.Size(100, 39);
            this.tbMarque.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMarque_KeyPress);
            this.tbMarque.TextChanged += new System.EventHandler(this.tbMarque_TextChanged);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(51, 36);
            this.toolStripLabel4.Text = "Profil : ";
            // 
            // tbProfil
            // 
            this.tbProfil.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tbProfil.Name = "tbProfil";
            this.tbProfil.Size = new System.Drawing.Size(100, 39);
            this.tbProfil.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbProfil_KeyPress);
            this.tbProfil.TextChanged += new System.EventHandler(this.tbProfil_TextChanged);
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(50, 36);
            this.toolStripLabel6.Text = "Type : ";
            // 
            // cbType
            // 
            this.cbType.AutoCompleteCustomSource.AddRange(new string[] {
            "TOUT",
            "Tourisme",
            "Camionnette",
            "4x4",
            "Moto",
            "Tracteur"});
            this.cbType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbType.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbType.Items.AddRange(new object[] {
            "TOUT",
            "Tourisme",
            "Camionnette",
            "4x4",
            "Moto",
            "Tracteur"});
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(121, 39);
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            this.cbType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbType_KeyPress);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(62, 36);
            this.toolStripLabel1.Text = "Saison : ";
            // 
            // cbSaison
            // 
            this.cbSaison.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbSaison.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbSaison.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbSaison.Items.AddRange(new object[] {
            "TOUTES",
            "Eté",
            "Hiver",
            "4 Saisons"});
            this.cbSaison.Name = "cbSaison";
            this.cbSaison.Size = new System.Drawing.Size(121, 39);
            this.cbSaison.SelectedIndexChanged += new System.EventHandler(this.cbSaison_SelectedIndexChanged);
            // 
            // lblrechPneus
            // 
            this.lblrechPneus.ForeColor = System.Drawing.Color.White;
            this.lblrechPneus.Name = "lblrechPneus";
            this.lblrechPneus.Size = new System.Drawing.Size(104, 14);
            this.lblrechPneus.Text = "Logo recherche";
            this.lblrechPneus.Visible = false;
            // 
            // btEffacer
            // 
            this.btEffacer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btEffacer.ForeColor = System.Drawing.Color.White;
            this.btEffacer.Image = ((System.Drawing.Image)(resources.GetObject("btEffacer.Image")));
            this.btEffacer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btEffacer.Name = "btEffacer";
            this.btEffacer.Size = new System.Drawing.Size(36, 36);
            this.btEffacer.Text = "toolStripButton1";
            this.btEffacer.Click += new System.EventHandler(this.btEffacer_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // btAjtPneus
            // 
            this.btAjtPneus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btAjtPneus.ForeColor = System.Drawing.Color.White;
            this.btAjtPneus.Image = ((System.Drawing.Image)(resources.GetObject("btAjtPneus.Image")));
            this.btAjtPneus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btAjtPneus.Name = "btAjtPneus";
            this.btAjtPneus.Size = new System.Drawing.Size(36, 36);
            this.btAjtPneus.Text = "toolStripButton1";
            this.btAjtPneus.Click += new System.EventHandler(this.btAjtPneus_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // btModPneus
            // 
            this.btModPneus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btModPneus.ForeColor = System.Drawing.Color.White;
            this.btModPneus.Image = ((System.Drawing.Image)(resources.GetObject("btModPneus.Image")));
            this.btModPneus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btModPneus.Name = "btModPneus";
            this.btModPneus.Size = new System.Drawing.Size(36, 36);
            this.btModPneus.Text = "toolStripButton2";
            this.btModPneus.Click += new System.EventHandler(this.btModPneus_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // btSupPneus
            // 
            this.btSupPneus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btSupPneus.ForeColor = System.Drawing.Color.White;
            this.btSupPneus.Image = ((System.Drawing.Image)(resources.GetObject("btSupPneus.Image")));
            this.btSupPneus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btSupPneus.Name = "btSupPneus";
            this.btSupPneus.Size = new System.Drawing.Size(36, 36);
            this.btSupPneus.Text = "toolStripButton3";
            this.btSupPneus.Click += new System.EventHandler(this.btSupPneus_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // btReservation
            // 
            this.btReservation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btReservation.ForeColor = System.Drawing.Color.White;
            this.btReservation.Image = ((System.Drawing.Image)(resources.GetObject("btReservation.Image")));
            this.btReservation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btReservation.Name = "btReservation";
            this.btReservation.Size = new System.Drawing.Size(36, 36);
            this.btReservation.Text = "toolStripButton1";
            this.btReservation.Click += new System.EventHandler(this.btReservation_Click);
            // 
            // btDispoStock
            // 
            this.btDispoStock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btDispoStock.ForeColor = System.Drawing.Color.White;
            this.btDispoStock.Image = ((System.Drawing.Image)(resources.GetObject("btDispoStock.Image")));
            this.btDispoStock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btDispoStock.Name = "btDispoStock";
            this.btDispoStock.Size = new System.Drawing.Size(36, 36);
            this.btDispoStock.Text = "toolStripButton1";
            this.btDispoStock.Click += new System.EventHandler(this.btDispoStock_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.dgvStockProduit);
            this.tabPage2.Controls.Add(this.toolStrip2);
            this.tabPage2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage2.ImageIndex = 1;
            this.tabPage2.Location = new System.Drawing.Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(960, 505);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Autres Produits et Services";
            this.tabPage2.ToolTipText = "Gestion du stock des autres produits et services";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Enter += new System.EventHandler(this.tabPage2_Enter);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tbPrix);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Controls.Add(this.tbStock);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.tbType);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.btAnnulerProduit);
            this.groupBox2.Controls.Add(this.btSauvProduit);
            this.groupBox2.Controls.Add(this.tbDescription);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Location = new System.Drawing.Point(7, 45);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(947, 80);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "   Information sur le Produit ou Service   ";
            this.groupBox2.Visible = false;
            // 
            // tbPrix
            // 
            this.tbPrix.Location = new System.Drawing.Point(550, 46);
            this.tbPrix.Name = "tbPrix";
            this.tbPrix.Size = new System.Drawing.Size(100, 21);
            this.tbPrix.TabIndex = 53;
            this.tbPrix.Text = "0";
            this.tbPrix.Leave += new System.EventHandler(this.tbPrix_Leave);
            this.tbPrix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPrix_KeyPress);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(502, 49);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(42, 13);
            this.label26.TabIndex = 52;
            this.label26.Text = "Prix : ";
            // 
            // tbStock
            // 
            this.tbStock.Location = new System.Drawing.Point(321, 46);
            this.tbStock.Name = "tbStock";
            this.tbStock.Size = new System.Drawing.Size(100, 21);
            this.tbStock.TabIndex = 51;
            this.tbStock.Text = "0";
            this.tbStock.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbStock_KeyPress);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(263, 49);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(52, 13);
            this.label25.TabIndex = 50;
            this.label25.Text = "Stock : ";
            // 
            // tbType
            // 
            this.tbType.AutoCompleteCustomSource.AddRange(new string[] {
            "Produit",
            "Service"});
            this.tbType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tbType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbType.Location = new System.Drawing.Point(96, 46);
            this.tbType.Name = "tbType";
            this.tbType.Size = new System.Drawing.Size(100, 21);
            this.tbType.TabIndex = 49;
            this.tbType.Text = "Produit";
            this.tbType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbType_KeyDown);
            this.tbType.Leave += new System.EventHandler(this.tbType_Leave);
            this.tbType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbType_KeyPress);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(42, 49);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(48, 13);
            this.label24.TabIndex = 48;
            this.label24.Text = "Type : ";
            // 
            // btAnnulerProduit
            // 
            this.btAnnulerProduit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btAnnulerProduit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btAnnulerProduit.Image = ((System.Drawing.Image)(resources.GetObject("btAnnulerProduit.Image")));
            this.btAnnulerProduit.Location = new System.Drawing.Point(826, 21);
            this.btAnnulerProduit.Name = "btAnnulerProduit";
            this.btAnnulerProduit.Size = new System.Drawing.Size(111, 46);
            this.btAnnulerProduit.TabIndex = 47;
            this.btAnnulerProduit.Text = "Annuler";
            this.btAnnulerProduit.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btAnnulerProduit.UseVisualStyleBackColor = true;
            this.btAnnulerProduit.Click += new System.EventHandler(this.btAnnulerProduit_Click);
            // 
            // btSauvProduit
            // 
            this.btSauvProduit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btSauvProduit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btSauvProduit.Image = ((System.Drawing.Image)(resources.GetObject("btSauvProduit.Image")));
            this.btSauvProduit.Location = new System.Drawing.Point(671, 21);
            this.btSauvProduit.Name = "btSauvProduit";
            this.btSauvProduit.Size = new System.Drawing.Size(137, 46);
            this.btSauvProduit.TabIndex = 46;
            this.btSauvProduit.Text = "Enregistrer";
            this.btSauvProduit.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btSauvProduit.UseVisualStyleBackColor = true;
            this.btSauvProduit.Click += new System.EventHandler(this.btSauvProduit_Click);
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(96, 21);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(554, 21);
            this.tbDescription.TabIndex = 1;
            this.tbDescription.Leave += new System.EventHandler(this.tbDescription_Leave);
            this.tbDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDescription_KeyPress);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 24);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(84, 13);
            this.label23.TabIndex = 0;
            this.label23.Text = "Description : ";
            // 
            // dgvStockProduit
            // 
            this.dgvStockProduit.AllowUserToAddRows = false;
            this.dgvStockProduit.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvStockProduit.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvStockProduit.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvStockProduit.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvStockProduit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStockProduit.Location = new System.Drawing.Point(7, 45);
            this.dgvStockProduit.Name = "dgvStockProduit";
            this.dgvStockProduit.ReadOnly = true;
            this.dgvStockProduit.Size = new System.Drawing.Size(947, 453);
            this.dgvStockProduit.TabIndex = 1;
            this.dgvStockProduit.SelectionChanged += new System.EventHandler(this.dgvStockProduit_SelectionChanged);
            // 
            // toolStrip2
            // 
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel5,
            this.tbProduitOuService,
            this.lblrechProduit,
            this.toolStripSeparator5,
            this.btAjtProduit,
            this.toolStripSeparator6,
            this.btModProduit,
            this.toolStripSeparator7,
            this.btSupProduit});
            this.toolStrip2.Location = new System.Drawing.Point(3, 3);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(954, 39);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(180, 36);
            this.toolStripLabel5.Text = "Produit ou Service à rechercher : ";
            // 
            // tbProduitOuService
            // 
            this.tbProduitOuService.Name = "tbProduitOuService";
            this.tbProduitOuService.Size = new System.Drawing.Size(250, 39);
            this.tbProduitOuService.TextChanged += new System.EventHandler(this.tbProduitOuService_TextChanged);
            // 
            // lblrechProduit
            // 
            this.lblrechProduit.Name = "lblrechProduit";
            this.lblrechProduit.Size = new System.Drawing.Size(86, 36);
            this.lblrechProduit.Text = "toolStripLabel6";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
            // 
            // btAjtProduit
            // 
            this.btAjtProduit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btAjtProduit.Image = ((System.Drawing.Image)(resources.GetObject("btAjtProduit.Image")));
            this.btAjtProduit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btAjtProduit.Name = "btAjtProduit";
            this.btAjtProduit.Size = new System.Drawing.Size(36, 36);
            this.btAjtProduit.Text = "toolStripButton1";
            this.btAjtProduit.Click += new System.EventHandler(this.btAjtProduit_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 39);
            // 
            // btModProduit
            // 
            this.btModProduit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btModProduit.Image = ((System.Drawing.Image)(resources.GetObject("btModProduit.Image")));
            this.btModProduit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btModProduit.Name = "btModProduit";
            this.btModProduit.Size = new System.Drawing.Size(36, 36);
            this.btModProduit.Text = "toolStripButton2";
            this.btModProduit.Click += new System.EventHandler(this.btModProduit_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 39);
            // 
            // btSupProduit
            // 
            this.btSupProduit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btSupProduit.Image = ((System.Drawing.Image)(resources.GetObject("btSupProduit.Image")));
            this.btSupProduit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btSupProduit.Name = "btSupProduit";
            this.btSupProduit.Size = new System.Drawing.Size(36, 36);
            this.btSupProduit.Text = "toolStripButton3";
            this.btSupProduit.Click += new System.EventHandler(this.btSupProduit_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lblMAJRapStock);
            this.tabPage3.Controls.Add(this.btAnnulerMajRapStock);
            this.tabPage3.Controls.Add(this.btMajRapStock);
            this.tabPage3.Controls.Add(this.tbMajRapSt_Quantite);
            this.tabPage3.Controls.Add(this.label35);
            this.tabPage3.Controls.Add(this.tbMajRapSt_IndVit);
            this.tabPage3.Controls.Add(this.label34);
            this.tabPage3.Controls.Add(this.tbMajRapSt_IndCharge);
            this.tabPage3.Controls.Add(this.label33);
            this.tabPage3.Controls.Add(this.tbMajRapSt_Diametre);
            this.tabPage3.Controls.Add(this.label32);
            this.tabPage3.Controls.Add(this.tbMajRapSt_Hauteur);
            this.tabPage3.Controls.Add(this.label31);
            this.tabPage3.Controls.Add(this.tbMajRapSt_Largeur);
            this.tabPage3.Controls.Add(this.label30);
            this.tabPage3.Controls.Add(this.tbMajRapSt_Profil);
            this.tabPage3.Controls.Add(this.label29);
            this.tabPage3.Controls.Add(this.tbMajRapSt_Marque);
            this.tabPage3.Controls.Add(this.label28);
            this.tabPage3.Location = new System.Drawing.Point(4, 28);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(960, 505);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Mise à Jour Rapide Stock Pneus";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lblMAJRapStock
            // 
            this.lblMAJRapStock.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMAJRapStock.Location = new System.Drawing.Point(283, 7);
            this.lblMAJRapStock.Name = "lblMAJRapStock";
            this.lblMAJRapStock.Size = new System.Drawing.Size(640, 27);
            this.lblMAJRapStock.TabIndex = 18;
            this.lblMAJRapStock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btAnnulerMajRapStock
            // 
            this.btAnnulerMajRapStock.BackColor = System.Drawing.Color.PeachPuff;
            this.btAnnulerMajRapStock.Location = new System.Drawing.Point(152, 272);
            this.btAnnulerMajRapStock.Name = "btAnnulerMajRapStock";
            this.btAnnulerMajRapStock.Size = new System.Drawing.Size(125, 46);
            this.btAnnulerMajRapStock.TabIndex = 17;
            this.btAnnulerMajRapStock.TabStop = false;
            this.btAnnulerMajRapStock.Text = "Annuler";
            this.btAnnulerMajRapStock.UseVisualStyleBackColor = false;
            this.btAnnulerMajRapStock.Click += new System.EventHandler(this.btAnnulerMajRapStock_Click);
            // 
            // btMajRapStock
            // 
            this.btMajRapStock.BackColor = System.Drawing.Color.LightGreen;
            this.btMajRapStock.Location = new System.Drawing.Point(11, 272);
            this.btMajRapStock.Name = "btMajRapStock";
            this.btMajRapStock.Size = new System.Drawing.Size(125, 46);
            this.btMajRapStock.TabIndex = 16;
            this.btMajRapStock.Text = "Ajouter";
            this.btMajRapStock.UseVisualStyleBackColor = false;
            this.btMajRapStock.Click += new System.EventHandler(this.btMajRapStock_Click);
            // 
            // tbMajRapSt_Quantite
            // 
            this.tbMajRapSt_Quantite.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMajRapSt_Quantite.Location = new System.Drawing.Point(77, 238);
            this.tbMajRapSt_Quantite.Name = "tbMajRapSt_Quantite";
            this.tbMajRapSt_Quantite.Size = new System.Drawing.Size(200, 22);
            this.tbMajRapSt_Quantite.TabIndex = 15;
            this.tbMajRapSt_Quantite.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbMajRapSt_Quantite_KeyDown);
            this.tbMajRapSt_Quantite.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMajRapSt_Quantite_KeyPress);
            this.tbMajRapSt_Quantite.Enter += new System.EventHandler(this.tbMajRapSt_Quantite_Enter);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(8, 244);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(62, 14);
            this.label35.TabIndex = 14;
            this.label35.Text = "Quantité";
            // 
            // tbMajRapSt_IndVit
            // 
            this.tbMajRapSt_IndVit.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbMajRapSt_IndVit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMajRapSt_IndVit.Location = new System.Drawing.Point(77, 205);
            this.tbMajRapSt_IndVit.Name = "tbMajRapSt_IndVit";
            this.tbMajRapSt_IndVit.Size = new System.Drawing.Size(200, 22);
            this.tbMajRapSt_IndVit.TabIndex = 13;
            this.tbMajRapSt_IndVit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbMajRapSt_IndVit_KeyDown);
            this.tbMajRapSt_IndVit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMajRapSt_IndVit_KeyPress);
            this.tbMajRapSt_IndVit.Enter += new System.EventHandler(this.tbMajRapSt_IndVit_Enter);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(8, 211);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(52, 14);
            this.label34.TabIndex = 12;
            this.label34.Text = "Ind Vit.";
            // 
            // tbMajRapSt_IndCharge
            // 
            this.tbMajRapSt_IndCharge.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMajRapSt_IndCharge.Location = new System.Drawing.Point(77, 172);
            this.tbMajRapSt_IndCharge.Name = "tbMajRapSt_IndCharge";
            this.tbMajRapSt_IndCharge.Size = new System.Drawing.Size(200, 22);
            this.tbMajRapSt_IndCharge.TabIndex = 11;
            this.tbMajRapSt_IndCharge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbMajRapSt_IndCharge_KeyDown);
            this.tbMajRapSt_IndCharge.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMajRapSt_IndCharge_KeyPress);
            this.tbMajRapSt_IndCharge.Enter += new System.EventHandler(this.tbMajRapSt_IndCharge_Enter);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new System.Drawing.Point(8, 178);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(66, 14);
            this.label33.TabIndex = 10;
            this.label33.Text = "Ind Char.";
            // 
            // tbMajRapSt_Diametre
            // 
            this.tbMajRapSt_Diametre.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMajRapSt_Diametre.Location = new System.Drawing.Point(77, 139);
            this.tbMajRapSt_Diametre.Name = "tbMajRapSt_Diametre";
            this.tbMajRapSt_Diametre.Size = new System.Drawing.Size(200, 22);
            this.tbMajRapSt_Diametre.TabIndex = 9;
            this.tbMajRapSt_Diametre.TextChanged += new System.EventHandler(this.tbMajRapSt_Diametre_TextChanged);
            this.tbMajRapSt_Diametre.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbMajRapSt_Diametre_KeyDown);
            this.tbMajRapSt_Diametre.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMajRapSt_Diametre_KeyPress);
            this.tbMajRapSt_Diametre.Enter += new System.EventHandler(this.tbMajRapSt_Diametre_Enter);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(8, 145);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(64, 14);
            this.label32.TabIndex = 8;
            this.label32.Text = "Diametre";
            // 
            // tbMajRapSt_Hauteur
            // 
            this.tbMajRapSt_Hauteur.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMajRapSt_Hauteur.Location = new System.Drawing.Point(77, 106);
            this.tbMajRapSt_Hauteur.Name = "tbMajRapSt_Hauteur";
            this.tbMajRapSt_Hauteur.Size = new System.Drawing.Size(200, 22);
            this.tbMajRapSt_Hauteur.TabIndex = 7;
            this.tbMajRapSt_Hauteur.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbMajRapSt_Hauteur_KeyDown);
            this.tbMajRapSt_Hauteur.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMajRapSt_Hauteur_KeyPress);
            this.tbMajRapSt_Hauteur.Enter += new System.EventHandler(this.tbMajRapSt_Hauteur_Enter);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(8, 112);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(58, 14);
            this.label31.TabIndex = 6;
            this.label31.Text = "Hauteur";
            // 
            // tbMajRapSt_Largeur
            // 
            this.tbMajRapSt_Largeur.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMajRapSt_Largeur.Location = new System.Drawing.Point(77, 73);
            this.tbMajRapSt_Largeur.Name = "tbMajRapSt_Largeur";
            this.tbMajRapSt_Largeur.Size = new System.Drawing.Size(200, 22);
            this.tbMajRapSt_Largeur.TabIndex = 5;
            this.tbMajRapSt_Largeur.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbMajRapSt_Largeur_KeyDown);
            this.tbMajRapSt_Largeur.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMajRapSt_Largeur_KeyPress);
            this.tbMajRapSt_Largeur.Enter += new System.EventHandler(this.tbMajRapSt_Largeur_Enter);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(8, 79);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(56, 14);
            this.label30.TabIndex = 4;
            this.label30.Text = "Largeur";
            // 
            // tbMajRapSt_Profil
            // 
            this.tbMajRapSt_Profil.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tbMajRapSt_Profil.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbMajRapSt_Profil.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbMajRapSt_Profil.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMajRapSt_Profil.Location = new System.Drawing.Point(77, 40);
            this.tbMajRapSt_Profil.Name = "tbMajRapSt_Profil";
            this.tbMajRapSt_Profil.Size = new System.Drawing.Size(200, 22);
            this.tbMajRapSt_Profil.TabIndex = 3;
            this.tbMajRapSt_Profil.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbMajRapSt_Profil_KeyDown);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(8, 46);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(38, 14);
            this.label29.TabIndex = 2;
            this.label29.Text = "Profil";
            // 
            // tbMajRapSt_Marque
            // 
            this.tbMajRapSt_Marque.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbMajRapSt_Marque.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMajRapSt_Marque.Location = new System.Drawing.Point(77, 7);
            this.tbMajRapSt_Marque.Name = "tbMajRapSt_Marque";
            this.tbMajRapSt_Marque.Size = new System.Drawing.Size(200, 22);
            this.tbMajRapSt_Marque.TabIndex = 1;
            this.tbMajRapSt_Marque.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbMajRapSt_Marque_KeyDown);
            this.tbMajRapSt_Marque.Leave += new System.EventHandler(this.tbMajRapSt_Marque_Leave);
            this.tbMajRapSt_Marque.Enter += new System.EventHandler(this.tbMajRapSt_Marque_Enter);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(8, 13);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(54, 14);
            this.label28.TabIndex = 0;
            this.label28.Text = "Marque";
            this.label28.Click += new System.EventHandler(this.label28_Click);
            // 
            // frmStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1348, 562);
            this.Controls.Add(this.tabControlStock);
            this.MinimumSize = new System.Drawing.Size(1000, 600);
            this.Name = "frmStock";
            this.Text = "Gestion du stock...";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Enter += new System.EventHandler(this.frmStock_Enter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmStock_FormClosing);
            this.Resize += new System.EventHandler(this.frmStock_Resize);
            this.tabControlStock.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStockPneus)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStockProduit)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
