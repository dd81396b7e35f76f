/*
 * End-to-end tests. Each one starts frmBase on the shared UI thread, types credentials into
 * frmLogin, then checks window and button states, captured message-box texts and rows of the test
 * database. Tests that prepare or read tables do so through Base directly, outside the program.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using Xunit;

namespace GestionCentreMontagePneus.Tests
{
    /// <summary>
    /// Démarrage, identification (frmLogin sur frmBase), verrouillage après inactivité, connexion
    /// à la base et purge du log.
    /// </summary>
    public class BaseTests
    {
        [Fact]
        public void Atelier_entre_et_les_boutons_suivent_son_groupe()
        {
            // The Atelier group gets the five daily modules and the users module, but neither
            // statistics nor configuration, and logging in shows no message box.
            Programme.Avec("atelier", "atelier", (fBase, boites) =>
            {
                Assert.Null(Application.OpenForms["frmLogin"]);
                Assert.True(fBase.Enabled);
                Assert.Equal("Atelier", fBase.UserGroup);
                Assert.True(fBase.btClient.Enabled && fBase.btStock.Enabled && fBase.btAgenda.Enabled && fBase.btFacturation.Enabled && fBase.btGardiennage.Enabled);
                Assert.False(fBase.btStatistique.Enabled);
                Assert.True(fBase.btUtilisateur.Enabled);
                Assert.False(fBase.btConfiguration.Enabled);
                Assert.Empty(boites.Textes);
            });
        }

        [Fact]
        public void Administrateur_a_tous_les_modules_sauf_les_utilisateurs()
        {
            // Droit returns true for Administrateur without a query, so the users button staying
            // off is decided outside Droit.
            Programme.Avec("patron", "patron", (fBase, boites) =>
            {
                Assert.Equal("Administrateur", fBase.UserGroup);
                Assert.True(fBase.btStatistique.Enabled && fBase.btConfiguration.Enabled && fBase.btStock.Enabled);
                Assert.False(fBase.btUtilisateur.Enabled);
            });
        }

        [Fact]
        public void Un_mauvais_mot_de_passe_et_Administrateur_sont_refuses()
        {
            Programme.AuLogin((fBase, boites) =>
            {
                // Before any identification the main window itself is disabled.
                Assert.False(fBase.Enabled);
                Programme.Identifier("atelier", "faux");
                Programme.Identifier("Administrateur", "atelier");
                // Each refusal shows exactly one invalid-password box: one for a wrong password,
                // and one for the group name Administrateur used as a user name.
                Assert.Equal(2, boites.Textes.FindAll(t => t.Contains("mot de passe non valide")).Count);
                Assert.NotNull(Application.OpenForms["frmLogin"]);
                Assert.False(fBase.Enabled || fBase.btStock.Enabled);
            });
        }

        [Fact]
        public void Apres_le_delai_le_login_revient_sur_les_fenetres_ouvertes()
        {
            Programme.Avec("atelier", "atelier", (fBase, boites) =>
            {
                frmStock fStock = Programme.Ouvrir<frmStock>(fBase.btStock);
                // Backdating dLastAction by 16 minutes lets the next timer tick pass the
                // configured delay, as long as that delay is under 16 minutes; Attendre polls for
                // up to 10 s.
                fBase.dLastAction = DateTime.Now.AddMinutes(-16);
                Assert.True(Ecran.Attendre(() => Application.OpenForms["frmLogin"] != null));
                // While the login is back, open modules are disabled and minimized; identifying
                // again enables them.
                Assert.False(fStock.Enabled);
                Assert.Equal(FormWindowState.Minimized, fStock.WindowState);
                Programme.Identifier("atelier", "atelier");
                Assert.True(fStock.Enabled);
                Assert.Null(Application.OpenForms["frmLogin"]);
            });
        }

        [Fact]
        public void Le_login_revenu_et_ferme_sans_identification_coupe_tous_les_modules()
        {
            Programme.Avec("patron", "patron", (fBase, boites) =>
            {
                fBase.dLastAction = DateTime.Now.AddMinutes(-16);
                Assert.True(Ecran.Attendre(() => Application.OpenForms["frmLogin"] != null));
                // Closing the returned login without identifying leaves the main window enabled
                // but switches off all eight buttons, even for Administrateur.
                Application.OpenForms["frmLogin"].Close();
                Assert.True(fBase.Enabled);
                Assert.False(fBase.btClient.Enabled || fBase.btStock.Enabled || fBase.btAgenda.Enabled || fBase.btFacturation.Enabled
                    || fBase.btGardiennage.Enabled || fBase.btStatistique.Enabled || fBase.btUtilisateur.Enabled || fBase.btConfiguration.Enabled);
            });
        }

        [Fact]
        public void Sans_base_joignable_l_erreur_de_connexion_est_montree()
        {
            ConnectionStringSettings principale = ConfigurationManager.ConnectionStrings["cStringDBprim"];
            string chaine = principale.ConnectionString;
            Programme.AuLogin((fBase, boites) =>
            {
                try
                {
                    // Aucun serveur n'écoute sur ce port
                    principale.ConnectionString = chaine.Replace("Port=3306", "Port=1");
                    Programme.Identifier("atelier", "atelier");
                }
                finally
                {
                    // Restored in finally so the shared settings object does not keep port 1 for
                    // the following tests, even if Identifier throws.
                    principale.ConnectionString = chaine;
                }
                Assert.Contains(boites.Textes, t => t.Contains("Erreur lors de la connexion à la base de données"));
                Assert.NotNull(Application.OpenForms["frmLogin"]);
            });
        }

        [Fact]
        public void Le_dernier_id_est_celui_de_sa_propre_insertion()
        {
            Base.Vider("client");
            Mysql mSql = new Mysql();
            mSql.insdata("insert into client (nom) values ('Premier')");
            // Un autre poste ajoute un client entre-temps
            Base.Executer("insert into client (nom) values ('Second')");
            // Another connection inserts Second after Premier, so an id taken as the table's
            // maximum would be Second's; lastid must give back the id of mSql's own insert.
            Assert.Equal(Base.Valeur("select id_client from client where nom = 'Premier'"), mSql.lastid("id_client", "client"));
        }

        [Fact]
        public void Le_demarrage_purge_le_log_ancien_et_garde_le_recent()
        {
            Base.Vider("logging");
            // Rows aged 31 and 29 days are expected to fall on either side of the purge age that
            // frmBase reads from purge_log_jour at Load.
            Base.Executer("insert into logging (date, type, commentaire) values (@p0, 'COM', 'ancien'), (@p1, 'COM', 'recent')",
                DateTime.Now.AddDays(-31), DateTime.Now.AddDays(-29));
            Programme.Avec("atelier", "atelier", (fBase, boites) =>
            {
                // count(*) comes back as a 64-bit integer, hence 0L and 1L; Assert.Equal on
                // objects would not match an int.
                Assert.Equal(0L, Base.Valeur("select count(*) from logging where commentaire = 'ancien'"));
                Assert.Equal(1L, Base.Valeur("select count(*) from logging where commentaire = 'recent'"));
                // Chaque requête est tracée
                Assert.Equal(1L, Base.Valeur("select count(*) from logging where type = 'CON' and commentaire like '%atelier'"));
            });
        }
    }
}
