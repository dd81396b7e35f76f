/*
 * Runs the stock form's quick stock update panel and a few stock grid and tariff events, all
 * working on the `pneus` table through the shared mSql helper, which whichever handler needs it
 * first creates. The quick update panel is filled field by field: brand (autocompleted from
 * distinct brands), then profile (autocompleted from that brand's profiles), then width, height,
 * diameter, load index, speed index and quantity. Enter moves focus along that chain up to the
 * update button. btMajRapStock_Click then checks every field and either adds the quantity to the
 * matching row's stock or inserts a new row. Many handlers also refresh fBase.dLastAction with the
 * current time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace GestionCentreMontagePneus
{
    public partial class frmStock : Form
    {
        /// <summary>
        /// Restores a grid cell's default look when the pointer leaves it: background cCellule and
        /// black text. Column 20 is only reset while affPrixCal is true, column 10 always; header
        /// cells (RowIndex -1) are skipped, so Rows[e.RowIndex] never gets a negative index.
        /// </summary>
        private void dgvStockPneus_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (affPrixCal && e.ColumnIndex == 20 && e.RowIndex >= 0)
            {
                dgvStockPneus.Rows[e.RowIndex].Cells[20].Style.BackColor = cCellule; // On affecte la couleur d'origine
                dgvStockPneus.Rows[e.RowIndex].Cells[20].Style.ForeColor = Color.Black; // On affecte la couleur d'origine
            }
            if (e.ColumnIndex == 10 && e.RowIndex >= 0)
            {
                dgvStockPneus.Rows[e.RowIndex].Cells[10].Style.BackColor = cCellule; // On affecte la couleur d'origine
                dgvStockPneus.Rows[e.RowIndex].Cells[10].Style.ForeColor = Color.Black; // On affecte la couleur d'origine
            }
        }

        /// <summary>
        /// Lists only tires with free stock for the season typed in cbSaison, keeping rows where
        /// stock minus reservation is above zero. For example, stock 5 with 2 reserved (3 free) is
        /// shown, while stock 4 with 4 reserved is not. The search fields are cleared first through
        /// effZoneRecherche, and the dataset goes to AfflStockPneus for display.
        /// </summary>
        private void btDispoStock_Click(object sender, EventArgs e)
        {
            DataSet dSet = new DataSet();
            effZoneRecherche();
            fBase.dLastAction = DateTime.Now;
            if (mSql == null) mSql = new Mysql();
            // The 24th selected column is the computed free quantity `stock` - `reservation`; the
            // season text is trimmed and escaped before it is placed in the query string.
            dSet = mSql.seldata("select `id`, `marque`, `type`, `saison`, `largeur`, `hauteur`, `diametre`, `ic`, `ic2`, `iv`, `profil`, " +
            " `runflat`, `carburant`, `adherence`, `bruit`, `bruitpicto`, `rem`, `com`, `ip`, `ean`, `tarif`, `stock`, `reservation`, `stock` - `reservation`, `dMajTarif` " +
            "from pneus where (stock-reservation)>0  and saison = '" + MySqlHelper.EscapeString(cbSaison.Text.Trim()) + "' order by marque, type,saison,largeur,hauteur,diametre,ic,iv");
            AfflStockPneus(dSet);
            fBase.dLastAction = DateTime.Now;
        }

        /// <summary>
        /// When the user leaves the price box with a price entered and no update date yet, today's
        /// date is filled in as dd/MM/yyyy. An existing date is never overwritten, and an empty
        /// price leaves the date box untouched.
        /// </summary>
        private void tPrixTarif_Leave(object sender, EventArgs e)
        {
            if (tPrixTarif.Text.Trim() != "" && tDhrMajTarif.Text.Trim() == "")
            {
                tDhrMajTarif.Text = DateTime.Now.ToString("dd/MM/yyyy");
            }
        }

        private void label28_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Checks the eight quick update fields in a fixed order: brand, profile, width, height,
        /// diameter, load index, speed index, quantity. The first empty one gets an information
        /// message and the focus, and nothing is written. With all eight filled, it looks up a tire
        /// matching the seven descriptive fields as typed and trimmed, then updates or inserts.
        /// </summary>
        private void btMajRapStock_Click(object sender, EventArgs e)
        {
            try
            {
                // r holds the value returned by upddata or insdata; only a value of 1 counts as
                // success below.
                int r = 0;
                if (tbMajRapSt_Marque.Text.Trim() != "")
                {
                    if (tbMajRapSt_Profil.Text.Trim() != "")
                    {
                        if (tbMajRapSt_Largeur.Text.Trim() != "")
                        {
                            if (tbMajRapSt_Hauteur.Text.Trim() != "")
                            {
                                if (tbMajRapSt_Diametre.Text.Trim() != "")
                                {
                                    if (tbMajRapSt_IndCharge.Text.Trim() != "")
                                    {
                                        if (tbMajRapSt_IndVit.Text.Trim() != "")
                                        {
                                            if (tbMajRapSt_Quantite.Text.Trim() != "")
                                            {
                                                fBase.dLastAction = DateTime.Now;
                                                DataSet ds = new DataSet();
                                                if (mSql == null) mSql = new Mysql();
                                                // All seven descriptive fields must match exactly.
                                                // Columns left out of the filter, such as season,
                                                // type or the second load index, play no part in
                                                // deciding whether the tire already exists.
                                                ds = mSql.seldata("SELECT id " +
                                                " FROM `pneus` where marque = '" + MySqlHelper.EscapeString(tbMajRapSt_Marque.Text.Trim()) + "' and profil = '" + MySqlHelper.EscapeString(tbMajRapSt_Profil.Text.Trim()) + "' and " +
                                                " largeur = '" + MySqlHelper.EscapeString(tbMajRapSt_Largeur.Text.Trim()) + "' and hauteur = '" + MySqlHelper.EscapeString(tbMajRapSt_Hauteur.Text.Trim()) + "' and " +
                                                " diametre = '" + MySqlHelper.EscapeString(tbMajRapSt_Diametre.Text.Trim()) + "' and ic = '" + MySqlHelper.EscapeString(tbMajRapSt_IndCharge.Text.Trim()) + "' and iv = '" + MySqlHelper.EscapeString(tbMajRapSt_IndVit.Text.Trim()) + "'");
                                                // If seldata returns no "resultat" table, no write
                                                // and no status message happen; only the activity
                                                // time is refreshed.
                                                if (ds.Tables.Contains("resultat"))
                                                {
                                                    if (ds.Tables["resultat"].Rows.Count > 0)
                                                    {
                                                        DataRow dTmp;
                                                        // When several rows match, only the id of the first
                                                        // returned row is updated.
                                                        dTmp = ds.Tables["resultat"].Rows[0];
                                                        // The quantity is added to the current stock, so
                                                        // stock 6 with quantity 4 becomes 10, and a quantity
                                                        // of -2 turns 6 into 4. Convert.ToInt16 throws on
                                                        // text that is not a whole number or lies outside
                                                        // -32768 to 32767, which lands in the catch block
                                                        // before any write.
                                                        r = mSql.upddata("UPDATE `pneus` SET `stock`= `stock` + " + Convert.ToInt16(tbMajRapSt_Quantite.Text.Trim()) + " WHERE id=" + dTmp[0]);
                                                    }
                                                    else
                                                    {
                                                        // With no matching tire, a new row is created that
                                                        // holds only the seven descriptive fields and the
                                                        // quantity as its starting stock. Columns such as
                                                        // type, season or tariff are not part of this
                                                        // insert.
                                                        r = mSql.insdata("INSERT INTO `pneus` (`marque`, `largeur`, `hauteur`, `diametre`, `ic`, `iv`, `profil`, `stock`) VALUES ('" + MySqlHelper.EscapeString(tbMajRapSt_Marque.Text.Trim()) + "','" + MySqlHelper.EscapeString(tbMajRapSt_Largeur.Text.Trim()) + "','" + MySqlHelper.EscapeString(tbMajRapSt_Hauteur.Text.Trim()) + "','" + MySqlHelper.EscapeString(tbMajRapSt_Diametre.Text.Trim()) + "','" + MySqlHelper.EscapeString(tbMajRapSt_IndCharge.Text.Trim()) + "','" + MySqlHelper.EscapeString(tbMajRapSt_IndVit.Text.Trim()) + "','" + MySqlHelper.EscapeString(tbMajRapSt_Profil.Text.Trim()) + "'," + Convert.ToInt16(tbMajRapSt_Quantite.Text.Trim()) + ")");
                                                    }
                                                    // On success the fields are emptied and focus
                                                    // returns to the brand box, ready for the next tire.
                                                    // On any other result the typed values stay in place
                                                    // so the user can retry.
                                                    if (r == 1)
                                                    {
                                                        lblMAJRapStock.BackColor = Color.LightGreen;
                                                        lblMAJRapStock.Text = "Mise à jour du stock réalisée avec succès...";
                                                        tbMajRapSt_Marque.Text = "";
                                                        tbMajRapSt_Profil.Text = "";
                                                        tbMajRapSt_Largeur.Text = "";
                                                        tbMajRapSt_Hauteur.Text = "";
                                                        tbMajRapSt_Diametre.Text = "";
                                                        tbMajRapSt_IndCharge.Text = "";
                                                        tbMajRapSt_IndVit.Text = "";
                                                        tbMajRapSt_Quantite.Text = "";
                                                        tbMajRapSt_Marque.Focus();
                                                    }
                                                    else
                                                    {
                                                        lblMAJRapStock.BackColor = Color.LightSalmon;
                                                        lblMAJRapStock.Text = "Une erreur est survenue lors de la mise à jour du stock...";
                                                        tbMajRapSt_Marque.Focus();
                                                    }
                                                }
                                                fBase.dLastAction = DateTime.Now;
                                            }
                                            else
                                            {
                                                MessageBox.Show("Vous n'avez pas spécifié la quantité de pneus", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                fBase.dLastAction = DateTime.Now;
                                                tbMajRapSt_Quantite.Focus();
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Vous n'avez pas spécifié l'indice de vitesse du pneus", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            fBase.dLastAction = DateTime.Now;
                                            tbMajRapSt_IndVit.Focus();
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Vous n'avez pas spécifié l'indice de charge du pneus", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        fBase.dLastAction = DateTime.Now;
                                        tbMajRapSt_IndCharge.Focus();
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Vous n'avez pas spécifié le diametre du pneus", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    fBase.dLastAction = DateTime.Now;
                                    tbMajRapSt_Diametre.Focus();
                                }
                            }
                            else
                            {
                                MessageBox.Show("Vous n'avez pas spécifié la hauteur du pneus", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                fBase.dLastAction = DateTime.Now;
                                tbMajRapSt_Hauteur.Focus();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Vous n'avez pas spécifié la largeur du pneus", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            fBase.dLastAction = DateTime.Now;
                            tbMajRapSt_Largeur.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Vous n'avez pas spécifié le profil du pneus", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        fBase.dLastAction = DateTime.Now;
                        tbMajRapSt_Profil.Focus();
                    }
                }
                else
                {
                    MessageBox.Show("Vous n'avez pas spécifié la marque du pneus", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    fBase.dLastAction = DateTime.Now;
                    tbMajRapSt_Marque.Focus();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the steps above, including a bad quantity conversion, is
                // shown to the user and written through mSql.log with level "ERR". mSql is created
                // here if still missing so that log can be called.
                if (mSql == null) mSql = new Mysql();
                MessageBox.Show("Une erreur est survenue de la sauvegarde des informations de ce pneus : " + ex.Message.Trim(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mSql.log(DateTime.Now, "ERR", "Une erreur est survenue de la sauvegarde des informations de ce pneus : " + ex.Message.Trim());
                fBase.dLastAction = DateTime.Now;
            }
        }

        /// <summary>
        /// Resets the quick update panel: status label back to the system control color with no
        /// text, all eight fields cleared, focus on the brand box.
        /// </summary>
        private void btAnnulerMajRapStock_Click(object sender, EventArgs e)
        {
            lblMAJRapStock.BackColor = SystemColors.Control;
            lblMAJRapStock.Text = "";
            tbMajRapSt_Marque.Text = "";
            tbMajRapSt_Profil.Text = "";
            tbMajRapSt_Largeur.Text = "";
            tbMajRapSt_Hauteur.Text = "";
            tbMajRapSt_Diametre.Text = "";
            tbMajRapSt_IndCharge.Text = "";
            tbMajRapSt_IndVit.Text = "";
            tbMajRapSt_Quantite.Text = "";
            tbMajRapSt_Marque.Focus();
        }

        /// <summary>
        /// Fills the brand autocomplete list with the distinct brands in `pneus`, but only while
        /// the box is empty and the list has never been filled. Once loaded, brands added later are
        /// not picked up on later entries. If the query returns no rows, the list stays empty and
        /// the query runs again on the next entry.
        /// </summary>
        private void tbMajRapSt_Marque_Enter(object sender, EventArgs e)
        {
            if (tbMajRapSt_Marque.Text == "" && tbMajRapSt_Marque.AutoCompleteCustomSource.Count == 0)
            {
                fBase.dLastAction = DateTime.Now;
                DataSet ds = new DataSet();
                if (mSql == null) mSql = new Mysql();
                ds = mSql.seldata("SELECT distinct marque FROM `pneus` order by marque");
                if (ds.Tables.Contains("resultat") && ds.Tables["resultat"].Rows.Count > 0)
                {
                    DataRow dTmp;
                    string[] sMarque;
                    int i;
                    // The array is sized to the row count, so each trimmed brand takes exactly one
                    // slot.
                    sMarque = new string[ds.Tables["resultat"].Rows.Count];
                    for (i = 0; i < ds.Tables["resultat"].Rows.Count; i++)
                    {
                        fBase.dLastAction = DateTime.Now;
                        dTmp = ds.Tables["resultat"].Rows[i];
                        sMarque[i] = dTmp[0].ToString().Trim();
                    }
                    // Clearing before AddRange keeps entries from an earlier fill out of the list;
                    // SuggestAppend both shows a drop-down and completes the text inline.
                    tbMajRapSt_Marque.AutoCompleteCustomSource.Clear();
                    tbMajRapSt_Marque.AutoCompleteCustomSource.AddRange(sMarque);
                    tbMajRapSt_Marque.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    tbMajRapSt_Marque.AutoCompleteSource = AutoCompleteSource.CustomSource;
                }
                fBase.dLastAction = DateTime.Now;
            }
        }

        /// <summary>
        /// In each of these KeyPress handlers, a carriage return is marked handled so the text box
        /// does not process the Enter character itself. Focus then moves along the chain width,
        /// height, diameter, load index, speed index, quantity, update button. Any key refreshes
        /// the activity time.
        /// </summary>
        private void tbMajRapSt_Largeur_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { e.Handled = true; tbMajRapSt_Hauteur.Focus(); }
            fBase.dLastAction = DateTime.Now;
        }

        private void tbMajRapSt_Hauteur_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { e.Handled = true; tbMajRapSt_Diametre.Focus(); }
            fBase.dLastAction = DateTime.Now;
        }

        private void tbMajRapSt_Diametre_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { e.Handled = true; tbMajRapSt_IndCharge.Focus(); }
            fBase.dLastAction = DateTime.Now;
        }

        private void tbMajRapSt_IndCharge_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { e.Handled = true; tbMajRapSt_IndVit.Focus(); }
            fBase.dLastAction = DateTime.Now;
        }

        private void tbMajRapSt_IndVit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { e.Handled = true; tbMajRapSt_Quantite.Focus(); }
            fBase.dLastAction = DateTime.Now;
        }

        private void tbMajRapSt_Quantite_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { e.Handled = true; btMajRapStock.Focus(); }
            fBase.dLastAction = DateTime.Now;
        }

        /// <summary>
        /// On Return or Tab in the brand box, the status label is reset and the profile
        /// autocomplete is reloaded with the distinct profiles recorded for that brand. Focus then
        /// moves to the profile box. The list is replaced each time, so changing the brand changes
        /// the suggestions.
        /// </summary>
        private void tbMajRapSt_Marque_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                lblMAJRapStock.BackColor = SystemColors.Control;
                lblMAJRapStock.Text = "";
                fBase.dLastAction = DateTime.Now;
                DataSet ds = new DataSet();
                if (mSql == null) mSql = new Mysql();
                // The brand is upper-cased for this lookup, while the stock lookup in
                // btMajRapStock_Click uses it as typed.
                ds = mSql.seldata("SELECT distinct profil FROM `pneus` where marque = '" + MySqlHelper.EscapeString(tbMajRapSt_Marque.Text.Trim().ToUpper()) + "'");
                // When the brand has no rows, the previous profile suggestions are kept unchanged.
                if (ds.Tables.Contains("resultat") && ds.Tables["resultat"].Rows.Count > 0)
                {
                    DataRow dTmp;
                    string[] sProfil;
                    int i;
                    sProfil = new string[ds.Tables["resultat"].Rows.Count];
                    for (i = 0; i < ds.Tables["resultat"].Rows.Count; i++)
                    {
                        fBase.dLastAction = DateTime.Now;
                        dTmp = ds.Tables["resultat"].Rows[i];
                        sProfil[i] = dTmp[0].ToString().Trim();
                    }
                    tbMajRapSt_Profil.AutoCompleteCustomSource.Clear();
                    tbMajRapSt_Profil.AutoCompleteCustomSource.AddRange(sProfil);
                    tbMajRapSt_Profil.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    tbMajRapSt_Profil.AutoCompleteSource = AutoCompleteSource.CustomSource;
                }
                fBase.dLastAction = DateTime.Now;
                tbMajRapSt_Profil.Focus();
            }
        }

        /// <summary>
        /// These KeyDown handlers move focus along the same chain as the KeyPress handlers,
        /// reacting to Return or Tab.
        /// </summary>
        private void tbMajRapSt_Profil_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                tbMajRapSt_Largeur.Focus();
            }
        }

        /// <summary>
        /// Selecting the whole text on entry lets a newly typed value replace the previous one
        /// instead of being added to it; the same holds for the other Enter handlers below.
        /// </summary>
        private void tbMajRapSt_Largeur_Enter(object sender, EventArgs e)
        {
            tbMajRapSt_Largeur.SelectAll();
        }

        private void tbMajRapSt_Hauteur_Enter(object sender, EventArgs e)
        {
            tbMajRapSt_Hauteur.SelectAll();
        }

        private void tbMajRapSt_Diametre_Enter(object sender, EventArgs e)
        {
            tbMajRapSt_Diametre.SelectAll();
        }

        private void tbMajRapSt_IndCharge_Enter(object sender, EventArgs e)
        {
            tbMajRapSt_IndCharge.SelectAll();
        }

        private void tbMajRapSt_IndVit_Enter(object sender, EventArgs e)
        {
            tbMajRapSt_IndVit.SelectAll();
        }

        private void tbMajRapSt_Quantite_Enter(object sender, EventArgs e)
        {
            tbMajRapSt_Quantite.SelectAll();
        }

        private void tbMajRapSt_Largeur_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                tbMajRapSt_Hauteur.Focus();
            }
        }

        private void tbMajRapSt_Hauteur_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                tbMajRapSt_Diametre.Focus();
            }
        }

        private void tbMajRapSt_Diametre_TextChanged(object sender, EventArgs e)
        {
        }

        private void tbMajRapSt_IndCharge_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                tbMajRapSt_IndVit.Focus();
            }
        }

        private void tbMajRapSt_IndVit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                tbMajRapSt_Quantite.Focus();
            }
        }

        private void tbMajRapSt_Quantite_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                btMajRapStock.Focus();
            }
        }

        private void tbMajRapSt_Diametre_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                tbMajRapSt_IndCharge.Focus();
            }
        }

        /// <summary>
        /// Runs the same profile lookup as the brand KeyDown handler whenever the brand box loses
        /// focus, so the suggestions also follow a brand that was left with the mouse. Unlike
        /// KeyDown, it does not reset the status label. It then always sets focus to the profile
        /// box, whichever control focus was moving to. After Return in the brand box, this lookup
        /// runs a second time as focus leaves.
        /// </summary>
        private void tbMajRapSt_Marque_Leave(object sender, EventArgs e)
        {
            fBase.dLastAction = DateTime.Now;
            DataSet ds = new DataSet();
            if (mSql == null) mSql = new Mysql();
            ds = mSql.seldata("SELECT distinct profil FROM `pneus` where marque = '" + MySqlHelper.EscapeString(tbMajRapSt_Marque.Text.Trim().ToUpper()) + "'");
            if (ds.Tables.Contains("resultat") && ds.Tables["resultat"].Rows.Count > 0)
            {
                DataRow dTmp;
                string[] sProfil;
                int i;
                sProfil = new string[ds.Tables["resultat"].Rows.Count];
                for (i = 0; i < ds.Tables["resultat"].Rows.Count; i++)
                {
                    fBase.dLastAction = DateTime.Now;
                    dTmp = ds.Tables["resultat"].Rows[i];
                    sProfil[i] = dTmp[0].ToString().Trim();
                }
                tbMajRapSt_Profil.AutoCompleteCustomSource.Clear();
                tbMajRapSt_Profil.AutoCompleteCustomSource.AddRange(sProfil);
                tbMajRapSt_Profil.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                tbMajRapSt_Profil.AutoCompleteSource = AutoCompleteSource.CustomSource;
            }
            fBase.dLastAction = DateTime.Now;
            tbMajRapSt_Profil.Focus();
                
        }






    }
}
