/*
 * Sets up the stock form's tyre search and prices. It builds the form's look from application
 * settings, applies the user group's rights, and queries the `pneus` table. TriListePneus turns
 * the search fields (season, type, profile, brand, dimension) into a MySQL WHERE clause, runs the
 * query and passes the data set to AfflStockPneus. AfflStockPneus binds the grid and colours each
 * catalogue price by its age through testDateTarif. A caller can clear appTri to make the next
 * TriListePneus call skip its query, and entreeOnglet limits the search reset to real tab entries.
 * CalPrixHtva derives a price excluding VAT from a catalogue price using a brand discount table
 * and a diameter margin table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;
using MySql.Data.MySqlClient;

namespace GestionCentreMontagePneus
{
    public partial class frmStock : Form
    {
        /// <summary>
        /// Mode of the open edit panel, "Ajt" or "Mod": set by the add and modify buttons, read by
        /// the save buttons.
        /// </summary>
        string tSauvegarde = "";

        /// <summary>
        /// Form-level data set, filled by TestPermission with the group's autorisation row.
        /// </summary>
        DataSet dsPerm = new DataSet();
        string sDhrMajTarifDb = "";
        /// <summary>
        /// Design helper used by the constructor to set search box widths and to give each button
        /// either an image or a text look, with its tooltip.
        /// </summary>
        AppDesign dApp = new AppDesign();
        
        /// <summary>
        /// When false, the next TriListePneus call skips its query and only sets the flag back to
        /// true, so a single suppressed refresh is consumed by the first call that follows.
        /// </summary>
        public bool appTri = true;

        /// <summary>
        /// Set when the form opens and at each change of tab, taken back by tabPage1_Enter and
        /// tabPage2_Enter: Mono raises a tab page's Enter on every focus move inside the page, and
        /// the page is reset only when the tab itself is entered, as on Windows.
        /// </summary>
        bool entreeOnglet = true;

        /// <summary>
        /// Runs the designer setup first, because every later step touches controls it creates.
        /// </summary>
        public frmStock()
        {
            try
            {
                InitializeComponent();

                // Widths are in pixels as passed to the design helper; the product box is wider
                // than the three tyre search boxes.
                dApp.tbDesignLargeur(tbDimension, 100);
                dApp.tbDesignLargeur(tbMarque, 100);
                dApp.tbDesignLargeur(tbProfil, 100);
                dApp.tbDesignLargeur(tbProduitOuService, 250);

                // The main form is looked up by name among the open forms. It is used for the user
                // group, the permission query and the dLastAction timestamp stamped throughout.
                fBase = (frmBase)Application.OpenForms["frmBase"];

                // The stock-specific icon wins over the general favicon; with neither set, the
                // form keeps its designer icon. A missing key gives a null value, whose Trim
                // throws, and this lands in the catch below so the remaining settings are not
                // applied.
                if (ConfigurationManager.AppSettings["iStock"].Trim() != "")
                {
                    ico = new Icon(ConfigurationManager.AppSettings["rep_base"].Trim()
                        + "/media/icon/" + ConfigurationManager.AppSettings["iStock"].Trim());
                    this.Icon = ico;
                }
                else if (ConfigurationManager.AppSettings["favicon"].Trim() != "")
                {
                    ico = new Icon(ConfigurationManager.AppSettings["rep_base"].Trim()
                        + "/media/icon/" + ConfigurationManager.AppSettings["favicon"].Trim());
                    this.Icon = ico;
                }

                // Each search label shows, in order of preference, an image from media/img under
                // rep_base, a configured text, or the default text "Recherche". Setting the text
                // to empty keeps it from being drawn over the image.
                if (ConfigurationManager.AppSettings["lblrechPneusImg"].Trim() != "")
                {
                    lblrechPneus.Text = "";
                    lblrechPneus.Image = Image.FromFile(ConfigurationManager.AppSettings["rep_base"].Trim()
                        + "/media/img/" + ConfigurationManager.AppSettings["lblrechPneusImg"].Trim());
                }
                else if (ConfigurationManager.AppSettings["lblrechPneusTxt"].Trim() != "")
                {
                    lblrechPneus.Text = ConfigurationManager.AppSettings["lblrechPneusTxt"].Trim();
                }
                else
                {
                    lblrechPneus.Text = "Recherche";
                }

                if (ConfigurationManager.AppSettings["lblrechProduitImg"].Trim() != "")
                {
                    lblrechProduit.Text = "";
                    lblrechProduit.Image = Image.FromFile(ConfigurationManager.AppSettings["rep_base"].Trim()
                        + "/media/img/" + ConfigurationManager.AppSettings["lblrechProduitImg"].Trim());
                }
                else if (ConfigurationManager.AppSettings["lblrechProduitTxt"].Trim() != "")
                {
                    lblrechProduit.Text = ConfigurationManager.AppSettings["lblrechProduitTxt"].Trim();
                }
                else
                {
                    lblrechProduit.Text = "Recherche";
                }

                // Every button follows the same pattern: if an image setting is present it gets
                // the image with its text and tooltip, otherwise a text-only design with the
                // tooltip.
                if (ConfigurationManager.AppSettings["btEffacerImg"].Trim() != "")
                {
                    dApp.btDesignImg(btEffacer, ConfigurationManager.AppSettings["btEffacerImg"].Trim(),
                        ConfigurationManager.AppSettings["btEffacerTxt"].Trim(),
                        ConfigurationManager.AppSettings["btEffacerToolTipTxt"].Trim());
                }
                else
                {
                    dApp.btDesignTxt(btEffacer, ConfigurationManager.AppSettings["btEffacerTxt"].Trim(),
                        ConfigurationManager.AppSettings["btEffacerToolTipTxt"].Trim());
                }

                if (ConfigurationManager.AppSettings["btAjtPneusImg"].Trim() != "")
                {
                    dApp.btDesignImg(btAjtPneus, ConfigurationManager.AppSettings["btAjtPneusImg"].Trim(),
                        ConfigurationManager.AppSettings["btAjtPneusTxt"].Trim(),
                        ConfigurationManager.AppSettings["btAjtPneusToolTipTxt"].Trim());
                }
                else
                {
                    dApp.btDesignTxt(btAjtPneus, ConfigurationManager.AppSettings["btAjtPneusTxt"].Trim(),
                        ConfigurationManager.AppSettings["btAjtPneusToolTipTxt"].Trim());
                }

                if (ConfigurationManager.AppSettings["btModPneusImg"].Trim() != "")
                {
                    dApp.btDesignImg(btModPneus, ConfigurationManager.AppSettings["btModPneusImg"].Trim(), 
                        ConfigurationManager.AppSettings["btModPneusTxt"].Trim(),
                        ConfigurationManager.AppSettings["btModPneusToolTipTxt"].Trim());
                }
                else
                {
                    dApp.btDesignTxt(btModPneus, ConfigurationManager.AppSettings["btModPneusTxt"].Trim(),
                        ConfigurationManager.AppSettings["btModPneusToolTipTxt"].Trim());
                }

                if (ConfigurationManager.AppSettings["btSupPneusImg"].Trim() != "")
                {
                    dApp.btDesignImg(btSupPneus, ConfigurationManager.AppSettings["btSupPneusImg"].Trim(),
                        ConfigurationManager.AppSettings["btSupPneusTxt"].Trim(),
                        ConfigurationManager.AppSettings["btSupPneusToolTipTxt"].Trim());
                }
                else
                {
                    dApp.btDesignTxt(btSupPneus, ConfigurationManager.AppSettings["btSupPneusTxt"].Trim(),
                        ConfigurationManager.AppSettings["btSupPneusToolTipTxt"].Trim());
                }

                if (ConfigurationManager.AppSettings["btResPneusImg"].Trim() != "")
                {
                    dApp.btDesignImg(btReservation, ConfigurationManager.AppSettings["btResPneusImg"].Trim(),
                        ConfigurationManager.AppSettings["btResPneusTxt"].Trim(),
                        ConfigurationManager.AppSettings["btResPneusToolTipTxt"].Trim());
                }
                else
                {
                    dApp.btDesignTxt(btReservation, ConfigurationManager.AppSettings["btResPneusTxt"].Trim(),
                        ConfigurationManager.AppSettings["btResPneusToolTipTxt"].Trim());
                }

                if (ConfigurationManager.AppSettings["btDispoStockImg"].Trim() != "")
                {
                    dApp.btDesignImg(btDispoStock, ConfigurationManager.AppSettings["btDispoStockImg"].Trim(),
                        ConfigurationManager.AppSettings["btDispoStockTxt"].Trim(),
                        ConfigurationManager.AppSettings["btDispoStockToolTipTxt"].Trim());
                }
                else
                {
                    dApp.btDesignTxt(btDispoStock, ConfigurationManager.AppSettings["btDispoStockTxt"].Trim(),
                        ConfigurationManager.AppSettings["btDispoStockToolTipTxt"].Trim());
                }

                if (ConfigurationManager.AppSettings["btAjtProduitImg"].Trim() != "")
                {
                    dApp.btDesignImg(btAjtProduit, ConfigurationManager.AppSettings["btAjtProduitImg"].Trim(),
                        ConfigurationManager.AppSettings["btAjtProduitTxt"].Trim(),
                        ConfigurationManager.AppSettings["btAjtProduitToolTipTxt"].Trim());
                }
                else
                {
                    dApp.btDesignTxt(btAjtProduit, ConfigurationManager.AppSettings["btAjtProduitTxt"].Trim(),
                        ConfigurationManager.AppSettings["btAjtProduitToolTipTxt"].Trim());
                }

                if (ConfigurationManager.AppSettings["btModProduitImg"].Trim() != "")
                {
                    dApp.btDesignImg(btModProduit, ConfigurationManager.AppSettings["btModProduitImg"].Trim(),
                    ConfigurationManager.AppSettings["btModProduitTxt"].Trim(),
                    ConfigurationManager.AppSettings["btModProduitToolTipTxt"].Trim());
                }
                else
                {
                    dApp.btDesignTxt(btModProduit, ConfigurationManager.AppSettings["btModProduitTxt"].Trim(),
                        ConfigurationManager.AppSettings["btModProduitToolTipTxt"].Trim());
                }

                if (ConfigurationManager.AppSettings["btSupProduitImg"].Trim() != "")
                {
                    dApp.btDesignImg(btSupProduit, ConfigurationManager.AppSettings["btSupProduitImg"].Trim(),
                        ConfigurationManager.AppSettings["btSupProduitTxt"].Trim(),
                        ConfigurationManager.AppSettings["btSupProduitToolTipTxt"].Trim());
                }
                else
                {
                    dApp.btDesignTxt(btSupProduit, ConfigurationManager.AppSettings["btSupProduitTxt"].Trim(),
                        ConfigurationManager.AppSettings["btSupProduitToolTipTxt"].Trim());
                }

                // Rights are applied after the buttons are designed, so disabling them here is the
                // last word on their state.
                TestPermission();
                // tbDimension is a tool strip text box, so its inner Control becomes the form's
                // active control. This is what lets the search start with the dimension selected.
                this.ActiveControl = tbDimension.Control;
                tbDimension.Focus();
                tbDimension.SelectAll();
            }
            catch (Exception er)
            {
                // The database helper may not exist yet if construction failed early, so it is
                // created here only to write the log line.
                if (mSql == null) { mSql = new Mysql(); }
                mSql.log(DateTime.Now,
                    "Err",
                    "Une erreur est survenue lors de la création de l'interface graphique de la page de gestion du stock : "
                    + er.Message.ToString());
                // The error is both logged and shown, and the form stays open in whatever state it
                // reached.
                MessageBox.Show("Une erreur est survenue lors de la création de l'interface graphique de la page de gestion du stock : "
                            + er.Message.ToString(),
                                "Erreur",
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Error);
            }

            // This runs even after an error, so fBase must have been found for this line not to
            // throw.
            fBase.dLastAction = DateTime.Now;
        }

        /// <summary>
        /// Escapes a user value with MySqlHelper.EscapeString so it can be placed between single
        /// quotes in the SQL strings built by hand below; the surrounding quotes are added by the
        /// callers.
        /// </summary>
        private static string sqlTexte(string valeur)
        {
            return MySqlHelper.EscapeString(valeur);
        }

        /// <summary>
        /// Keeps the tab control filling the form minus fixed margins. The tyre grid sits directly
        /// under the tool strip when the edit panel is hidden. When the panel is shown, the grid
        /// sits under btAnnuler and is shortened by the panel's height.
        /// </summary>
        private void frmStock_Resize(object sender, EventArgs e)
        {
            tabControlStock.Height = this.Height - 42;
            tabControlStock.Width = this.Width - 18;

            flowLayoutPanel1.Width = tabControlStock.Width - 15;
            // The panel is sized to end 5 pixels below btAnnuler, its lowest control, so its
            // height follows that button's position.
            flowLayoutPanel1.Height = btAnnuler.Location.Y + btAnnuler.Height+5;
            if (!flowLayoutPanel1.Visible)
            {
                dgvStockPneus.Location = new Point(dgvStockPneus.Location.X, toolStrip1.Location.Y + toolStrip1.Height + 3);
                dgvStockPneus.Width = tabControlStock.Width - 15;
                dgvStockPneus.Height = tabControlStock.Height - 80;
            }
            else
            {
                dgvStockPneus.Width = tabControlStock.Width - 15;
                dgvStockPneus.Height = tabControlStock.Height - 80 - flowLayoutPanel1.Height-5;
                dgvStockPneus.Location = new Point(dgvStockPneus.Location.X, btAnnuler.Location.Y + btAnnuler.Height + 3);
            }

            // The product grid always sits under its own tool strip with a fixed 95-pixel
            // allowance, independent of the tyre edit panel.
            dgvStockProduit.Location = new Point(dgvStockProduit.Location.X, toolStrip2.Location.Y + toolStrip2.Height+3);
            dgvStockProduit.Width = tabControlStock.Width - 15;
            dgvStockProduit.Height = tabControlStock.Height - 95;
        }

        /// <summary>
        /// Resets the tyre search only on a real entry into the tab, using the entreeOnglet flag,
        /// then clears the flag so later focus moves inside the page leave the search alone.
        /// </summary>
        private void tabPage1_Enter(object sender, EventArgs e)
        {
            if (entreeOnglet)
            {
                entreeOnglet = false;
                effZoneRecherche();
            }
        }

        /// <summary>
        /// Fills dsPerm with the current group's autorisation row and turns off what the group may
        /// not use: without the stock right (column 3) the add, modify and delete buttons of both
        /// tabs; the catalogue prices (column 8) and the computed price excluding VAT (column 9)
        /// follow their own rights. "Administrateur" has every right.
        /// </summary>
        public void TestPermission()
        {
            // All three rights start granted, which is what the "Administrateur" group keeps since
            // its branch below is skipped.
            bool bStock = true;
            affPrixTarif = true;
            affPrixCal = true;
            if (fBase.UserGroup != "Administrateur")
            {
                // The autorisation query is expected to return exactly one row in a "resultat"
                // table. No table, no row or several rows all count as no right at all.
                dsPerm = fBase.Autorisation(dsPerm);
                if (dsPerm.Tables.Contains("resultat") && dsPerm.Tables["resultat"].Rows.Count == 1)
                {
                    DataRow dr = dsPerm.Tables["resultat"].Rows[0];
                    // Rights are read by column position and compared with the text "True", so any
                    // other value, including an empty cell, means the right is refused.
                    bStock = dr[3].ToString() == "True";
                    affPrixTarif = dr[8].ToString() == "True";
                    affPrixCal = dr[9].ToString() == "True";
                }
                else
                {
                    bStock = false;
                    affPrixTarif = false;
                    affPrixCal = false;
                }
            }
            // Buttons are only disabled here, never re-enabled, so a later call with more rights
            // does not restore them.
            if (!bStock)
            {
                btAjtPneus.Enabled = false;
                btModPneus.Enabled = false;
                btSupPneus.Enabled = false;
                btAjtProduit.Enabled = false;
                btModProduit.Enabled = false;
                btSupProduit.Enabled = false;
            }
            fBase.dLastAction = DateTime.Now;
        }

        /// <summary>
        /// Sets the season combo to the current season and clears the search fields, but leaves the
        /// grid untouched. Changing the combo's index or the brand and profile text raises their
        /// change handlers, which refresh the list through TriListePneus.
        /// </summary>
        private void affPneus()
        {
            // Vérification de la saison
            if (DateTime.Now.DayOfYear >= new DateTime(DateTime.Now.Year, 3, 1).DayOfYear 
                && DateTime.Now.DayOfYear < new DateTime(DateTime.Now.Year, 9, 1).DayOfYear)
            {
                cbSaison.SelectedIndex = cbSaison.Items.IndexOf("Eté");
            }
            else
            {
                cbSaison.SelectedIndex = cbSaison.Items.IndexOf("Hiver");
            }


            tbDimension.Text = "";
            tbDimension.ToolTipText = "Dimension SANS espace : recherche normale sur 7 caractères (1956515)"
                                + Environment.NewLine
                                + "Dimension AVEC 1 espace : recherche sur la LARGEUR et sur le DIAMETRE"
                                + Environment.NewLine
                                + "Dimension AVEC 2 espaces : recherche sur la LARGEUR, la HAUTEUR et le DIAMETRE";
            tbMarque.Text = "";
            tbProfil.Text = "";
            tbDimension.Focus();
        }

        /// <summary>
        /// Arms entreeOnglet again so the next Enter of the tyre tab resets its search, then moves
        /// focus to the first input of the selected tab, indices 0 to 2.
        /// </summary>
        private void tabControlStock_SelectedIndexChanged(object sender, EventArgs e)
        {
            entreeOnglet = true;
            // Recherche des Pneus
            if (tabControlStock.SelectedIndex == 0)
            {
                tbDimension.Focus();
            }
            // Recherche des Produits & Services
            if (tabControlStock.SelectedIndex == 1)
            {
                tbProduitOuService.Focus();
            }

           // Mise à jour manuelle du Prix Tarif Marque
            if (tabControlStock.SelectedIndex == 2)
            {
                tbMajRapSt_Marque.Focus();
            }
        }

        /// <summary>
        /// Lists the tyres in stock for the season in the combo. It selects the same 25 columns in
        /// the same order as TriListePneus, which AfflStockPneus depends on because it addresses
        /// columns by index.
        /// </summary>
        public void lStockPneus()
        {
            DataSet dsTMP = new DataSet();

            fBase.dLastAction = DateTime.Now;

            if (mSql == null) { mSql = new Mysql(); }

            // The 24th selected column is the computed `stock` - `reservation`, shown as the
            // available stock.
            dsTMP = mSql.seldata("select `id`, `marque`, `type`, `saison`, `largeur`, `hauteur`, `diametre`,"
                            + " `ic`, `ic2`, `iv`, `profil`, `runflat`, `carburant`, `adherence`, "
                            + "`bruit`, `bruitpicto`, `rem`, `com`, `ip`, `ean`, `tarif`, `stock`, `reservation`, `stock` - `reservation`, `dMajTarif` from pneus where stock>0 and saison = '"
                            + sqlTexte(cbSaison.Text.Trim())
                            + "' order by marque, type,saison,largeur,hauteur,diametre,ic,iv");

            AfflStockPneus(dsTMP);

            fBase.dLastAction = DateTime.Now;
        }

        /// <summary>
        /// Binds the data set's "resultat" table to the tyre grid. With no such table the grid
        /// keeps its previous content. Columns are cleared first so the columns generated from the
        /// new data replace the old ones before headers are set by index 0 to 24.
        /// </summary>
        public void AfflStockPneus(DataSet ds)
        {
            fBase.dLastAction = DateTime.Now;

            if (ds.Tables.Contains("resultat"))
            {
                dgvStockPneus.Columns.Clear();
                dgvStockPneus.DataSource = ds;
                dgvStockPneus.DataMember = "resultat";
                dgvStockPneus.Columns[0].HeaderText = "Id";
                dgvStockPneus.Columns[1].HeaderText = "Marque";
                dgvStockPneus.Columns[2].HeaderText = "Type";
                dgvStockPneus.Columns[3].HeaderText = "Saison";
                dgvStockPneus.Columns[4].HeaderText = "L";
                dgvStockPneus.Columns[5].HeaderText = "H";
                dgvStockPneus.Columns[6].HeaderText = "D";
                dgvStockPneus.Columns[7].HeaderText = "IC";
                dgvStockPneus.Columns[8].HeaderText = "IC2";
                dgvStockPneus.Columns[9].HeaderText = "IV";
                dgvStockPneus.Columns[10].HeaderText = "Profil";
                // Freezing column 10 keeps it and every column to its left in place while the rest
                // scroll horizontally.
                dgvStockPneus.Columns[10].Frozen = true;
                dgvStockPneus.Columns[11].HeaderText = "Runflat";
                dgvStockPneus.Columns[12].HeaderText = "Carburant";
                dgvStockPneus.Columns[13].HeaderText = "Adherence";
                dgvStockPneus.Columns[14].HeaderText = "Bruit";
                // Noise category, remark, comment and Ip are bound but hidden, so their indices
                // still count for the columns after them.
                dgvStockPneus.Columns[15].HeaderText = "Cat. Bruit"; dgvStockPneus.Columns[15].Visible = false;
                dgvStockPneus.Columns[16].HeaderText = "Rem."; dgvStockPneus.Columns[16].Visible = false;
                dgvStockPneus.Columns[17].HeaderText = "Com."; dgvStockPneus.Columns[17].Visible = false;
                dgvStockPneus.Columns[18].HeaderText = "Ip"; dgvStockPneus.Columns[18].Visible = false;
                dgvStockPneus.Columns[19].HeaderText = "Ean";
                dgvStockPneus.Columns[20].HeaderText = "Prix Cat.";
                dgvStockPneus.Columns[21].HeaderText = "Stock";
                dgvStockPneus.Columns[22].HeaderText = "Reservation";
                dgvStockPneus.Columns[23].HeaderText = "Stock Dispo";
                dgvStockPneus.Columns[24].HeaderText = "Date de MAJ Prix Cat.";
                dgvStockPneus.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                dgvStockPneus.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                // The catalogue price cell is coloured by the age of the date in the last column.
                foreach (DataGridViewRow dgvRow in dgvStockPneus.Rows)
                {
                    // A null date arrives as DBNull, whose text is empty, so rows with no price
                    // update date keep the default look.
                    if (dgvRow.Cells[24].Value.ToString().Trim() != "")
                    {
                        testDateTarif(dgvRow.Cells[24].Value.ToString().Trim(), dgvRow);
                    }
                }
            }

            fBase.dLastAction = DateTime.Now;
        }

        /// <summary>
        /// Colours the catalogue price cell (index 20) by the age of the update date dMaj, which is
        /// parsed with the current culture after a midnight time is appended. Dates between one
        /// year and six months old get a peach background with red text, dates older than one year
        /// get a red background with white text, and newer dates only get the tooltip. For example,
        /// a price updated eight months ago is peach; one updated fourteen months ago is red.
        /// </summary>
        public void testDateTarif(string dMaj,DataGridViewRow dgvRow)
        {
            DateTime dtmp = Convert.ToDateTime(dMaj+ " 00:00:00");

            if (dtmp >= DateTime.Now.AddYears(-1) &&  dtmp < DateTime.Now.AddMonths(-6))
            {
                dgvRow.Cells[20].Style.BackColor = Color.PeachPuff;
                dgvRow.Cells[20].Style.ForeColor = Color.Red;
                dgvRow.Cells[20].ToolTipText = "Tarif en vigueur depuis le " + dMaj.Trim();
            }
            else if (dtmp < DateTime.Now.AddYears(-1))
            {
                dgvRow.Cells[20].Style.BackColor = Color.Red;
                dgvRow.Cells[20].Style.ForeColor = Color.White;
                dgvRow.Cells[20].ToolTipText = "Tarif en vigeur depuis le " + dMaj.Trim();
            }
            else
            {
                dgvRow.Cells[20].ToolTipText = "Tarif en vigueur depuis le " + dMaj.Trim();
            }
        }

        /// <summary>
        /// Returns a price excluding VAT, or 0 when the catalogue price is not positive, when the
        /// brand has no single `condition` row, when `marge` has no single row, or when any
        /// conversion throws. The catalogue price is first reduced by the brand's percentage for
        /// the season, then a fixed margin chosen by rim diameter is added.
        /// </summary>
        public decimal CalPrixHtva(string marque, string saison, int diametre, decimal pTarif)
        {
            DataSet ds = new DataSet();
            DataRow dr;

            decimal pHtva = 0;

            string s = "";

            try
            {
                fBase.dLastAction = DateTime.Now;

                if (pTarif > 0)
                {
                    if (mSql == null) { mSql = new Mysql(); }

                    ds = mSql.seldata("select * from `condition` where marque = '" + sqlTexte(marque.Trim()) + "'");
                    if (ds.Tables.Contains("resultat"))
                    {
                        if (ds.Tables["resultat"].Rows.Count == 1)
                        {
                            fBase.dLastAction = DateTime.Now;

                            dr = ds.Tables["resultat"].Rows[0];
                            // A season other than the three below applies no discount but still
                            // goes on to add the margin.
                            pHtva = pTarif;
                            if (saison == "Eté")
                            {
                                s = dr[2].ToString().Trim();
                                // The percentage is parsed with the current culture, so a stored
                                // dot is turned into its decimal separator first.
                                s = s.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                // The percentage is taken off the current price. For example, a
                                // catalogue price of 100 with 20 in the summer column gives 100 -
                                // (100 × 20) / 100 = 80.
                                pHtva = pHtva - ((pHtva * Convert.ToDecimal(s))/100);
                            }
                            else if (saison == "Hiver")
                            {
                                s = dr[3].ToString().Trim();
                                s = s.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                pHtva = pHtva - ((pHtva * Convert.ToDecimal(s)) / 100);
                            }
                            else if (saison == "4 Saisons")
                            {
                                // Columns 2, 3 and 4 of the `condition` row hold the summer,
                                // winter and all-season percentages, read by position.
                                s = dr[4].ToString().Trim();
                                s = s.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                pHtva = pHtva - ((pHtva * Convert.ToDecimal(s)) / 100);
                            }

                            ds = null;
                            fBase.dLastAction = DateTime.Now;

                            // The margin table is read whole and must hold exactly one row, whose
                            // columns 1 to 6 are per-diameter amounts.
                            ds = mSql.seldata("select * from marge");
                            if (ds.Tables.Contains("resultat"))
                            {
                                if (ds.Tables["resultat"].Rows.Count == 1)
                                {
                                    dr = null;
                                    fBase.dLastAction = DateTime.Now;

                                    dr = ds.Tables["resultat"].Rows[0];
                                    // Diameters up to 13 share column 1, 14 to 17 each have their
                                    // own column, and 18 and above share column 6. Continuing the
                                    // example above, a diameter of 16 with 12 in column 4 gives 80
                                    // + 12 = 92.
                                    if (diametre <= 13)
                                    {
                                        pHtva = pHtva + Convert.ToDecimal(dr[1]);
                                    }
                                    else if (diametre == 14)
                                    {
                                        pHtva = pHtva + Convert.ToDecimal(dr[2]);
                                    }
                                    else if (diametre == 15)
                                    {
                                        pHtva = pHtva + Convert.ToDecimal(dr[3]);
                                    }
                                    else if (diametre == 16)
                                    {
                                        pHtva = pHtva + Convert.ToDecimal(dr[4]);
                                    }
                                    else if (diametre == 17)
                                    {
                                        pHtva = pHtva + Convert.ToDecimal(dr[5]);
                                    }
                                    else if (diametre >= 18)
                                    {
                                        pHtva = pHtva + Convert.ToDecimal(dr[6]);
                                    }
                                    else
                                    {
                                        pHtva = 0;
                                    }
                                }
                                else
                                {
                                    pHtva = 0;
                                }
                            }
                            else
                            {
                                pHtva = 0;
                            }
                        }
                        else
                        {
                            pHtva = 0;
                        }
                    }
                    else
                    {
                        pHtva = 0;
                    }
                }
                else
                {
                    pHtva = 0;
                }
            }
            catch
            {
                pHtva = 0;
            }

            fBase.dLastAction = DateTime.Now;

            return pHtva;
        }

        /// <summary>
        /// Any season change, including one set from code, refreshes the tyre list unless appTri
        /// was cleared beforehand.
        /// </summary>
        private void cbSaison_SelectedIndexChanged(object sender, EventArgs e)
        {
            TriListePneus();
        }

        /// <summary>
        /// Builds a WHERE clause from the filled search fields, joined with MySQL's &amp;&amp; (a
        /// synonym of AND), and loads the matching tyres. btmp stays true only when the season is
        /// the sole filter. In that case the query keeps tyres with stock above zero for that
        /// season; any other filter lists all stock levels, and no filter at all lists every
        /// season's tyres in stock. For example, season "Eté" alone gives stock&gt;0 and saison =
        /// 'Eté', while adding brand "Mich" gives saison = 'Eté' &amp;&amp; marque like 'Mich%'
        /// without the stock condition.
        /// </summary>
        public void TriListePneus()
        {
            DataSet dsTMP = new DataSet();
            string sReq = "";

            bool btmp = false;

            try
            {
                if (appTri)
                {
                    fBase.dLastAction = DateTime.Now;

                    if (mSql == null) { mSql = new Mysql(); }

                    // "TOUTES" means every season, so it adds no condition and leaves btmp false.
                    if (cbSaison.Text.Trim() != "" && cbSaison.Text.Trim() != "TOUTES")
                    {
                        sReq = "saison = '" + sqlTexte(cbSaison.Text.Trim()) + "' ";
                        btmp = true;
                    }

                    // A real type, and also "TOUT", clears btmp, so choosing "TOUT" switches off
                    // the in-stock restriction even though it adds no condition.
                    if (cbType.Text.Trim() != "" && cbType.Text.Trim() != "TOUT")
                    {
                        btmp = false;
                        if (sReq.Trim() == "")
                        {
                            sReq = "type = '" + sqlTexte(cbType.Text.Trim()) + "' ";
                        }
                        else
                        {
                            sReq = sReq + "&& type = '" + sqlTexte(cbType.Text.Trim()) + "' ";
                        }
                    }
                    else if (cbType.Text.Trim() == "TOUT")
                    {
                        btmp = false;
                    }

                    // Profile and brand match by prefix: the typed text followed by the % wildcard
                    // of LIKE.
                    if (tbProfil.Text.Trim() != "")
                    {
                        btmp = false;
                        if (sReq.Trim() == "")
                        {
                            sReq = "profil like '" + sqlTexte(tbProfil.Text.Trim()) + "%' ";
                        }
                        else
                        {
                            sReq = sReq + "&& profil like '" + sqlTexte(tbProfil.Text.Trim()) + "%' ";
                        }
                    }

                    if (tbMarque.Text.Trim() != "")
                    {
                        btmp = false;
                        if (sReq.Trim() == "")
                        {
                            sReq = "marque like '" + sqlTexte(tbMarque.Text.Trim()) + "%' ";
                        }
                        else
                        {
                            sReq = sReq + "&& marque like '" + sqlTexte(tbMarque.Text.Trim()) + "%' ";
                        }
                    }

                    // Dimension input is read in three forms. "195 15" with one space filters
                    // width and diameter. "195 65 15" with two or more spaces takes width before
                    // the first space, height between the first and last spaces, and diameter
                    // after the last. Seven characters without a space, as "1956515", split as 3 +
                    // 2 + 2 into 195, 65 and 15.
                    if (tbDimension.Text.Trim() != "")
                    {
                        // A trailing space fails the second test, so an unfinished entry such as
                        // "195 " adds no condition here.
                        if (tbDimension.Text.Contains(" ") 
                            && tbDimension.Text.LastIndexOf(" ") < tbDimension.Text.Length-1)
                        {
                            btmp = false;
                            if (tbDimension.Text.IndexOf(" ") == tbDimension.Text.LastIndexOf(" "))
                            {
                                if (sReq.Trim() == "")
                                {
                                    sReq = "largeur = '" + sqlTexte(tbDimension.Text.Substring(0, tbDimension.Text.IndexOf(" ")).Trim()) + "' && diametre = '" + sqlTexte(tbDimension.Text.Substring(tbDimension.Text.IndexOf(" "), tbDimension.Text.Length - tbDimension.Text.IndexOf(" ")).Trim()) + "' ";
                                }
                                else
                                {
                                    sReq = sReq + "&& largeur = '" + sqlTexte(tbDimension.Text.Substring(0, tbDimension.Text.IndexOf(" ")).Trim()) + "' && diametre = '" + sqlTexte(tbDimension.Text.Substring(tbDimension.Text.IndexOf(" "), tbDimension.Text.Length - tbDimension.Text.IndexOf(" ")).Trim()) + "' ";
                                }
                            }
                            else
                            {
                                if (sReq.Trim() == "")
                                {
                                    // With more than two spaces, for example "195 65 R 15", the
                                    // height taken is everything between the first and last spaces
                                    // after trimming ("65 R").
                                    sReq = "largeur = '" + sqlTexte(tbDimension.Text.Substring(0, tbDimension.Text.IndexOf(" ")).Trim()) + "' && hauteur = '" + sqlTexte(tbDimension.Text.Substring(tbDimension.Text.IndexOf(" ") + 1, tbDimension.Text.LastIndexOf(" ") - tbDimension.Text.IndexOf(" ")).Trim()) + "' && diametre = '" + sqlTexte(tbDimension.Text.Substring(tbDimension.Text.LastIndexOf(" "), tbDimension.Text.Length - tbDimension.Text.LastIndexOf(" ")).Trim()) + "' ";
                                }
                                else
                                {
                                    sReq = sReq + "&& largeur = '" + sqlTexte(tbDimension.Text.Substring(0, tbDimension.Text.IndexOf(" ")).Trim()) + "' && hauteur = '" + sqlTexte(tbDimension.Text.Substring(tbDimension.Text.IndexOf(" ") + 1, tbDimension.Text.LastIndexOf(" ") - tbDimension.Text.IndexOf(" ")).Trim()) + "' && diametre = '" + sqlTexte(tbDimension.Text.Substring(tbDimension.Text.LastIndexOf(" "), tbDimension.Text.Length - tbDimension.Text.LastIndexOf(" ")).Trim()) + "' ";
                                }
                            }
                        }
                        else if (tbDimension.Text.Length == 7)
                        {
                            btmp = false;
                            if (sReq.Trim() == "")
                            {
                                sReq = "largeur = '" + sqlTexte(tbDimension.Text.Substring(0, 3).Trim()) + "' && hauteur = '" + sqlTexte(tbDimension.Text.Substring(3, 2).Trim()) + "' && diametre = '" + sqlTexte(tbDimension.Text.Substring(5, 2).Trim()) + "' ";
                            }
                            else
                            {
                                sReq = sReq + "&& largeur = '" + sqlTexte(tbDimension.Text.Substring(0, 3).Trim()) + "' && hauteur = '" + sqlTexte(tbDimension.Text.Substring(3, 2).Trim()) + "' && diametre = '" + sqlTexte(tbDimension.Text.Substring(5, 2).Trim()) + "' ";
                            }
                        }
                        else if (tbDimension.Text.Contains(" "))
                        {
                            btmp = false;
                        }
                    }

                    // Conditions are trimmed before use, and only the season-only case re-adds the
                    // stock filter.
                    if (sReq != "" && !btmp)
                    {
                        dsTMP = mSql.seldata("select `id`, `marque`, `type`, `saison`, `largeur`, `hauteur`, `diametre`,"
                            + " `ic`, `ic2`, `iv`, `profil`, `runflat`, `carburant`, `adherence`, "
                            + "`bruit`, `bruitpicto`, `rem`, `com`, `ip`, `ean`, `tarif`, `stock`, `reservation`, `stock` - `reservation`, `dMajTarif` from pneus where "
                            + sReq.Trim()
                            + " order by marque, type,saison,largeur,hauteur,diametre,ic,iv");
                    }
                    else if (sReq != "" && btmp != false)
                    {
                        dsTMP = mSql.seldata("select `id`, `marque`, `type`, `saison`, `largeur`, `hauteur`, `diametre`,"
                            + " `ic`, `ic2`, `iv`, `profil`, `runflat`, `carburant`, `adherence`, "
                            + "`bruit`, `bruitpicto`, `rem`, `com`, `ip`, `ean`, `tarif`, `stock`, `reservation`, `stock` - `reservation`, `dMajTarif` from pneus where stock>0 and saison = '"
                            + sqlTexte(cbSaison.Text.Trim())
                            + "' order by marque, type,saison,largeur,hauteur,diametre,ic,iv");
                    }
                    else
                    {
                        dsTMP = mSql.seldata("select `id`, `marque`, `type`, `saison`, `largeur`, `hauteur`, `diametre`,"
                            + " `ic`, `ic2`, `iv`, `profil`, `runflat`, `carburant`, `adherence`, "
                            + "`bruit`, `bruitpicto`, `rem`, `com`, `ip`, `ean`, `tarif`, `stock`, `reservation`, `stock` - `reservation`, `dMajTarif` from pneus where stock>0 order by marque, type,saison,largeur,hauteur,diametre,ic,iv");
                    }

                    AfflStockPneus(dsTMP);

                    // The catalogue price columns of both grids follow the price right, and are
                    // changed only once the grids have columns to hide or show.
                    if (affPrixTarif)
                    {
                        if (dgvStockPneus.Columns.Count > 0)
                        {
                            dgvStockPneus.Columns[20].Visible = true;
                        }
                        if (dgvStockProduit.Columns.Count > 0)
                        {
                            dgvStockProduit.Columns[4].Visible = true;
                        }
                    }
                    else
                    {
                        if (dgvStockPneus.Columns.Count > 0)
                        {
                            dgvStockPneus.Columns[20].Visible = false;
                        }
                        if (dgvStockProduit.Columns.Count > 0)
                        {
                            dgvStockProduit.Columns[4].Visible = false;
                        }
                    }
                }
                // Reset after every pass, whether or not the query ran, so a cleared flag
                // suppresses exactly one refresh.
                appTri = true;

                fBase.dLastAction = DateTime.Now;
            }
            catch (Exception e)
            {
                if (mSql == null) { mSql = new Mysql(); }
                mSql.log(DateTime.Now,
                    "Err",
                    "Une erreur est survenue lors de la mise à jour de la liste des pneus : "
                    + e.Message.ToString());
                MessageBox.Show("Une erreur est survenue lors de la mise à jour de la liste des pneus : "
                            + e.Message.ToString(),
                                "Erreur",
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Error);
            }

            fBase.dLastAction = DateTime.Now;
        }

        private void tbDimension_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each keystroke in the brand or profile box re-runs the full search query.
        /// </summary>
        private void tbMarque_TextChanged(object sender, EventArgs e)
        {
            TriListePneus();
        }

        private void tbProfil_TextChanged(object sender, EventArgs e)
        {
            TriListePneus();
        }

        private void btEffacer_Click(object sender, EventArgs e)
        {
            effZoneRecherche();
        }

        /// <summary>
        /// Clears the tyre grid and puts the search back to the current season with empty type,
        /// dimension, brand and profile. Emptying a non-empty brand or profile raises its change
        /// handler, which runs TriListePneus and can fill the grid again.
        /// </summary>
        private void effZoneRecherche()
        {
            dgvStockPneus.DataSource = null;

            // Vérification de la saison
            if (DateTime.Now.DayOfYear >= new DateTime(DateTime.Now.Year, 3, 1).DayOfYear
                && DateTime.Now.DayOfYear < new DateTime(DateTime.Now.Year, 9, 1).DayOfYear)
            {
                // Set before changing the season so the resulting SelectedIndexChanged does not
                // query again right after the grid was cleared. When the season does not change,
                // no event comes to set it back, so it stays true.
                appTri = cbSaison.SelectedIndex == cbSaison.Items.IndexOf("Eté");
                cbSaison.SelectedIndex = cbSaison.Items.IndexOf("Eté");
            }
            else
            {
                appTri = cbSaison.SelectedIndex == cbSaison.Items.IndexOf("Hiver");
                cbSaison.SelectedIndex = cbSaison.Items.IndexOf("Hiver");
            }

            // Clearing the type text leaves the season as the only filter, unless brand or profile
            // are still set when a handler fires.
            cbType.Text = "";
            tbDimension.Text = "";
            tbDimension.ToolTipText = "Dimension SANS espace : recherche normale sur 7 caractères (1956515)"
                                + Environment.NewLine
                                + "Dimension AVEC 1 espace : recherche sur la LARGEUR et sur le DIAMETRE"
                                + Environment.NewLine
                                + "Dimension AVEC 2 espaces : recherche sur la LARGEUR, la HAUTEUR et le DIAMETRE";
            tbMarque.Text = "";
            tbProfil.Text = "";
            tbDimension.Focus();

            fBase.dLastAction = DateTime.Now;
        }
    }
}
