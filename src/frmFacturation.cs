/*
 * Drives the invoice screen for two kinds of document, tyre invoices ("facture") and mechanics
 * invoices ("mecanique"). The operator picks or types a client and a vehicle, then adds lines to
 * dgvFacture from the tyre and product search grids or by typing a product id, and the form keeps
 * running totals. The type chosen in cbDocument names the tables used: the header table, its
 * "detail" table and the "id_" key columns, so one code path serves both kinds. Saving writes the
 * client, vehicle, header and lines through the Mysql helper and adjusts stock for tyre invoices;
 * a first save then prints, which also closes the form. Printing draws the screen onto a PDF
 * template, writes a working copy under rep_base and archives it by year and month.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Configuration;
using dbAutoTrack.PDFWriter;
using dbAutoTrack.PDFWriter.Graphics;
using MySql.Data.MySqlClient;

namespace GestionCentreMontagePneus
{
    public partial class frmFacturation : Form
    {
        /// <summary>
        /// Ids of the records behind the screen, where zero means none. The save path creates a
        /// client or vehicle when it finds no match. idGardiennage and idRendezVous are only acted
        /// on when nonzero, and this file itself only ever sets those two back to zero.
        /// </summary>
        public int idClient, idVehicule, idGardiennage, idRendezVous, idDocument, idFacture;
        /// <summary>
        /// Database helper shared by every method. listeClient creates it in the constructor; the
        /// later null checks only recreate it if it is missing.
        /// </summary>
        private Mysql mSql;
        /// <summary>
        /// Seeds for the next numbers, read from the nFacture and nMecanique settings. numfacture
        /// and nummecanique treat a seed as a floor and write their result back into it. Invoice
        /// numbers have the form "n.yyyy" and mechanics numbers "yyyy.n".
        /// </summary>
        private string NumFacture = "";
        private string NumMecanique = "";
        /// <summary>
        /// The main form, found by name in the constructor. Its dLastAction stamp is refreshed at
        /// nearly every user action in this form.
        /// </summary>
        public frmBase fBase;
        /// <summary>
        /// Set to this form on Load. ImpressionPdf closes the form through this field.
        /// </summary>
        public frmFacturation fFacture;
        private Icon ico;
        /// <summary>
        /// Totals filled by CalcFacture: net amount per VAT rate (htva0, htva6, htva21), their sum
        /// htva, the VAT per rate, the total VAT and the total with VAT. The PDF writers read these
        /// fields, so CalcFacture must run before them, as ImpressionPdf arranges.
        /// </summary>
        private double tva21, tva6, tottva, htva, htva0, htva6, htva21, tvac;
        /// <summary>
        /// Reused for two lookups. affDocument loads a header and then its lines into it. The
        /// update path of btEnregistrer_Click reads into it the stored lines of the document being
        /// saved.
        /// </summary>
        public DataSet dsDocument = new DataSet();
        /// <summary>
        /// True when the last save found a document with the same number and updated it. That
        /// switches the line handling from plain inserts to a merge with the stored lines.
        /// </summary>
        private bool UpdateDocument;
        AppDesign dApp = new AppDesign();
        public frmFacturation()
        {
            InitializeComponent();
            dApp.tbDesignLargeur(tbNumeroDocument, 200);
            // frmBase must already be open, because the cast and every dLastAction write below
            // depend on it.
            fBase = (frmBase)Application.OpenForms["frmBase"];
            fBase.dLastAction = DateTime.Now;
            // listeClient also creates mSql, so the helper exists from here on for every method of
            // the form.
            listeClient();
            tbDate.Text = DateTime.Now.ToString("dd/MM/yyyy");
            fBase.dLastAction = DateTime.Now;
            this.ActiveControl = tbNom;
            // Each setting read in this constructor must exist in the configuration, even with an
            // empty value, because Trim is called on whatever is returned.
            NumFacture = ConfigurationManager.AppSettings["nFacture"].Trim();
            NumMecanique = ConfigurationManager.AppSettings["nMecanique"].Trim();

            String NomPc;
            
            NomPc = Environment.MachineName.Trim();

            // On two named machines the form opens on the mechanics type. Setting SelectedIndex
            // raises cbDocument_SelectedIndexChanged, which sets button texts and tooltips; the
            // dApp calls below run after it.
            if (NomPc.ToUpper() == "PC-GARAGE" || NomPc == "EXEMPLEW7FR")
            {
                cbDocument.SelectedIndex = 1;
            }

            // The form icon comes from iFacturation if that setting is filled, otherwise from
            // favicon, both under rep_base/media/icon. With neither set, the icon from the
            // designer stays.
            if (ConfigurationManager.AppSettings["iFacturation"].Trim() != "")
            {
                ico = new Icon(ConfigurationManager.AppSettings["rep_base"].Trim() + "/media/icon/" + ConfigurationManager.AppSettings["iFacturation"].Trim());
                this.Icon = ico;
            }
            else if (ConfigurationManager.AppSettings["favicon"].Trim() != "")
            {
                ico = new Icon(ConfigurationManager.AppSettings["rep_base"].Trim() + "/media/icon/" + ConfigurationManager.AppSettings["favicon"].Trim());
                this.Icon = ico;
            }

            #region Buttons
            // Every toolbar button follows the same pattern. With an image setting, dApp applies
            // image, text and tooltip, and the text is placed under the image; without one, only
            // text and tooltip are applied. A later change of document type overwrites the texts
            // of two of these buttons and the tooltips of all of them.
            if (ConfigurationManager.AppSettings["btNouveauDocumentImg"].Trim() != "")
            {
                dApp.btDesignImg(btNouveauDocument, ConfigurationManager.AppSettings["btNouveauDocumentImg"].Trim(), ConfigurationManager.AppSettings["btNouveauDocumentTxt"].Trim(), ConfigurationManager.AppSettings["btNouveauDocumentToolTipTxt"].Trim());
                btNouveauDocument.TextImageRelation = TextImageRelation.ImageAboveText;
            }
            else
            {
                dApp.btDesignTxt(btNouveauDocument, ConfigurationManager.AppSettings["btNouveauDocumentTxt"].Trim(), ConfigurationManager.AppSettings["btNouveauDocumentToolTipTxt"].Trim());
            }
            
            if (ConfigurationManager.AppSettings["btNumeroImg"].Trim() != "")
            {
                dApp.btDesignImg(btNumero, ConfigurationManager.AppSettings["btNumeroImg"].Trim(), ConfigurationManager.AppSettings["btNumeroTxt"].Trim(), ConfigurationManager.AppSettings["btNumeroToolTipTxt"].Trim());
                btNumero.TextImageRelation = TextImageRelation.ImageAboveText;
            }
            else
            {
                dApp.btDesignTxt(btNumero, ConfigurationManager.AppSettings["btNumeroTxt"].Trim(), ConfigurationManager.AppSettings["btNumeroToolTipTxt"].Trim());
            }
            
            if (ConfigurationManager.AppSettings["btEnregistrerImg"].Trim() != "")
            {
                dApp.btDesignImg(btEnregistrer, ConfigurationManager.AppSettings["btEnregistrerImg"].Trim(), ConfigurationManager.AppSettings["btEnregistrerTxt"].Trim(), ConfigurationManager.AppSettings["btEnregistrerToolTipTxt"].Trim());
                btEnregistrer.TextImageRelation = TextImageRelation.ImageAboveText;
            }
            else
            {
                dApp.btDesignTxt(btEnregistrer, ConfigurationManager.AppSettings["btEnregistrerTxt"].Trim(), ConfigurationManager.AppSettings["btEnregistrerToolTipTxt"].Trim());
            }
            
            if (ConfigurationManager.AppSettings["btImprimerImg"].Trim() != "")
            {
                dApp.btDesignImg(btImprimer, ConfigurationManager.AppSettings["btImprimerImg"].Trim(), ConfigurationManager.AppSettings["btImprimerTxt"].Trim(), ConfigurationManager.AppSettings["btImprimerToolTipTxt"].Trim());
                btImprimer.TextImageRelation = TextImageRelation.ImageAboveText;
            }
            else
            {
                dApp.btDesignTxt(btImprimer, ConfigurationManager.AppSettings["btImprimerTxt"].Trim(), ConfigurationManager.AppSettings["btImprimerToolTipTxt"].Trim());
            }
            
            if (ConfigurationManager.AppSettings["btSupprimerImg"].Trim() != "")
            {
                dApp.btDesignImg(btSupprimer, ConfigurationManager.AppSettings["btSupprimerImg"].Trim(), ConfigurationManager.AppSettings["btSupprimerTxt"].Trim(), ConfigurationManager.AppSettings["btSupprimerToolTipTxt"].Trim());
                btSupprimer.TextImageRelation = TextImageRelation.ImageAboveText;
            }
            else
            {
                dApp.btDesignTxt(btSupprimer, ConfigurationManager.AppSettings["btSupprimerTxt"].Trim(), ConfigurationManager.AppSettings["btSupprimerToolTipTxt"].Trim());
            }
            
            if (ConfigurationManager.AppSettings["btAfficherImg"].Trim() != "")
            {
                dApp.btDesignImg(btAfficher, ConfigurationManager.AppSettings["btAfficherImg"].Trim(), ConfigurationManager.AppSettings["btAfficherTxt"].Trim(), ConfigurationManager.AppSettings["btAfficherToolTipTxt"].Trim());
                btAfficher.TextImageRelation = TextImageRelation.ImageAboveText;
            }
            else
            {
                dApp.btDesignTxt(btAfficher, ConfigurationManager.AppSettings["btAfficherTxt"].Trim(), ConfigurationManager.AppSettings["btAfficherToolTipTxt"].Trim());
            }
            
            if (ConfigurationManager.AppSettings["btDocumentJourImg"].Trim() != "")
            {
                dApp.btDesignImg(btDocumentJour, ConfigurationManager.AppSettings["btDocumentJourImg"].Trim(), ConfigurationManager.AppSettings["btDocumentJourTxt"].Trim(), ConfigurationManager.AppSettings["btDocumentJourToolTipTxt"].Trim());
                btDocumentJour.TextImageRelation = TextImageRelation.ImageAboveText;
            }
            else
            {
                dApp.btDesignTxt(btDocumentJour, ConfigurationManager.AppSettings["btDocumentJourTxt"].Trim(), ConfigurationManager.AppSettings["btDocumentJourToolTipTxt"].Trim());
            }
            #endregion
        }

        /// <summary>
        /// Escapes a value for use inside a single-quoted SQL literal, and the queries in this form
        /// put user text between such quotes. Null becomes an empty string, so callers need no null
        /// check.
        /// </summary>
        private static string EchapperSql(string valeur)
        {
            return valeur == null ? "" : MySqlHelper.EscapeString(valeur);
        }

        /// <summary>
        /// Fills the autocomplete list of tbNom with one entry per client, "nom prenom   (id:N)",
        /// sorted by name. tbNom_Leave recognises a picked entry by the "(id:" marker and reads the
        /// id back out of it, so the two formats must change together. When no rows come back, the
        /// previous list is kept.
        /// </summary>
        public void listeClient()
        {
            if (mSql == null)
            {
                mSql = new Mysql();
            }

            DataSet dsClient = new DataSet();
            dsClient = mSql.seldata("select id_client,nom,prenom from client order by nom,prenom");

            // The helper's result table is named resultat. Checking that it exists first means an
            // absent table is treated like an empty result.
            if (dsClient.Tables.Contains("resultat") && dsClient.Tables["resultat"].Rows.Count > 0)
            {
                DataRow dClient;
                String[] sNomClient = new string[dsClient.Tables["resultat"].Rows.Count];
                for (int i = 0; i < dsClient.Tables["resultat"].Rows.Count; i++)
                {
                    fBase.dLastAction = DateTime.Now;
                    dClient = dsClient.Tables["resultat"].Rows[i];
                    sNomClient[i] = dClient[1].ToString().Trim() + " " + dClient[2].ToString().Trim() + "   (id:" + dClient[0].ToString().Trim() + ")";
                }
                tbNom.AutoCompleteCustomSource.Clear();
                tbNom.AutoCompleteCustomSource.AddRange(sNomClient);
                tbNom.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                tbNom.AutoCompleteSource = AutoCompleteSource.CustomSource;
            }
        }

        /// <summary>
        /// Lays the panels out by hand from the window size. The client panel spans the width under
        /// the toolbar, and the product group sticks to the right edge. The tyre group fills what
        /// is left on its left, the totals strip goes under both, and the invoice grid takes the
        /// remaining height. For a window 1200 wide, the product group sits at x = 1200 − 18 − 635
        /// = 547, the tyre group is 541 wide and its grid 541 − 2×5 = 531.
        /// </summary>
        private void frmFacturation_Resize(object sender, EventArgs e)
        {
            flowLayoutPanel1.Width = this.Width - 18;
            // btEffacer is the last control of the flow panel, so its bottom edge plus 5 is the
            // height that the wrapped fields need.
            flowLayoutPanel1.Height = btEffacer.Location.Y + btEffacer.Height + 5;
            flowLayoutPanel1.Location = new Point(3, toolStrip1.Height + 5);

            flowLayoutPanel2.Width = this.Width -10;

            gbProduitService.Location = new Point(this.Width-18-gbProduitService.Width,flowLayoutPanel1.Location.Y+ flowLayoutPanel1.Height+5);

            gbPneus.Location = new Point(gbPneus.Location.X, flowLayoutPanel1.Location.Y + flowLayoutPanel1.Height + 5);
            // The tyre group starts at x = 3, so this width leaves a 3 pixel gap before the
            // product group.
            gbPneus.Width = gbProduitService.Location.X-6;
            dgvPneus.Width = gbPneus.Width - 2 * dgvPneus.Location.X;

            flowLayoutPanel2.Location = new Point(0, gbPneus.Location.Y + gbPneus.Height + 3);

            dgvFacture.Location = new Point(dgvFacture.Location.X, flowLayoutPanel2.Location.Y + flowLayoutPanel2.Height + 3);
            // The invoice grid spans from the left edge of the tyre group to the right edge of the
            // product group.
            dgvFacture.Width = (gbProduitService.Location.X + gbProduitService.Width)- gbPneus.Location.X;
            // The grid ends 40 pixels above the bottom of the form's outer height.
            dgvFacture.Height = this.Height - 40 - dgvFacture.Location.Y;
        }

        /// <summary>
        /// When tbNom holds an autocomplete entry, loads that client and their vehicles. Otherwise
        /// it only tidies the typed name.
        /// </summary>
        private void tbNom_Leave(object sender, EventArgs e)
        {
            String idClientGet = "";

            if (tbNom.Text.Contains("(id:"))
            {
                // Takes the text between the first colon and the last character. For "nom prenom
                // (id:42)" the colon is followed by "42)", and the length leaves out the closing
                // parenthesis, giving "42".
                idClientGet = tbNom.Text.Substring(tbNom.Text.IndexOf(":") + 1, tbNom.Text.Length - tbNom.Text.IndexOf(":") - 2);

                if (mSql == null)
                {
                    mSql = new Mysql();
                }

                DataRow dClient;
                DataSet dsClient = new DataSet();
                int i;
                dsClient = mSql.seldata("select * from client where id_client='" + EchapperSql(idClientGet) + "'");
                if (dsClient.Tables.Contains("resultat") && dsClient.Tables["resultat"].Rows.Count > 0)
                {
                    // Clearing first also empties tbNom, which is refilled from the record just
                    // below, and drops the plate list of the previous client.
                    EffacerDonneeClient();
                    dClient = dsClient.Tables["resultat"].Rows[0];
                    idClient = Convert.ToInt32(idClientGet);
                    // Columns 1 to 7 of client are read as name, first name, address, postcode,
                    // city, country and VAT number. The save path inserts them in the same order.
                    tbNom.Text = dClient[1].ToString();
                    tbPrenom.Text = dClient[2].ToString();
                    tbAdresse.Text = dClient[3].ToString();
                    tbCp.Text = dClient[4].ToString();
                    tbVille.Text = dClient[5].ToString();
                    tbPays.Text = dClient[6].ToString();
                    tbTva.Text = dClient[7].ToString();

                    dsClient.Clear();
                    dsClient = mSql.seldata("select * from voiture where id_client = '" + EchapperSql(idClientGet) + "'");
                    if (dsClient.Tables.Contains("resultat") && dsClient.Tables["resultat"].Rows.Count > 0)
                    {
                        // With one vehicle, its fields are filled and the cursor moves on to the
                        // mileage. With several, only the plate list is filled and the cursor
                        // moves to it; idVehicule then stays 0 until a plate is picked or
                        // validated. With no vehicle, the vehicle fields stay empty.
                        if (dsClient.Tables["resultat"].Rows.Count == 1)
                        {
                            dClient = dsClient.Tables["resultat"].Rows[0];
                            // voiture columns used here: 0 is the id, 2 the chassis, 3 the plate
                            // and 4 the remark.
                            idVehicule = Convert.ToInt32(dClient[0].ToString().Trim());
                            cbPlaque.Text = dClient[3].ToString();
                            tbChassis.Text = dClient[2].ToString();
                            tbRem.Text = dClient[4].ToString();
                            tbKm.Focus();
                        }
                        else
                        {
                            i = 0;
                            cbPlaque.Items.Clear();
                            for (; i < dsClient.Tables["resultat"].Rows.Count; i++)
                            {
                                fBase.dLastAction = DateTime.Now;
                                dClient = dsClient.Tables["resultat"].Rows[i];
                                cbPlaque.Items.Add(dClient[3].ToString().Trim());
                            }
                            cbPlaque.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                            cbPlaque.Focus();
                        }
                    }
                }
                else
                {
                    // An id with no client record empties the whole client block, name included.
                    EffacerDonneeClient();
                }
            }
            else
            {
                if (tbNom.Text.Length > 0)
                {
                    // A typed name gets a capital first letter and its remainder trimmed. idClient
                    // is left as it was; the save path looks the client up by name and first name
                    // anyway.
                    tbNom.Text = tbNom.Text.Substring(0, 1).ToUpper() + tbNom.Text.Substring(1).Trim();
                }
                else
                {
                    tbNom.Text = "";
                }
            }
            fBase.dLastAction = DateTime.Now;
        }

        /// <summary>
        /// Empties the client and vehicle fields and forgets idClient and idVehicule.
        /// idGardiennage, idRendezVous and the document id are not touched.
        /// </summary>
        public void EffacerDonneeClient()
        {
            tbNom.Text = "";
            tbPrenom.Text = "";
            tbAdresse.Text = "";
            tbCp.Text = "";
            tbVille.Text = "";
            tbPays.Text = "";
            tbTva.Text = "";

            cbPlaque.Text = "";
            cbPlaque.Items.Clear();
            tbChassis.Text = "";
            tbRem.Text = "";
            tbKm.Text = "";

            idClient = 0;
            idVehicule = 0;
        }

        /// <summary>
        /// Turns a lower-case "l-" prefix into "L-". Then, only while the city is still empty, it
        /// offers the cities known for the postcode as autocomplete and takes the country from the
        /// query.
        /// </summary>
        private void tbCp_Validated(object sender, EventArgs e)
        {
            DataSet dsCity = new DataSet();
            DataRow drCity;
            if (tbCp.Text.StartsWith("l-"))
            {
                tbCp.Text = "L-" + tbCp.Text.Substring(2, tbCp.Text.Length - 2);
            }
            if (tbVille.Text.Trim() == "")
            {
                if (mSql == null)
                {
                    mSql = new Mysql();
                }
                dsCity = mSql.seldata("Select ville, pays from codepostal where cp = '" + EchapperSql(tbCp.Text.Trim()) + "' order by ville");
                int i = 0;
                // Cities come sorted by name, and the country of the last row is the one kept.
                string[] sville = new string[dsCity.Tables["resultat"].Rows.Count];
                string sPays = "";
                for (; i < dsCity.Tables["resultat"].Rows.Count; i++)
                {
                    fBase.dLastAction = DateTime.Now;
                    drCity = dsCity.Tables["resultat"].Rows[i];
                    sville[i] = drCity[0].ToString().Trim();
                    sPays = drCity[1].ToString();
                }
                tbVille.AutoCompleteCustomSource.Clear();
                tbVille.AutoCompleteCustomSource.AddRange(sville);
                tbVille.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                tbVille.AutoCompleteSource = AutoCompleteSource.CustomSource;
                // An unknown postcode leaves the country as typed.
                if (sPays != "")
                {
                    tbPays.Text = sPays;
                }
                dsCity.Dispose();
            }
            fBase.dLastAction = DateTime.Now;
        }

        /// <summary>
        /// Runs after the plate box passes validation. A known plate loads the vehicle and jumps to
        /// the mileage. An unknown or empty plate empties chassis and remark and sets idVehicule to
        /// 0.
        /// </summary>
        private void cbPlaque_Validated(object sender, EventArgs e)
        {
            if (cbPlaque.Text.Trim() != "")
            {
                DataSet dsVeh = new DataSet();
                if (mSql == null)
                {
                    mSql = new Mysql();
                }

                // The lookup is by plate alone, across all clients, and the first match is used.
                dsVeh = mSql.seldata("select * from voiture where plaque = '" + EchapperSql(cbPlaque.Text.Trim()) + "'");
                if (dsVeh.Tables.Contains("resultat") && dsVeh.Tables["resultat"].Rows.Count > 0)
                {
                    DataRow drVeh = dsVeh.Tables["resultat"].Rows[0];
                    idVehicule = Convert.ToInt32(drVeh[0].ToString().Trim());
                    tbChassis.Text = drVeh[2].ToString().Trim();
                    tbRem.Text = drVeh[4].ToString().Trim();
                    tbKm.Focus();
                }
                else
                {
                    tbChassis.Text = "";
                    tbRem.Text = "";
                    idVehicule = 0;
                }
            }
            else
            {
                tbChassis.Text = "";
                tbRem.Text = "";
                idVehicule = 0;
            }
            fBase.dLastAction = DateTime.Now;
        }

        private void frmFacturation_Enter(object sender, EventArgs e)
        {
            tbNom.Focus();
        }

        /// <summary>
        /// tbNom_KeyPress and tbNom_KeyDown both move to the first name on Enter. KeyDown compares
        /// the key code, and KeyPress compares the carriage-return character.
        /// </summary>
        private void tbNom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                fBase.dLastAction = DateTime.Now;
                tbPrenom.Focus();
            }
        }

        private void tbNom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                fBase.dLastAction = DateTime.Now;
                tbPrenom.Focus();
            }
        }

        /// <summary>
        /// Searches products as the text changes. A digit anywhere switches to an exact id lookup:
        /// "12" finds product 12, while "valve" lists every product whose name contains it. The
        /// grid is unbound before the query, so no match leaves it empty. Clearing the text skips
        /// all of this and leaves the old result in place.
        /// </summary>
        private void tbProduitService_TextChanged(object sender, EventArgs e)
        {
            if (tbProduitService.Text.Trim() != "")
            {
                DataSet dsProduit = new DataSet();
                if (mSql == null)
                {
                    mSql = new Mysql();
                }
                Boolean noint = true;
                var textelu = tbProduitService.Text.Trim();
                for (int i = 0; i < textelu.Length; i++)
                {
                    if (Char.IsNumber(textelu[i]))
                    {
                        noint = false;
                    }
                }
                dgvProduitService.DataSource = null;
                if (noint)
                {
                    dsProduit = mSql.seldata("select id, produit,prix from produit where produit like '%" + EchapperSql(tbProduitService.Text.Trim()) + "%' order by id");
                }
                else
                {
                    dsProduit = mSql.seldata("select id, produit,prix from produit where id = '" + EchapperSql(tbProduitService.Text.Trim()) + "'");
                }
                if (dsProduit.Tables.Contains("resultat") && dsProduit.Tables["resultat"].Rows.Count > 0)
                {
                    // Headers are renamed by position and match the three selected columns id,
                    // produit and prix. dgvProduitService_RowHeaderMouseDoubleClick reads the row
                    // by the same positions.
                    dgvProduitService.DataSource = dsProduit;
                    dgvProduitService.DataMember = "resultat";
                    dgvProduitService.Columns[0].HeaderText = "Id";
                    dgvProduitService.Columns[1].HeaderText = "Produit & Service";
                    dgvProduitService.Columns[2].HeaderText = "Prix";
                }
            }
        }

        /// <summary>
        /// Clears the client and vehicle boxes.
        /// </summary>
        private void btEffacer_Click(object sender, EventArgs e)
        {
            EffacerDonneeClient();
        }

        /// <summary>
        /// Clears the product search box and its grid.
        /// </summary>
        private void btEffacerProduitService_Click(object sender, EventArgs e)
        {
            EffacerDonneeProduitService();
        }

        /// <summary>
        /// Clearing the text raises tbProduitService_TextChanged, which does nothing on empty text,
        /// so the grid is unbound here explicitly.
        /// </summary>
        private void EffacerDonneeProduitService()
        {
            tbProduitService.Text = "";
            dgvProduitService.DataSource = null;
            tbProduitService.Focus();
        }

        /// <summary>
        /// Selecting everything on click lets a new search replace the previous text in one go.
        /// </summary>
        private void tbProduitService_Click(object sender, EventArgs e)
        {
            tbProduitService.SelectAll();
        }

        /// <summary>
        /// Every change of dimension, brand or season reruns TriListePneus with all three filters
        /// at once.
        /// </summary>
        private void tbDimension_TextChanged(object sender, EventArgs e)
        {
            TriListePneus();
        }

        private void tbMarque_TextChanged(object sender, EventArgs e)
        {
            TriListePneus();
        }

        private void tbSaisons_TextChanged(object sender, EventArgs e)
        {
            TriListePneus();
        }

        /// <summary>
        /// Builds a WHERE clause from the season, brand and dimension filters and binds the tyre
        /// grid to the result. vide marks a season-only search, which lists only tyres of that
        /// season with stock minus reservation above zero. Any brand or complete dimension filter
        /// instead lists the matching tyres regardless of stock. noStock marks a dimension that
        /// ends in a space, and it shows an empty grid whatever the other filters say.
        /// </summary>
        public void TriListePneus()
        {
            DataSet dsPneus = new DataSet();
            String aSql = "";
            bool vide = false;
            bool noStock = false;

            try
            {
                fBase.dLastAction = DateTime.Now;
                if (mSql == null)
                {
                    mSql = new Mysql();
                }
                if (cbSaison.Text.Trim() != "")
                {
                    // MySQL accepts && as AND, and every later condition is joined with it.
                    aSql = "saison = '" + EchapperSql(cbSaison.Text.Trim()) + "' ";
                    vide = true;
                }
                // A brand filter matches names that start with the text, and it ends season-only
                // mode.
                if (tbMarque.Text.Trim() != "")
                {
                    vide = false;
                    if (aSql.Trim() == "")
                    {
                        aSql = "marque like '" + EchapperSql(tbMarque.Text.Trim()) + "%' ";
                    }
                    else
                    {
                        aSql = aSql + "&& marque like '" + EchapperSql(tbMarque.Text.Trim()) + "%' ";
                    }
                }
                if (tbDimension.Text.Trim() != "")
                {
                    // A dimension with spaces must not end with a space. One space gives width and
                    // rim, as in "205 16". Two or more give width, height and rim, as in "205 55
                    // 16", where the height is everything between the first and the last space.
                    if (tbDimension.Text.Contains(' ') && tbDimension.Text.LastIndexOf(' ') < tbDimension.Text.Length - 1)
                    {
                        vide = false;
                        if (tbDimension.Text.IndexOf(' ') == tbDimension.Text.LastIndexOf(' '))
                        {
                            if (aSql.Trim() == "")
                            {
                                // For "205 16" the space is at index 3, giving width "205" and rim
                                // "16" after trimming.
                                aSql = "largeur = '" + EchapperSql(tbDimension.Text.Substring(0, tbDimension.Text.IndexOf(' ')).Trim()) + "' && diametre = '" + EchapperSql(tbDimension.Text.Substring(tbDimension.Text.IndexOf(' '), tbDimension.Text.Length - tbDimension.Text.IndexOf(' ')).Trim()) + "' ";
                            }
                            else
                            {
                                aSql = aSql + "&& largeur = '" + EchapperSql(tbDimension.Text.Substring(0, tbDimension.Text.IndexOf(' ')).Trim()) + "' && diametre = '" + EchapperSql(tbDimension.Text.Substring(tbDimension.Text.IndexOf(' '), tbDimension.Text.Length - tbDimension.Text.IndexOf(' ')).Trim()) + "' ";
                            }
                        }
                        else
                        {
                            if (aSql.Trim() == "")
                            {
                                // For "205 55 16" the spaces are at 3 and 6. The width is "205";
                                // the height starts at index 4 for 3 characters, so "55 " is
                                // trimmed to "55"; the rim is " 16" trimmed to "16".
                                aSql = "largeur = '" + EchapperSql(tbDimension.Text.Substring(0, tbDimension.Text.IndexOf(' ')).Trim()) + "' && hauteur = '" + EchapperSql(tbDimension.Text.Substring(tbDimension.Text.IndexOf(' ')+1, tbDimension.Text.LastIndexOf(' ')-tbDimension.Text.IndexOf(' ')).Trim()) + "' && diametre = '" + EchapperSql(tbDimension.Text.Substring(tbDimension.Text.LastIndexOf(' '), tbDimension.Text.Length - tbDimension.Text.LastIndexOf(' ')).Trim()) + "' ";
                            }
                            else
                            {
                                aSql = aSql + "&& largeur = '" + EchapperSql(tbDimension.Text.Substring(0, tbDimension.Text.IndexOf(' ')).Trim()) + "' && hauteur = '" + EchapperSql(tbDimension.Text.Substring(tbDimension.Text.IndexOf(' ') + 1, tbDimension.Text.LastIndexOf(' ') - tbDimension.Text.IndexOf(' ')).Trim()) + "' && diametre = '" + EchapperSql(tbDimension.Text.Substring(tbDimension.Text.LastIndexOf(' '), tbDimension.Text.Length - tbDimension.Text.LastIndexOf(' ')).Trim()) + "' ";
                            }
                        }
                    }
                    else if (tbDimension.Text.Length == 7)
                    {
                        // Seven characters without a usable space are split 3-2-2, so "2055516"
                        // gives width 205, height 55 and rim 16. Other lengths without spaces add
                        // no dimension condition.
                        vide = false;
                        if (aSql.Trim() == "")
                        {
                            aSql = "largeur = '" + EchapperSql(tbDimension.Text.Substring(0, 3).Trim()) + "' && hauteur = '" + EchapperSql(tbDimension.Text.Substring(3, 2).Trim()) + "' && diametre = '" + EchapperSql(tbDimension.Text.Substring(5, 2).Trim()) + "' ";
                        }
                        else
                        {
                            aSql = aSql + "&& largeur = '" + EchapperSql(tbDimension.Text.Substring(0, 3).Trim()) + "' && hauteur = '" + EchapperSql(tbDimension.Text.Substring(3, 2).Trim()) + "' && diametre = '" + EchapperSql(tbDimension.Text.Substring(5, 2).Trim()) + "' ";
                        }
                    }
                    else if (tbDimension.Text.Contains(' '))
                    {
                        // A space with nothing after it, as in "205 ", means the dimension is
                        // still being typed, so the grid is emptied instead of queried.
                        vide = false;
                        noStock = true;
                        
                    }
                }
                // Full search: any brand or complete dimension filter, with or without a season.
                if (aSql != "" && vide == false && noStock == false)
                {
                    dsPneus = mSql.seldata("select `id`, `marque`, `saison`, `largeur`, `hauteur`, `diametre`, `ic`, `iv`, `profil`, `tarif`,  `runflat`, `carburant`, `adherence`, `bruit` from pneus where " + aSql.Trim() + " order by marque, type,saison,largeur,hauteur,diametre,ic,iv");
                }
                else if (aSql != "" && vide != false && noStock != true)
                {
                    // Season-only search, limited to tyres that still have stock after
                    // reservations.
                    dsPneus = mSql.seldata("select `id`, `marque`, `saison`, `largeur`, `hauteur`, `diametre`, `ic`, `iv`, `profil`, `tarif`,  `runflat`, `carburant`, `adherence`, `bruit` from pneus where stock-reservation>0 and saison = '" + EchapperSql(cbSaison.Text.Trim()) + "' order by marque, type,saison,largeur,hauteur,diametre,ic,iv");
                }
                else
                {
                    // No usable filter. An empty table named resultat keeps the DataMember binding
                    // below valid, so the grid is simply emptied.
                    dsPneus = new DataSet();
                    dsPneus.Tables.Add("resultat");
                }
                dgvPneus.DataSource = null;
                dgvPneus.DataSource = dsPneus;
                dgvPneus.DataMember = "resultat";
                // The 14 headers follow the SELECT column order.
                // dgvPneus_RowHeaderMouseDoubleClick reads the selected row by the same positions.
                if (dgvPneus.Columns.Count > 0)
                {
                    dgvPneus.Columns[0].HeaderText = "Id";
                    dgvPneus.Columns[1].HeaderText = "Marque";
                    dgvPneus.Columns[2].HeaderText = "Saison";
                    dgvPneus.Columns[3].HeaderText = "L";
                    dgvPneus.Columns[4].HeaderText = "H";
                    dgvPneus.Columns[5].HeaderText = "D";
                    dgvPneus.Columns[6].HeaderText = "IC";
                    dgvPneus.Columns[7].HeaderText = "IV";
                    dgvPneus.Columns[8].HeaderText = "Profil";
                    dgvPneus.Columns[9].HeaderText = "Tarif";
                    dgvPneus.Columns[10].HeaderText = "RunFlat";
                    dgvPneus.Columns[11].HeaderText = "Carburant";
                    dgvPneus.Columns[12].HeaderText = "Adherence";
                    dgvPneus.Columns[13].HeaderText = "Bruit";
                }
                fBase.dLastAction = DateTime.Now;
            }
            catch (Exception ex)
            {
                if (mSql == null)
                {
                    mSql = new Mysql();
                }
                // The error is logged through the helper and then shown to the user.
                mSql.log(DateTime.Now, "Err", "Une erreur est survenue lors de la mise à jour de la liste des pneus : " + ex.Message.ToString());
                MessageBox.Show("Une erreur est survenue lors de la mise à jour de la liste des pneus : " + ex.Message.ToString(), "Erreur", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
            }
            fBase.dLastAction = DateTime.Now;
        }

        private void cbSaison_SelectedIndexChanged(object sender, EventArgs e)
        {
            TriListePneus();
        }

        private void btEffacerPneus_Click(object sender, EventArgs e)
        {
            EffacerDonneePneus();
        }

        /// <summary>
        /// Each cleared filter raises TriListePneus. With all filters empty it binds an empty
        /// table, and the grid is then unbound.
        /// </summary>
        private void EffacerDonneePneus()
        {
            tbDimension.Text = "";
            tbMarque.Text = "";
            cbSaison.Text = "";
            dgvPneus.DataSource = null;
        }

        /// <summary>
        /// Relabels the toolbar and the totals strip for the chosen type and empties the number to
        /// display. If a number is already on screen, it is replaced by the next number of the new
        /// type, since the two types are numbered differently.
        /// </summary>
        private void cbDocument_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cbDocument.SelectedItem.ToString() == "facture")
            {
                btNouveauDocument.Text = "Facture Vide";
                btNouveauDocument.ToolTipText = "Créer une nouvelle facture";
                btDocumentJour.Text = "Facture du Jour";
                btDocumentJour.ToolTipText = "Afficher la liste des factures créée ajourd'hui";
                btNumero.ToolTipText = "Déterminer le numéro de Facture";
                btEnregistrer.ToolTipText = "Enregistrer la Facture";
                btImprimer.ToolTipText = "Imprimer la Facture";
                btSupprimer.ToolTipText = "Supprimer la Facture";
                btAfficher.ToolTipText = "Afficher la Facture";
                lblDateFacture.Text = "Date de la Facture :";
                lblNumFacture.Text = "N° de Facture :";
                this.tbNumeroDocument.Text = "";
                if(tbNumero.Text.Trim() != "")
                {
                    numfacture();
                }
            }
            else
            {
                btNouveauDocument.Text = "Facture Mécanique Vide";
                btNouveauDocument.ToolTipText = "Créer une nouvelle facture Mécanique";
                btDocumentJour.Text = "Facture Mécanique du Jour";
                btDocumentJour.ToolTipText = "Afficher la liste des facture Mécanique créé ajourd'hui";
                btNumero.ToolTipText = "Déterminer le numéro de Facture Mécanique";
                btEnregistrer.ToolTipText = "Enregistrer la facture Mécanique";
                btImprimer.ToolTipText = "Imprimer la facture Mécanique";
                btSupprimer.ToolTipText = "Supprimer la facture Mécanique";
                btAfficher.ToolTipText = "Afficher la facture Mécanique";
                lblDateFacture.Text = "Date de la facture :";
                lblNumFacture.Text = "N° de facture :";
                this.tbNumeroDocument.Text = "";
                if (tbNumero.Text.Trim() != "")
                {
                    nummecanique();
                }
                
            }
        }

        private void btNouveauDocument_Click(object sender, EventArgs e)
        {
            NouvDocument();
        }

        /// <summary>
        /// Resets the screen for a new document: client, searches, lines, totals and number, with
        /// today's date. The number seeds go back to their configured values, so the next numbering
        /// starts from the configuration again, not from the last number handed out.
        /// </summary>
        private void NouvDocument()
        {
            EffacerDonneeClient();
            EffacerDonneeProduitService();
            EffacerDonneePneus();
            this.tbNumeroDocument.Text = "";
            dgvFacture.Rows.Clear();
            tbDate.Text = DateTime.Now.ToString("dd/MM/yyyy");
            tbNumero.Text = "";
            lblTva21.Text = "0 €";
            lblTva6.Text = "0 €";
            lblTotHtva.Text = "0 €";
            lblTotTvaC.Text = "0 €";
            idClient = 0;
            idVehicule = 0;
            NumFacture = ConfigurationManager.AppSettings["nFacture"].Trim();
            NumMecanique = ConfigurationManager.AppSettings["nMecanique"].Trim();
            tbNom.Focus();
        }
        /// <summary>
        /// Hands out the next number for the selected type and shows it. Nothing is written to the
        /// database until the save.
        /// </summary>
        private void btNumero_Click(object sender, EventArgs e)
        {
            if(cbDocument.SelectedItem.ToString() == "facture")
            {
                numfacture();
            }
            else
            {
                nummecanique();
            }
        }

        /// <summary>
        /// Works out the next invoice number, in the form "n.yyyy". With an empty seed, the call
        /// only stores "1.&lt;year&gt;" in NumFacture and leaves tbNumero as it is. Otherwise it
        /// compares the seed with the last stored invoice, taken by highest id with numbers
        /// starting with Tmp left out. The result is shown in tbNumero and becomes the new seed.
        /// </summary>
        public void numfacture()
        {
            if (NumFacture == "")
            {
                NumFacture = "1." + DateTime.Now.Year.ToString();
            }
            else
            {
                if (mSql == null)
                {
                    mSql = new Mysql();
                }

                String SeqFacture;
                DataSet dsNum = new DataSet("Facture");
                // The result is read from the table named NumFacture, the name passed as second
                // argument.
                dsNum = mSql.seldata("select * from facture where numero not like 'Tmp%' order by id_facture desc limit 1", "NumFacture");

                int dbFacture = 0, dbAnneeFacture = 0, iFacture = 0, iAnneeFacture = 0;
                SeqFacture = "";
                DataRow dr;
                if (dsNum.Tables["NumFacture"].Rows.Count > 0)
                {
                    dr = dsNum.Tables["NumFacture"].Rows[0];
                    // For "12.2024" the sequence is everything except the last five characters,
                    // "12", and the year is the four characters after the last dot, 2024. The
                    // sequence is parsed as a 16-bit integer, so it must stay below 32768.
                    dbFacture = Convert.ToInt16(dr["numero"].ToString().Substring(0, dr["numero"].ToString().Length - 5));
                    dbAnneeFacture = Convert.ToInt32(dr["numero"].ToString().Substring((dr["numero"].ToString().LastIndexOf('.') + 1), 4));
                }

                // With no stored invoice, the database year is taken as the current year and the
                // sequence as 0.
                if (dbAnneeFacture == 0)
                {
                    DateTime dtemp = DateTime.Now;
                    dbAnneeFacture = dtemp.Year;
                }

                iFacture = Convert.ToInt16(NumFacture.Substring(0, NumFacture.Length - 5));
                iAnneeFacture = Convert.ToInt16(NumFacture.Substring(NumFacture.LastIndexOf('.') + 1, 4));

                // Seed of the current year. With seed 5.2024 and last invoice 12.2024 the result
                // is 13.2024. With last invoice 3.2024 the seed wins and 5.2024 is used, so the
                // seed acts as a minimum.
                if (iAnneeFacture == DateTime.Now.Year)
                {
                    if (dbFacture >= iFacture && dbAnneeFacture == iAnneeFacture)
                    {
                        dbFacture++;
                        SeqFacture = dbFacture.ToString() + "." + DateTime.Now.Year.ToString().Trim();
                    }
                    else
                    {
                        SeqFacture = iFacture.ToString() + "." + iAnneeFacture.ToString().Trim();
                    }
                }
                else if (dbAnneeFacture >= iAnneeFacture)
                {
                    // Seed from an earlier year, and last invoice not older than the seed. A last
                    // invoice of 7.2024 in 2024 gives 8.2024. A last invoice of 40.2023 in 2024
                    // restarts the sequence at 1.2024. With no stored invoice, the database year
                    // is the current one, so this gives 1.<year>.
                    if (dbAnneeFacture == DateTime.Now.Year)
                    {
                        dbFacture++;
                     SeqFacture = dbFacture.ToString() + "." + DateTime.Now.Year.ToString().Trim();
                    }
                    else
                    {
                        DateTime dtemp = DateTime.Now;
                        if (dtemp.Year > dbAnneeFacture)
                        {
                            SeqFacture = "1." + DateTime.Now.Year.ToString().Trim();
                        }
                    }
                }
                else
                {
                    // Seed year later than the last invoice's year and different from the current
                    // year: the seed is used as it is.
                    SeqFacture = iFacture.ToString() + "." + iAnneeFacture.ToString().Trim();
                }
                this.tbNumero.Text = SeqFacture.ToString().Trim();
                // Storing the result as the new seed makes repeated calls before a save return the
                // same number. With seed 13.2024 and the database still holding 12.2024, the next
                // call gives 13.2024 again.
                NumFacture = SeqFacture.ToString().Trim();
                dsNum.Dispose();
                dr = null;
            }
        }

        /// <summary>
        /// Same rules as numfacture for mechanics invoices, whose numbers put the year first,
        /// "yyyy.n". An empty seed is stored as "&lt;year&gt;.1".
        /// </summary>
        public void nummecanique()
        {
            if (NumMecanique == "")
            {
                NumMecanique = DateTime.Now.Year.ToString() + "." + "1";
            }
            else
            {
                if (mSql == null)
                {
                    mSql = new Mysql();
                }

                String SeqFacture;
                DataSet dsNum = new DataSet("Facture");
                dsNum = mSql.seldata("select * from mecanique where numero not like 'Tmp%' order by id_mecanique desc limit 1", "NumFacture");

                int dbFacture = 0, dbAnneeFacture = 0, iFacture = 0, iAnneeFacture = 0;
                SeqFacture = "";
                DataRow dr;
                if (dsNum.Tables["NumFacture"].Rows.Count > 0)
                {
                    dr = dsNum.Tables["NumFacture"].Rows[0];
                    // For "2024.7" the year is the first four characters and the sequence starts
                    // after the last dot, here "7". The length argument matches the sequence
                    // length because the year plus the dot always take five characters.
                    dbAnneeFacture = Convert.ToInt16(dr["numero"].ToString().Substring(0, 4));
                    dbFacture = Convert.ToInt16(dr["numero"].ToString().Substring((dr["numero"].ToString().LastIndexOf('.') + 1), dr["numero"].ToString().Length - 5));
                }

                if (dbAnneeFacture == 0)
                {
                    DateTime dtemp = DateTime.Now;
                    dbAnneeFacture = dtemp.Year;
                }

                iAnneeFacture = Convert.ToInt16(NumMecanique.Substring(0, 4));
                iFacture = Convert.ToInt16(NumMecanique.Substring(NumMecanique.LastIndexOf('.') + 1, NumMecanique.Length-5));

                if (iAnneeFacture == DateTime.Now.Year)
                {
                    if (dbFacture >= iFacture && dbAnneeFacture == iAnneeFacture)
                    {
                        dbFacture++;
                        SeqFacture = DateTime.Now.Year.ToString().Trim() + "." + dbFacture.ToString();
                    }
                    else
                    {
                        SeqFacture = iAnneeFacture.ToString().Trim() + "." + iFacture.ToString();
                    }
                }
                else if (dbAnneeFacture >= iAnneeFacture)
                {
                    if (dbAnneeFacture == DateTime.Now.Year)
                    {
                        dbFacture++;
                        SeqFacture = DateTime.Now.Year.ToString().Trim() + "." + dbFacture.ToString();
                    }
                    else
                    {
                        DateTime dtemp = DateTime.Now;
                        if (dtemp.Year > dbAnneeFacture)
                        {
                            SeqFacture = DateTime.Now.Year.ToString().Trim() + "." + "1";
                        }
                    }
                }
                else
                {
                    SeqFacture = iAnneeFacture.ToString().Trim() + "." + iFacture.ToString();
                }
                this.tbNumero.Text = SeqFacture.ToString().Trim();
                NumMecanique = SeqFacture.ToString().Trim();
                dsNum.Dispose();
                dr = null;
            }
        }

        /// <summary>
        /// Keeps one invoice line consistent after an edit. Cells are 0 tyre id, 1 product id, 2
        /// article, 3 quantity, 4 catalogue price, 5 discount %, 6 sale price, 7 line total, 8 show
        /// discount, 9 VAT rate. A typed product id fills the line from the database. A change of
        /// quantity, sale price or product recomputes total and discount, and a typed discount
        /// recomputes the sale price; each recomputation ends in CalcFacture.
        /// </summary>
        private void dgvFacture_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            double PUOrigin = 0, PUvente = 0, remise = 0, Qty = 0;
            DataGridViewRow dgvrFacture;

            // Mono ends the edit while the row is still the new-row placeholder and makes it a
            // line only afterwards: the handler runs again, once and without a sender, when the
            // line is made.
            if (sender != null && dgvFacture.Rows[e.RowIndex].IsNewRow)
            {
                BeginInvoke(new Action(() => dgvFacture_CellEndEdit(null, e)));
                return;
            }

            if (e.ColumnIndex == 6 || e.ColumnIndex == 4)
            {
                dgvrFacture = dgvFacture.Rows[e.RowIndex];
                if (dgvrFacture.Cells[e.ColumnIndex].Value.ToString().Contains('.'))
                {
                    dgvrFacture.Cells[e.ColumnIndex].Value = dgvrFacture.Cells[e.ColumnIndex].Value.ToString().Replace('.', ',');
                }
            }

            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                dgvrFacture = dgvFacture.Rows[e.RowIndex];
                // A typed product id is only used on a line without a tyre id. On a tyre line both
                // id cells are emptied instead.
                if (dgvrFacture.Cells[0].Value == null || dgvrFacture.Cells[0].Value.ToString() == "")
                {
                    if (dgvrFacture.Cells[e.ColumnIndex].Value != null)
                    {
                        DataSet dsProduit = new DataSet();
                        if (mSql == null)
                        {
                            mSql = new Mysql();
                        }
                        Boolean noint = true;
                        var textelu = dgvrFacture.Cells[e.ColumnIndex].Value.ToString().Trim();
                        // Each character overwrites noint, so only the last one decides: "12" and
                        // "a2" are looked up, while "12a" is not and the line is emptied.
                        for (int i = 0; i < textelu.Length; i++)
                        {
                            if (Char.IsNumber(textelu[i]))
                            {
                                noint = false;
                            }
                            else
                            {
                                noint = true;
                            }
                        }
                        if (!noint)
                        {
                            dsProduit = mSql.seldata("select id, produit,prix from produit where id = '" + EchapperSql(dgvrFacture.Cells[e.ColumnIndex].Value.ToString().Trim()) + "'");
                        }
                        if (dsProduit.Tables.Contains("resultat") && dsProduit.Tables["resultat"].Rows.Count > 0)
                        {
                            DataRow drProduit = dsProduit.Tables["resultat"].Rows[0];
                            dgvrFacture.Cells[0].Value = "";
                            // The catalogue price is copied into the sale price too, so a new
                            // product line starts without discount.
                            dgvrFacture.Cells[1].Value = drProduit[0].ToString().Trim();
                            dgvrFacture.Cells[2].Value = drProduit[1].ToString().Trim();
                            dgvrFacture.Cells[4].Value = drProduit[2].ToString().Trim();
                            dgvrFacture.Cells[6].Value = drProduit[2].ToString().Trim();
                            // The VAT rule used for every new line in this form: 21 for a client
                            // in Belgique or a client without a VAT number, and 0 for a client
                            // elsewhere who has one. Six percent is never chosen automatically; it
                            // has to be picked in the cell.
                            if (tbPays.Text.ToString().Trim() == "Belgique")
                            {
                                dgvrFacture.Cells[9].Value = "21";
                            }
                            else if (tbPays.Text.ToString().Trim() != "Belgique")
                            {
                                if (tbTva.Text.ToString().Trim() == "")
                                {
                                    dgvrFacture.Cells[9].Value = "21";
                                }
                                else
                                {
                                    dgvrFacture.Cells[9].Value = "0";
                                }
                            }
                        }
                        else
                        {
                            // An unknown id empties the identifying and price cells but keeps
                            // quantity and discount.
                            dgvrFacture.Cells[0].Value = "";
                            dgvrFacture.Cells[1].Value = "";
                            dgvrFacture.Cells[2].Value = "";
                            dgvrFacture.Cells[4].Value = "";
                            dgvrFacture.Cells[6].Value = "";
                            dgvrFacture.Cells[9].Value = "";
                        }
                    }
                    else
                    {
                        dgvrFacture.Cells[0].Value = "";
                        dgvrFacture.Cells[1].Value = "";
                        dgvrFacture.Cells[2].Value = "";
                        dgvrFacture.Cells[4].Value = "";
                        dgvrFacture.Cells[6].Value = "";
                        dgvrFacture.Cells[9].Value = "";
                    }
                }
                else
                {
                    dgvrFacture.Cells[0].Value = "";
                    dgvrFacture.Cells[1].Value = "";
                }
            }

            if (e.ColumnIndex == 6 || e.ColumnIndex == 3 || e.ColumnIndex == 1)
            {
                dgvrFacture = dgvFacture.Rows[e.RowIndex];
                // The recomputation needs a quantity cell and a sale price. An empty quantity
                // counts as 0 and gives a total of 0.
                if(dgvrFacture.Cells[3].Value != null && dgvrFacture.Cells[6].Value != null)
                {
                    PUOrigin = Convert.ToDouble(dgvrFacture.Cells[4].Value.ToString().Trim());
                    PUvente = Convert.ToDouble(dgvrFacture.Cells[6].Value.ToString().Trim());
                    if (dgvrFacture.Cells[3].Value != null && dgvrFacture.Cells[3].Value.ToString().Trim() != "")
                    {
                        Qty = Convert.ToDouble(dgvrFacture.Cells[3].Value.ToString().Trim());
                    }
                    else
                    {
                        Qty = 0;
                    }
                    // Line total, rounded to three places with banker's rounding: quantity 4 at 85
                    // gives 340.
                    dgvrFacture.Cells[7].Value = Math.Round((Qty  * PUvente), 3, MidpointRounding.ToEven);

                    // The discount is a percentage of the catalogue price: catalogue 100 and sale
                    // 85 give (100 − 85) / 1 = 15. With a catalogue price of 0 the cell is set to
                    // 0 instead.
                    remise = (PUOrigin - PUvente) / (PUOrigin / 100);
                    if (PUOrigin > 0)
                    {
                        dgvrFacture.Cells[5].Value = Math.Round(remise,4).ToString().Trim();
                    }
                    else
                    {
                        dgvrFacture.Cells[5].Value = 0;
                    }
                    this.CalcFacture(); 
                }
            }

            // A changed VAT rate only needs new totals.
            if (e.ColumnIndex == 9)
            {
                dgvrFacture = dgvFacture.Rows[e.RowIndex];
                if (dgvrFacture.Cells[3].Value != null && dgvrFacture.Cells[6].Value != null)
                {
                        this.CalcFacture();
                } 
            }

            // A typed discount drives the sale price. Catalogue 120 with discount 10 gives 120 −
            // 12 = 108, and with quantity 4 a total of 432. With a catalogue price of 0 the sale
            // price is left as it was.
            if (e.ColumnIndex == 5)
            {
                dgvrFacture = dgvFacture.Rows[e.RowIndex];
                if (dgvrFacture.Cells[e.ColumnIndex].Value.ToString().Contains('.'))
                {
                    dgvrFacture.Cells[e.ColumnIndex].Value = dgvrFacture.Cells[e.ColumnIndex].Value.ToString().Replace('.', ',');
                }
                if (dgvrFacture.Cells[6].Value != null)
                {
                    PUOrigin = Convert.ToDouble(dgvrFacture.Cells[4].Value.ToString().Trim());
                    remise = Convert.ToDouble(dgvrFacture.Cells[5].Value.ToString().Trim());
                    PUvente = PUOrigin - (PUOrigin * (remise / 100));
                    if (PUOrigin > 0)
                    {
                        dgvrFacture.Cells[6].Value = Math.Round(PUvente, 4).ToString().Trim();
                    }
                    if (dgvrFacture.Cells[3].Value != null && dgvrFacture.Cells[3].Value.ToString().Trim() != "")
                    {
                        Qty = Convert.ToDouble(dgvrFacture.Cells[3].Value.ToString().Trim());
                        dgvrFacture.Cells[7].Value = Math.Round((Qty * PUvente), 3, MidpointRounding.ToEven);
                        // Totals are only refreshed here when a quantity is present.
                        CalcFacture();
                    }
                }
            }
            fBase.dLastAction = DateTime.Now;
        }

        /// <summary>
        /// Recomputes the totals from every grid line that has a tyre or product id and a quantity
        /// cell. Each line total goes into the net total and into the bucket of its VAT rate, and
        /// rates other than "21" and "6" count as 0 %. VAT is rounded to cents line by line before
        /// summing: 100 at 21 % plus 50 at 6 % gives net 150, VAT 21 + 3 and a total of 174. The
        /// labels use the current culture's currency format.
        /// </summary>
        public void CalcFacture()
        {
            tva21 = 0;
            tva6 = 0;
            htva = 0;
            tvac = 0;
            tottva = 0;
            htva0 = 0;
            htva21 = 0;
            htva6 = 0;
            DataGridViewRow dgvrFacture;
            for (int i = 0; i < dgvFacture.Rows.Count; i++)
            {
                dgvrFacture = dgvFacture.Rows[i];
                // The new-row placeholder at the end has no ids and is skipped.
                if (dgvrFacture.Cells[0].Value != null || dgvrFacture.Cells[1].Value != null)
                {
                    if (dgvrFacture.Cells[3].Value != null)
                    {
                        htva = htva + Convert.ToDouble(dgvrFacture.Cells[7].Value.ToString().Trim());
                        if (dgvrFacture.Cells[9].Value.ToString().Trim() == "21")
                        {
                            htva21 = htva21 + Convert.ToDouble(dgvrFacture.Cells[7].Value.ToString().Trim());
                            // Rounding is per line: 10.01 at 21 % is 2.1021, which is counted as
                            // 2.10.
                            tva21 = tva21 + Math.Round((Convert.ToDouble(dgvrFacture.Cells[7].Value.ToString()) * 21 / 100), 2);
                        }
                        else if(dgvrFacture.Cells[9].Value.ToString().Trim() == "6")
                        {
                            htva6 = htva6 + Convert.ToDouble(dgvrFacture.Cells[7].Value.ToString().Trim());
                            tva6 = tva6 + Math.Round((Convert.ToDouble(dgvrFacture.Cells[7].Value.ToString()) * 6 / 100), 2);
                        }
                        else
                        {
                            htva0 = htva0 + Convert.ToDouble(dgvrFacture.Cells[7].Value.ToString().Trim());
                        }
                    }
                }
            }

            tvac = htva + tva21 + tva6;
            tottva = tva21 + tva6;
            lblTotHtva.Text = htva.ToString("C2");
            lblTotTvaC.Text = tvac.ToString("C2");
            lblTva21.Text = tva21.ToString("C2");
            lblTva6.Text = tva6.ToString("C2");
            fBase.dLastAction = DateTime.Now;
        }

        /// <summary>
        /// A plate picked from the list loads that vehicle. Unlike cbPlaque_Validated, a plate that
        /// is not found leaves chassis, remark and idVehicule as they were. The cursor always moves
        /// on to the mileage.
        /// </summary>
        private void cbPlaque_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbPlaque.Text.Trim() != "")
            {
                DataSet dsVeh = new DataSet();
                if (mSql == null)
                {
                    mSql = new Mysql();
                }

                dsVeh = mSql.seldata("select * from voiture where plaque = '" + EchapperSql(cbPlaque.Text.Trim()) + "'");
                if (dsVeh.Tables.Contains("resultat") && dsVeh.Tables["resultat"].Rows.Count > 0)
                {
                    DataRow drVeh = dsVeh.Tables["resultat"].Rows[0];
                    idVehicule = Convert.ToInt32(drVeh[0].ToString().Trim());
                    tbChassis.Text = drVeh[2].ToString().Trim();
                    tbRem.Text = drVeh[4].ToString().Trim();
                }
            }
            else
            {
                tbChassis.Text = "";
                tbRem.Text = "";
                idVehicule = 0;
            }
            tbKm.Focus();
            fBase.dLastAction = DateTime.Now;
        }

        /// <summary>
        /// Saves the screen as a document of the chosen type. A missing number or date is filled in
        /// first, then the client and vehicle are found or created. The header is updated if its
        /// number already exists and inserted otherwise, and the lines are then inserted or merged.
        /// Stock changes apply to tyre invoices only. Any exception is logged and shown, and
        /// whatever was already written stays written.
        /// </summary>
        private void btEnregistrer_Click(object sender, EventArgs e)
        {
            DataSet dsTmp = new DataSet();
            DataRow drTmp;
            int i = 0, j = 0, dbId = 0;
            Boolean Create = false, AddFacture = true;
            fBase.dLastAction = DateTime.Now;
            // Check box values have to be "oui" or "non" text before they are written to the
            // database.
            affRemiseTexte();
            try
            {
                if (tbNom.Text.Trim() != "")
                {
                    if (mSql == null)
                    {
                        mSql = new Mysql();
                    }

                    
                    // An empty number is filled from the seed before anything is written, so the
                    // header is always saved with a number.
                    if (tbNumero.Text.Trim() == "")
                    {
                        if (cbDocument.Text == "facture")
                        {
                            numfacture();
                        }
                        else
                        {
                            nummecanique();
                        }
                    }
                    if (tbDate.Text.Trim() == "")
                    {
                        tbDate.Text = DateTime.Now.ToString("dd/MM/yyyy");
                    }

                    dsTmp.Clear();
                    drTmp = null;
                    // Exactly one client with this name and first name is reused. No match or
                    // several matches lead to a new client, so the id picked through autocomplete
                    // does not decide here.
                    dsTmp = mSql.seldata("select * from client where nom = '" + EchapperSql(tbNom.Text.Trim()) + "' && prenom = '" + EchapperSql(tbPrenom.Text.Trim()) + "'");
                    if (dsTmp.Tables.Contains("resultat") && dsTmp.Tables["resultat"].Rows.Count == 1)
                    {
                        drTmp = dsTmp.Tables["resultat"].Rows[0];
                        idClient = Convert.ToInt32(drTmp[0]);
                    }
                    else
                    {
                        // Name, first name, address, city and country get a capital first letter.
                        // Each needs at least one character: an empty one throws here, and the
                        // save stops in the catch below.
                        mSql.insdata("insert into client (nom,prenom,adresse,cp,ville,pays,tva) values ('" + EchapperSql(tbNom.Text.Substring(0, 1).ToUpper() + tbNom.Text.Substring(1).Trim()) + "','" + EchapperSql(tbPrenom.Text.Substring(0, 1).ToUpper() + tbPrenom.Text.Substring(1).Trim()) + "','" + EchapperSql(tbAdresse.Text.Substring(0, 1).ToUpper() + tbAdresse.Text.Substring(1).Trim()) + "','" + EchapperSql(tbCp.Text.Trim()) + "','" + EchapperSql(tbVille.Text.Substring(0, 1).ToUpper() + tbVille.Text.Substring(1).Trim()) + "','" + EchapperSql(tbPays.Text.Substring(0, 1).ToUpper() + tbPays.Text.Substring(1).Trim()) + "','" + EchapperSql(tbTva.Text.Trim()) + "')");
                        // idClient is taken from lastid and then used for the vehicle and the
                        // header.
                        idClient = mSql.lastid("id_client", "client");
                    }

                    // Vehicles are matched on chassis and plate together. Exactly one match is
                    // reused; anything else creates a new vehicle for this client.
                    if ((cbPlaque.Text.Trim() != "") || (tbChassis.Text.Trim() != ""))
                    {
                        dsTmp.Clear();
                        drTmp = null;
                        dsTmp = mSql.seldata("select * from voiture where chassis = '" + EchapperSql(tbChassis.Text.Trim()) + "' && plaque = '" + EchapperSql(cbPlaque.Text.Trim()) + "'");
                        if (dsTmp.Tables.Contains("resultat") && dsTmp.Tables["resultat"].Rows.Count == 1)
                        {
                            drTmp = dsTmp.Tables["resultat"].Rows[0];
                            idVehicule = Convert.ToInt32(drTmp[0]);
                        }
                        else
                        {
                            // A chassis shorter than 17 characters asks for confirmation.
                            // Answering No stops the save after the client step, and nothing else
                            // is written.
                            if(tbChassis.Text.Length < 17)
                            {
                                if(MessageBox.Show("Le numéro de chassis ne comporte pas 17 caractères, voulez vous quand même continuer ?", "Problème avec le numéro de chassis", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                {
                                    AddFacture = false;
                                }
                                
                            }
                            if (AddFacture)
                            {
                                if (tbRem.Text.Trim() != "")
                                {
                                    mSql.insdata("insert into voiture (id_client,chassis, plaque, remarque) values (" + idClient + ",'" + EchapperSql(tbChassis.Text.ToUpper().Trim()) + "', '" + EchapperSql(cbPlaque.Text.ToUpper().Trim()) + "', '" + EchapperSql(tbRem.Text.Substring(0, 1).ToUpper().Trim() + tbRem.Text.Substring(1).Trim().Trim()) + "')");
                                }
                                else
                                {
                                    mSql.insdata("insert into voiture (id_client,chassis, plaque, remarque) values (" + idClient + ",'" + EchapperSql(tbChassis.Text.ToUpper().Trim()) + "', '" + EchapperSql(cbPlaque.Text.ToUpper().Trim()) + "', '" + EchapperSql(tbRem.Text.Trim()) + "')");
                                }
                                idVehicule = mSql.lastid("id_voiture", "voiture");
                            }
                        }
                    }

                    if (AddFacture)
                    {
                        if (mSql == null)
                        {
                            mSql = new Mysql();
                        }

                        // An empty mileage is saved as 0 and also shown as 0 on screen.
                        if (tbKm.Text.Trim() == "")
                        {
                            tbKm.Text = "0";
                        }

                        dsTmp.Clear();
                        // The table name comes straight from the type combo. "facture" and
                        // "mecanique" each have a header table, a detail table prefixed with
                        // detail, and id columns named id_ plus the type.
                        dsTmp = mSql.seldata("Select * from " + cbDocument.Text.Trim() + " where numero = '" + EchapperSql(tbNumero.Text.Trim()) + "'");
                        if (dsTmp.Tables.Contains("resultat") && dsTmp.Tables["resultat"].Rows.Count == 1)
                        {
                            drTmp = dsTmp.Tables["resultat"].Rows[0];
                            idDocument = Convert.ToInt32(drTmp[0].ToString().Trim());
                            // The date, typed as dd/MM/yyyy, is parsed with the current culture
                            // and written as yyyy-MM-dd 00:00:00. btDocumentJour_Click relies on
                            // that exact midnight time to find today's documents.
                            mSql.upddata("update " + cbDocument.Text.Trim() + " set date = '" + Convert.ToDateTime(tbDate.Text.Trim()).ToString("yyyy-MM-dd HH:mm:ss") + "', id_client = " + idClient + ", id_voiture = " + idVehicule + ", km = '" + EchapperSql(tbKm.Text.Trim()) + "' where id_" + cbDocument.Text.Trim() + " = " + drTmp[0].ToString().Trim());
                            UpdateDocument = true;
                        }
                        else
                        {
                            mSql.insdata("insert into " + cbDocument.Text.Trim() + " (numero,date,id_client,id_voiture,km) values ('" + EchapperSql(tbNumero.Text.Trim()) + "','" + Convert.ToDateTime(tbDate.Text.Trim()).ToString("yyyy-MM-dd HH:mm:ss") + "'," + idClient + "," + idVehicule + ",'" + EchapperSql(tbKm.Text.Trim()) + "')");
                            idDocument = mSql.lastid("id_" + cbDocument.Text.Trim(), cbDocument.Text.Trim());
                            UpdateDocument = false;
                        }

                        // A storage record is linked to tyre invoices only, and only when
                        // idGardiennage was set before the save.
                        if (cbDocument.Text.Trim() == "facture" && idGardiennage != 0)
                        {
                            mSql.upddata("update gardiennage set id_facture = " + idDocument + " where id = " + idGardiennage);
                        }

                        if (!UpdateDocument)
                        {
                            if (idDocument != 0)
                            {
                                if (mSql == null)
                                {
                                    mSql = new Mysql();
                                }
                                // First save: every line with an id is inserted, and the
                                // placeholder row is skipped.
                                for (; i < dgvFacture.Rows.Count; i++)
                                {
                                    if (!(dgvFacture.Rows[i].Cells[0].Value == null & dgvFacture.Rows[i].Cells[1].Value == null))
                                    {
                                        // An unticked show-discount cell may still be null, and it
                                        // is saved as "non".
                                        if (dgvFacture.Rows[i].Cells[8].Value == null)
                                        {
                                            dgvFacture.Rows[i].Cells[8].Value = "non";
                                        }
                                        // Prices are written with a dot as decimal separator.
                                        mSql.insdata("insert into detail" + cbDocument.Text.Trim() + " (id_" + cbDocument.Text.Trim() + ",id_pneus,id_produit,article,quantite,prix_cat,remise,prix_vente,prix_tot,aff_rem,tva) values(" + idDocument + ",'" + EchapperSql(dgvFacture.Rows[i].Cells[0].Value.ToString().Trim()) + "','" + EchapperSql(dgvFacture.Rows[i].Cells[1].Value.ToString().Trim()) + "','" + EchapperSql(dgvFacture.Rows[i].Cells[2].Value.ToString().Trim()) + "','" + EchapperSql(dgvFacture.Rows[i].Cells[3].Value.ToString().Trim()) + "','" + EchapperSql(dgvFacture.Rows[i].Cells[4].Value.ToString().Replace(',', '.').Trim()) + "','" + EchapperSql(dgvFacture.Rows[i].Cells[5].Value.ToString().Replace(',', '.').Trim()) + "','" + EchapperSql(dgvFacture.Rows[i].Cells[6].Value.ToString().Replace(',', '.').Trim()) + "','" + EchapperSql(dgvFacture.Rows[i].Cells[7].Value.ToString().Replace(',', '.').Trim()) + "','" + EchapperSql(dgvFacture.Rows[i].Cells[8].Value.ToString().Trim()) + "','" + EchapperSql(dgvFacture.Rows[i].Cells[9].Value.ToString().Trim()) + "')");
                                        if (cbDocument.Text.Trim() == "facture")
                                        {
                                            // A line with a tyre id takes its quantity out of tyre
                                            // stock. Otherwise a product id takes it out of
                                            // product stock, for products of type P only.
                                            if (dgvFacture.Rows[i].Cells[0].Value.ToString().Trim() != "" && dgvFacture.Rows[i].Cells[0].Value.ToString().Trim() != "0")
                                            {
                                                mSql.upddata("update pneus set stock = stock - " + Convert.ToInt16(dgvFacture.Rows[i].Cells[3].Value.ToString().Trim()) + " where id = " + Convert.ToInt32(dgvFacture.Rows[i].Cells[0].Value.ToString().Trim()));
                                            }
                                            else if (dgvFacture.Rows[i].Cells[1].Value.ToString().Trim() != "" && dgvFacture.Rows[i].Cells[1].Value.ToString().Trim() != "0")
                                            {
                                                mSql.upddata("update produit set stock = stock - " + Convert.ToInt16(dgvFacture.Rows[i].Cells[3].Value.ToString().Trim()) + " where id = " + Convert.ToInt32(dgvFacture.Rows[i].Cells[1].Value.ToString().Trim()) + " and type='P'");
                                            }
                                        }
                                        // The appointment's reservation is released only for the
                                        // first saved line, because idRendezVous is cleared right
                                        // after. That line's cell 0 is read as a tyre id.
                                        if (idRendezVous != 0)
                                        {
                                            mSql.upddata("update pneus set reservation = (reservation - " + Convert.ToInt16(dgvFacture.Rows[i].Cells[3].Value.ToString().Trim()) + ") where id = " + Convert.ToInt32(dgvFacture.Rows[i].Cells[0].Value.ToString().Trim()));
                                            idRendezVous = 0;
                                        }
                                    }
                                }
                                if (cbDocument.Text.Trim() == "facture")
                                {
                                    MessageBox.Show("La Facture Pneus n°" + tbNumero.Text.Trim() + " a bien été sauvegardée", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBox.Show("La Facture Mécanique n°" + tbNumero.Text.Trim() + " a bien été sauvegardé", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                // The ids are reset before printing. ImpressionPdf finds the
                                // document again by its number and then closes the form.
                                idClient = 0;
                                idVehicule = 0;
                                idGardiennage = 0;
                                idDocument = 0;
                                ImpressionPdf();
                            }
                            else
                            {
                                MessageBox.Show("Une erreur est survenue lors de l'enregestriment du numéro de " + cbDocument.Text.Trim() + " !!!", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // Update path: the grid is merged with the stored lines of this
                            // document. A grid line matches a stored line when their tyre ids are
                            // equal and neither is "0", or when their product ids are equal and
                            // neither is "0".
                            if (idDocument > 0)
                            {
                                dsDocument.Clear();
                                if (mSql == null)
                                {
                                    mSql = new Mysql();
                                }
                                dsDocument = mSql.seldata("select * from detail" + cbDocument.Text.Trim() + " where id_" + cbDocument.Text.Trim() + " = " + idDocument);
                                if (dsDocument.Tables.Contains("resultat"))
                                {
                                    // Rows.Count − 1 skips the new-row placeholder that the grid
                                    // keeps at the end.
                                    for (i = 0; i < dgvFacture.Rows.Count - 1; i++)
                                    {
                                        Create = false;
                                        dbId = 0;
                                        for (j = 0; j < dsDocument.Tables["resultat"].Rows.Count; j++)
                                        {
                                            drTmp = dsDocument.Tables["resultat"].Rows[j];
                                            if ((dgvFacture.Rows[i].Cells[0].Value.ToString().Trim() == drTmp[2].ToString().Trim() && dgvFacture.Rows[i].Cells[0].Value.ToString().Trim() != "0" && drTmp[2].ToString().Trim() != "0") || (dgvFacture.Rows[i].Cells[1].Value.ToString().Trim() == drTmp[3].ToString().Trim() && dgvFacture.Rows[i].Cells[1].Value.ToString().Trim() != "0" && drTmp[3].ToString().Trim() != "0"))
                                            {
                                                // Column 5 of the stored line is read as its saved
                                                // quantity and kept in dbId for the stock correction
                                                // below.
                                                dbId = Convert.ToInt16(drTmp[5].ToString().Trim());
                                                Create = true;
                                                if (dgvFacture.Rows[i].Cells[8].Value == null)
                                                {
                                                    dgvFacture.Rows[i].Cells[8].Value = "non";
                                                }
                                                mSql.upddata("update detail" + cbDocument.Text.Trim() + " set id_" + cbDocument.Text.Trim() + " = " + idDocument + ", id_pneus = '" + EchapperSql(dgvFacture.Rows[i].Cells[0].Value.ToString().Trim()) + "',id_produit = '" + EchapperSql(dgvFacture.Rows[i].Cells[1].Value.ToString().Trim()) + "',article='" + EchapperSql(dgvFacture.Rows[i].Cells[2].Value.ToString().Trim()) + "',quantite='" + EchapperSql(dgvFacture.Rows[i].Cells[3].Value.ToString().Trim()) + "',prix_cat='" + EchapperSql(dgvFacture.Rows[i].Cells[4].Value.ToString().Replace(",", ".").Trim()) + "',remise='" + EchapperSql(dgvFacture.Rows[i].Cells[5].Value.ToString().Replace(",", ".").Trim()) + "',prix_vente='" + EchapperSql(dgvFacture.Rows[i].Cells[6].Value.ToString().Replace(",", ".").Trim()) + "',prix_tot='" + EchapperSql(dgvFacture.Rows[i].Cells[7].Value.ToString().Replace(",", ".").Trim()) + "',aff_rem='" + EchapperSql(dgvFacture.Rows[i].Cells[8].Value.ToString().Trim()) + "',tva='" + EchapperSql(dgvFacture.Rows[i].Cells[9].Value.ToString().Trim()) + "' where id_detail" + cbDocument.Text.Trim() + " = " + drTmp[0].ToString().Trim());
                                            }
                                        }
                                        // A grid line with no stored counterpart is inserted with
                                        // dbId 0, so its full quantity comes out of stock.
                                        if (!Create)
                                        {
                                            dbId = 0;
                                            if (dgvFacture.Rows[i].Cells[8].Value == null)
                                            {
                                                dgvFacture.Rows[i].Cells[8].Value = "non";
                                            }
                                            mSql.insdata("insert into detail" + cbDocument.Text.Trim() + " (id_" + cbDocument.Text.Trim() + ",id_pneus,id_produit,article,quantite,prix_cat,remise,prix_vente,prix_tot,aff_rem,tva) values(" + idDocument + ",'" + EchapperSql(dgvFacture.Rows[i].Cells[0].Value.ToString().Trim()) + "','" + EchapperSql(dgvFacture.Rows[i].Cells[1].Value.ToString().Trim()) + "','" + EchapperSql(dgvFacture.Rows[i].Cells[2].Value.ToString().Trim()) + "','" + EchapperSql(dgvFacture.Rows[i].Cells[3].Value.ToString().Trim()) + "','" + EchapperSql(dgvFacture.Rows[i].Cells[4].Value.ToString().Replace(",", ".").Trim()) + "','" + EchapperSql(dgvFacture.Rows[i].Cells[5].Value.ToString().Replace(",", ".").Trim()) + "','" + EchapperSql(dgvFacture.Rows[i].Cells[6].Value.ToString().Replace(",", ".").Trim()) + "','" + EchapperSql(dgvFacture.Rows[i].Cells[7].Value.ToString().Replace(",", ".").Trim()) + "','" + EchapperSql(dgvFacture.Rows[i].Cells[8].Value.ToString().Trim()) + "','" + EchapperSql(dgvFacture.Rows[i].Cells[9].Value.ToString().Trim()) + "')");
                                        }
                                        if (cbDocument.Text.Trim() == "facture")
                                        {
                                            if (dgvFacture.Rows[i].Cells[0].Value.ToString().Trim() != "" && dgvFacture.Rows[i].Cells[0].Value.ToString().Trim() != "0")
                                            {
                                                // Stock moves by the change in quantity: saved 4 and
                                                // now 2 gives stock + 4 − 2, returning 2 tyres.
                                                mSql.upddata("update pneus set stock = (stock + " + dbId + " - " + Convert.ToInt16(dgvFacture.Rows[i].Cells[3].Value.ToString().Trim()) + ") where id = " + Convert.ToInt32(dgvFacture.Rows[i].Cells[0].Value.ToString().Trim()));
                                            }
                                            else if (dgvFacture.Rows[i].Cells[1].Value.ToString().Trim() != "" && dgvFacture.Rows[i].Cells[1].Value.ToString().Trim() != "0")
                                            {
                                                mSql.upddata("update produit set stock = (stock + " + dbId + " - " + Convert.ToInt16(dgvFacture.Rows[i].Cells[3].Value.ToString().Trim()) + ") where id = " + Convert.ToInt32(dgvFacture.Rows[i].Cells[1].Value.ToString().Trim()) + " and type='P'");
                                            }
                                        }
                                    }
                                    // Second pass: stored lines that no grid line matches any more
                                    // are deleted. For tyre invoices, their saved quantity goes
                                    // back to stock.
                                    for (j = 0; j < dsDocument.Tables["resultat"].Rows.Count; j++)
                                    {
                                        Create = false;
                                        drTmp = dsDocument.Tables["resultat"].Rows[j];
                                        for (i = 0; i < dgvFacture.Rows.Count - 1; i++)
                                        {
                                            if ((dgvFacture.Rows[i].Cells[0].Value.ToString().Trim() == drTmp[2].ToString().Trim() && dgvFacture.Rows[i].Cells[0].Value.ToString().Trim() != "0" && drTmp[2].ToString().Trim() != "0") || (dgvFacture.Rows[i].Cells[1].Value.ToString().Trim() == drTmp[3].ToString().Trim() && dgvFacture.Rows[i].Cells[1].Value.ToString().Trim() != "0" && drTmp[3].ToString().Trim() != "0"))
                                            {
                                                Create = true;
                                            }
                                        }
                                        if (!Create)
                                        {
                                            mSql.deldata("delete from detail" + cbDocument.Text.Trim() + " where id_detail" + cbDocument.Text.Trim() + " = " + drTmp[0].ToString().Trim());
                                            if (cbDocument.Text.Trim() == "facture")
                                            {
                                                if (drTmp[2].ToString().Trim() != "" && drTmp[2].ToString().Trim() != "0")
                                                {
                                                    mSql.upddata("update pneus set stock = (stock + " + Convert.ToInt16(drTmp[5].ToString().Trim()) + ") where id = " + Convert.ToInt32(drTmp[2].ToString().Trim()));
                                                }
                                                else if (drTmp[3].ToString().Trim() != "" && drTmp[3].ToString().Trim() != "0")
                                                {
                                                    mSql.upddata("update produit set stock = (stock + " + Convert.ToInt16(drTmp[5].ToString().Trim()) + ") where id = " + Convert.ToInt32(drTmp[3].ToString().Trim()) + " and type='P'");
                                                }
                                            }
                                        }
                                    }
                                }
                                // An update only shows this message. The ids are not reset and
                                // nothing is printed.
                                if (cbDocument.Text.Trim() == "facture")
                                {
                                    MessageBox.Show("La facture Pneus n°" + tbNumero.Text.Trim() + " a bien été sauvegardée", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBox.Show("La facture Mécanique n°" + tbNumero.Text.Trim() + " a bien été sauvegardé", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Vous n'avez pas indiqué le nom du client !!!", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tbNom.Focus();
                }
            }
            catch (Exception ex)
            {
                if (mSql == null)
                {
                    mSql = new Mysql();
                }
                mSql.log(DateTime.Now, "Err", "Une erreur est survenue lors de l enregistrement de ce document : " + ex.Message.ToString());
                MessageBox.Show("Une erreur est survenue lors de l'enregistrement de ce document : " + ex.Message.ToString(), "Erreur", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
            }
            fBase.dLastAction = DateTime.Now;
        }



        private void frmFacturation_Load(object sender, EventArgs e)
        {
            fBase.dLastAction = DateTime.Now;
            // ImpressionPdf closes the form through fFacture, so it must be set before any save or
            // print.
            fFacture = this;
        }

        /// <summary>
        /// Mono's check box cell keeps a bool and ignores TrueValue and FalseValue: column 8 gets
        /// back "oui" or "non" before the lines are saved or printed.
        /// </summary>
        private void affRemiseTexte()
        {
            // Values loaded from the database are already strings and are left untouched.
            foreach (DataGridViewRow dgvrFacture in dgvFacture.Rows)
            {
                if (dgvrFacture.Cells[8].Value is bool)
                {
                    dgvrFacture.Cells[8].Value = (bool)dgvrFacture.Cells[8].Value ? affRemise.TrueValue : affRemise.FalseValue;
                }
            }
        }

        /// <summary>
        /// Printing also closes the form, through ImpressionPdf.
        /// </summary>
        private void btImprimer_Click(object sender, EventArgs e)
        {
            fBase.dLastAction = DateTime.Now;
            ImpressionPdf();
        }

        /// <summary>
        /// Recomputes the totals so the PDF gets current figures, then finds the document id by its
        /// number. It draws the PDF for the chosen type and closes the form. The document must
        /// already be saved under the number in tbNumero, since the first row of the lookup is read
        /// without a check.
        /// </summary>
        public void ImpressionPdf()
        {
            fBase.dLastAction = DateTime.Now;
            CalcFacture();
            affRemiseTexte();
            DataRow DrFacture;
            if (mSql == null)
            {
                mSql = new Mysql();
            }
            DataSet dsFacture;
            if (cbDocument.Text.Trim() == "facture")
            {
                dsFacture = mSql.seldata("select id_facture from facture where numero = '" + EchapperSql(tbNumero.Text.ToString().Trim()) + "'");
            }
            else
            {
                dsFacture = mSql.seldata("select id_mecanique from mecanique where numero = '" + EchapperSql(tbNumero.Text.ToString().Trim()) + "'");
            }
            DrFacture = dsFacture.Tables["resultat"].Rows[0];
            // FacturePdf uses idFacture to find the storage record linked to this invoice.
            idFacture = Convert.ToInt32(DrFacture[0].ToString().Trim());
            if(cbDocument.Text.Trim() == "facture")
            {
                FacturePdf();
            }
            else
            {
                MecaniquePdf();
            }
            fBase.dLastAction = DateTime.Now;
            fFacture.Close();
        }

        /// <summary>
        /// Draws the tyre invoice onto the Facture.jpg template as an A4 PDF. Each page repeats the
        /// client and vehicle header, lines start at y = 250, and a new page begins once 25 printed
        /// lines are counted. A storage section follows the lines when one is linked to the
        /// invoice, and the VAT totals go on the last page only. The PDF is written under rep_base,
        /// copied into the archive and opened.
        /// </summary>
        public void FacturePdf()
        {
            fBase.dLastAction = DateTime.Now;
            int i = 0, nbPage = 0,nbPageTotal = 0;
            float icol;
            DataGridViewRow dgvrFacture;
            string scheminFacture = "", sSauvegarde = "";

            try
            {
                Document myDocument = new Document();
                //Metadata
                myDocument.Title = "Facture Garage Exemple";
                myDocument.Author = "Garage Exemple";
                myDocument.Creator = "Garage Exemple";

                Page myPage = new Page(PageSize.A4, PageOrientation.Portrait);
                PDFGraphics g = myPage.Graphics;

                // rep_base is joined here without a separator, so it must end with one.
                scheminFacture = ConfigurationManager.AppSettings["rep_base"].Trim() + "media/gabarit/Facture.jpg";
                // The template is loaded once and stretched over every page.
                System.Drawing.Image oImg = System.Drawing.Image.FromFile(scheminFacture);
                g.DrawImage(oImg, 0, 0, myPage.Width, myPage.Height, PictureAlignment.LeftOrTop, SizeMode.Stretch);

                PDFFont fRegular = new PDFFont(StandardFonts.Helvetica, System.Drawing.FontStyle.Regular), fBold = new PDFFont(StandardFonts.Helvetica, System.Drawing.FontStyle.Bold);
                dbAutoTrack.PDFWriter.Graphics.PDFColor Couleur = PDFColor.Black;
                // icol is the vertical position in points and grows down the page.
                icol = 40;
                g.DrawString(325, icol, tbNom.Text.ToString().Trim() + " " + tbPrenom.Text.ToString().Trim(), fBold, 12);
                // Header lines are spaced by the font height plus a gap. The gap is 5 points
                // inside the client block, then 25, 11 and 14 before the date/number,
                // remark/chassis and plate/mileage rows.
                icol = icol + fBold.Height(12) + 5;
                g.DrawString(325, icol, tbAdresse.Text.ToString().Trim(), fRegular, 12);
                icol = icol + fRegular.Height(12) + 5;
                g.DrawString(325, icol, tbCp.Text.ToString().Trim() + " " + tbVille.Text.ToString().Trim(), fRegular, 12);
                icol = icol + fRegular.Height(12) + 5;
                g.DrawString(325, icol, tbPays.Text.ToString().Trim(), fRegular, 12);
                icol = icol + fRegular.Height(12) + 5;
                g.DrawString(325, icol, tbTva.Text.ToString().Trim(), fRegular, 12);
                icol = icol + fRegular.Height(12) + 25;
                g.DrawString(75, icol, tbDate.Text.ToString().Trim(), fRegular, 12);
                g.DrawString(500, icol, tbNumero.Text.ToString().Trim(), fBold, 12);
                icol = icol + fRegular.Height(12) + 11;
                g.DrawString(80, icol, tbRem.Text.ToString().Trim(), fRegular, 12);
                g.DrawString(420, icol, tbChassis.Text.ToString().Trim(), fRegular, 12);
                icol = icol + fRegular.Height(12) + 14;
                g.DrawString(80, icol, cbPlaque.Text.ToString().Trim(), fRegular, 12);
                g.DrawString(420, icol, tbKm.Text.ToString().Trim() + " km", fRegular, 12);
                i = 0;
                nbPage = 0;
                int nbLignePage = 0;
                icol = 250;

                for (; i < dgvFacture.Rows.Count; i++)
                {
                    dgvrFacture = dgvFacture.Rows[i];
                    if (!(dgvrFacture.Cells[0].Value == null & dgvrFacture.Cells[1].Value == null))
                    {
                        int j = 0;
                        float LengthTxt;
                        // Articles wider than 275 points at size 9 are wrapped on spaces.
                        LengthTxt = fRegular.GetTextWidth(dgvrFacture.Cells[2].Value.ToString().Trim(), 9);
                        if (LengthTxt > 275)
                        {
                            string[] sTemp = dgvrFacture.Cells[2].Value.ToString().Trim().Split(' ');
                            string sTest = "";
                            for (int k = 0; k < sTemp.Count(); k++)
                            {
                                sTest = sTest + sTemp[k].ToString().Trim() + " ";
                                // Words are added until the piece is wider than the limit, and
                                // then the piece, including the word that overflowed, is drawn.
                                // Each following piece is indented 5 points more and allowed 5
                                // points less. The remainder is drawn after the loop.
                                if (fRegular.GetTextWidth(sTest, 9) > 275 - (j * 5))
                                {
                                    g.DrawString(25 + (j * 5), icol + j * (fRegular.Height(9) + 5), sTest.ToString().Trim(), fRegular, 9);
                                    // Only pieces drawn inside the loop add to the page's line
                                    // count; the final remainder does not.
                                    nbLignePage = nbLignePage + 1;
                                    j = j + 1;
                                    sTest = "";
                                }
                            }
                            g.DrawString(25 + (j * 5), icol + j * (fRegular.Height(9) + 5), sTest.ToString().Trim(), fRegular, 9);
                        }
                        else
                        {
                            nbLignePage = nbLignePage + 1;
                            g.DrawString(25, icol, dgvrFacture.Cells[2].Value.ToString().Trim(), fRegular, 9);
                        }
                        g.DrawString(360, icol, dgvrFacture.Cells[3].Value.ToString().Trim(), fRegular, 9);
                        // With the show-discount box ticked, the catalogue price and the discount
                        // are printed. Otherwise only the sale price appears in the price column.
                        if (dgvrFacture.Cells[8].Value.ToString().Trim() == "oui")
                        {
                            // Prices and totals are centred near x = 415 and x = 535 using the
                            // width of the catalogue price text. That width is used for the sale
                            // price and the total as well.
                            g.DrawString(415 - (fRegular.GetTextWidth(dgvrFacture.Cells[4].Value.ToString().Trim(), 9) / 2), icol, dgvrFacture.Cells[4].Value.ToString().Trim(), fRegular, 9);
                            g.DrawString(455, icol, dgvrFacture.Cells[5].Value.ToString().Trim() + "%", fRegular, 9);
                        }
                        else
                        {
                            g.DrawString(415 - (fRegular.GetTextWidth(dgvrFacture.Cells[4].Value.ToString().Trim(), 9) / 2), icol, dgvrFacture.Cells[6].Value.ToString().Trim(), fRegular, 9);
                        }
                        g.DrawString(535 - (fRegular.GetTextWidth(dgvrFacture.Cells[4].Value.ToString().Trim(), 9) / 2), icol, dgvrFacture.Cells[7].Value.ToString().Trim(), fRegular, 9);
                        // The next line starts below every piece of this one, at (j + 1) × (line
                        // height + 5).
                        icol = icol + (j * (fRegular.Height(9) + 5)) + (fRegular.Height(9) + 5);
                    }
                    if (nbLignePage == 25)
                    {
                        nbPage = nbPage + 1;
                        // The page total is estimated from the grid rows, placeholder included: 30
                        // rows give 29 / 25 + 1 = 2 pages.
                        nbPageTotal = (dgvFacture.Rows.Count - 1) / 25 + 1;
                        // The page label goes at a fixed spot of the template, x 515 and y 122.
                        g.DrawString(515, 122, "Page(s) " + nbPage.ToString() + "/" + nbPageTotal.ToString(), fRegular, 8);
                        myDocument.Pages.Add(myPage);
                        myPage = new Page(PageSize.A4, PageOrientation.Portrait);
                        g = myPage.Graphics;
                        g.DrawImage(oImg, 0, 0, myPage.Width, myPage.Height, PictureAlignment.LeftOrTop, SizeMode.Stretch);
                        icol = 40;
                        g.DrawString(325, icol, tbNom.Text.ToString().Trim() + " " + tbPrenom.Text.ToString().Trim(), fBold, 12);
                        icol = icol + fBold.Height(12) + 5;
                        g.DrawString(325, icol, tbAdresse.Text.ToString().Trim(), fRegular, 12);
                        icol = icol + fRegular.Height(12) + 5;
                        g.DrawString(325, icol, tbCp.Text.ToString().Trim() + " " + tbVille.Text.ToString().Trim(), fRegular, 12);
                        icol = icol + fRegular.Height(12) + 5;
                        g.DrawString(325, icol, tbPays.Text.ToString().Trim(), fRegular, 12);
                        icol = icol + fRegular.Height(12) + 5;
                        g.DrawString(325, icol, tbTva.Text.ToString().Trim(), fRegular, 12);
                        icol = icol + fRegular.Height(12) + 25;
                        g.DrawString(75, icol, tbDate.Text.ToString().Trim(), fRegular, 12);
                        g.DrawString(500, icol, tbNumero.Text.ToString().Trim(), fBold, 12);
                        icol = icol + fRegular.Height(12) + 11;
                        g.DrawString(80, icol, tbRem.Text.ToString().Trim(), fRegular, 12);
                        g.DrawString(420, icol, tbChassis.Text.ToString().Trim(), fRegular, 12);
                        icol = icol + fRegular.Height(12) + 14;
                        g.DrawString(80, icol, cbPlaque.Text.ToString().Trim(), fRegular, 12);
                        g.DrawString(420, icol, tbKm.Text.ToString().Trim() + " km", fRegular, 12);
                        icol = 250;
                        nbLignePage = 0;
                    }
                }

                DataSet dsGardiennage = new DataSet();
                int nbChampGardiennage = 0;
                if (mSql == null)
                {
                    mSql = new Mysql();
                }
                // The storage record linked through idFacture adds a section under the lines.
                dsGardiennage = mSql.seldata("select * from gardiennage where id_facture = '" + idFacture.ToString().Trim() + "'", "Gardiennage");
                if (dsGardiennage.Tables.Contains("Gardiennage") && dsGardiennage.Tables["Gardiennage"].Rows.Count > 0)
                {
                    DataRow drGardiennage;
                    drGardiennage = dsGardiennage.Tables["Gardiennage"].Rows[0];
                    icol = icol + fRegular.Height(10) + 10;
                    nbLignePage = nbLignePage + 1;
                    g.DrawString(25, icol, "Caractéristique des pneus mis en gardiennage :", Couleur, fBold, 10, true);
                    nbLignePage = nbLignePage + 1;
                    icol = icol + fBold.Height(10) + 5;
                    // nbChampGardiennage counts the non-empty columns 5 to 13. It is only used to
                    // estimate the page total when this section forces a new page.
                    for (int iChamp = 5; iChamp < 14; iChamp++)
                    {
                        if(drGardiennage[iChamp].ToString().Trim() != "")
                        {
                            nbChampGardiennage = nbChampGardiennage + 1;
                        }
                    }

                    
                    // Storage row columns used: 2 type, 7 front tyres, 10 rear tyres, 8, 9, 11 and
                    // 12 remaining depth in mm (skipped when 0), and 13 storage location. The page
                    // check runs before each column, so the section can continue on a new page.
                    for (i = 0; i < 14; i++)
                    {
                        if (nbLignePage == 25)
                        {
                            nbPage = nbPage + 1;
                            nbPageTotal = (dgvFacture.Rows.Count + nbChampGardiennage + 2) / 25 + 1;
                            g.DrawString(515, 122, "Page(s) " + nbPage.ToString() + "/" + nbPageTotal.ToString(), fRegular, 8);
                            myDocument.Pages.Add(myPage);
                            myPage = new Page(PageSize.A4, PageOrientation.Portrait);
                            g = myPage.Graphics;
                            g.DrawImage(oImg, 0, 0, myPage.Width, myPage.Height, PictureAlignment.LeftOrTop, SizeMode.Stretch);
                            icol = 40;
                            g.DrawString(325, icol, tbNom.Text.ToString().Trim() + " " + tbPrenom.Text.ToString().Trim(), fBold, 12);
                            icol = icol + fBold.Height(12) + 5;
                            g.DrawString(325, icol, tbAdresse.Text.ToString().Trim(), fRegular, 12);
                            icol = icol + fRegular.Height(12) + 5;
                            g.DrawString(325, icol, tbCp.Text.ToString().Trim() + " " + tbVille.Text.ToString().Trim(), fRegular, 12);
                            icol = icol + fRegular.Height(12) + 5;
                            g.DrawString(325, icol, tbPays.Text.ToString().Trim(), fRegular, 12);
                            icol = icol + fRegular.Height(12) + 5;
                            g.DrawString(325, icol, tbTva.Text.ToString().Trim(), fRegular, 12);
                            icol = icol + fRegular.Height(12) + 25;
                            g.DrawString(75, icol, tbDate.Text.ToString().Trim(), fRegular, 12);
                            g.DrawString(500, icol, tbNumero.Text.ToString().Trim(), fBold, 12);
                            icol = icol + fRegular.Height(12) + 11;
                            g.DrawString(80, icol, tbRem.Text.ToString().Trim(), fRegular, 12);
                            g.DrawString(420, icol, tbChassis.Text.ToString().Trim(), fRegular, 12);
                            icol = icol + fRegular.Height(12) + 14;
                            g.DrawString(80, icol, cbPlaque.Text.ToString().Trim(), fRegular, 12);
                            g.DrawString(420, icol, tbKm.Text.ToString().Trim() + " km", fRegular, 12);
                            icol = 250;
                            nbLignePage = 0;
                        }
                        if (drGardiennage[i].ToString().Trim() != "" && i == 2)
                        {
                            g.DrawString(35, icol, "Type de gardiennage : " + drGardiennage[i].ToString().Trim(), fRegular, 10);
                            nbLignePage = nbLignePage + 1;
                            icol = icol + fRegular.Height(10) + 5;
                        }
                        if (drGardiennage[i].ToString().Trim() != "" && i == 7)
                        {
                            g.DrawString(35, icol, "Pneus Avant : " + drGardiennage[i].ToString().Trim(), fRegular, 10);
                            nbLignePage = nbLignePage + 1;
                            icol = icol + fRegular.Height(10) + 5;
                        }
                        if (drGardiennage[i].ToString().Trim() != "" && i == 10)
                        {
                            g.DrawString(35, icol, "Pneus Arrière : " + drGardiennage[i].ToString().Trim(), fRegular, 10);
                            nbLignePage = nbLignePage + 1;
                            icol = icol + fRegular.Height(10) + 5;
                        }
                        if (drGardiennage[i].ToString().Trim() != "" && drGardiennage[i].ToString().Trim() != "0")
                        {
                            if (i == 8 || i == 9 || i == 12 || i == 11)
                            {
                                g.DrawString(45, icol, "Profondeur restante : " + drGardiennage[i].ToString().Trim() + "mm", fRegular, 10);
                                nbLignePage = nbLignePage + 1;
                                icol = icol + fRegular.Height(10) + 5;
                            }
                        }
                        if (drGardiennage[i].ToString().Trim() != "" && i == 13)
                        {
                            g.DrawString(45, icol, "Emplacement de stockage : " + drGardiennage[i].ToString().Trim(), fRegular, 10);
                            nbLignePage = nbLignePage + 1;
                            icol = icol + fRegular.Height(10) + 5;
                        }
                    }
                }
                // Totals are drawn on the last page only, at fixed positions of the template.
                // Amounts of 0 are left blank.
                if (htva0 > 0)
                {
                    g.DrawString(150, 693, htva0.ToString("C2"), fRegular, 8);
                }
                if (htva6 > 0)
                {
                    g.DrawString(250, 693, htva6.ToString("C2"), fRegular, 8);
                }
                if (htva21 > 0)
                {
                    g.DrawString(350, 693, htva21.ToString("C2"), fRegular, 8);
                }
                if (htva > 0)
                {
                    g.DrawString(515, 693, htva.ToString("C2"), fRegular, 8);
                }
                if (tva6 > 0)
                {
                    g.DrawString(250, 707, tva6.ToString("C2"), fRegular, 8);
                }
                if (tva21 > 0)
                {
                    g.DrawString(350, 707, tva21.ToString("C2"), fRegular, 8);
                }
                if (tottva > 0)
                {
                    g.DrawString(515, 707, tottva.ToString("C2"), fRegular, 8);
                }
                if (tvac > 0)
                {
                    g.DrawString(500, 722, tvac.ToString("C2"), fBold, 12);
                }
                nbPage = nbPage + 1;
                // The final page number counts on from the pages already added. The total uses the
                // same grid-based estimate as above.
                nbPageTotal = (dgvFacture.Rows.Count - 1) / 25 + 1;
                g.DrawString(515, 122, "Page(s) " + nbPage.ToString() + "/" + nbPageTotal.ToString(), fRegular, 8);
                myDocument.Pages.Add(myPage);
                // Each page has its copy of the template: the image file is released here.
                oImg.Dispose();


                // The working copy has a fixed name under rep_base and is overwritten by each
                // print. The archive copy below keeps one file per invoice number.
                scheminFacture = ConfigurationManager.AppSettings["rep_base"].Trim() + "Facture.pdf";
                TestRepDropbox(Convert.ToDateTime(tbDate.Text.ToString().Trim()));
                // The archive name is Facture/<year>/pneus/<month>/facture_<number>.pdf under this
                // root, with _TVA before the extension when the client has a VAT number. The month
                // is not zero-padded (3, not 03), to match the folders TestRepDropbox creates.
                // btSupprimer_Click rebuilds this name to delete the file, so the two must change
                // together.
                sSauvegarde = "c:/dropbox/Facture/";
                sSauvegarde = sSauvegarde.ToString().Trim() + Convert.ToDateTime(tbDate.Text.ToString().Trim()).Year.ToString();
                sSauvegarde = sSauvegarde.ToString().Trim() + "/pneus/";
                sSauvegarde = sSauvegarde.ToString().Trim() + Convert.ToDateTime(tbDate.Text.ToString().Trim()).Month.ToString();
                sSauvegarde = sSauvegarde.ToString().Trim() + "/facture_";
                sSauvegarde = sSauvegarde.ToString().Trim() + tbNumero.Text.ToString().Trim();
                if(tbTva.Text.ToString().Trim() != "")
                {
                    sSauvegarde = sSauvegarde.ToString().Trim() + "_TVA";
                }
                sSauvegarde = sSauvegarde.ToString().Trim() + ".pdf";

                // FileMode.Create replaces any earlier working copy.
                FileStream myFileStream = new FileStream(scheminFacture, FileMode.Create);
                //Save and close the PDF document.
                try
                {
                    myDocument.Generate(myFileStream);
                }
                finally
                {
                    myFileStream.Flush();
                    myFileStream.Close();
                }
                // An archived file of the same name is overwritten, so reprinting an invoice
                // replaces its archive copy.
                File.Copy(scheminFacture, sSauvegarde, true);
                // Opens the working file with the program associated with .pdf, through xdg-open:
                // Mono does not hand a document that is not executable on to it by itself.
                System.Diagnostics.Process.Start("xdg-open", "\"" + scheminFacture + "\"");


            }
            catch (Exception ex)
            {
                MessageBox.Show("L'erreur suivante est survenue : " + ex.Message.ToString(), "ERREUR !!!", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
            }
            fBase.dLastAction = DateTime.Now;
        }

        /// <summary>
        /// Creates the archive tree for a year: Facture/&lt;year&gt; with pneus and mecanique, each
        /// holding month folders 1 to 12. Only the year folder is checked, so a year folder that
        /// exists without these subfolders is left as it is.
        /// </summary>
        public void TestRepDropbox(DateTime datefacture)
        {
            if (!Directory.Exists("c:/dropbox/Facture/" + datefacture.Year.ToString()))
            {
                Directory.CreateDirectory("c:/dropbox/Facture/" + datefacture.Year.ToString());
                Directory.CreateDirectory("c:/dropbox/Facture/" + datefacture.Year.ToString()+"/pneus");
                for (int i = 1; i <= 12; i++)
                {
                    Directory.CreateDirectory("c:/dropbox/Facture/" + datefacture.Year.ToString() + "/pneus/" + i.ToString());
                }
                Directory.CreateDirectory("c:/dropbox/Facture/" + datefacture.Year.ToString() + "/mecanique");
                for (int i = 1; i <= 12; i++)
                {
                    Directory.CreateDirectory("c:/dropbox/Facture/" + datefacture.Year.ToString() + "/mecanique/" + i.ToString());
                }
            }
        }

        /// <summary>
        /// Same layout as FacturePdf, but on the Mecanique.jpg template and without the storage
        /// section. The working copy is Mecanique.pdf, and the archive copy goes to the mecanique
        /// folder of the month.
        /// </summary>
        public void MecaniquePdf()
        {
            fBase.dLastAction = DateTime.Now;
            int i = 0, nbPage = 0, nbPageTotal = 0;
            float icol;
            DataGridViewRow dgvrFacture;
            string scheminFacture = "", sSauvegarde = "";

            try
            {
                Document myDocument = new Document();
                //Metadata
                myDocument.Title = "Facture Garage Exemple";
                myDocument.Author = "Garage Exemple";
                myDocument.Creator = "Garage Exemple";

                Page myPage = new Page(PageSize.A4, PageOrientation.Portrait);
                PDFGraphics g = myPage.Graphics;

                scheminFacture = ConfigurationManager.AppSettings["rep_base"].Trim() + "media/gabarit/Mecanique.jpg";
                System.Drawing.Image oImg = System.Drawing.Image.FromFile(scheminFacture);
                g.DrawImage(oImg, 0, 0, myPage.Width, myPage.Height, PictureAlignment.LeftOrTop, SizeMode.Stretch);

                PDFFont fRegular = new PDFFont(StandardFonts.Helvetica, System.Drawing.FontStyle.Regular), fBold = new PDFFont(StandardFonts.Helvetica, System.Drawing.FontStyle.Bold);
                icol = 40;
                g.DrawString(325, icol, tbNom.Text.ToString().Trim() + " " + tbPrenom.Text.ToString().Trim(), fBold, 12);
                icol = icol + fBold.Height(12) + 5;
                g.DrawString(325, icol, tbAdresse.Text.ToString().Trim(), fRegular, 12);
                icol = icol + fRegular.Height(12) + 5;
                g.DrawString(325, icol, tbCp.Text.ToString().Trim() + " " + tbVille.Text.ToString().Trim(), fRegular, 12);
                icol = icol + fRegular.Height(12) + 5;
                g.DrawString(325, icol, tbPays.Text.ToString().Trim(), fRegular, 12);
                icol = icol + fRegular.Height(12) + 5;
                g.DrawString(325, icol, tbTva.Text.ToString().Trim(), fRegular, 12);
                icol = icol + fRegular.Height(12) + 25;
                g.DrawString(75, icol, tbDate.Text.ToString().Trim(), fRegular, 12);
                g.DrawString(500, icol, tbNumero.Text.ToString().Trim(), fBold, 12);
                icol = icol + fRegular.Height(12) + 11;
                g.DrawString(80, icol, tbRem.Text.ToString().Trim(), fRegular, 12);
                g.DrawString(420, icol, tbChassis.Text.ToString().Trim(), fRegular, 12);
                icol = icol + fRegular.Height(12) + 14;
                g.DrawString(80, icol, cbPlaque.Text.ToString().Trim(), fRegular, 12);
                g.DrawString(420, icol, tbKm.Text.ToString().Trim() + " km", fRegular, 12);
                i = 0;
                nbPage = 0;
                int nbLignePage = 0;
                icol = 250;

                for (; i < dgvFacture.Rows.Count; i++)
                {
                    dgvrFacture = dgvFacture.Rows[i];
                    if (!(dgvrFacture.Cells[0].Value == null & dgvrFacture.Cells[1].Value == null))
                    {
                        int j = 0;
                        float LengthTxt;
                        LengthTxt = fRegular.GetTextWidth(dgvrFacture.Cells[2].Value.ToString().Trim(), 9);
                        if (LengthTxt > 275)
                        {
                            string[] sTemp = dgvrFacture.Cells[2].Value.ToString().Trim().Split(' ');
                            string sTest = "";
                            for (int k = 0; k < sTemp.Count(); k++)
                            {
                                sTest = sTest + sTemp[k].ToString().Trim() + " ";
                                if (fRegular.GetTextWidth(sTest, 9) > 275 - (j * 5))
                                {
                                    g.DrawString(25 + (j * 5), icol + j * (fRegular.Height(9) + 5), sTest.ToString().Trim(), fRegular, 9);
                                    nbLignePage = nbLignePage + 1;
                                    j = j + 1;
                                    sTest = "";
                                }
                            }
                            g.DrawString(25 + (j * 5), icol + j * (fRegular.Height(9) + 5), sTest.ToString().Trim(), fRegular, 9);
                        }
                        else
                        {
                            nbLignePage = nbLignePage + 1;
                            g.DrawString(25, icol, dgvrFacture.Cells[2].Value.ToString().Trim(), fRegular, 9);
                        }
                        g.DrawString(360, icol, dgvrFacture.Cells[3].Value.ToString().Trim(), fRegular, 9);
                        if (dgvrFacture.Cells[8].Value.ToString().Trim() == "oui")
                        {
                            g.DrawString(415 - (fRegular.GetTextWidth(dgvrFacture.Cells[4].Value.ToString().Trim(), 9) / 2), icol, dgvrFacture.Cells[4].Value.ToString().Trim(), fRegular, 9);
                            g.DrawString(455, icol, dgvrFacture.Cells[5].Value.ToString().Trim() + "%", fRegular, 9);
                        }
                        else
                        {
                            g.DrawString(415 - (fRegular.GetTextWidth(dgvrFacture.Cells[4].Value.ToString().Trim(), 9) / 2), icol, dgvrFacture.Cells[6].Value.ToString().Trim(), fRegular, 9);
                        }
                        g.DrawString(535 - (fRegular.GetTextWidth(dgvrFacture.Cells[4].Value.ToString().Trim(), 9) / 2), icol, dgvrFacture.Cells[7].Value.ToString().Trim(), fRegular, 9);
                        icol = icol + (j * (fRegular.Height(9) + 5)) + (fRegular.Height(9) + 5);
                    }
                    if (nbLignePage == 25)
                    {
                        nbPage = nbPage + 1;
                        nbPageTotal = (dgvFacture.Rows.Count - 1) / 25 + 1;
                        g.DrawString(515, 122, "Page(s) " + nbPage.ToString() + "/" + nbPageTotal.ToString(), fRegular, 8);
                        myDocument.Pages.Add(myPage);
                        myPage = new Page(PageSize.A4, PageOrientation.Portrait);
                        g = myPage.Graphics;
                        g.DrawImage(oImg, 0, 0, myPage.Width, myPage.Height, PictureAlignment.LeftOrTop, SizeMode.Stretch);
                        icol = 40;
                        g.DrawString(325, icol, tbNom.Text.ToString().Trim() + " " + tbPrenom.Text.ToString().Trim(), fBold, 12);
                        icol = icol + fBold.Height(12) + 5;
                        g.DrawString(325, icol, tbAdresse.Text.ToString().Trim(), fRegular, 12);
                        icol = icol + fRegular.Height(12) + 5;
                        g.DrawString(325, icol, tbCp.Text.ToString().Trim() + " " + tbVille.Text.ToString().Trim(), fRegular, 12);
                        icol = icol + fRegular.Height(12) + 5;
                        g.DrawString(325, icol, tbPays.Text.ToString().Trim(), fRegular, 12);
                        icol = icol + fRegular.Height(12) + 5;
                        g.DrawString(325, icol, tbTva.Text.ToString().Trim(), fRegular, 12);
                        icol = icol + fRegular.Height(12) + 25;
                        g.DrawString(75, icol, tbDate.Text.ToString().Trim(), fRegular, 12);
                        g.DrawString(500, icol, tbNumero.Text.ToString().Trim(), fBold, 12);
                        icol = icol + fRegular.Height(12) + 11;
                        g.DrawString(80, icol, tbRem.Text.ToString().Trim(), fRegular, 12);
                        g.DrawString(420, icol, tbChassis.Text.ToString().Trim(), fRegular, 12);
                        icol = icol + fRegular.Height(12) + 14;
                        g.DrawString(80, icol, cbPlaque.Text.ToString().Trim(), fRegular, 12);
                        g.DrawString(420, icol, tbKm.Text.ToString().Trim() + " km", fRegular, 12);
                        icol = 250;
                        nbLignePage = 0;
                    }
                }

                if (htva0 > 0)
                {
                    g.DrawString(150, 693, htva0.ToString("C2"), fRegular, 8);
                }
                if (htva6 > 0)
                {
                    g.DrawString(250, 693, htva6.ToString("C2"), fRegular, 8);
                }
                if (htva21 > 0)
                {
                    g.DrawString(350, 693, htva21.ToString("C2"), fRegular, 8);
                }
                if (htva > 0)
                {
                    g.DrawString(515, 693, htva.ToString("C2"), fRegular, 8);
                }
                if (tva6 > 0)
                {
                    g.DrawString(250, 707, tva6.ToString("C2"), fRegular, 8);
                }
                if (tva21 > 0)
                {
                    g.DrawString(350, 707, tva21.ToString("C2"), fRegular, 8);
                }
                if (tottva > 0)
                {
                    g.DrawString(515, 707, tottva.ToString("C2"), fRegular, 8);
                }
                if (tvac > 0)
                {
                    g.DrawString(500, 722, tvac.ToString("C2"), fBold, 12);
                }
                nbPage = nbPage + 1;
                nbPageTotal = (dgvFacture.Rows.Count - 1) / 25 + 1;
                g.DrawString(515, 122, "Page(s) " + nbPage.ToString() + "/" + nbPageTotal.ToString(), fRegular, 8);
                myDocument.Pages.Add(myPage);
                // Each page has its copy of the template: the image file is released here.
                oImg.Dispose();


                scheminFacture = ConfigurationManager.AppSettings["rep_base"].Trim() + "Mecanique.pdf";
                TestRepDropbox(Convert.ToDateTime(tbDate.Text.ToString().Trim()));
                // The archive name is built like the tyre one, with mecanique in place of pneus.
                // btSupprimer_Click rebuilds it from the same parts.
                sSauvegarde = "c:/dropbox/Facture/";
                sSauvegarde = sSauvegarde.ToString().Trim() + Convert.ToDateTime(tbDate.Text.ToString().Trim()).Year.ToString();
                sSauvegarde = sSauvegarde.ToString().Trim() + "/mecanique/";
                sSauvegarde = sSauvegarde.ToString().Trim() + Convert.ToDateTime(tbDate.Text.ToString().Trim()).Month.ToString();
                sSauvegarde = sSauvegarde.ToString().Trim() + "/facture_";
                sSauvegarde = sSauvegarde.ToString().Trim() + tbNumero.Text.ToString().Trim();
                if (tbTva.Text.ToString().Trim() != "")
                {
                    sSauvegarde = sSauvegarde.ToString().Trim() + "_TVA";
                }
                sSauvegarde = sSauvegarde.ToString().Trim() + ".pdf";

                FileStream myFileStream = new FileStream(scheminFacture, FileMode.Create);
                //Save and close the PDF document.
                try
                {
                    myDocument.Generate(myFileStream);
                }
                finally
                {
                    myFileStream.Flush();
                    myFileStream.Close();
                }

                File.Copy(scheminFacture, sSauvegarde, true);
                System.Diagnostics.Process.Start("xdg-open", "\"" + scheminFacture + "\"");
            }
            catch (Exception ex)
            {
                MessageBox.Show("L'erreur suivante est survenue : " + ex.Message.ToString(), "ERREUR !!!", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
            }
            fBase.dLastAction = DateTime.Now;
        }

        private void btAfficher_Click(object sender, EventArgs e)
        {
            fBase.dLastAction = DateTime.Now;
            affDocument();
            fBase.dLastAction = DateTime.Now;
        }

        private void tbNumeroDocument_TextChanged(object sender, EventArgs e)
        {
            fBase.dLastAction = DateTime.Now;
        }

        /// <summary>
        /// Loads the document whose number is in tbNumeroDocument into the screen: header, client,
        /// vehicle and lines, then the totals. Nothing is cleared when the number is not found. The
        /// vehicle is only loaded when the document has a client.
        /// </summary>
        public void affDocument()
        {
            fBase.dLastAction = DateTime.Now;
            try
            {
                DataRow drDonne, drLigne;
                DataSet dsDonne = new DataSet();
                DataGridViewRow dgrRow = new DataGridViewRow();
                // This local idFacture hides the field of the same name; only ImpressionPdf sets
                // the field.
                int idFacture = 0, i = 0;
                if (mSql == null)
                {
                    mSql = new Mysql();
                }
                dsDocument.Clear();
                dsDocument = mSql.seldata("Select * from " + cbDocument.Text.Trim() + " where numero = '" + EchapperSql(tbNumeroDocument.Text.Trim()) + "'", "DocumentDB");
                if (dsDocument.Tables.Contains("DocumentDB") && dsDocument.Tables["DocumentDB"].Rows.Count == 1)
                {
                    EffacerDonneeClient();
                    EffacerDonneePneus();
                    EffacerDonneeProduitService();
                    dgvFacture.Rows.Clear();
                    drDonne = dsDocument.Tables["DocumentDB"].Rows[0];
                    // Header columns: 0 id, 2 date, 3 client id, 4 vehicle id and 5 mileage,
                    // following the column order of the insert in btEnregistrer_Click.
                    idFacture = Convert.ToInt32(drDonne[0]);
                    tbDate.Text = Convert.ToDateTime(drDonne[2]).ToString("dd/MM/yyyy");
                    tbNumero.Text = tbNumeroDocument.Text;
                    tbKm.Text = drDonne[5].ToString().Trim();
                    if (drDonne[3].ToString().Trim() != "0" && drDonne[3].ToString().Trim() != "")
                    {
                        dsDonne.Clear();
                        dsDonne = mSql.seldata("select * from client where id_client = " + drDonne[3].ToString().Trim());
                        if (dsDonne.Tables.Contains("resultat") && dsDonne.Tables["resultat"].Rows.Count == 1)
                        {
                            drLigne = dsDonne.Tables["resultat"].Rows[0];
                            tbNom.Text = drLigne[1].ToString().Trim();
                            tbPrenom.Text = drLigne[2].ToString().Trim();
                            tbAdresse.Text = drLigne[3].ToString().Trim();
                            tbCp.Text = drLigne[4].ToString().Trim();
                            tbVille.Text = drLigne[5].ToString().Trim();
                            tbPays.Text = drLigne[6].ToString().Trim();
                            tbTva.Text = drLigne[7].ToString().Trim();
                        }
                        if (drDonne[4].ToString().Trim() != "" && drDonne[4].ToString().Trim() != "0")
                        {
                            dsDonne.Clear();
                            drLigne = null;
                            dsDonne = mSql.seldata("select * from voiture where id_voiture = " + drDonne[4].ToString().Trim());
                            if (dsDonne.Tables.Contains("resultat") && dsDonne.Tables["resultat"].Rows.Count == 1)
                            {
                                drLigne = dsDonne.Tables["resultat"].Rows[0];
                                tbChassis.Text = drLigne[2].ToString().Trim();
                                cbPlaque.Text = drLigne[3].ToString().Trim();
                                tbRem.Text = drLigne[4].ToString().Trim();
                            }
                        }
                    }

                    dsDocument = mSql.seldata("Select * from detail" + cbDocument.Text.Trim() + " where id_" + cbDocument.Text.Trim() + " = " + idFacture, "DetailDocumentDB");
                    if (dsDocument.Tables.Contains("DetailDocumentDB") && dsDocument.Tables["DetailDocumentDB"].Rows.Count > 0)
                    {
                        drLigne = null;
                        for (i = 0; i < dsDocument.Tables["DetailDocumentDB"].Rows.Count; i++)
                        {
                            drLigne = dsDocument.Tables["DetailDocumentDB"].Rows[i];
                            if (dgvFacture.Rows.Count < 0)
                            {
                                dgvFacture.Rows.Add();
                            }
                            // Each stored line is written into a clone of the last grid row, the
                            // placeholder, and then appended. Stored columns 2 to 11 map onto grid
                            // cells 0 to 9.
                            dgrRow = (DataGridViewRow)dgvFacture.Rows[dgvFacture.Rows.Count - 1].Clone();
                            dgrRow.Cells[0].Value = drLigne[2].ToString().Trim();
                            dgrRow.Cells[1].Value = drLigne[3].ToString().Trim();
                            dgrRow.Cells[2].Value = drLigne[4].ToString().Trim();
                            dgrRow.Cells[3].Value = drLigne[5].ToString().Trim();
                            dgrRow.Cells[4].Value = drLigne[6].ToString().Trim();
                            dgrRow.Cells[5].Value = drLigne[7].ToString().Trim();
                            dgrRow.Cells[6].Value = drLigne[8].ToString().Trim();
                            dgrRow.Cells[7].Value = drLigne[9].ToString().Trim();
                            dgrRow.Cells[8].Value = drLigne[10].ToString().Trim();
                            dgrRow.Cells[9].Value = drLigne[11].ToString().Trim();
                            dgvFacture.Rows.Add(dgrRow);
                        }
                        // Totals are recomputed from the loaded lines, not read from the database.
                        this.CalcFacture();
                    }
                }
                else
                {
                    MessageBox.Show("Cette facture n'existe pas", "Facture introuvable !!!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("L'erreur suivante est survenue : " + ex.Message.ToString(), "ERREUR !!!", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
            }
            fBase.dLastAction = DateTime.Now;
        }

        /// <summary>
        /// Pressing Enter in the number box displays the document, as the display button does.
        /// </summary>
        private void tbNumeroDocument_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                fBase.dLastAction = DateTime.Now;
                affDocument();
            }
        }

        /// <summary>
        /// Deletes the displayed document: its archived PDF, its lines and its header. The archive
        /// path is rebuilt from the date, number and VAT field on screen, so the document has to be
        /// displayed first with affDocument. For tyre invoices each line's quantity goes back to
        /// stock before the lines are removed. The screen is reset afterwards.
        /// </summary>
        private void btSupprimer_Click(object sender, EventArgs e)
        {
            String saformat = "", scheminFacture = "";
            int dbId = 0;
            DataSet dsMec = new DataSet();
            try
            {
                if (tbNumeroDocument.Text.Trim() != "")
                {
                    if (MessageBox.Show("Voulez vous vraiment supprimer le document n°" + tbNumeroDocument.Text.Trim() + " ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        DataRow drTemp;

                        scheminFacture = "c:/dropbox/Facture/";
                        scheminFacture = scheminFacture.Trim() + Convert.ToDateTime(tbDate.Text.Trim()).Year.ToString();
                        
                        if (cbDocument.Text.Trim() == "facture")
                        {
                            scheminFacture = scheminFacture.Trim() + "/pneus/";
                        }
                        else
                        {
                            scheminFacture = scheminFacture.Trim() + "/mecanique/";
                        }
                        scheminFacture = scheminFacture.Trim() + Convert.ToDateTime(tbDate.Text.ToString().Trim()).Month.ToString();
                        scheminFacture = scheminFacture.ToString().Trim() + "/facture_";
                        scheminFacture = scheminFacture.ToString().Trim() + tbNumero.Text.ToString().Trim();
                        if (tbTva.Text.ToString().Trim() != "")
                        {
                            scheminFacture = scheminFacture.ToString().Trim() + "_TVA";
                        }
                        scheminFacture = scheminFacture.ToString().Trim() + ".pdf";
                        // The file is removed before the database rows.
                        File.Delete(scheminFacture);
                        if (mSql == null)
                        {
                            mSql = new Mysql();
                        }
                        // The rows are found by tbNumeroDocument, while the file name used
                        // tbNumero. affDocument copies the one into the other.
                        saformat = tbNumeroDocument.Text.Trim();
                        dsMec = mSql.seldata("Select * from " + cbDocument.Text.Trim() + " where numero = '" + EchapperSql(saformat.Trim()) + "'");
                        if (dsMec.Tables.Contains("resultat") && dsMec.Tables["resultat"].Rows.Count == 1)
                        {
                            drTemp = dsMec.Tables["resultat"].Rows[0];
                            dbId = Convert.ToInt32(drTemp[0].ToString().Trim());
                            // Stock is given back only for tyre invoices.
                            if (cbDocument.Text.Trim() == "facture")
                            {
                                dsMec.Clear();
                                drTemp = null;
                                dsMec = mSql.seldata("Select * from detail" + cbDocument.Text.Trim() + " where id_" + cbDocument.Text.Trim() + " = " + dbId);
                                if (dsMec.Tables.Contains("resultat") && dsMec.Tables["resultat"].Rows.Count > 0)
                                {
                                    for (int i = 0; i < dsMec.Tables["resultat"].Rows.Count; i++)
                                    {
                                        drTemp = dsMec.Tables["resultat"].Rows[i];
                                        if (drTemp[2].ToString().Trim() != "" && drTemp[2].ToString().Trim() != "0")
                                        {
                                            mSql.upddata("update pneus set stock = (stock + " + Convert.ToInt16(drTemp[5].ToString().Trim()) + ") where id = " + Convert.ToInt32(drTemp[2].ToString().Trim()));
                                        }
                                        else if (drTemp[3].ToString().Trim() != "" && drTemp[3].ToString().Trim() != "0")
                                        {
                                            mSql.upddata("update produit set stock = (stock + " + Convert.ToInt16(drTemp[5].ToString().Trim()) + ") where id = " + Convert.ToInt32(drTemp[3].ToString().Trim()) + " and type='P'");
                                        }
                                    }
                                    mSql.deldata("delete from detail" + cbDocument.Text.Trim() + " where id_" + cbDocument.Text.Trim() + " = " + dbId);
                                }
                                // The header of a tyre invoice is deleted whether or not it had
                                // lines.
                                mSql.deldata("delete from facture where id_facture = " + dbId);

                            }
                            else if (cbDocument.Text.Trim() == "mecanique")
                            {
                                mSql.deldata("delete from detail" + cbDocument.Text.Trim() + " where id_" + cbDocument.Text.Trim() + " = " + dbId);
                                mSql.deldata("delete from mecanique where id_mecanique = " + dbId);
                            }
                        }
                        MessageBox.Show("Le document n°" + tbNumeroDocument.Text.Trim() + " a bien été supprimé", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        NouvDocument();
                    }
                }
                else
                {
                    fBase.dLastAction = DateTime.Now;
                    MessageBox.Show("Vous devez avoir une facture d'afficher !!!", "Suppression d'un document", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("L'erreur suivante est survenue : " + ex.Message.ToString(), "ERREUR !!!", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
            }
            fBase.dLastAction = DateTime.Now;
        }

        /// <summary>
        /// Lists today's documents of the chosen type in frmDocumentJour, opening that window or
        /// bringing it to the front. Each row shows number, date, client, vehicle, mileage and the
        /// total with VAT computed in SQL. A final row sums those totals.
        /// </summary>
        private void btDocumentJour_Click(object sender, EventArgs e)
        {
            DataSet dsDocument = new DataSet();
            DataSet dsClient = new DataSet();
            DataSet dsVoiture = new DataSet();
            DataSet dsDetail = new DataSet();
            DataRow drDocument, drClient, drVoiture, drDetail;
            DataGridViewRow dgvrDocument;
            frmDocumentJour fDocJour;
            int i = 0;
            double aTotal = 0;
            fBase.dLastAction = DateTime.Now;
            int fexist;
            Boolean fOpen;
            fDocJour = null;
            fOpen = false;
            if (Application.OpenForms.Count > 0)
            {
                // The loop keeps the last match, and frmDocumentJour is then fetched by name.
                for (fexist = 0; fexist < Application.OpenForms.Count; fexist++)
                {
                    if (Application.OpenForms[fexist].Name == "frmDocumentJour")
                    {
                        fDocJour = (frmDocumentJour)Application.OpenForms["frmDocumentJour"];
                        fOpen = true;
                    }
                }
            }
            fBase.dLastAction = DateTime.Now;
            if (fOpen == false)
            {
                fDocJour = new frmDocumentJour();
                fOpen = true;
                fDocJour.Show();
            }
            else
            {
                fDocJour.Activate();
            }
            fDocJour.dgvListeDocument.Rows.Clear();
            // The list window takes 60 % of the width and 40 % of the height of the main form.
            fDocJour.Width = fBase.Width * 60 / 100;
            fDocJour.Height = fBase.Height * 40 / 100;
            fDocJour.StartPosition = FormStartPosition.CenterScreen;
            if (mSql == null)
            {
                mSql = new Mysql();
            }
            // Matches dates stored at exactly midnight today, which is how btEnregistrer_Click
            // writes them.
            dsDocument = mSql.seldata("select * from " + cbDocument.Text.Trim() + " where date = '" + DateTime.Now.ToString("yyyy-MM-dd 00:00:00") + "' order by id_" + cbDocument.Text.Trim(), "Document");
            if (dsDocument.Tables.Contains("Document") && dsDocument.Tables["Document"].Rows.Count > 0)
            {
                if (fDocJour.dgvListeDocument.Rows.Count == 0)
                {
                    fDocJour.dgvListeDocument.Rows.Add();
                }
                // Row 0 is filled in place for the first document. Later documents are new empty
                // rows of the same cells that are then added.
                dgvrDocument = fDocJour.dgvListeDocument.Rows[0];
                for (i = 0; i < dsDocument.Tables["Document"].Rows.Count; i++)
                {
                    drDocument = dsDocument.Tables["Document"].Rows[i];
                    if (i > 0)
                    {
                        dgvrDocument = new DataGridViewRow();
                        dgvrDocument.CreateCells(fDocJour.dgvListeDocument);
                    }
                    dgvrDocument.Cells[0].Value = drDocument[1];
                    dgvrDocument.Cells[1].Value = Convert.ToDateTime(drDocument[2]).ToString("dd/MM/yyyy");
                    dgvrDocument.Cells[7].Value = drDocument[5];
                    dsClient.Clear();
                    dsClient = mSql.seldata("select nom,prenom from client where id_client=" + drDocument[3].ToString().Trim(), "Client");
                    if (dsClient.Tables.Contains("Client") && dsClient.Tables["Client"].Rows.Count == 1)
                    {
                        drClient = dsClient.Tables["Client"].Rows[0];
                        dgvrDocument.Cells[2].Value = drClient[0].ToString().Trim();
                        dgvrDocument.Cells[3].Value = drClient[1].ToString().Trim();
                    }
                    dsVoiture.Clear();
                    dsVoiture = mSql.seldata("select remarque,plaque,chassis from voiture where id_voiture=" + drDocument[4].ToString().Trim(), "Voiture");
                    if (dsVoiture.Tables.Contains("Voiture") && dsVoiture.Tables["Voiture"].Rows.Count == 1)
                    {
                        drVoiture = dsVoiture.Tables["Voiture"].Rows[0];
                        dgvrDocument.Cells[4].Value = drVoiture[0].ToString().Trim();
                        dgvrDocument.Cells[5].Value = drVoiture[1].ToString().Trim();
                        dgvrDocument.Cells[6].Value = drVoiture[2].ToString().Trim();
                    }
                    dsDetail.Clear();
                    // Total with VAT per document: the SUM of prix_tot × (1 + tva / 100), rounded
                    // to cents at the end. 100 at 21 and 50 at 6 give 121 + 53 = 174.00.
                    // CalcFacture rounds VAT line by line instead, so the two figures can differ
                    // by a cent.
                    dsDetail = mSql.seldata("SELECT round(SUM( `prix_tot` + ((`prix_tot`*`tva`)/100) ),2) FROM `detail" + cbDocument.Text.Trim() + "` WHERE `id_" + cbDocument.Text.Trim() + "` = " + drDocument[0].ToString().Trim(), "Detail");
                    if (dsDetail.Tables.Contains("Detail") && dsDetail.Tables["Detail"].Rows.Count == 1)
                    {
                        drDetail = dsDetail.Tables["Detail"].Rows[0];
                        dgvrDocument.Cells[8].Value = drDetail[0].ToString().Trim();
                        aTotal = aTotal + Convert.ToDouble(drDetail[0].ToString().Trim());
                    }
                    if (i > 0)
                    {
                        fDocJour.dgvListeDocument.Rows.Add(dgvrDocument);
                    }
                }
            }
            // The total row only appears when the sum is positive.
            if (aTotal > 0)
            {
                dgvrDocument = new DataGridViewRow();
                dgvrDocument.CreateCells(fDocJour.dgvListeDocument);
                dgvrDocument.Cells[7].Value = "Total :";
                dgvrDocument.Cells[8].Value = aTotal.ToString("0.00");
                fDocJour.dgvListeDocument.Rows.Add(dgvrDocument);
            }
            fDocJour.Refresh();
        }

        /// <summary>
        /// Capitalises the first letter of the city and leaves the rest as typed.
        /// </summary>
        private void tbVille_Leave(object sender, EventArgs e)
        {
            if (tbVille.Text.Trim() != "")
            {
                tbVille.Text = tbVille.Text.Substring(0, 1).ToUpper() + tbVille.Text.Substring(1);
            }
        }

        /// <summary>
        /// Normalises the VAT number. Dots, dashes, underscores and spaces are removed, then one
        /// space is put after the first two characters, so "BE-123.456" becomes "BE 123456".
        /// </summary>
        private void tbTva_Leave(object sender, EventArgs e)
        {
            if (tbTva.Text.Trim() != "")
            {
                tbTva.Text = tbTva.Text.Replace(".", "");
                tbTva.Text = tbTva.Text.Replace("-", "");
                tbTva.Text = tbTva.Text.Replace("_", "");
                tbTva.Text = tbTva.Text.Replace(" ", "");
                tbTva.Text = tbTva.Text.Substring(0, 2) + " " + tbTva.Text.Substring(2, tbTva.Text.Length - 2);
            }
            fBase.dLastAction = DateTime.Now;
        }

        /// <summary>
        /// Enter in the plate box moves on to the chassis field; the plate's own validation runs as
        /// the box loses focus.
        /// </summary>
        private void cbPlaque_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                tbChassis.Focus();
                fBase.dLastAction = DateTime.Now;
            }
        }

        private void tbNom_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Mono's grid never raises RowHeaderMouseDoubleClick; MouseDoubleClick comes once per
        /// double-click on Mono and on Windows, so a double-click on a row header of a search grid
        /// runs that grid's RowHeaderMouseDoubleClick handler.
        /// </summary>
        private void dgvRecherche_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The hit test turns the click position into a row. The arguments built from it use
            // column −1, the index the grid uses for row headers.
            DataGridView.HitTestInfo htiLigne = ((DataGridView)sender).HitTest(e.X, e.Y);
            if (htiLigne.Type == DataGridViewHitTestType.RowHeader)
            {
                DataGridViewCellMouseEventArgs eLigne = new DataGridViewCellMouseEventArgs(-1, htiLigne.RowIndex, e.X, e.Y, e);
                if (sender == dgvPneus)
                {
                    dgvPneus_RowHeaderMouseDoubleClick(sender, eLigne);
                }
                else
                {
                    dgvProduitService_RowHeaderMouseDoubleClick(sender, eLigne);
                }
            }
        }

        /// <summary>
        /// Adds the selected product as a new invoice line. The id goes in cell 1 and the name in
        /// cell 2, the price serves as both catalogue and sale price, the total is 0, the discount
        /// is hidden and VAT follows the usual country rule. The quantity is left empty; entering
        /// it recomputes the line through dgvFacture_CellEndEdit.
        /// </summary>
        private void dgvProduitService_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            string[] aCurrentRow = { "", "", "" };
            int i;

            String[] aFacRow = {"", "", "", "", "", "", "", "", "", ""};
            for (i = 0; i < dgvProduitService.Columns.Count; i++)
            {
                // The selected row is copied, not the clicked row index. The array has room for
                // exactly the three searched columns.
                aCurrentRow[i] = dgvProduitService.SelectedRows[0].Cells[i].Value.ToString();
            }
            aFacRow[1] = aCurrentRow[0].ToString();
            aFacRow[2] = aCurrentRow[1].ToString();
            aFacRow[4] = aCurrentRow[2].ToString();
            aFacRow[6] = aCurrentRow[2].ToString();
            aFacRow[7] = "0";
            aFacRow[8] = "non";
            if (tbPays.Text.ToString().Trim() == "Belgique")
            {
                aFacRow[9] = "21";
            }
            else if (tbPays.Text.ToString().Trim() != "Belgique")
            {
                if (tbTva.Text.ToString().Trim() == "")
                {
                    aFacRow[9] = "21";
                }
                else
                {
                    aFacRow[9] = "0";
                }
            }
            dgvFacture.Rows.Add(aFacRow);
        }

        /// <summary>
        /// Adds the selected tyre as an invoice line and, when a matching product is configured, a
        /// second line for that product. The article text is built from the search columns: width
        /// 205, height 55, rim 16, load 91, speed V, brand and profile give "205 55 16 91V
        /// &lt;brand&gt; &lt;profile&gt;". Fuel, grip and noise are appended when a fuel value is
        /// present.
        /// </summary>
        private void dgvPneus_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            String[] aCurrentRow = { "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
            String[] aFacRow = 
            {
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "non",
                "21"
            };
            int i;
            int ceTourisme=0,ceCamionnette=0,ce4x4=0;
            DataSet ds = new DataSet();
            DataSet dsPneus = new DataSet();
            DataRow drPneus;
            for (i = 0; i < dgvPneus.Columns.Count; i++)
            {
                // Column positions follow the SELECT in TriListePneus.
                aCurrentRow[i] = dgvPneus.SelectedRows[0].Cells[i].Value.ToString();
            }

            // Product ids to add with a tyre, one per tyre category, from the ceTourisme,
            // ceCamionnette and ce4x4 settings. An empty setting means no extra line for that
            // category.
            if (ConfigurationManager.AppSettings["ceTourisme"].Trim() != "")
            {
                ceTourisme = Convert.ToInt32(ConfigurationManager.AppSettings["ceTourisme"].Trim());
            }
            if (ConfigurationManager.AppSettings["ceCamionnette"].Trim() != "")
            {
                ceCamionnette = Convert.ToInt32(ConfigurationManager.AppSettings["ceCamionnette"].Trim());
            }
            if (ConfigurationManager.AppSettings["ce4x4"].Trim() != "")
            {
                ce4x4 = Convert.ToInt32(ConfigurationManager.AppSettings["ce4x4"].Trim());
            }

            aFacRow[0] = aCurrentRow[0].ToString();
            if (aCurrentRow[11].ToString() != "")
            {
                // Load index and speed index are joined with no space between them.
                aFacRow[2] = aCurrentRow[3].ToString() + " " + aCurrentRow[4].ToString() + " " + aCurrentRow[5].ToString() + " " + aCurrentRow[6].ToString() + aCurrentRow[7].ToString() + " " + aCurrentRow[1].ToString() + " " + aCurrentRow[8].ToString() + " . Consommation:" + aCurrentRow[11].ToString() + ". Adhérence:" + aCurrentRow[12].ToString() + ". Bruit:" + aCurrentRow[13].ToString() + "db";
            }
            else
            {
                aFacRow[2] = aCurrentRow[3].ToString() + " " + aCurrentRow[4].ToString() + " " + aCurrentRow[5].ToString() + " " + aCurrentRow[6].ToString() + aCurrentRow[7].ToString() + " " + aCurrentRow[1].ToString() + " " + aCurrentRow[8].ToString();
            }
            // The tariff is used as both catalogue and sale price, so the line starts without
            // discount.
            aFacRow[4] = aCurrentRow[9].ToString();
            aFacRow[6] = aCurrentRow[9].ToString();
            aFacRow[7] = "0";
            aFacRow[8] = "non";
            if (tbPays.Text.ToString().Trim() == "Belgique")
            {
                aFacRow[9] = "21";
            }
            else if (tbPays.Text.ToString().Trim() != "Belgique")
            {
                if (tbTva.Text.ToString().Trim() == "")
                {
                    aFacRow[9] = "21";
                }
                else
                {
                    aFacRow[9] = "0";
                }
            }

            dgvFacture.Rows.Add(aFacRow);

            ds.Clear();
            drPneus = null;
            // mSql exists here because listeClient creates it in the constructor.
            ds = mSql.seldata("select * from pneus where id=" + aCurrentRow[0].ToString().Trim());

            if (ds.Tables.Contains("resultat") && ds.Tables["resultat"].Rows.Count == 1)
            {
                DataGridViewRow dgvrPneus = new DataGridViewRow();

                if (dgvFacture.Rows.Count < 0)
                {
                    dgvFacture.Rows.Add();
                }
                dgvrPneus = (DataGridViewRow)dgvFacture.Rows[0].Clone();
                drPneus = ds.Tables["resultat"].Rows[0];
                // Row 1 is only used as a cell template; every cell of the clone is set below
                // before it is added.
                dgvrPneus = (DataGridViewRow)dgvFacture.Rows[1].Clone();
                // Column 2 of the full pneus row is compared with the category names Tourisme,
                // Camionnette and 4x4.
                if (drPneus[2].ToString().Trim() == "Tourisme" && ceTourisme != 0)
                {
                    dsPneus = mSql.seldata("select * from produit where id=" + ceTourisme);
                }
                else if(drPneus[2].ToString().Trim() == "Camionnette" && ceCamionnette != 0)
                {
                    dsPneus = mSql.seldata("select * from produit where id=" + ceCamionnette);
                }
                else if (drPneus[2].ToString().Trim() == "4x4" && ce4x4 != 0)
                {
                    dsPneus = mSql.seldata("select * from produit where id=" + ce4x4);
                }
                if (dsPneus.Tables.Contains("resultat") && dsPneus.Tables["resultat"].Rows.Count == 1)
                {
                    drPneus = dsPneus.Tables["resultat"].Rows[0];
                    dgvrPneus.Cells[0].Value = "";
                    dgvrPneus.Cells[1].Value = drPneus[0].ToString().Trim();
                    dgvrPneus.Cells[2].Value = drPneus[1].ToString().Trim();
                    // The product line has no quantity yet, so its total stays 0 until one is
                    // entered.
                    dgvrPneus.Cells[3].Value = "";
                    dgvrPneus.Cells[4].Value = drPneus[4].ToString().Trim();
                    dgvrPneus.Cells[5].Value = "";
                    dgvrPneus.Cells[6].Value = drPneus[4].ToString().Trim();
                    dgvrPneus.Cells[7].Value = "0";
                    dgvrPneus.Cells[8].Value = "non";
                    if (tbPays.Text.ToString().Trim() == "Belgique")
                    {
                        dgvrPneus.Cells[9].Value = "21";
                    }
                    else if (tbPays.Text.ToString().Trim() != "Belgique")
                    {
                        if (tbTva.Text.ToString().Trim() == "")
                        {
                            dgvrPneus.Cells[9].Value = "21";
                        }
                        else
                        {
                            dgvrPneus.Cells[9].Value = "0";
                        }
                    }
                    dgvFacture.Rows.Add(dgvrPneus);
                }
            }
        }
    }
}
