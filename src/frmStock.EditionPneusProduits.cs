/*
 * Adds, modifies and deletes tyre records and product or service records, and builds the text of
 * INSERT, UPDATE and DELETE statements that go through the shared mSql helper before the grids are
 * reloaded. The add and modify buttons set tSauvegarde to "Ajt" or "Mod", open an edit panel and
 * lock the form with frmIndispo. The save handlers read tSauvegarde to choose between insert and
 * update, and use PneusId or ProduitId for the WHERE clause. Cancelling or saving successfully
 * closes the panel, resets the fields and calls frmDispo. Small key and Leave handlers move focus
 * on Enter and tidy field text, and most handlers stamp fBase.dLastAction with the current time.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace GestionCentreMontagePneus
{
    public partial class frmStock : Form
    {

        /// <summary>
        /// Every text value placed between quotes in this file's statements goes through here, so a
        /// quote typed in a field is escaped rather than ending the string literal. A null value
        /// becomes an empty string instead of being passed on.
        /// </summary>
        private static string SqlEchapper(string valeur)
        {
            return MySqlHelper.EscapeString(valeur ?? "");
        }
        
        /// <summary>
        /// Checks nine required fields in a fixed order: brand, type, season, width, height,
        /// diameter, load index, speed index, profile. The first empty one gets a message and the
        /// focus, and nothing is written. When all are filled, the record is inserted or updated
        /// according to tSauvegarde, and then the tariff date is stored separately.
        /// </summary>
        private void btSavePneus_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Holds the row count returned by the last statement that ran. The panel is closed
                // and the list reloaded only when this count is above zero, so a failed write
                // leaves the panel open for another try.
                int ligneAff = 0;
                if (tMarque.Text.Trim() != "")
                {
                    if (tType.Text.Trim() != "")
                    {
                        if (tSaison.Text.Trim() != "")
                        {
                            if (tLargeur.Text.Trim() != "")
                            {
                                if (tHauteur.Text.Trim() != "")
                                {
                                    if (tDiametre.Text.Trim() != "")
                                    {
                                        if (tIC.Text.Trim() != "")
                                        {
                                            if (tIV.Text.Trim() != "")
                                            {
                                                if (tProfil.Text.Trim() != "")
                                                {
                                                    // The helper is created on first use. Every database
                                                    // path in this file repeats this check.
                                                    if (mSql == null)
                                                    {
                                                        mSql = new Mysql();
                                                    }

                                                    if (tSauvegarde == "Ajt")
                                                    {
                                                        // The columns follow the order of ChampsPneus. The
                                                        // tariff has its comma turned into a dot, so "12,50"
                                                        // is stored as "12.50". Every value, numeric columns
                                                        // included, is sent as a quoted string.
                                                        ligneAff = mSql.insdata("INSERT INTO `pneus` (`marque`, `type`, `saison`, `largeur`, `hauteur`, `diametre`, `ic`, `ic2`, `iv`, `profil`, `runflat`, `carburant`, `adherence`, `bruit`, `bruitpicto`, `rem`, `com`, `ip`, `ean`, `tarif`, `stock`, `reservation`) VALUES ('" + SqlEchapper(tMarque.Text.Trim()) + "','" + SqlEchapper(tType.Text.Trim()) + "','" + SqlEchapper(tSaison.Text.Trim()) + "','" + SqlEchapper(tLargeur.Text.Trim()) + "','" + SqlEchapper(tHauteur.Text.Trim()) + "','" + SqlEchapper(tDiametre.Text.Trim()) + "','" + SqlEchapper(tIC.Text.Trim()) + "','" + SqlEchapper(tIC2.Text.Trim()) + "','" + SqlEchapper(tIV.Text.Trim()) + "','" + SqlEchapper(tProfil.Text.Trim()) + "','" + SqlEchapper(tRunFlat.Text.Trim()) + "','" + SqlEchapper(tCarbu.Text.Trim()) + "','" + SqlEchapper(tAdhe.Text.Trim()) + "','" + SqlEchapper(tBruit.Text.Trim()) + "','" + SqlEchapper(tCatBruit.Text.Trim()) + "','" + SqlEchapper(tRem.Text.Trim()) + "','" + SqlEchapper(tCom.Text.Trim()) + "','" + SqlEchapper(tIp.Text.Trim()) + "','" + SqlEchapper(tEan.Text.Trim()) + "','" + SqlEchapper(tPrixTarif.Text.Replace(",", ".").Trim()) + "','" + SqlEchapper(tStock.Text.Trim()) + "','" + SqlEchapper(tReservation.Text.Trim()) + "')");
                                                        // Takes the id of the new row so that the
                                                        // tariff-date update below, and any later save,
                                                        // targets this record.
                                                        PneusId = mSql.lastid("id", "pneus");

                                                    }
                                                    else if (tSauvegarde == "Mod")
                                                    {
                                                        // PneusId comes from the row copied in
                                                        // btModPneus_Click. If tSauvegarde is neither "Ajt"
                                                        // nor "Mod", no record statement runs and only the
                                                        // date steps below can change ligneAff.
                                                        ligneAff = mSql.upddata("UPDATE `pneus` SET `marque`='" + SqlEchapper(tMarque.Text.Trim()) + "',`type`='" + SqlEchapper(tType.Text.Trim()) + "',`saison`='" + SqlEchapper(tSaison.Text.Trim()) + "',`largeur`='" + SqlEchapper(tLargeur.Text.Trim()) + "',`hauteur`='" + SqlEchapper(tHauteur.Text.Trim()) + "',`diametre`='" + SqlEchapper(tDiametre.Text.Trim()) + "',`ic`='" + SqlEchapper(tIC.Text.Trim()) + "',`ic2`='" + SqlEchapper(tIC2.Text.Trim()) + "',`iv`='" + SqlEchapper(tIV.Text.Trim()) + "',`profil`='" + SqlEchapper(tProfil.Text.Trim()) + "',`runflat`='" + SqlEchapper(tRunFlat.Text.Trim()) + "',`carburant`='" + SqlEchapper(tCarbu.Text.Trim()) + "',`adherence`='" + SqlEchapper(tAdhe.Text.Trim()) + "',`bruit`='" + SqlEchapper(tBruit.Text.Trim()) + "',`bruitpicto`='" + SqlEchapper(tCatBruit.Text.Trim()) + "',`rem`='" + SqlEchapper(tRem.Text.Trim()) + "',`com`='" + SqlEchapper(tCom.Text.Trim()) + "',`ip`='" + SqlEchapper(tIp.Text.Trim()) + "',`ean`='" + SqlEchapper(tEan.Text.Trim()) + "',`tarif`='" + SqlEchapper(tPrixTarif.Text.Replace(",", ".").Trim()) + "',`stock`='" + SqlEchapper(tStock.Text.Trim()) + "',`reservation`='" + SqlEchapper(tReservation.Text.Trim()) + "' WHERE id=" + PneusId);

                                                    }

                                                    // First case: the record had no stored tariff date,
                                                    // but the field now holds one. For example, on a new
                                                    // tyre whose price was typed in,
                                                    // tPrixTarif_TextChanged has already put today's
                                                    // date into the field.
                                                    if (sDhrMajTarifDb.Trim() == "" && tDhrMajTarif.Text.Trim() != "")
                                                    {
                                                        // When this runs, its row count replaces the count
                                                        // from the insert or update, and that new count
                                                        // decides whether the panel closes.
                                                        ligneAff = mSql.upddata("UPDATE `pneus` SET `dMajTarif`='" + SqlEchapper(tDhrMajTarif.Text.Trim()) + "' WHERE id=" + PneusId);
                                                    }

                                                    // Second case: a stored date exists and the field
                                                    // differs from it. If the field was emptied, this
                                                    // writes an empty string to dMajTarif.
                                                    if (sDhrMajTarifDb.Trim() != "" && sDhrMajTarifDb.Trim() != tDhrMajTarif.Text.Trim())
                                                    {
                                                        ligneAff = mSql.upddata("UPDATE `pneus` SET `dMajTarif`='" + SqlEchapper(tDhrMajTarif.Text.Trim()) + "' WHERE id=" + PneusId);
                                                    }

                                                    // Success path: empty the panel, hide it, move the
                                                    // grid back under toolStrip1, size it to the tab,
                                                    // unlock the form and clear the three filter boxes
                                                    // before the list is reloaded.
                                                    if (ligneAff > 0)
                                                    {
                                                        razInfoPneus();
                                                        flowLayoutPanel1.Visible = false;
                                                        dgvStockPneus.Location = new System.Drawing.Point(dgvStockPneus.Location.X, toolStrip1.Location.Y + toolStrip1.Height + 3);
                                                        dgvStockPneus.Width = tabControlStock.Width - 15;
                                                        dgvStockPneus.Height = tabControlStock.Height - 80;
                                                        frmDispo();
                                                        tbDimension.Text = "";
                                                        tbMarque.Text = "";
                                                        tbProfil.Text = "";
                                                        // Reset so that the next add does not compare
                                                        // against this tyre's stored date.
                                                        sDhrMajTarifDb = "";
                                                       
                                                        lStockPneus();     
                                                        tbDimension.Focus();
                                                    }

                                                }
                                                else
                                                {
                                                    // Each validation failure below follows the same
                                                    // pattern: a message naming the missing field, an
                                                    // activity stamp, and the focus placed on that field
                                                    // so it can be filled before saving again.
                                                    MessageBox.Show("Vous n'avez pas spécifié le profil du pneus", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    fBase.dLastAction = DateTime.Now;
                                                    tProfil.Focus();
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("Vous n'avez pas spécifié l'indice de vitesse du pneus", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                fBase.dLastAction = DateTime.Now;
                                                tIV.Focus();
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Vous n'avez pas spécifié l'indice de charge du pneus", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            fBase.dLastAction = DateTime.Now;
                                            tIC.Focus();
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Vous n'avez pas spécifié le diametre du pneus", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        fBase.dLastAction = DateTime.Now;
                                        tDiametre.Focus();
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Vous n'avez pas spécifié la hauteur du pneus", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    fBase.dLastAction = DateTime.Now;
                                    tHauteur.Focus();
                                }
                            }
                            else
                            {
                                MessageBox.Show("Vous n'avez pas spécifié la lrgeur du pneus", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                fBase.dLastAction = DateTime.Now;
                                tLargeur.Focus();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Vous n'avez pas spécifié la saison du pneus", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            fBase.dLastAction = DateTime.Now;
                            tSaison.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Vous n'avez pas spécifié le type du pneus", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        fBase.dLastAction = DateTime.Now;
                        tType.Focus();
                    }
                }
                else
                {
                    MessageBox.Show("Vous n'avez pas spécifié la marque du pneus", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    fBase.dLastAction = DateTime.Now;
                    tMarque.Focus();
                }
            }
            catch (Exception err)
            {
                // The helper may still be null if the failure came before or during its creation,
                // so it is created here before the error is logged.
                if (mSql == null)
                {
                    mSql = new Mysql();
                }
                System.Windows.Forms.MessageBox.Show("Une erreur est survenue de la sauvegarde des informations de ce pneus : " + err.Message.Trim(), "Erreur", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                // The same text that is shown to the user is written to the log with the "ERR"
                // level and the current time.
                mSql.log(System.DateTime.Now, "ERR", "Une erreur est survenue de la sauvegarde des informations de ce pneus : " + err.Message.Trim());
                fBase.dLastAction=System.DateTime.Now;
            }

        }

        /// <summary>
        /// TabIndexChanged is raised when the TabIndex property changes, not when the Tab key is
        /// pressed. When it does fire, the profile is upper-cased and focus moves to run-flat.
        /// </summary>
        private void tProfil_TabIndexChanged(System.Object sender, System.EventArgs e)
        {
            fBase.dLastAction=System.DateTime.Now;
            tProfil.Text = tProfil.Text.ToUpper();
            tRunFlat.Focus();
        }

        /// <summary>
        /// Enter moves to run-flat. tProfil_KeyPress does the same through champSuivant.
        /// </summary>
        private void tProfil_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.Return)
            {
                fBase.dLastAction=System.DateTime.Now;
                tRunFlat.Focus();
            }
        }

        /// <summary>
        /// Needs exactly one selected row. The form stays locked while the confirmation is open. OK
        /// deletes the row by id and reloads the list, and Cancel only unlocks the form.
        /// </summary>
        private void btSupPneus_Click(System.Object sender, System.EventArgs e)
        {
            if (dgvStockPneus.SelectedRows.Count == 1)
            {
                frmIndispo();

                if (System.Windows.Forms.MessageBox.Show("Voulez vous vraiment supprimer ce pneus, il ce peut qu'il soit repris dans une facture ou un gardiennage ?", "Suppression d'un pneus", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                {
                    // The id is taken from the first selected cell, which assumes column 0 holds
                    // the id.
                    PneusId = System.Convert.ToInt32(dgvStockPneus.SelectedCells[0].Value.ToString());

                    if (mSql == null)
                    {
                        mSql = new Mysql();
                    }
                    // The id is concatenated as an integer that was already parsed by
                    // Convert.ToInt32 above.
                    mSql.deldata("delete from `pneus` where `id`=" + PneusId);
                    frmDispo();
                    lStockPneus();
                }
                else
                {
                    frmDispo();
                }
            }
            else
            {
                fBase.dLastAction=System.DateTime.Now;
                System.Windows.Forms.MessageBox.Show("Vous devez sélectionner un pneus !!!", "Erreur", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Copies a description of the selected tyre into the agenda's tyre box and then closes
        /// this stock form. An agenda that is already open is found by name in
        /// Application.OpenForms and reused. Otherwise a new one is created as an MDI child of
        /// fBase.
        /// </summary>
        private void btReservation_Click(System.Object sender, System.EventArgs e)
        {
            if (dgvStockPneus.SelectedRows.Count == 1)
            {
                fAgenda = (frmAgenda)System.Windows.Forms.Application.OpenForms["frmAgenda"];
                if (fAgenda == null)
                {
                    fAgenda = new frmAgenda();
                    fAgenda.MdiParent = fBase;
                }
                // The cells follow the mapping used in btModPneus_Click (cell i+1 is
                // ChampsPneus()[i]). The order is width, height, diameter, load index, speed
                // index, brand, profile, then the id in brackets, for example "205 55 16 91 V
                // BRAND PROFILE (id:12)".
                fAgenda.tbPneus.Text = dgvStockPneus.SelectedRows[0].Cells[4].Value.ToString().Trim() + " " + dgvStockPneus.SelectedRows[0].Cells[5].Value.ToString().Trim() + " " + dgvStockPneus.SelectedRows[0].Cells[6].Value.ToString().Trim() + " " + dgvStockPneus.SelectedRows[0].Cells[7].Value.ToString().Trim() + " " + dgvStockPneus.SelectedRows[0].Cells[9].Value.ToString().Trim() + " " + dgvStockPneus.SelectedRows[0].Cells[1].Value.ToString().Trim() + " " + dgvStockPneus.SelectedRows[0].Cells[10].Value.ToString().Trim() + " (id:" + dgvStockPneus.SelectedRows[0].Cells[0].Value.ToString().Trim() + ")";
                fAgenda.tbPneus.Enabled = true;
                fAgenda.tbQuantite.Enabled = true;
                fAgenda.Show();
                fAgenda.dgvAgenda.Focus();
                fAgenda.Activate();
                frmDispo();
                // The form is unlocked before it closes, and the agenda keeps the focus it took
                // above.
                this.Close();

            }
            else
            {
                fBase.dLastAction=System.DateTime.Now;
                MessageBox.Show("Vous devez sélectionner un pneus !!!", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Locks both tabs' filters, grids and action buttons, so the selection and the list cannot
        /// change while an edit panel or a confirmation is open. frmDispo is its exact reverse.
        /// </summary>
        public void frmIndispo()
        {

            btEffacer.Enabled = false;
            btAjtPneus.Enabled = false;
            btModPneus.Enabled = false;
            btSupPneus.Enabled = false;
            btReservation.Enabled = false;
            dgvStockPneus.Enabled = false;
            tbDimension.Enabled = false;
            tbMarque.Enabled = false;
            tbProfil.Enabled = false;
            cbSaison.Enabled = false;
            tbProduitOuService.Enabled = false;
            btAjtProduit.Enabled = false;
            btModProduit.Enabled = false;
            btSupProduit.Enabled = false;
            dgvStockProduit.Enabled = false;
        }

        public void frmDispo()
        {
            btEffacer.Enabled = true;
            btAjtPneus.Enabled = true;
            btModPneus.Enabled = true;
            btSupPneus.Enabled = true;
            btReservation.Enabled = true;
            dgvStockPneus.Enabled = true;
            tbDimension.Enabled = true;
            tbMarque.Enabled = true;
            tbProfil.Enabled = true;
            cbSaison.Enabled = true;
            tbProduitOuService.Enabled = true;
            btAjtProduit.Enabled = true;
            btModProduit.Enabled = true;
            btSupProduit.Enabled = true;
            dgvStockProduit.Enabled = true;
            // Runs after the blanket enabling, so whatever TestPermission sets on these controls
            // is what remains in effect.
            TestPermission();
        }

        private void tabPage2_Enter(object sender, EventArgs e)
        {
            // The flag is cleared before loading, so the product list is loaded only on the first
            // entry while entreeOnglet stays false.
            if (entreeOnglet)
            {
                entreeOnglet = false;
                affProduit();
            }
        }

        /// <summary>
        /// If the search box held text, clearing it raises tbProduitOuService_TextChanged, which
        /// reloads through TriProduit before lStockProduit loads the full list again.
        /// </summary>
        private void affProduit(){
            fBase.dLastAction=System.DateTime.Now;
            tbProduitOuService.Text = "";
            lStockProduit();
            tbProduitOuService.Focus();

        }

        public void lStockProduit()
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            fBase.dLastAction=System.DateTime.Now;
            
            if (mSql == null)
            {
                mSql = new Mysql();       
            }
            // Loads the whole table ordered by id, with no filter. TriProduit is the filtered
            // variant.
            ds = mSql.seldata("select * from produit order by id");

            AfflStockProduit(ds);
            fBase.dLastAction=System.DateTime.Now;
        }

        /// <summary>
        /// The DataSource is set to null first, so a result without a "resultat" table leaves the
        /// grid empty instead of showing the previous rows. The header captions assume that select
        /// * returns id, description, category, stock and price in that order.
        /// </summary>
        public void AfflStockProduit(System.Data.DataSet ds)
        {
            fBase.dLastAction=System.DateTime.Now;
            dgvStockProduit.DataSource = null;
            if (ds.Tables.Contains("resultat"))
            {
                dgvStockProduit.DataSource = ds;
                dgvStockProduit.DataMember = "resultat";
                dgvStockProduit.Columns[0].HeaderText = "Id";
                dgvStockProduit.Columns[1].HeaderText = "Description";
                dgvStockProduit.Columns[2].HeaderText = "Catégorie";
                dgvStockProduit.Columns[3].HeaderText = "Stock";
                dgvStockProduit.Columns[4].HeaderText = "Prix";
            }
            DesignStockProduit();
            fBase.dLastAction=System.DateTime.Now;
                      
        }

        /// <summary>
        /// Colours the stock cell red on white when its value is below zero. For example, "-3" is
        /// highlighted and "5" is left as it is. The cell text must parse as an Int16 (-32768 to
        /// 32767), otherwise Convert throws.
        /// </summary>
        public void DesignStockProduit()
        {
            for (int i = 0; i < dgvStockProduit.Rows.Count; i++)
            {
                if (System.Convert.ToInt16(dgvStockProduit.Rows[i].Cells[3].Value.ToString()) < 0)
                {
                    dgvStockProduit.Rows[i].Cells[3].Style.BackColor = System.Drawing.Color.Red;
                    dgvStockProduit.Rows[i].Cells[3].Style.ForeColor = System.Drawing.Color.White;
                 }
                 
            }
        }

        public void TriProduit()
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            string strSql="";
            try
            {
                fBase.dLastAction=System.DateTime.Now;
                if (mSql == null)
                {
                    mSql = new Mysql();
                }
                // An empty box gives no WHERE clause and loads every row. For example, "vidange"
                // gives "produit like '%vidange%'", which matches the text anywhere in the
                // description.
                if (tbProduitOuService.Text.Trim() != "")
                {
                    strSql="produit like '%" + SqlEchapper(tbProduitOuService.Text.Trim()) + "%' ";
                }
               
                if(strSql!=""){
                  ds = mSql.seldata("select * from produit where " + strSql.Trim() + " order by id");  
                }
                else{
                    ds = mSql.seldata("select * from produit order by id");
                }
                
                AfflStockProduit(ds);
                fBase.dLastAction=System.DateTime.Now;
                
            }
            catch (Exception err)
            {
                // The log line uses the "Err" level. The dialog offers OK and Cancel, but both
                // answers are ignored.
                if (mSql == null)
                {
                    mSql = new Mysql();
                }
                mSql.log(System.DateTime.Now, "Err", "Une erreur est survenue lors de la mise à jour de la liste des produits et services : " + err.Message.ToString());
                System.Windows.Forms.MessageBox.Show("Une erreur est survenue lors de la mise à jour de la liste des produits et services : " + err.Message.ToString(), "Erreur", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Error);

            }
            fBase.dLastAction=System.DateTime.Now;
        }

        private void tbProduitOuService_TextChanged(object sender, EventArgs e)
        {
            fBase.dLastAction=System.DateTime.Now;
            // Runs a query on every change of the text, one per keystroke.
            TriProduit();
        }

        /// <summary>
        /// Closes the product panel without saving. The grid gets back a fixed 86 pixels, while
        /// opening subtracted groupBox2.Height, so its size matches its former size only while
        /// those two values are equal.
        /// </summary>
        private void btAnnulerProduit_Click(System.Object sender, System.EventArgs e)
        {
            groupBox2.Visible = false;
            dgvStockProduit.Height = dgvStockProduit.Height + 86;
            dgvStockProduit.Location = new Point(dgvStockProduit.Location.X, toolStrip2.Height + toolStrip2.Location.Y + 3);
            razInfoProduit();
            frmDispo();
        }


        /// <summary>
        /// These are the defaults the add panel shows. The type "Produit" is saved as "P".
        /// </summary>
        public void razInfoProduit()
        {
            tbDescription.Text = "";
            tbType.Text = "Produit";
            tbStock.Text = "0";
            tbPrix.Text = "0";
          
        }

        /// <summary>
        /// Fields are not cleared here. Save and cancel both call razInfoProduit, so the panel
        /// normally opens with its defaults.
        /// </summary>
        private void btAjtProduit_Click(object sender, EventArgs e)
        {
            tSauvegarde="Ajt";
            groupBox2.Visible = true;
            dgvStockProduit.Height = dgvStockProduit.Height - groupBox2.Height;
            dgvStockProduit.Location = new Point(dgvStockProduit.Location.X, groupBox2.Location.Y+groupBox2.Height + 3);
            frmIndispo();
        }

        private void btModProduit_Click(object sender, EventArgs e)
        {
             string c="";
            if (dgvStockProduit.SelectedRows.Count == 1)
            {
                fBase.dLastAction=System.DateTime.Now;
                razInfoProduit();
                // The selected cells are read in grid column order: id, description, category
                // letter, stock, price. ProduitId is kept for the WHERE clause of
                // btSauvProduit_Click.
                ProduitId = System.Convert.ToInt32(dgvStockProduit.SelectedCells[0].Value.ToString());
                tbDescription.Text = dgvStockProduit.SelectedCells[1].Value.ToString();
                c=dgvStockProduit.SelectedCells[2].Value.ToString();
                // Maps the stored letter back to the word that btSauvProduit_Click reduces to its
                // first letter. Any other letter leaves the type empty, which blocks saving until
                // a type is entered.
                if(c=="P"){
                    tbType.Text="Produit";
                }
                else if(c=="S"){
                    tbType.Text="Service";
                }
                else{
                    tbType.Text="";
                }
                
                tbStock.Text = dgvStockProduit.SelectedCells[3].Value.ToString();
                tbPrix.Text = dgvStockProduit.SelectedCells[4].Value.ToString();
                
                tSauvegarde = "Mod";
                groupBox2.Visible = true;
                dgvStockProduit.Height = dgvStockProduit.Height - groupBox2.Height;
                dgvStockProduit.Location = new Point(dgvStockProduit.Location.X, groupBox2.Location.Y+groupBox2.Height + 3);
                frmIndispo();
                fBase.dLastAction=System.DateTime.Now;
            
            }
                    
            else
            {
                fBase.dLastAction=System.DateTime.Now;
                MessageBox.Show("Vous devez sélectionner un produit ou service !!!", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Same flow as btSupPneus_Click, applied to the produit table and the product grid.
        /// </summary>
        private void btSupProduit_Click(object sender, EventArgs e)
        {
            if (dgvStockProduit.SelectedRows.Count == 1)
            {
                frmIndispo();

                if (MessageBox.Show("Voulez vous vraiment supprimer ce produit ou ce service, il ce peut que celui-ci soit repris dans une facture ?", "Suppression d'un produit ou d'un service", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    ProduitId = System.Convert.ToInt32(dgvStockProduit.SelectedCells[0].Value.ToString());
                    if (mSql == null)
                    {
                        mSql = new Mysql();
                    }
                    mSql.deldata("delete from `produit` where `id`=" + ProduitId);
                    frmDispo();
                    lStockProduit();
                }
                else
                {
                    frmDispo();
                }
            }
            else
            {
                fBase.dLastAction=System.DateTime.Now;
                MessageBox.Show("Vous devez sélectionner un produit ou service !!!", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void tbDescription_Leave(object sender, EventArgs e)
        {
            if (tbDescription.Text.Trim() != "")
            {
                // Capitalises the first letter and trims the rest, then replaces apostrophes with
                // spaces. For example, "pneu d'hiver " becomes "Pneu d'hiver" and then "Pneu d
                // hiver".
                tbDescription.Text = tbDescription.Text[0].ToString().ToUpper() + tbDescription.Text.ToString().Substring(1).Trim();
                tbDescription.Text = tbDescription.Text.Replace("'", " ");
            }
            fBase.dLastAction=System.DateTime.Now;
        }

        private void tbType_Leave(object sender, EventArgs e)
        {
            if (tbType.Text.Trim() != "")
            {

                tbType.Text = tbType.Text[0].ToString().ToUpper() + tbType.Text.ToString().Substring(1).Trim();
                // A service jumps straight to the price and skips the stock field.
                if (tbType.Text.Trim() == "Service")
                {
                    tbPrix.Focus();
                }
            }
            fBase.dLastAction=System.DateTime.Now;
        }

        /// <summary>
        /// Enter moves through description, type, stock, price and the save button. Setting Handled
        /// stops the carriage return from reaching the text box.
        /// </summary>
        private void tbDescription_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                tbType.Focus();
             }
            fBase.dLastAction=System.DateTime.Now;
        }

        private void tbType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                tbStock.Focus();
             }
            fBase.dLastAction=System.DateTime.Now;
        }

        private void tbStock_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                tbPrix.Focus();   
            }
            fBase.dLastAction=System.DateTime.Now;
        }

        private void tbPrix_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
              e.Handled = true;
                btSauvProduit.Focus();
               
            }
            fBase.dLastAction=System.DateTime.Now;
        }

        /// <summary>
        /// Enter on the type field is handled here and also in tbType_KeyPress, and both move to
        /// the stock field.
        /// </summary>
        private void tbType_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.Return)
            {
                fBase.dLastAction=System.DateTime.Now;
                tbStock.Focus();
            }
        }

        /// <summary>
        /// Needs a description and a type. The type is stored as its first letter. On success the
        /// panel closes, the search box is cleared, the form is unlocked and the full list is
        /// loaded.
        /// </summary>
        private void btSauvProduit_Click(System.Object sender, System.EventArgs e)
        {
            int ligneAff = 0;
            if (tbDescription.Text.Trim() != "")
            {
                if (tbType.Text.Trim() != "")
                {
                    if (mSql == null)
                    {
                        mSql = new Mysql();
                    }
                    if (tSauvegarde == "Ajt")
                    {
                        // Substring(0, 1) keeps only the first letter: "Produit" becomes "P" and
                        // "Service" becomes "S". The price has its comma turned into a dot, so
                        // "9,90" is stored as "9.90".
                        ligneAff = mSql.insdata("insert into `produit` (`produit`,`type`,`stock`,`prix`) values ('" + SqlEchapper(tbDescription.Text.Trim()) + "', '" + SqlEchapper(tbType.Text.Substring(0, 1).Trim()) + "', '" + SqlEchapper(tbStock.Text.Trim()) + "', '" + SqlEchapper(tbPrix.Text.Replace(",", ".").Trim()) + "') ");
                       
                    }
                    else if (tSauvegarde == "Mod")
                    {
                        ligneAff = mSql.upddata("update `produit` set `produit` = '" + SqlEchapper(tbDescription.Text.Trim()) + "', `type` = '" + SqlEchapper(tbType.Text.Substring(0, 1).Trim()) + "', `stock` = '" + SqlEchapper(tbStock.Text) + "', `prix` = '" + SqlEchapper(tbPrix.Text.Replace(",", ".").Trim()) + "'  where `id`=" + ProduitId);

                    }
                    if (ligneAff > 0)
                    {
                        groupBox2.Visible = false;
                        // The same fixed 86 pixels as in btAnnulerProduit_Click is added back to
                        // the grid.
                        dgvStockProduit.Height = dgvStockProduit.Height + 86;
                        dgvStockProduit.Location = new Point(dgvStockProduit.Location.X, toolStrip2.Height + toolStrip2.Location.Y + 3);
                        razInfoProduit();
                        // Clearing a non-empty search box raises TextChanged, which runs
                        // TriProduit before lStockProduit reloads the list.
                        tbProduitOuService.Text = "";
                        frmDispo();
                        lStockProduit();
                       
                    }
                }
                else
                {
                    fBase.dLastAction=System.DateTime.Now;
                    MessageBox.Show("Vous devez indiquer si c'est un produit ou un service !!!", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    tbType.Focus();
                }
            }
            else
            {
                fBase.dLastAction=System.DateTime.Now;
                MessageBox.Show("Vous devez indiquer une description pour ce produit ou service !!!", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                tbDescription.Focus();
            }
        }

        private void tbPrix_Leave(System.Object sender, System.EventArgs e)
        {
            if (tbPrix.Text.Trim() != "") {
                // For example, "12,5" becomes "12.5", the same conversion the save applies.
                tbPrix.Text = tbPrix.Text.Replace(",", ".").Trim();
            }
		}

        private void tPrixTarif_TextChanged(object sender, EventArgs e)
        {
            // Fills an empty date field with today's date in dd/MM/yyyy form once the price is
            // something other than empty or "0". A date that is already present is never
            // overwritten. For example, typing "85" into a new record fills the date, and "0" does
            // not.
            if (tPrixTarif.Text.Trim() != "" && tPrixTarif.Text.Trim() != "0" && tDhrMajTarif.Text.Trim()=="")
            {
                tDhrMajTarif.Text = DateTime.Now.ToString("dd/MM/yyyy");
            }
        }

        private void tbDimension_Leave(System.Object sender, System.EventArgs e)
        {
            // fermetureFrmStock is set by frmStock_FormClosing, so a Leave raised while the form
            // closes does not start a search.
            if (fermetureFrmStock == false)
            {
                if (tbDimension.Text.Trim() != "")
                {
                    // appTri is set before TriListePneus, just as in tbDimension_KeyPress.
                    appTri = true;
                    TriListePneus();

                }
            }
            fBase.dLastAction=System.DateTime.Now;

		}

        private void cbType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Choosing "Moto" forces the season filter to "TOUTES" before the list is filtered
            // again.
            if (cbType.Items[cbType.SelectedIndex].ToString().Trim() == "Moto")
            {
                cbSaison.Text = "TOUTES";
            }
            TriListePneus();
           fBase.dLastAction=System.DateTime.Now;
		}

        private void dgvStockProduit_SelectionChanged(object sender, EventArgs e)
        {
            fBase.dLastAction=System.DateTime.Now;
        }

        private void frmStock_FormClosing(object sender, FormClosingEventArgs e)
        {
            fBase.dLastAction=System.DateTime.Now;
            // Read by tbDimension_Leave. It is not reset in this file.
            fermetureFrmStock = true;
        }

        /// <summary>
        /// Enter moves from the type filter to the season filter. The Handled property is not set
        /// here.
        /// </summary>
        private void cbType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbSaison.Focus();
            }
            fBase.dLastAction=System.DateTime.Now;
        }

        /// <summary>
        /// The fields of the tyre edit panel in the column order of AfflStockPneus, from column 1
        /// (brand) to column 22 (reservation).
        /// </summary>
        private TextBox[] ChampsPneus()
        {
            // btModPneus_Click copies cell i+1 into entry i, and razInfoPneus clears every entry.
            // Any field added here must therefore keep the grid's column order.
            return new TextBox[] { tMarque, tType, tSaison, tLargeur, tHauteur, tDiametre, tIC, tIC2, tIV, tProfil, tRunFlat, tCarbu, tAdhe, tBruit, tCatBruit, tRem, tCom, tIp, tEan, tPrixTarif, tStock, tReservation };
        }

        /// <summary>
        /// Empties the tyre edit panel back to the designer's defaults.
        /// </summary>
        public void razInfoPneus()
        {
            foreach (TextBox champ in ChampsPneus())
            {
                champ.Text = "";
            }
            // Defaults after clearing: run-flat "Non", noise class, tariff, stock and reservation
            // all "0".
            tRunFlat.Text = "Non";
            tCatBruit.Text = "0";
            tPrixTarif.Text = "0";
            tStock.Text = "0";
            tReservation.Text = "0";
            // The date is cleared last. Setting the tariff to "" and then to "0" raises
            // TextChanged, but neither value fills the date.
            tDhrMajTarif.Text = "";
        }

        /// <summary>
        /// Shows the edit panel with the grid under it, and locks the lists while it is open.
        /// </summary>
        private void ouvrirInfoPneus()
        {
            flowLayoutPanel1.Visible = true;
            // Lays the form out again with the panel visible, so the grid moves below it.
            // btAnnuler_Click does the same after hiding the panel.
            frmStock_Resize(this, EventArgs.Empty);
            frmIndispo();
            tMarque.Focus();
            fBase.dLastAction = DateTime.Now;
        }

        private void btAjtPneus_Click(object sender, EventArgs e)
        {
            razInfoPneus();
            // An empty stored date makes btSavePneus_Click use its first date case: it writes the
            // field's date if there is one.
            sDhrMajTarifDb = "";
            tSauvegarde = "Ajt";
            ouvrirInfoPneus();
        }

        /// <summary>
        /// Copies the selected row into the panel, stores the id in PneusId and switches the save
        /// to update mode. It needs exactly one selected row.
        /// </summary>
        private void btModPneus_Click(object sender, EventArgs e)
        {
            if (dgvStockPneus.SelectedRows.Count == 1)
            {
                DataGridViewRow dgvRow = dgvStockPneus.SelectedRows[0];
                TextBox[] champs = ChampsPneus();
                // The fields are cleared before they are filled, so that a cell whose value
                // converts to an empty string leaves an empty field rather than the previous
                // tyre's value.
                razInfoPneus();
                PneusId = Convert.ToInt32(dgvRow.Cells[0].Value.ToString());
                for (int i = 0; i < champs.Length; i++)
                {
                    // For example, i = 0 puts cell 1 into the brand field, and i = 19 puts cell 20
                    // into the tariff field, the column that dgvStockPneus_CellMouseEnter treats
                    // as the price.
                    champs[i].Text = dgvRow.Cells[i + 1].Value.ToString().Trim();
                }
                // The stored tariff date, compared by btSavePneus_Click with the field. It is set
                // after the price, whose TextChanged fills an empty date with today's.
                sDhrMajTarifDb = dgvRow.Cells[24].Value.ToString().Trim();
                // With no stored date, this empties the field again after the price's TextChanged
                // may have filled it with today's date.
                tDhrMajTarif.Text = sDhrMajTarifDb;
                tSauvegarde = "Mod";
                ouvrirInfoPneus();
            }
            else
            {
                fBase.dLastAction = DateTime.Now;
                MessageBox.Show("Vous devez sélectionner un pneus !!!", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btAnnuler_Click(object sender, EventArgs e)
        {
            flowLayoutPanel1.Visible = false;
            // Clears the stored date as well, so a later add or modify starts its date comparison
            // from the state it sets itself.
            frmStock_Resize(this, EventArgs.Empty);
            razInfoPneus();
            sDhrMajTarifDb = "";
            frmDispo();
            fBase.dLastAction = DateTime.Now;
        }

        private void frmStock_Enter(object sender, EventArgs e)
        {
            fBase.dLastAction = DateTime.Now;
        }

        /// <summary>
        /// Enter moves to the next field, in the TabIndex order of the panel.
        /// </summary>
        private void champSuivant(KeyPressEventArgs e, Control suivant)
        {
            if (e.KeyChar == '\r')
            {
                // Handled stops the carriage return from reaching the text box. Many fields wire
                // both overloads, and both move the focus to the same control.
                e.Handled = true;
                suivant.Focus();
            }
            fBase.dLastAction = DateTime.Now;
        }

        private void champSuivant(KeyEventArgs e, Control suivant)
        {
            // This overload does not mark the key as handled. It only moves the focus and stamps
            // the activity time.
            if (e.KeyData == Keys.Return)
            {
                fBase.dLastAction = DateTime.Now;
                suivant.Focus();
            }
        }

        /// <summary>
        /// Brand, profile and indices are read upper-case by the rest of the form.
        /// </summary>
        private void champMajuscules(TextBox champ)
        {
            // Trims and upper-cases, so " v " becomes "V".
            champ.Text = champ.Text.Trim().ToUpper();
            fBase.dLastAction = DateTime.Now;
        }

        /// <summary>
        /// A capital first letter, then the spelling of the field's suggestion list when the value
        /// is in it: "tourisme" becomes "Tourisme", "4 saisons" becomes "4 Saisons".
        /// </summary>
        private void champListe(TextBox champ)
        {
            if (champ.Text.Trim() != "")
            {
                // Only the first character is upper-cased and the rest is kept as typed. The loop
                // then replaces the text with any suggestion that equals it ignoring case. The
                // last such match wins, and text with no match stays as it was capitalised here.
                champ.Text = champ.Text.Trim().Substring(0, 1).ToUpper() + champ.Text.Trim().Substring(1);
                foreach (string valeur in champ.AutoCompleteCustomSource)
                {
                    if (string.Equals(valeur, champ.Text, StringComparison.CurrentCultureIgnoreCase))
                    {
                        champ.Text = valeur;
                    }
                }
            }
            fBase.dLastAction = DateTime.Now;
        }

        /// <summary>
        /// Used for fields whose case is kept: only the surrounding spaces are removed.
        /// </summary>
        private void champTexte(TextBox champ)
        {
            champ.Text = champ.Text.Trim();
            fBase.dLastAction = DateTime.Now;
        }

        /// <summary>
        /// Enter runs through the tyre fields from brand to reservation and then the save button.
        /// On Leave, brand, speed index, profile, fuel and grip are upper-cased, type, season and
        /// run-flat are matched to their suggestion lists, and the other fields are trimmed.
        /// </summary>
        private void tMarque_KeyPress(object sender, KeyPressEventArgs e) { champSuivant(e, tType); }
        private void tMarque_KeyDown(object sender, KeyEventArgs e) { champSuivant(e, tType); }
        private void tMarque_Leave(object sender, EventArgs e) { champMajuscules(tMarque); }
        private void tType_KeyDown(object sender, KeyEventArgs e) { champSuivant(e, tSaison); }
        private void tType_Leave(object sender, EventArgs e) { champListe(tType); }
        private void tSaison_KeyPress(object sender, KeyPressEventArgs e) { champSuivant(e, tLargeur); }
        private void tSaison_KeyDown(object sender, KeyEventArgs e) { champSuivant(e, tLargeur); }
        private void tSaison_Leave(object sender, EventArgs e) { champListe(tSaison); }
        private void tLargeur_KeyPress(object sender, KeyPressEventArgs e) { champSuivant(e, tHauteur); }
        private void tHauteur_KeyPress(object sender, KeyPressEventArgs e) { champSuivant(e, tDiametre); }
        private void tDiametre_KeyPress(object sender, KeyPressEventArgs e) { champSuivant(e, tIC); }
        private void tIC_KeyPress(object sender, KeyPressEventArgs e) { champSuivant(e, tIC2); }
        private void tIC_KeyDown(object sender, KeyEventArgs e) { champSuivant(e, tIC2); }
        private void tIC_Leave(object sender, EventArgs e) { champTexte(tIC); }
        private void tIC2_KeyPress(object sender, KeyPressEventArgs e) { champSuivant(e, tIV); }
        private void tIC2_KeyDown(object sender, KeyEventArgs e) { champSuivant(e, tIV); }
        private void tIC2_Leave(object sender, EventArgs e) { champTexte(tIC2); }
        private void tIV_KeyPress(object sender, KeyPressEventArgs e) { champSuivant(e, tProfil); }
        private void tIV_KeyDown(object sender, KeyEventArgs e) { champSuivant(e, tProfil); }
        private void tIV_Leave(object sender, EventArgs e) { champMajuscules(tIV); }
        private void tProfil_KeyPress(object sender, KeyPressEventArgs e) { champSuivant(e, tRunFlat); }
        private void tProfil_Leave(object sender, EventArgs e) { champMajuscules(tProfil); }
        private void tRunFlat_KeyPress(object sender, KeyPressEventArgs e) { champSuivant(e, tCarbu); }
        private void tRunFlat_KeyDown(object sender, KeyEventArgs e) { champSuivant(e, tCarbu); }
        private void tRunFlat_Leave(object sender, EventArgs e) { champListe(tRunFlat); }
        private void tCarbu_KeyPress(object sender, KeyPressEventArgs e) { champSuivant(e, tAdhe); }
        private void tCarbu_KeyDown(object sender, KeyEventArgs e) { champSuivant(e, tAdhe); }
        private void tCarbu_Leave(object sender, EventArgs e) { champMajuscules(tCarbu); }
        private void tAdhe_KeyPress(object sender, KeyPressEventArgs e) { champSuivant(e, tBruit); }
        private void tAdhe_KeyDown(object sender, KeyEventArgs e) { champSuivant(e, tBruit); }
        private void tAdhe_Leave(object sender, EventArgs e) { champMajuscules(tAdhe); }
        private void tBruit_KeyPress(object sender, KeyPressEventArgs e) { champSuivant(e, tCatBruit); }
        private void tBruit_Leave(object sender, EventArgs e) { champTexte(tBruit); }
        private void tCatBruit_KeyPress(object sender, KeyPressEventArgs e) { champSuivant(e, tRem); }
        private void tCatBruit_KeyDown(object sender, KeyEventArgs e) { champSuivant(e, tRem); }
        private void tCatBruit_Leave(object sender, EventArgs e) { champTexte(tCatBruit); }
        private void tRem_KeyPress(object sender, KeyPressEventArgs e) { champSuivant(e, tCom); }
        private void tRem_Leave(object sender, EventArgs e) { champTexte(tRem); }
        private void tCom_KeyPress(object sender, KeyPressEventArgs e) { champSuivant(e, tIp); }
        private void tCom_Leave(object sender, EventArgs e) { champTexte(tCom); }
        private void tIp_KeyPress(object sender, KeyPressEventArgs e) { champSuivant(e, tEan); }
        private void tIp_Leave(object sender, EventArgs e) { champTexte(tIp); }
        private void tEan_KeyPress(object sender, KeyPressEventArgs e) { champSuivant(e, tPrixTarif); }
        private void tEan_Leave(object sender, EventArgs e) { champTexte(tEan); }
        /// <summary>
        /// From the tariff, Enter goes to the tariff-date field.
        /// </summary>
        private void tPrixTarif_KeyPress(object sender, KeyPressEventArgs e) { champSuivant(e, tDhrMajTarif); }
        private void tStock_KeyPress(object sender, KeyPressEventArgs e) { champSuivant(e, tReservation); }
        private void tReservation_KeyPress(object sender, KeyPressEventArgs e) { champSuivant(e, btSavePneus); }

        /// <summary>
        /// Enter in the dimension box runs the search; tbDimension_TextChanged is left empty so
        /// that typing does not.
        /// </summary>
        private void tbDimension_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                appTri = true;
                TriListePneus();
            }
            fBase.dLastAction = DateTime.Now;
        }

        /// <summary>
        /// These filter boxes are tool-strip items, so the focus is given to the control they host.
        /// </summary>
        private void tbMarque_KeyPress(object sender, KeyPressEventArgs e) { champSuivant(e, tbProfil.Control); }
        private void tbProfil_KeyPress(object sender, KeyPressEventArgs e) { champSuivant(e, cbType.Control); }

        private void dgvStockPneus_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {

            // When affPrixCal is true, hovering a tariff cell shows a tooltip with the price
            // CalPrixHtva computes from brand (cell 1), season (cell 3), diameter (cell 6, as
            // Int16) and tariff (cell 20, as decimal). The cell is also highlighted.
            if (affPrixCal == true)
            {
                // RowIndex >= 0 leaves out the column header, which has no row to read.
                if (e.ColumnIndex == 20 && e.RowIndex>=0)
                {
                    dgvStockPneus.Rows[e.RowIndex].Cells[20].ToolTipText = "Prix Htva: " + CalPrixHtva(dgvStockPneus.Rows[e.RowIndex].Cells[1].Value.ToString().Trim(), dgvStockPneus.Rows[e.RowIndex].Cells[3].Value.ToString().Trim(), System.Convert.ToInt16(dgvStockPneus.Rows[e.RowIndex].Cells[6].Value.ToString().Trim()), System.Convert.ToDecimal(dgvStockPneus.Rows[e.RowIndex].Cells[20].Value.ToString().Trim())) + "€ (Prix Tarif - Remise + Marge)";
                    // The cell's previous back colour is kept in cCellule before the highlight is
                    // applied. Only the last hovered cell's colour is held.
                    cCellule = dgvStockPneus.Rows[e.RowIndex].Cells[20].Style.BackColor;
                    dgvStockPneus.Rows[e.RowIndex].Cells[20].Style.BackColor = System.Drawing.Color.LightSlateGray;
                    dgvStockPneus.Rows[e.RowIndex].Cells[20].Style.ForeColor = System.Drawing.Color.White;
                 }
            }
            // Hovering the profile column (10) shows the rem and com values from cells 16 and 17
            // as a tooltip, and highlights the cell the same way.
            if (e.ColumnIndex == 10 && e.RowIndex >= 0)
            {
                dgvStockPneus.Rows[e.RowIndex].Cells[10].ToolTipText = "Rem: " + dgvStockPneus.Rows[e.RowIndex].Cells[16].Value.ToString().Trim() + "\r\nCom:" + dgvStockPneus.Rows[e.RowIndex].Cells[17].Value.ToString().Trim();
                cCellule = dgvStockPneus.Rows[e.RowIndex].Cells[10].Style.BackColor;
                dgvStockPneus.Rows[e.RowIndex].Cells[10].Style.BackColor = System.Drawing.Color.LightSlateGray;
                dgvStockPneus.Rows[e.RowIndex].Cells[10].Style.ForeColor = System.Drawing.Color.White;
            }
        }




    }


}
