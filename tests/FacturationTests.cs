/*
 * Drives the invoicing form from start to finish through its controls. Each test seeds the
 * database with Base and opens frmFacturation from the main form's invoicing button inside
 * Programme.Avec. It then sets fields and raises the form's own event methods by name, and checks
 * labels, grid cells, database rows, the generated PDF and its archived copy. Private helpers
 * reproduce user gestures on the grids (ending a cell edit, double-clicking a row, typing into the
 * new row, ticking the discount box), because the form reacts to those events. Tables are emptied
 * with Base.Vider first, so numbers such as 1.year and vehicle ids start from scratch.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GestionCentreMontagePneus.Tests
{
    /// <summary>
    /// frmFacturation : client, véhicule, recherche de produits et de pneus, lignes, totaux,
    /// numérotation, enregistrement, affichage, suppression, impression et documents du jour.
    /// </summary>
    public class FacturationTests
    {
        /// <summary>
        /// Shorthand used for every control lookup below: the form's private field is fetched by
        /// its name through Programme.Champ.
        /// </summary>
        private static T C<T>(frmFacturation f, string nom)
        {
            return Programme.Champ<T>(f, nom);
        }

        /// <summary>
        /// Tape une valeur dans une cellule de la grille des lignes et la quitte.
        /// </summary>
        private static void Cellule(frmFacturation f, int ligne, int colonne, string valeur)
        {
            DataGridView grille = C<DataGridView>(f, "dgvFacture");
            grille.Rows[ligne].Cells[colonne].Value = valeur;
            // The form's recalculation is tied to the end of an edit, so after writing Value the
            // helper raises OnCellEndEdit for the same cell. As the assertions show, column 3 is
            // the quantity, 5 the discount percentage, 6 the sale price and 9 the VAT rate.
            Programme.Declencher(grille, "OnCellEndEdit", new DataGridViewCellEventArgs(colonne, ligne));
        }

        /// <summary>
        /// Un double-clic sur l'en-tête de la ligne, après le clic qui la choisit.
        /// </summary>
        private static void DoubleClic(DataGridView grille, int ligne)
        {
            // CurrentCell and Selected are set first, as a preceding single click would, so the
            // double-click handler finds the intended row current and selected.
            grille.CurrentCell = grille.Rows[ligne].Cells[0];
            grille.Rows[ligne].Selected = true;
            Rectangle r = grille.GetRowDisplayRectangle(ligne, false);
            // The point is 5 pixels in from the row's left edge at mid-height, inside the row
            // header. GetRowDisplayRectangle gives an empty rectangle for a row scrolled out of
            // view, so the helper suits visible rows such as row 0.
            Programme.Declencher(grille, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, r.X + 5, r.Y + r.Height / 2, 0));
        }

        /// <summary>
        /// Tape une valeur dans la ligne vide du bas de la grille des lignes, par son éditeur.
        /// </summary>
        private static void TaperNouvelleLigne(DataGridView grille, int colonne, string valeur)
        {
            // Putting the current cell on NewRowIndex and opening its editor makes the text go
            // through the editing control as typing would, so the grid commits a new row.
            grille.CurrentCell = grille.Rows[grille.NewRowIndex].Cells[colonne];
            grille.BeginEdit(true);
            grille.EditingControl.Text = valeur;
            // Marking the cell dirty makes EndEdit push the editor text into the cell and raise
            // the end-edit event.
            grille.NotifyCurrentCellDirty(true);
            grille.EndEdit();
        }

        /// <summary>
        /// Coche « Afficher Remise » d'une ligne d'un clic, puis passe à sa quantité.
        /// </summary>
        private static void Cocher(DataGridView grille, int ligne)
        {
            grille.CurrentCell = grille.Rows[ligne].Cells[8];
            Rectangle r = grille.GetCellDisplayRectangle(8, ligne, false);
            // Down, up and click at the centre of column 8 reproduce a mouse click on the check
            // box, which the grid's own handling toggles.
            MouseEventArgs clic = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            Programme.Declencher(grille, "OnMouseDown", clic);
            Programme.Declencher(grille, "OnMouseUp", clic);
            Programme.Declencher(grille, "OnMouseClick", clic);
            // Moving the current cell to the quantity column ends the check box edit, so the
            // ticked value is committed before the totals and the save read it.
            grille.CurrentCell = grille.Rows[ligne].Cells[3];
        }

        /// <summary>
        /// Extracts a PDF's text with the external pdftotext tool. -layout keeps columns side by
        /// side, and - sends the text to standard output.
        /// </summary>
        private static string TextePdf(string fichier)
        {
            Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + fichier + "\" -") { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = System.Text.Encoding.UTF8 });
            // The output is read to the end before WaitForExit, which avoids a stall if the tool
            // fills the pipe.
            string texte = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return texte;
        }

        [Fact]
        public void Une_facture_pneus_d_un_nouveau_client_est_enregistree_et_imprimee()
        {
            // Emptying facture makes this the first invoice, so the saved number checked below is
            // 1.year. codepostal gets a single town for the postal code lookup.
            Base.Vider("pneus", "produit", "client", "voiture", "facture", "detailfacture", "codepostal");
            // Only this tyre is kept by id. Its stock of 10 must drop to 6 once 4 are sold.
            int id = Base.Pneus("MICHELIN", "Tourisme", "Hiver", 205, 55, 16, "91", "H", "ALPIN", 100, 10);
            // A second winter tyre lets the season filter return two rows before the brand filter
            // narrows them to one.
            Base.Pneus("PIRELLI", "Tourisme", "Hiver", 195, 65, 15, "91", "T", "SOTTOZERO", 90, 4);
            // Product 1 is the fitting service that appears as the second line when a tyre is
            // picked, as the assertion on row 1 shows.
            Base.Executer("insert into produit (id, produit, type, stock, prix) values (1, 'Montage tourisme', 'S', 0, 15)");
            Base.Executer("insert into codepostal (cp, ville, pays) values ('4000', 'Liège', 'Belgique')");
            Programme.Avec("atelier", "atelier", (fBase, boites) =>
            {
                frmFacturation f = Programme.Ouvrir<frmFacturation>(fBase.btFacturation);
                C<TextBox>(f, "tbNom").Text = "dupont";
                // The name is typed in lower case, and the saved client name is later checked with
                // a capital first letter.
                Programme.Declencher(C<TextBox>(f, "tbNom"), "OnLeave", EventArgs.Empty);
                C<TextBox>(f, "tbPrenom").Text = "jean";
                C<TextBox>(f, "tbAdresse").Text = "rue des Pneus 1";
                C<TextBox>(f, "tbCp").Text = "4000";
                // Validating the postal code fills the country and offers the matching towns as
                // autocompletion for the town field.
                Programme.Declencher(C<TextBox>(f, "tbCp"), "OnValidated", EventArgs.Empty);
                Assert.Equal("Belgique", C<TextBox>(f, "tbPays").Text);
                Assert.Contains("Liège", C<TextBox>(f, "tbVille").AutoCompleteCustomSource.Cast<string>());
                C<TextBox>(f, "tbVille").Text = "Liège";
                C<ComboBox>(f, "cbPlaque").Text = "1-ABC-123";
                C<TextBox>(f, "tbChassis").Text = "VF1AB000123456789";
                C<TextBox>(f, "tbKm").Text = "45000";

                // Recherche des pneus par saison (en stock), marque et dimension
                DataGridView pneus = C<DataGridView>(f, "dgvPneus");
                // Each text change re-filters dgvPneus: summer gives 0 rows, winter 2 and the
                // brand prefix MICH 1.
                C<ComboBox>(f, "cbSaison").Text = "Eté";
                Assert.Equal(0, pneus.Rows.Count);
                C<ComboBox>(f, "cbSaison").Text = "Hiver";
                Assert.Equal(2, pneus.Rows.Count);
                C<TextBox>(f, "tbMarque").Text = "MICH";
                Assert.Equal(1, pneus.Rows.Count);
                // The dimension filter accepts parts separated by spaces (205 and 16) or all three
                // figures run together (2055516). With the brand cleared, the second form still
                // matches only the 205/55/16 tyre.
                C<TextBox>(f, "tbDimension").Text = "205 16";
                Assert.Equal(1, pneus.Rows.Count);
                C<TextBox>(f, "tbMarque").Text = "";
                C<TextBox>(f, "tbDimension").Text = "2055516";
                Assert.Equal(1, pneus.Rows.Count);
                // The double-click adds the tyre line, described as width, ratio, rim, load and
                // speed index, brand and model, followed by the fitting line.
                DoubleClic(pneus, 0);
                DataGridView lignes = C<DataGridView>(f, "dgvFacture");
                Assert.Equal("205 55 16 91H MICHELIN ALPIN", lignes.Rows[0].Cells[2].Value);
                Assert.Equal("Montage tourisme", lignes.Rows[1].Cells[2].Value);
                // Quantity 4 on both lines, so fitting costs 4 × 15 = 60.
                Cellule(f, 0, 3, "4");
                Cellule(f, 1, 3, "4");
                // Prix de vente 85 sur 100 : remise 15 %, affichée
                Cellule(f, 0, 6, "85");
                // Ticking column 8 is what saves aff_rem as oui for the tyre line. The fitting
                // line stays non.
                Cocher(lignes, 0);
                // The amount labels may contain non-breaking spaces. These are swapped for plain
                // spaces so the expected strings can be written with ordinary ones.
                Func<string, string> montant = label => C<Label>(f, label).Text.Replace('\u00a0', ' ');
                // 4 × 85 = 340 plus 60 gives 400 excluding VAT; 21 % of 400 is 84, giving 484 with
                // VAT.
                Assert.Equal("400,00 €", montant("lblTotHtva"));
                Assert.Equal("84,00 €", montant("lblTva21"));
                Assert.Equal("484,00 €", montant("lblTotTvaC"));

                // Saving writes the client, vehicle, invoice and lines, takes the stock, builds
                // and archives the PDF and closes the form, all checked below.
                C<ToolStripButton>(f, "btEnregistrer").PerformClick();
                string numero = "1." + DateTime.Now.Year;
                Assert.Contains("La Facture Pneus n°" + numero + " a bien été sauvegardée", boites.Textes[0]);
                DataRow facture = Base.Table("select * from facture").Rows.Cast<DataRow>().Single();
                Assert.Equal(numero, facture["numero"]);
                Assert.Equal("Dupont", Base.Valeur("select nom from client where id_client = @p0", facture["id_client"]));
                Assert.Equal("1-ABC-123", Base.Valeur("select plaque from voiture where id_voiture = @p0", facture["id_voiture"]));
                // Lines are read in insertion order, so the tyre line with its shown discount
                // comes first.
                Assert.Equal(new object[] { "oui", "non" }, Base.Table("select aff_rem from detailfacture where id_facture = @p0 order by id_detailfacture", facture["id_facture"]).Rows.Cast<DataRow>().Select(r => r[0]));
                Assert.Equal(6, Base.Valeur("select stock from pneus where id = @p0", id));

                // The PDF is read back as text to check that the client block, number, discount
                // and totals are printed.
                string texte = TextePdf("Facture.pdf");
                foreach (string attendu in new[] { "Dupont jean", "rue des Pneus 1", "4000 Liège", numero, "205 55 16 91H MICHELIN ALPIN", "15%", "Montage tourisme", "400,00 €", "84,00 €", "484,00 €" })
                {
                    Assert.Contains(attendu, texte);
                }
                // The archived copy sits in a per-year, per-month folder under pneus and must be
                // byte for byte the same as Facture.pdf.
                Assert.Equal(File.ReadAllBytes("Facture.pdf"), File.ReadAllBytes("c:/dropbox/Facture/" + DateTime.Now.Year + "/pneus/" + DateTime.Now.Month + "/facture_" + numero + ".pdf"));
                // The request to open the printed PDF is expected in documents-ouverts.txt.
                Assert.Contains("./Facture.pdf", File.ReadAllLines("documents-ouverts.txt"));
                // The save confirmation is the only message box shown.
                Assert.Single(boites.Textes);
                Assert.True(f.IsDisposed);
            });
        }

        /// <summary>
        /// Un client avec ses véhicules ; rend son id.
        /// </summary>
        private static int Client(string nom, string prenom, string pays, string tva, params string[] plaques)
        {
            // Every client gets the same address; only name, first name, country and VAT number
            // vary, and the VAT rate and lookup tests depend on those.
            Base.Executer("insert into client (nom, prenom, adresse, cp, ville, pays, tva) values (@p0, @p1, 'Grand-Rue 5', '1000', 'Bruxelles', @p2, @p3)", nom, prenom, pays, tva);
            // The highest id is taken as the id of the row just inserted.
            int id = Convert.ToInt32(Base.Valeur("select max(id_client) from client"));
            foreach (string plaque in plaques)
            {
                // The chassis is a fixed prefix plus the plate without dashes, e.g. 3-CCC-333
                // gives WVWZZZ1KZ3CCC333. The remark Golf shows up in the daily list.
                Base.Executer("insert into voiture (id_client, chassis, plaque, remarque) values (@p0, @p1, @p2, 'Golf')", id, "WVWZZZ1KZ" + plaque.Replace("-", ""), plaque);
            }
            return id;
        }

        private static void Choisir(frmFacturation f, string suggestion)
        {
            TextBox tbNom = C<TextBox>(f, "tbNom");
            // Autocompletion entries begin with the name, then the first name. Single fails the
            // test if no entry, or several, start with the given text.
            tbNom.Text = tbNom.AutoCompleteCustomSource.Cast<string>().Single(s => s.StartsWith(suggestion));
            // Leaving the field loads the chosen client, as a user leaving it would.
            Programme.Declencher(tbNom, "OnLeave", EventArgs.Empty);
        }

        [Fact]
        public void Un_client_connu_et_son_vehicule_se_retrouvent_par_le_nom_et_la_plaque()
        {
            Base.Vider("client", "voiture");
            Client("Martin", "Paul", "Belgique", "", "1-AAA-111", "2-BBB-222");
            Client("Simon", "Anne", "France", "FR 123", "3-CCC-333");
            Programme.Avec("atelier", "atelier", (fBase, boites) =>
            {
                frmFacturation f = Programme.Ouvrir<frmFacturation>(fBase.btFacturation);
                // A client with a single vehicle gets plate and chassis filled at once, and the
                // VAT number copied.
                Choisir(f, "Simon Anne");
                Assert.Equal("Anne", C<TextBox>(f, "tbPrenom").Text);
                Assert.Equal("FR 123", C<TextBox>(f, "tbTva").Text);
                Assert.Equal("3-CCC-333", C<ComboBox>(f, "cbPlaque").Text);
                Assert.Equal("WVWZZZ1KZ3CCC333", C<TextBox>(f, "tbChassis").Text);

                // With two vehicles, both plates are offered in insertion order and no chassis is
                // filled until one is chosen.
                Choisir(f, "Martin Paul");
                ComboBox cbPlaque = C<ComboBox>(f, "cbPlaque");
                Assert.Equal(new[] { "1-AAA-111", "2-BBB-222" }, cbPlaque.Items.Cast<string>());
                Assert.Equal("", C<TextBox>(f, "tbChassis").Text);
                // Choosing an item sets the chassis and the vehicle id the invoice will use.
                cbPlaque.SelectedIndex = 1;
                Assert.Equal("WVWZZZ1KZ2BBB222", C<TextBox>(f, "tbChassis").Text);
                Assert.Equal(Base.Valeur("select id_voiture from voiture where plaque = '2-BBB-222'"), f.idVehicule);

                // An unknown plate, typed and validated, resets the vehicle id to 0 and clears the
                // chassis.
                cbPlaque.Text = "9-ZZZ-999";
                Programme.Declencher(cbPlaque, "OnValidated", EventArgs.Empty);
                Assert.Equal(0, f.idVehicule);
                Assert.Equal("", C<TextBox>(f, "tbChassis").Text);
                // A known plate typed by hand is found again without going through the list.
                cbPlaque.Text = "1-AAA-111";
                Programme.Declencher(cbPlaque, "OnValidated", EventArgs.Empty);
                Assert.Equal("WVWZZZ1KZ1AAA111", C<TextBox>(f, "tbChassis").Text);
                Assert.Empty(boites.Textes);
            });
        }

        [Fact]
        public void Les_lignes_suivent_quantite_prix_et_remise_et_la_tva_se_repartit()
        {
            Base.Vider("produit", "client", "voiture");
            Base.Executer("insert into produit (id, produit, type, stock, prix) values (1, 'Montage tourisme', 'S', 0, 15), (7, 'Valve', 'P', 50, 120), (8, 'Equilibrage', 'S', 0, 100)");
            Client("Simon", "Anne", "France", "FR 123");
            Programme.Avec("atelier", "atelier", (fBase, boites) =>
            {
                frmFacturation f = Programme.Ouvrir<frmFacturation>(fBase.btFacturation);
                DataGridView produits = C<DataGridView>(f, "dgvProduitService");
                DataGridView lignes = C<DataGridView>(f, "dgvFacture");
                Func<string, string> montant = label => C<Label>(f, label).Text.Replace('\u00a0', ' ');
                // Recherche par nom (sans chiffre) ou par id
                C<TextBox>(f, "tbProduitService").Text = "e";
                Assert.Equal(3, produits.Rows.Count);
                // '7' is read as an id and returns only Valve.
                C<TextBox>(f, "tbProduitService").Text = "7";
                Assert.Equal("Valve", produits.Rows.Cast<DataGridViewRow>().Single().Cells[1].Value);
                DoubleClic(produits, 0);
                C<TextBox>(f, "tbProduitService").Text = "Equilibrage";
                DoubleClic(produits, 0);
                // Un client belge paie 21 %
                Assert.Equal(new object[] { "7", "Valve", "120,00", "120,00", "0", "non", "21" },
                    new[] { 1, 2, 4, 6, 7, 8, 9 }.Select(c => lignes.Rows[0].Cells[c].Value).ToArray());

                // Cells read above: 1 id, 2 description, 4 unit price, 6 sale price, 7 total, 8
                // discount shown, 9 VAT rate. Quantity 2 makes the total 2 × 120 = 240, held as a
                // double.
                Cellule(f, 0, 3, "2");
                Assert.Equal(240d, lignes.Rows[0].Cells[7].Value);
                // Remise 12,5 % : prix de vente 105
                Cellule(f, 0, 5, "12.5");
                Assert.Equal("105", lignes.Rows[0].Cells[6].Value);
                // The discount is typed with a dot: 120 less 12.5 % is 105, and 2 × 105 gives 210.
                Assert.Equal(210d, lignes.Rows[0].Cells[7].Value);
                // Prix de vente 85 sur 100 : remise 15 %
                Cellule(f, 1, 3, "1");
                Cellule(f, 1, 6, "85");
                Assert.Equal("15", lignes.Rows[1].Cells[5].Value);
                // 210 + 85 = 295 excluding VAT, both at 21 %, so the VAT is 61,95.
                Assert.Equal("295,00 €", montant("lblTotHtva"));
                Assert.Equal("61,95 €", montant("lblTva21"));
                // Une ligne à 6 %, une autre tapée par son id, à 0 %
                lignes.Rows[1].Cells[9].Value = "6";
                // The new rate reaches the totals only once the end-edit event is raised.
                Programme.Declencher(lignes, "OnCellEndEdit", new DataGridViewCellEventArgs(9, 1));
                // Typing id 1 in the id column of the empty bottom row makes the form fill that
                // line as product 1.
                TaperNouvelleLigne(lignes, 1, "1");
                // The form is given time to fill the new row before its description is checked,
                // instead of asserting straight away.
                Assert.True(Ecran.Attendre(() => "Montage tourisme".Equals(lignes.Rows[2].Cells[2].Value)));
                Cellule(f, 2, 3, "4");
                lignes.Rows[2].Cells[9].Value = "0";
                Programme.Declencher(lignes, "OnCellEndEdit", new DataGridViewCellEventArgs(9, 2));
                // 210 at 21 %, 85 at 6 % and 4 × 15 = 60 at 0 % give 355 excluding VAT, VAT of
                // 44,10 and 5,10, and 404,20 in all.
                Assert.Equal("355,00 €", montant("lblTotHtva"));
                Assert.Equal("44,10 €", montant("lblTva21"));
                Assert.Equal("5,10 €", montant("lblTva6"));
                Assert.Equal("404,20 €", montant("lblTotTvaC"));

                // Un client étranger avec un numéro de TVA paie 0 %
                Choisir(f, "Simon Anne");
                C<TextBox>(f, "tbProduitService").Text = "7";
                DoubleClic(produits, 0);
                // The new Valve line is row 3, and it takes rate 0 because the chosen client is
                // French and has a VAT number.
                Assert.Equal("0", lignes.Rows[3].Cells[9].Value);
                // Starting a new document clears client, number and lines. Only the grid's empty
                // new row remains, hence a count of 1.
                C<ToolStripButton>(f, "btNouveauDocument").PerformClick();
                Assert.Equal("", C<TextBox>(f, "tbNom").Text + C<TextBox>(f, "tbNumero").Text);
                Assert.Equal(1, lignes.Rows.Count);
                Assert.Empty(boites.Textes);
            });
        }

        [Fact]
        public void La_numerotation_suit_la_graine_et_le_dernier_document_de_chaque_serie()
        {
            int an = DateTime.Now.Year;
            Programme.Avec("atelier", "atelier", (fBase, boites) =>
            {
                frmFacturation f = Programme.Ouvrir<frmFacturation>(fBase.btFacturation);
                // Each call empties the series table and, when a last document is given, adds it
                // plus a Tmp99 row with no numeric form. It then sets the form's seed field,
                // NumFacture or NumMecanique, and asks for a number. The expected numbers ignore
                // the Tmp99 row.
                Func<string, string, string, string> numero = (table, graine, dernier) =>
                {
                    Base.Vider(table);
                    if (dernier != null)
                    {
                        Base.Executer("insert into " + table + " (numero, date) values (@p0, now()), ('Tmp99', now())", dernier);
                    }
                    Programme.Fixer(f, table == "facture" ? "NumFacture" : "NumMecanique", graine);
                    C<ToolStripButton>(f, "btNumero").PerformClick();
                    return C<TextBox>(f, "tbNumero").Text;
                };
                // Graine de l'année : après le dernier document, sauf si elle est devant
                Assert.Equal("13." + an, numero("facture", "5." + an, "12." + an));
                Assert.Equal("50." + an, numero("facture", "50." + an, "12." + an));
                // Graine d'une année passée : après le dernier document de l'année, sinon 1
                Assert.Equal("13." + an, numero("facture", "5." + (an - 1), "12." + an));
                Assert.Equal("1." + an, numero("facture", "5." + (an - 1), "12." + (an - 1)));
                // Table vide
                Assert.Equal("5." + an, numero("facture", "5." + an, null));
                // A past-year seed with no documents restarts at 1.
                Assert.Equal("1." + an, numero("facture", "5." + (an - 1), null));

                // Index 1 of the document choice switches to the mechanics series, whose numbers
                // are written year first, as year.number.
                C<ToolStripComboBox>(f, "cbDocument").SelectedIndex = 1;
                Assert.Equal("Facture Mécanique Vide", C<ToolStripButton>(f, "btNouveauDocument").Text);
                // Same rules as invoices: last document 12 of this year gives 13, while seed and
                // documents from last year restart at 1.
                Assert.Equal(an + ".13", numero("mecanique", an + ".5", an + ".12"));
                Assert.Equal(an + ".1", numero("mecanique", (an - 1) + ".5", (an - 1) + ".12"));
                Assert.Empty(boites.Textes);
            });
        }

        [Fact]
        public void Une_facture_pneus_modifiee_puis_supprimee_rend_son_stock()
        {
            Base.Vider("pneus", "produit", "client", "voiture", "facture", "detailfacture");
            // Stock 10, so the two saves and the deletion below move it 10 → 6 → 7 → 10.
            int id = Base.Pneus("PIRELLI", "Camionnette", "Hiver", 215, 65, 16, "109", "R", "CARRIER", 150, 10);
            Client("Martin", "Paul", "Belgique", "", "1-AAA-111");
            string numero = "1." + DateTime.Now.Year;
            // Archive path for this number, in the pneus folder of the current year and month.
            string archive = "c:/dropbox/Facture/" + DateTime.Now.Year + "/pneus/" + DateTime.Now.Month + "/facture_" + numero + ".pdf";
            Programme.Avec("atelier", "atelier", (fBase, boites) =>
            {
                frmFacturation f = Programme.Ouvrir<frmFacturation>(fBase.btFacturation);
                Choisir(f, "Martin Paul");
                C<TextBox>(f, "tbDimension").Text = "215 65 16";
                // The dimension filter alone leaves the single tyre on row 0.
                DoubleClic(C<DataGridView>(f, "dgvPneus"), 0);
                Cellule(f, 0, 3, "4");
                C<ToolStripButton>(f, "btEnregistrer").PerformClick();
                Assert.Equal(6, Base.Valeur("select stock from pneus where id = @p0", id));
                Assert.True(File.Exists(archive));

                // Saving closed the form, so it is reopened and the invoice fetched by its number.
                f = Programme.Ouvrir<frmFacturation>(fBase.btFacturation);
                C<ToolStripTextBox>(f, "tbNumeroDocument").Text = numero;
                C<ToolStripButton>(f, "btAfficher").PerformClick();
                Assert.Equal("Martin", C<TextBox>(f, "tbNom").Text);
                Assert.Equal("1-AAA-111", C<ComboBox>(f, "cbPlaque").Text);
                Assert.Equal("4", C<DataGridView>(f, "dgvFacture").Rows[0].Cells[3].Value);
                // Lowering a saved quantity from 4 to 3 returns only the difference, 1, to stock.
                Cellule(f, 0, 3, "3");
                C<ToolStripButton>(f, "btEnregistrer").PerformClick();
                Assert.Contains("La facture Pneus n°" + numero + " a bien été sauvegardée", boites.Textes.Last());
                Assert.Equal(7, Base.Valeur("select stock from pneus where id = @p0", id));
                Assert.Equal(3, Base.Valeur("select quantite from detailfacture"));

                // Deletion asks for confirmation, and the answer Yes lets it go ahead.
                boites.Reponse = DialogResult.Yes;
                C<ToolStripButton>(f, "btSupprimer").PerformClick();
                Assert.Contains("Le document n°" + numero + " a bien été supprimé", boites.Textes.Last());
                // Deletion returns the 3 still billed, bringing stock back to 10, and removes the
                // invoice, its lines and the archived PDF.
                Assert.Equal(10, Base.Valeur("select stock from pneus where id = @p0", id));
                Assert.Equal(0L, Base.Valeur("select count(*) from facture"));
                Assert.Equal(0L, Base.Valeur("select count(*) from detailfacture"));
                Assert.False(File.Exists(archive));
                Assert.Equal("", C<TextBox>(f, "tbNom").Text);
                // Two save confirmations, the deletion question and the deletion notice.
                Assert.Equal(4, boites.Textes.Count);
            });
        }

        [Fact]
        public void Une_facture_sans_ligne_s_affiche_avec_son_vehicule_recoit_ses_lignes_et_se_supprime()
        {
            Base.Vider("produit", "client", "voiture", "facture", "detailfacture");
            // Valve has 50 in stock, so selling 2 leaves 48.
            Base.Executer("insert into produit (id, produit, type, stock, prix) values (7, 'Valve', 'P', 50, 120)");
            // Les véhicules d'id 1 à 4 ; la première facture est celle du véhicule 4
            int client = Client("Martin", "Paul", "Belgique", "", "1-AAA-111", "2-BBB-222", "3-CCC-333", "4-DDD-444");
            string an = DateTime.Now.Year.ToString();
            // Invoice 1 points at vehicle 4 and has no lines; invoice 2 has vehicle 0, matching
            // none of the inserted vehicles.
            Base.Executer("insert into facture (numero, date, id_client, id_voiture, km) values (@p0, curdate(), @p1, 4, '1000'), (@p2, curdate(), @p1, 0, '0')", "1." + an, client, "2." + an);
            Programme.Avec("atelier", "atelier", (fBase, boites) =>
            {
                frmFacturation f = Programme.Ouvrir<frmFacturation>(fBase.btFacturation);
                C<ToolStripTextBox>(f, "tbNumeroDocument").Text = "1." + an;
                C<ToolStripButton>(f, "btAfficher").PerformClick();
                // An invoice without lines still loads its vehicle when displayed.
                Assert.Equal("4-DDD-444", C<ComboBox>(f, "cbPlaque").Text);
                C<TextBox>(f, "tbProduitService").Text = "7";
                DoubleClic(C<DataGridView>(f, "dgvProduitService"), 0);
                Cellule(f, 0, 3, "2");
                // Saving adds the line to the existing invoice and takes it from stock.
                C<ToolStripButton>(f, "btEnregistrer").PerformClick();
                Assert.Contains("La facture Pneus n°1." + an + " a bien été sauvegardée", boites.Textes.Last());
                Assert.Equal(2, Base.Valeur("select quantite from detailfacture"));
                Assert.Equal(48, Base.Valeur("select stock from produit where id = 7"));

                // Le dossier d'archive du mois, d'où la suppression retire le PDF
                Directory.CreateDirectory("c:/dropbox/Facture/" + an + "/pneus/" + DateTime.Now.Month);
                // Invoice 2 has no vehicle and no lines; it must still display and delete while
                // invoice 1 stays.
                C<ToolStripTextBox>(f, "tbNumeroDocument").Text = "2." + an;
                C<ToolStripButton>(f, "btAfficher").PerformClick();
                boites.Reponse = DialogResult.Yes;
                C<ToolStripButton>(f, "btSupprimer").PerformClick();
                Assert.Contains("Le document n°2." + an + " a bien été supprimé", boites.Textes.Last());
                Assert.Equal("1." + an, Base.Valeur("select group_concat(numero) from facture"));
            });
        }

        [Fact]
        public void Une_facture_mecanique_est_enregistree_listee_du_jour_affichee_et_supprimee()
        {
            Base.Vider("produit", "client", "voiture", "mecanique", "detailmecanique");
            // The description is longer than its PDF column, so the printout has to wrap it.
            string description = "Diagnostic complet du train avant avec contrôle de la géométrie, des rotules et des amortisseurs";
            Base.Executer("insert into produit (id, produit, type, stock, prix) values (8, @p0, 'S', 0, 100)", description);
            Client("Martin", "Paul", "Belgique", "", "1-AAA-111");
            // Mechanics invoices are numbered year.number and archived under mecanique.
            string numero = DateTime.Now.Year + ".1";
            string archive = "c:/dropbox/Facture/" + DateTime.Now.Year + "/mecanique/" + DateTime.Now.Month + "/facture_" + numero + ".pdf";
            Programme.Avec("atelier", "atelier", (fBase, boites) =>
            {
                frmFacturation f = Programme.Ouvrir<frmFacturation>(fBase.btFacturation);
                // The mechanics series is selected before the client and lines are entered.
                C<ToolStripComboBox>(f, "cbDocument").SelectedIndex = 1;
                Choisir(f, "Martin Paul");
                C<TextBox>(f, "tbProduitService").Text = "8";
                DoubleClic(C<DataGridView>(f, "dgvProduitService"), 0);
                // 2 × 100 = 200 excluding VAT, plus 42 VAT at 21 %, gives 242 with VAT.
                Cellule(f, 0, 3, "2");
                C<ToolStripButton>(f, "btEnregistrer").PerformClick();
                Assert.Contains("La Facture Mécanique n°" + numero + " a bien été sauvegardé", boites.Textes[0]);
                Assert.Equal(1L, Base.Valeur("select count(*) from detailmecanique"));
                Assert.Contains("./Mecanique.pdf", File.ReadAllLines("documents-ouverts.txt"));
                Assert.Equal(File.ReadAllBytes("Mecanique.pdf"), File.ReadAllBytes(archive));
                string texte = TextePdf("Mecanique.pdf");
                foreach (string attendu in new[] { "Martin Paul", "1-AAA-111", numero, "200,00 €", "42,00 €", "242,00 €" })
                {
                    Assert.Contains(attendu, texte);
                }
                // La description plus large que la colonne passe à la ligne
                Assert.DoesNotContain(description, texte);
                // Lines are trimmed. From the first wrapped line, the text runs until a blank
                // line. On each line, the part before a run of two spaces is the description
                // column; the rest belongs to other -layout columns. Joined with single spaces,
                // these pieces must give back the description.
                string[] lignes = texte.Split('\n').Select(l => l.Trim()).ToArray();
                int debut = Array.FindIndex(lignes, l => l.StartsWith("Diagnostic complet"));
                Assert.Equal(description, string.Join(" ", lignes.Skip(debut).TakeWhile(l => l != "").Select(l => l.Split(new[] { "  " }, StringSplitOptions.RemoveEmptyEntries)[0])));

                f = Programme.Ouvrir<frmFacturation>(fBase.btFacturation);
                C<ToolStripComboBox>(f, "cbDocument").SelectedIndex = 1;
                // The daily list opens as a separate form, found through Application.OpenForms,
                // with one row per document and a total row.
                C<ToolStripButton>(f, "btDocumentJour").PerformClick();
                DataGridView jour = ((frmDocumentJour)Application.OpenForms["frmDocumentJour"]).dgvListeDocument;
                Assert.Equal(2, jour.Rows.Count);
                // Columns 0 to 5 hold the number, today's date as dd/MM/yyyy, name, first name,
                // vehicle remark and plate.
                Assert.Equal(new object[] { numero, DateTime.Now.ToString("dd/MM/yyyy"), "Martin", "Paul", "Golf", "1-AAA-111" }, Enumerable.Range(0, 6).Select(c => jour.Rows[0].Cells[c].Value).ToArray());
                // The total row carries its label in column 7 and 242,00 in column 8, with columns
                // 0 to 6 empty.
                Assert.Equal(new object[] { "Total :", "242,00" }, new[] { jour.Rows[1].Cells[7].Value, jour.Rows[1].Cells[8].Value });
                Assert.All(Enumerable.Range(0, 7), c => Assert.Null(jour.Rows[1].Cells[c].Value));

                C<ToolStripTextBox>(f, "tbNumeroDocument").Text = numero;
                // Pressing Enter in the number box displays the document, like btAfficher does.
                Programme.Touche(C<ToolStripTextBox>(f, "tbNumeroDocument").Control, '\r');
                Assert.Equal(description, C<DataGridView>(f, "dgvFacture").Rows[0].Cells[2].Value);
                boites.Reponse = DialogResult.Yes;
                // Deleting a mechanics invoice empties mecanique and detailmecanique and removes
                // its archived PDF.
                C<ToolStripButton>(f, "btSupprimer").PerformClick();
                Assert.Equal(0L, Base.Valeur("select count(*) from mecanique"));
                Assert.Equal(0L, Base.Valeur("select count(*) from detailmecanique"));
                Assert.False(File.Exists(archive));
            });
        }
    }
}
