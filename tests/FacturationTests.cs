using System;
using System.Data;
using System.Diagnostics;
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
            Programme.Declencher(grille, "OnCellEndEdit", new DataGridViewCellEventArgs(colonne, ligne));
        }

        private static void DoubleClic(DataGridView grille, int ligne)
        {
            grille.CurrentCell = grille.Rows[ligne].Cells[0];
            grille.Rows[ligne].Selected = true;
            Programme.Declencher(grille, "OnRowHeaderMouseDoubleClick", new DataGridViewCellMouseEventArgs(-1, ligne, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
        }

        private static string TextePdf(string fichier)
        {
            Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + fichier + "\" -") { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = System.Text.Encoding.UTF8 });
            string texte = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return texte;
        }

        [Fact]
        public void Une_facture_pneus_d_un_nouveau_client_est_enregistree_et_imprimee()
        {
            Base.Vider("pneus", "produit", "client", "voiture", "facture", "detailfacture", "codepostal");
            int id = Base.Pneus("MICHELIN", "Tourisme", "Hiver", 205, 55, 16, "91", "H", "ALPIN", 100, 10);
            Base.Executer("insert into produit (id, produit, type, stock, prix) values (1, 'Montage tourisme', 'S', 0, 15)");
            Base.Executer("insert into codepostal (cp, ville, pays) values ('4000', 'Liège', 'Belgique')");
            Programme.Avec("atelier", "atelier", (fBase, boites) =>
            {
                frmFacturation f = Programme.Ouvrir<frmFacturation>(fBase.btFacturation);
                C<TextBox>(f, "tbNom").Text = "dupont";
                Programme.Declencher(C<TextBox>(f, "tbNom"), "OnLeave", EventArgs.Empty);
                C<TextBox>(f, "tbPrenom").Text = "jean";
                C<TextBox>(f, "tbAdresse").Text = "rue des Pneus 1";
                C<TextBox>(f, "tbCp").Text = "4000";
                Programme.Declencher(C<TextBox>(f, "tbCp"), "OnValidated", EventArgs.Empty);
                Assert.Equal("Belgique", C<TextBox>(f, "tbPays").Text);
                Assert.Contains("Liège", C<TextBox>(f, "tbVille").AutoCompleteCustomSource.Cast<string>());
                C<TextBox>(f, "tbVille").Text = "Liège";
                C<ComboBox>(f, "cbPlaque").Text = "1-ABC-123";
                C<TextBox>(f, "tbChassis").Text = "VF1AB000123456789";
                C<TextBox>(f, "tbKm").Text = "45000";

                C<TextBox>(f, "tbDimension").Text = "2055516";
                DataGridView pneus = C<DataGridView>(f, "dgvPneus");
                Assert.Equal(1, pneus.Rows.Count);
                DoubleClic(pneus, 0);
                DataGridView lignes = C<DataGridView>(f, "dgvFacture");
                Assert.Equal("205 55 16 91H MICHELIN ALPIN", lignes.Rows[0].Cells[2].Value);
                Assert.Equal("Montage tourisme", lignes.Rows[1].Cells[2].Value);
                Cellule(f, 0, 3, "4");
                Cellule(f, 1, 3, "4");
                Func<string, string> montant = label => C<Label>(f, label).Text.Replace('\u00a0', ' ');
                Assert.Equal("460,00 €", montant("lblTotHtva"));
                Assert.Equal("96,60 €", montant("lblTva21"));
                Assert.Equal("556,60 €", montant("lblTotTvaC"));

                C<ToolStripButton>(f, "btEnregistrer").PerformClick();
                string numero = "1." + DateTime.Now.Year;
                Assert.Contains("La Facture Pneus n°" + numero + " a bien été sauvegardée", boites.Textes[0]);
                DataRow facture = Base.Table("select * from facture").Rows.Cast<DataRow>().Single();
                Assert.Equal(numero, facture["numero"]);
                Assert.Equal("Dupont", Base.Valeur("select nom from client where id_client = @p0", facture["id_client"]));
                Assert.Equal("1-ABC-123", Base.Valeur("select plaque from voiture where id_voiture = @p0", facture["id_voiture"]));
                Assert.Equal(2L, Base.Valeur("select count(*) from detailfacture where id_facture = @p0", facture["id_facture"]));
                Assert.Equal(6, Base.Valeur("select stock from pneus where id = @p0", id));

                string texte = TextePdf("Facture.pdf");
                foreach (string attendu in new[] { "Dupont jean", "rue des Pneus 1", "4000 Liège", numero, "205 55 16 91H MICHELIN ALPIN", "Montage tourisme", "460,00 €", "96,60 €", "556,60 €" })
                {
                    Assert.Contains(attendu, texte);
                }
                Assert.Equal(File.ReadAllBytes("Facture.pdf"), File.ReadAllBytes("c:/dropbox/Facture/" + DateTime.Now.Year + "/pneus/" + DateTime.Now.Month + "/facture_" + numero + ".pdf"));
                Assert.Contains("./Facture.pdf", File.ReadAllLines("documents-ouverts.txt"));
                Assert.Single(boites.Textes);
                Assert.True(f.IsDisposed);
            });
        }
    }
}
