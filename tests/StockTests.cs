/*
 * Runs xUnit tests that drive the stock form through its real controls and then check the database
 * and the recorded message box texts. Each test first empties the tables it reads with Base, signs
 * in through Programme.Avec with a user name and password, and opens frmStock from the main form's
 * stock button. The helpers reach controls by field name and imitate a user: typing then leaving a
 * field, typing a dimension then Enter, and clicking a grid row. Within a test the order matters:
 * a row must be chosen in the grid before the modify, delete or reserve buttons act on it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GestionCentreMontagePneus.Tests
{
    /// <summary>
    /// frmStock : pneus (liste, recherche, ajout, modification, suppression, réservation),
    /// produits et services, entrée rapide du stock.
    /// </summary>
    public class StockTests
    {
        /// <summary>
        /// Gets a member of the form by its exact field name and type through Programme.Champ, so
        /// tests can reach controls by the names they have in the form.
        /// </summary>
        private static T C<T>(frmStock f, string nom)
        {
            return Programme.Champ<T>(f, nom);
        }

        private static void Saisir(frmStock f, string champ, string valeur)
        {
            // Setting Text and then raising OnLeave runs whatever the form does when a field loses
            // focus; setting Text alone would skip it.
            TextBox t = C<TextBox>(f, champ);
            t.Text = valeur;
            Programme.Declencher(t, "OnLeave", EventArgs.Empty);
        }

        private static DataGridView Grille(frmStock f)
        {
            return C<DataGridView>(f, "dgvStockPneus");
        }

        /// <summary>
        /// Tape une dimension et Entrée.
        /// </summary>
        private static void Chercher(frmStock f, string dimension)
        {
            // The dimension is entered in its packed form ("2055516") or with spaces ("205 55 16",
            // "205 16"); the tests below check that each form is matched.
            ToolStripTextBox tbDimension = C<ToolStripTextBox>(f, "tbDimension");
            tbDimension.Text = dimension;
            // The key goes to the hosted TextBox, because a ToolStripTextBox wraps one; in these
            // tests Enter is what submits the dimension search.
            Programme.Touche(tbDimension.Control, '\r');
        }

        /// <summary>
        /// Comme un clic sur la ligne : le focus passe de la case de recherche à la grille.
        /// </summary>
        private static void Choisir(DataGridView grille, string colonne, object valeur)
        {
            // The assert stops the test at once if the grid refuses focus, for example while it is
            // disabled.
            Assert.True(grille.Focus());
            // Cells are compared by their text, so an int id matches whatever numeric type the
            // cell holds; First throws if no row has the value.
            DataGridViewRow ligne = grille.Rows.Cast<DataGridViewRow>().First(r => r.Cells[colonne].Value.ToString() == valeur.ToString());
            // CurrentCell moves the grid's current row and Selected marks it as selected, so code
            // reading either one sees the chosen row.
            grille.CurrentCell = ligne.Cells[1];
            ligne.Selected = true;
        }

        [Fact]
        public void Un_pneus_est_ajoute_modifie_puis_supprime()
        {
            // The table is emptied so that Single() below finds exactly the row this test adds.
            Base.Vider("pneus");
            // Un id au-delà de 32767
            Base.Executer("alter table pneus auto_increment = 40000");
            // The body receives the main form (fBase) and the texts of the message boxes shown
            // while it runs (boites).
            Programme.Avec("patron", "patron", (fBase, boites) =>
            {
                frmStock fStock = Programme.Ouvrir<frmStock>(fBase.btStock);
                // Adding shows the entry panel and disables the grid, as the next two asserts
                // check.
                C<ToolStripButton>(fStock, "btAjtPneus").PerformClick();
                Assert.True(C<FlowLayoutPanel>(fStock, "flowLayoutPanel1").Visible);
                Assert.False(Grille(fStock).Enabled);
                // The trailing space and lower case are deliberate: the stored brand is expected
                // to be "MICHELIN".
                Saisir(fStock, "tMarque", "michelin ");
                // Enter in the brand field must move focus on to the type field.
                Programme.Touche(C<TextBox>(fStock, "tMarque"), '\r');
                Assert.True(C<TextBox>(fStock, "tType").Focused);
                Saisir(fStock, "tType", "tourisme");
                Saisir(fStock, "tSaison", "hiver");
                Saisir(fStock, "tLargeur", "205");
                Saisir(fStock, "tHauteur", "55");
                Saisir(fStock, "tDiametre", "16");
                Saisir(fStock, "tIC", "91");
                Saisir(fStock, "tIV", "h");
                Saisir(fStock, "tProfil", "alpin 6");
                // The comma is the decimal separator the form accepts; the value is expected back
                // as 120.50m.
                Saisir(fStock, "tPrixTarif", "120,5");
                Saisir(fStock, "tStock", "4");
                C<Button>(fStock, "btSavePneus").PerformClick();

                DataRow pneus = Base.Table("select * from pneus").Rows.Cast<DataRow>().Single();
                // Expected values: brand, speed index and profile are upper case, type and season
                // are capitalised, sizes are numbers, and dMajTarif is today's date as dd/MM/yyyy,
                // so a new tyre gets today's tariff date.
                Assert.Equal(new object[] { "MICHELIN", "Tourisme", "Hiver", 205, 55, 16, "91", "H", "ALPIN 6", 120.50m, 4, DateTime.Now.ToString("dd/MM/yyyy") },
                    new[] { "marque", "type", "saison", "largeur", "hauteur", "diametre", "ic", "iv", "profil", "tarif", "stock", "dMajTarif" }.Select(c => pneus[c]).ToArray());
                Assert.False(C<FlowLayoutPanel>(fStock, "flowLayoutPanel1").Visible);
                Assert.True(Grille(fStock).Enabled);
                // No message box may appear during a valid add.
                Assert.Empty(boites.Textes);

                // The tariff date is backdated so the next save shows whether changing only the
                // stock touches it; the check after the save expects the old date to stay.
                Base.Executer("update pneus set dMajTarif = '01/01/2020'");
                // 205/55/16 packed into one string; the search reloads the grid so the new row can
                // be chosen.
                Chercher(fStock, "2055516");
                Choisir(Grille(fStock), "id", pneus["id"]);
                C<ToolStripButton>(fStock, "btModPneus").PerformClick();
                Assert.Equal("ALPIN 6", C<TextBox>(fStock, "tProfil").Text);
                // The edit form shows the stored tariff date unchanged.
                Assert.Equal("01/01/2020", C<TextBox>(fStock, "tDhrMajTarif").Text);
                Saisir(fStock, "tStock", "8");
                C<Button>(fStock, "btSavePneus").PerformClick();
                Assert.Equal(8, Base.Valeur("select stock from pneus"));
                Assert.Equal("01/01/2020", Base.Valeur("select dMajTarif from pneus"));

                Chercher(fStock, "2055516");
                Choisir(Grille(fStock), "id", pneus["id"]);
                C<ToolStripButton>(fStock, "btSupPneus").PerformClick();
                // count(*) comes back as a long, hence 0L.
                Assert.Equal(0L, Base.Valeur("select count(*) from pneus"));
            });
        }

        [Fact]
        public void Chaque_champ_obligatoire_manquant_est_refuse()
        {
            Base.Vider("pneus");
            // champs and messages are parallel arrays: messages[i] is the phrase expected when
            // champs[i] is left blank.
            string[] champs = { "tMarque", "tType", "tSaison", "tLargeur", "tHauteur", "tDiametre", "tIC", "tIV", "tProfil" };
            string[] messages = { "la marque", "le type", "la saison", "la lrgeur", "la hauteur", "le diametre", "l'indice de charge", "l'indice de vitesse", "le profil" };
            Programme.Avec("patron", "patron", (fBase, boites) =>
            {
                frmStock fStock = Programme.Ouvrir<frmStock>(fBase.btStock);
                C<ToolStripButton>(fStock, "btAjtPneus").PerformClick();
                // Each pass leaves exactly one field holding a single space and fills every other
                // field with "1", so only that one field can be refused.
                for (int i = 0; i < champs.Length; i++)
                {
                    foreach (string champ in champs)
                    {
                        C<TextBox>(fStock, champ).Text = champ == champs[i] ? " " : "1";
                    }
                    C<Button>(fStock, "btSavePneus").PerformClick();
                    // Each refused save adds one text, so the last one must name the blank field;
                    // focus must then be on that field.
                    Assert.Contains("Vous n'avez pas spécifié " + messages[i] + " du pneus", boites.Textes.Last());
                    Assert.True(C<TextBox>(fStock, champs[i]).Focused);
                }
                // One message per refused save and no others.
                Assert.Equal(champs.Length, boites.Textes.Count);
                Assert.Equal(0L, Base.Valeur("select count(*) from pneus"));
                // The entry panel stays open after every refusal.
                Assert.True(C<FlowLayoutPanel>(fStock, "flowLayoutPanel1").Visible);
            });
        }

        [Fact]
        public void La_recherche_suit_chaque_forme_de_dimension_la_marque_et_le_stock_dispo()
        {
            Base.Vider("pneus");
            // Base.Pneus returns the new id. For b, the extra argument 2 against a stock of 2 is
            // what keeps it out of the available-stock list below; c has no stock; the fourth is a
            // summer 195/65/15.
            int a = Base.Pneus("MICHELIN", "Tourisme", "Hiver", 205, 55, 16, "91", "H", "ALPIN", 100, 4);
            int b = Base.Pneus("MICHELIN", "Tourisme", "Hiver", 205, 60, 16, "92", "H", "ALPIN", 100, 2, 2);
            int c = Base.Pneus("PIRELLI", "Tourisme", "Hiver", 205, 55, 16, "91", "V", "SOTTOZERO", 100, 0);
            Base.Pneus("PIRELLI", "Tourisme", "Eté", 195, 65, 15, "91", "V", "P7", 100, 3);
            Programme.Avec("patron", "patron", (fBase, boites) =>
            {
                frmStock fStock = Programme.Ouvrir<frmStock>(fBase.btStock);
                // Reads column 0 of every row and sorts, so the grid's own order does not matter.
                Func<int[]> ids = () => Grille(fStock).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells[0].Value)).OrderBy(x => x).ToArray();
                C<ToolStripComboBox>(fStock, "cbSaison").Text = "Hiver";
                // With the season set to Hiver: 205/55/16 gives a and c; "205 16" ignores the
                // height and adds b; "205 60 16" leaves only b.
                Chercher(fStock, "2055516");
                Assert.Equal(new[] { a, c }, ids());
                Chercher(fStock, "205 16");
                Assert.Equal(new[] { a, b, c }, ids());
                Chercher(fStock, "205 60 16");
                Assert.Equal(new[] { b }, ids());
                Chercher(fStock, "205 16");
                // The brand filter applies as soon as its text changes, with no Enter, and
                // combines with the dimension: "PIR" keeps only c.
                C<ToolStripTextBox>(fStock, "tbMarque").Text = "PIR";
                Assert.Equal(new[] { c }, ids());

                // Clearing empties both search boxes and resets the season to the current one:
                // March to August gives Eté, so May gives Eté and September gives Hiver.
                C<ToolStripButton>(fStock, "btEffacer").PerformClick();
                Assert.Equal("", C<ToolStripTextBox>(fStock, "tbMarque").Text + C<ToolStripTextBox>(fStock, "tbDimension").Text);
                Assert.Equal(DateTime.Now.Month >= 3 && DateTime.Now.Month < 9 ? "Eté" : "Hiver", C<ToolStripComboBox>(fStock, "cbSaison").Text);
                // Saison du jour, stock moins réservations au-dessus de 0
                C<ToolStripComboBox>(fStock, "cbSaison").Text = "Hiver";
                // Only a remains: b has 2 in stock and 2 set against it, c has 0, and the fourth
                // is a summer tyre.
                C<ToolStripButton>(fStock, "btDispoStock").PerformClick();
                Assert.Equal(new[] { a }, ids());
                Assert.Empty(boites.Textes);
            });
        }

        [Fact]
        public void Le_prix_catalogue_montre_l_age_de_son_tarif_et_le_prix_htva()
        {
            Base.Vider("pneus", "condition");
            // Discounts for MICHELIN by season: 10 % summer, 20 % winter, 30 % all-season.
            Base.Executer("insert into `condition` (marque, remise_ete, remise_hiver, remise_4saisons) values ('MICHELIN', 10, 20, 30)");
            // Tariff dates of one month, eight months and two years ago set the cell colour
            // checked below.
            int recent = Base.Pneus("MICHELIN", "Tourisme", "Hiver", 205, 55, 16, "91", "H", "ALPIN", 100, 4, 0, DateTime.Now.AddMonths(-1).ToString("dd/MM/yyyy"));
            int ancien = Base.Pneus("MICHELIN", "Tourisme", "4 Saisons", 205, 55, 16, "91", "V", "CROSSCLIMATE", 100, 4, 0, DateTime.Now.AddMonths(-8).ToString("dd/MM/yyyy"));
            int perime = Base.Pneus("MICHELIN", "Tourisme", "Eté", 205, 55, 17, "91", "W", "PILOT", 100, 4, 0, DateTime.Now.AddYears(-2).ToString("dd/MM/yyyy"));
            Programme.Avec("patron", "patron", (fBase, boites) =>
            {
                frmStock fStock = Programme.Ouvrir<frmStock>(fBase.btStock);
                // TOUTES keeps tyres of every season in the grid.
                C<ToolStripComboBox>(fStock, "cbSaison").Text = "TOUTES";
                Chercher(fStock, "205 16");
                Chercher(fStock, "205 55 17");
                DataGridView grille = Grille(fStock);
                // Column 20 is the price column, visible for this user; the atelier test expects
                // it hidden.
                Assert.True(grille.Columns[20].Visible);
                Func<int, DataGridViewCell> prix = id =>
                {
                    // Each lookup reloads the grid: 205/55/16 finds the recent and the eight-month
                    // tyres, and the two-year tyre has diameter 17, so it needs a second search.
                    Chercher(fStock, "2055516");
                    if (id == perime) Chercher(fStock, "205 55 17");
                    DataGridViewRow ligne = grille.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells[0].Value) == id);
                    // Hovering the price cell fills its tooltip with the net price and sets its
                    // colour from the tariff age.
                    Programme.Declencher(grille, "OnCellMouseEnter", new DataGridViewCellEventArgs(20, ligne.Index));
                    return ligne.Cells[20];
                };
                // 100 - 20 % (hiver) + 16 de marge (diamètre 16)
                DataGridViewCell cellule = prix(recent);
                // 100 less 20 % is 80, plus 16 gives 96; only the start of the tooltip is fixed.
                Assert.StartsWith("Prix Htva: 96", cellule.ToolTipText);
                Programme.Declencher(grille, "OnCellMouseLeave", new DataGridViewCellEventArgs(20, cellule.RowIndex));
                // A one-month-old tariff leaves no background colour after the mouse leaves.
                Assert.Equal(System.Drawing.Color.Empty, cellule.Style.BackColor);
                // 100 - 30 % (4 saisons) + 16, sur fond pêche : tarif de plus de 6 mois
                cellule = prix(ancien);
                Assert.StartsWith("Prix Htva: 86", cellule.ToolTipText);
                Programme.Declencher(grille, "OnCellMouseLeave", new DataGridViewCellEventArgs(20, cellule.RowIndex));
                // Eight months is past six, so the cell keeps a PeachPuff background.
                Assert.Equal(System.Drawing.Color.PeachPuff, cellule.Style.BackColor);
                // 100 - 10 % (été) + 18 (diamètre 17), sur fond rouge : tarif de plus d'un an
                cellule = prix(perime);
                Assert.StartsWith("Prix Htva: 108", cellule.ToolTipText);
                Programme.Declencher(grille, "OnCellMouseLeave", new DataGridViewCellEventArgs(20, cellule.RowIndex));
                // Two years is past one, so the cell keeps a red background.
                Assert.Equal(System.Drawing.Color.Red, cellule.Style.BackColor);
                Assert.Empty(boites.Textes);
            });
        }

        [Fact]
        public void Les_droits_du_stock_et_de_l_agenda_suivent_le_groupe_qui_reprend_la_main()
        {
            Base.Vider("pneus");
            int id = Base.Pneus("MICHELIN", "Tourisme", "Hiver", 205, 55, 16, "91", "H", "ALPIN", 100, 4);
            // Earlier rows are removed first so the inserts below do not clash on a second run.
            Base.Executer("delete from utilisateur where nom = 'vendeur'");
            Base.Executer("delete from groupe where id = 3");
            Base.Executer("delete from autorisation where gid = 3");
            Base.Executer("insert into groupe (id, nom) values (3, 'Vente')");
            // Group 3 may use clients and invoicing only: no stock, agenda or price display.
            Base.Executer("insert into autorisation (gid, client, stock, agenda, facturation, gardiennage, statistique, aff_prix_tarif, aff_prix_cal) values (3, 1, 0, 0, 1, 0, 0, 0, 0)");
            // The password is stored as frmLogin.Encrypt returns it for "vendeur", so that user
            // can sign in later.
            Base.Executer("insert into utilisateur (nom, mdp, gid, email) values ('vendeur', @p0, 3, 'vendeur@garage.example')", frmLogin.Encrypt("vendeur", "ENCRYPTION_KEY_PLACEHOLDER", true));
            Programme.Avec("patron", "patron", (fBase, boites) =>
            {
                frmStock fStock = Programme.Ouvrir<frmStock>(fBase.btStock);
                Chercher(fStock, "2055516");
                Choisir(Grille(fStock), "id", id);
                // Reserving opens the agenda and closes the stock form, which is why it is opened
                // again just after.
                C<ToolStripButton>(fStock, "btReservation").PerformClick();
                frmAgenda fAgenda = (frmAgenda)Application.OpenForms["frmAgenda"];
                fStock = Programme.Ouvrir<frmStock>(fBase.btStock);
                // Under the first user, prices are shown and adding is allowed.
                Assert.True(fStock.affPrixTarif && fStock.affPrixCal && C<ToolStripButton>(fStock, "btAjtPneus").Enabled);
                // Moving the last action an hour back makes the main form ask for a login again;
                // Ecran.Attendre waits for frmLogin to open.
                fBase.dLastAction = DateTime.Now.AddHours(-1);
                Assert.True(Ecran.Attendre(() => Application.OpenForms["frmLogin"] != null));
                // A different user signs in while the same forms stay open; the asserts that
                // follow expect their rights to switch to group 3 in place.
                Programme.Identifier("vendeur", "vendeur");
                Assert.False(fStock.affPrixTarif || fStock.affPrixCal);
                // Adding, modifying tyres and deleting products are disabled, yet reserving and
                // the stock form itself stay enabled.
                Assert.False(C<ToolStripButton>(fStock, "btAjtPneus").Enabled || C<ToolStripButton>(fStock, "btModPneus").Enabled || C<ToolStripButton>(fStock, "btSupProduit").Enabled);
                Assert.True(C<ToolStripButton>(fStock, "btReservation").Enabled && fStock.Enabled);
                // The open agenda and the main form's stock and agenda buttons are disabled for
                // group 3.
                Assert.False(fAgenda.Enabled);
                Assert.False(fBase.btStock.Enabled || fBase.btAgenda.Enabled);
            });
        }

        [Fact]
        public void Un_pneus_reserve_ouvre_l_agenda_avec_son_texte()
        {
            Base.Vider("pneus");
            int id = Base.Pneus("MICHELIN", "Tourisme", "Hiver", 205, 55, 16, "91", "H", "ALPIN", 100, 4);
            // This user has no tariff price display, so the price column stays hidden.
            Programme.Avec("atelier", "atelier", (fBase, boites) =>
            {
                frmStock fStock = Programme.Ouvrir<frmStock>(fBase.btStock);
                Assert.False(fStock.affPrixTarif);
                Chercher(fStock, "2055516");
                Assert.False(Grille(fStock).Columns[20].Visible);
                Choisir(Grille(fStock), "id", id);
                C<ToolStripButton>(fStock, "btReservation").PerformClick();
                frmAgenda fAgenda = (frmAgenda)Application.OpenForms["frmAgenda"];
                // The agenda receives width, height, diameter, load index, speed index, brand and
                // profile, then the tyre id in brackets.
                Assert.Equal("205 55 16 91 H MICHELIN ALPIN (id:" + id + ")", fAgenda.tbPneus.Text);
                Assert.True(fAgenda.tbQuantite.Enabled);
                // The agenda becomes an MDI child of the main form and the stock form is closed.
                Assert.Same(fBase, fAgenda.MdiParent);
                Assert.Null(Application.OpenForms["frmStock"]);
            });
        }

        [Fact]
        public void Un_produit_est_ajoute_trouve_modifie_puis_supprime()
        {
            Base.Vider("produit");
            Programme.Avec("patron", "patron", (fBase, boites) =>
            {
                frmStock fStock = Programme.Ouvrir<frmStock>(fBase.btStock);
                // Tab 1 holds products and services.
                C<TabControl>(fStock, "tabControlStock").SelectedIndex = 1;
                C<ToolStripButton>(fStock, "btAjtProduit").PerformClick();
                Saisir(fStock, "tbDescription", "montage l'été");
                Saisir(fStock, "tbType", "service");
                Saisir(fStock, "tbPrix", "12,5");
                C<Button>(fStock, "btSauvProduit").PerformClick();
                DataRow produit = Base.Table("select * from produit").Rows.Cast<DataRow>().Single();
                // "montage l'été" is stored as "Montage l été" (first letter upper case,
                // apostrophe turned into a space), the type "service" as "S", stock 0 and price
                // 12.50.
                Assert.Equal(new object[] { "Montage l été", "S", 0, 12.50m }, new object[] { produit["produit"], produit["type"], produit["stock"], produit["prix"] });

                DataGridView grille = C<DataGridView>(fStock, "dgvStockProduit");
                // Inserted directly, so it is in the table but does not match the filter used
                // next.
                Base.Executer("insert into produit (produit, type, stock, prix) values ('Valve', 'P', 50, 3.5)");
                // The filter applies on text change: "pneus" matches nothing, and "ontage" matches
                // inside "Montage", so the match is not only at the start.
                C<ToolStripTextBox>(fStock, "tbProduitOuService").Text = "pneus";
                Assert.Equal(0, grille.Rows.Count);
                C<ToolStripTextBox>(fStock, "tbProduitOuService").Text = "ontage";
                Assert.Equal(1, grille.Rows.Count);
                Choisir(grille, "id", produit["id"]);
                // Choosing the row leaves the filter, and so the single row, in place.
                Assert.Equal(1, grille.Rows.Count);
                C<ToolStripButton>(fStock, "btModProduit").PerformClick();
                // The stored "S" is shown as "Service" in the edit form.
                Assert.Equal("Service", C<TextBox>(fStock, "tbType").Text);
                Saisir(fStock, "tbPrix", "15");
                C<Button>(fStock, "btSauvProduit").PerformClick();
                Assert.Equal(15m, Base.Valeur("select prix from produit where id = @p0", produit["id"]));

                Choisir(grille, "id", produit["id"]);
                C<ToolStripButton>(fStock, "btSupProduit").PerformClick();
                // Only the product inserted directly is left.
                Assert.Equal("Valve", Base.Valeur("select group_concat(produit) from produit"));
                // Exactly one message box text is recorded across the add, edit and delete.
                Assert.Single(boites.Textes);
            });
        }

        [Fact]
        public void L_entree_rapide_ajoute_au_pneus_connu_ou_cree_le_nouveau()
        {
            Base.Vider("pneus");
            int id = Base.Pneus("MICHELIN", "Tourisme", "Hiver", 205, 55, 16, "91", "H", "ALPIN", 100, 4);
            Programme.Avec("atelier", "atelier", (fBase, boites) =>
            {
                frmStock fStock = Programme.Ouvrir<frmStock>(fBase.btStock);
                // Tab 2 is the quick stock entry.
                C<TabControl>(fStock, "tabControlStock").SelectedIndex = 2;
                TextBox marque = C<TextBox>(fStock, "tbMajRapSt_Marque");
                // Entering the brand field fills its autocomplete list from the brands already in
                // stock.
                Programme.Declencher(marque, "OnEnter", EventArgs.Empty);
                Assert.Contains("MICHELIN", marque.AutoCompleteCustomSource.Cast<string>());
                Action<string, string, string> rapide = (profil, largeur, quantite) =>
                {
                    marque.Text = "MICHELIN";
                    // Return in the brand field fills the profile autocomplete for that brand.
                    Programme.Declencher(marque, "OnKeyDown", new KeyEventArgs(Keys.Return));
                    Assert.Contains("ALPIN", C<TextBox>(fStock, "tbMajRapSt_Profil").AutoCompleteCustomSource.Cast<string>());
                    C<TextBox>(fStock, "tbMajRapSt_Profil").Text = profil;
                    C<TextBox>(fStock, "tbMajRapSt_Largeur").Text = largeur;
                    C<TextBox>(fStock, "tbMajRapSt_Hauteur").Text = "55";
                    C<TextBox>(fStock, "tbMajRapSt_Diametre").Text = "16";
                    C<TextBox>(fStock, "tbMajRapSt_IndCharge").Text = "91";
                    C<TextBox>(fStock, "tbMajRapSt_IndVit").Text = "H";
                    C<TextBox>(fStock, "tbMajRapSt_Quantite").Text = quantite;
                    C<Button>(fStock, "btMajRapStock").PerformClick();
                };
                // Every field matches the existing tyre, so 2 is added to its stock of 4, giving
                // 6, the label turns light green and the brand field is cleared for the next
                // entry.
                rapide("ALPIN", "205", "2");
                Assert.Equal(6, Base.Valeur("select stock from pneus where id = @p0", id));
                Assert.Equal(System.Drawing.Color.LightGreen, C<Label>(fStock, "lblMAJRapStock").BackColor);
                Assert.Equal("", marque.Text);
                // PRIMACY in width 215 matches no tyre, so a new row is created with stock 4,
                // making two rows in all.
                rapide("PRIMACY", "215", "4");
                Assert.Equal(4, Base.Valeur("select stock from pneus where profil = 'PRIMACY' and largeur = 215"));
                Assert.Equal(2L, Base.Valeur("select count(*) from pneus"));
                Assert.Empty(boites.Textes);
            });
        }
    }
}
