/*
 * Exercises the login form's password reset and its environment switch through Programme.AuLogin,
 * which supplies the main form and the recorded message boxes while frmLogin is open. Envoyer
 * drives the reset by typing a user name, raising the leave event and clicking the reset link. The
 * first test then reads the newest mail file, extracts the eight-character password and logs in
 * with it. The environment test checks the value written to the program's configuration and
 * restores PROD whatever happens.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace GestionCentreMontagePneus.Tests
{
    /// <summary>
    /// frmLogin : nouveau mot de passe par mail (remplaçant SMTP de stubs/smtp) et choix de
    /// l'environnement.
    /// </summary>
    public class LoginTests
    {
        /// <summary>
        /// Folder where each sent mail lands as a file; the tests count its files or read the
        /// newest one.
        /// </summary>
        private const string courrier = "/var/lib/smtp-remplacant/courrier";

        private static void Envoyer(frmLogin fLogin, string utilisateur)
        {
            fLogin.tbUtilisateur.Text = utilisateur;
            // Leaving the field lets the form take the name before the link is clicked.
            Programme.Declencher(fLogin.tbUtilisateur, "OnLeave", EventArgs.Empty);
            LinkLabel lien = Programme.Champ<LinkLabel>(fLogin, "llNouveauMdp");
            // Raising OnLinkClicked with the link's first Link runs the same handler as a click on
            // it.
            Programme.Declencher(lien, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(lien.Links[0]));
        }

        [Fact]
        public void Un_nouveau_mot_de_passe_arrive_par_mail_et_permet_d_entrer()
        {
            // The user is recreated with a known email and a dummy password, so the reset has
            // something to replace.
            Base.Executer("delete from utilisateur where nom = 'mecano'");
            Base.Executer("insert into utilisateur (nom, mdp, gid, email) values ('mecano', 'x', 2, 'mecano@garage.example')");
            Programme.AuLogin((fBase, boites) =>
            {
                // One second of slack, so a mail file stamped at the very start of the reset still
                // passes the time filter.
                DateTime debut = DateTime.Now.AddSeconds(-1);
                Envoyer((frmLogin)Application.OpenForms["frmLogin"], "mecano");
                Assert.Contains("Un email contenant votre nouveau mot de passe", boites.Textes.Single());
                FileInfo mail = new DirectoryInfo(courrier).GetFiles().Where(f => f.LastWriteTime >= debut).OrderBy(f => f.LastWriteTime).Last();
                string texte = File.ReadAllText(mail.FullName);
                Assert.Contains("mecano@garage.example", texte);
                // The password is eight letters or digits. If the text does not match, Groups[1]
                // is empty and the next assertion fails.
                string mdp = Regex.Match(texte, "Le nouveau mot de passe pour mecano est ([0-9A-Za-z]{8})").Groups[1].Value;
                // The database keeps the encrypted form of the new password, not the clear text.
                Assert.Equal(frmLogin.Encrypt(mdp, "ENCRYPTION_KEY_PLACEHOLDER", true), Base.Valeur("select mdp from utilisateur where nom = 'mecano'"));
                // Logging in with the mailed password closes frmLogin and enables the stock
                // button.
                Programme.Identifier("mecano", mdp);
                Assert.Null(Application.OpenForms["frmLogin"]);
                Assert.True(fBase.btStock.Enabled);
            });
        }

        [Fact]
        public void Sans_nom_ou_pour_Administrateur_aucun_mot_de_passe_n_est_envoye()
        {
            Programme.AuLogin((fBase, boites) =>
            {
                // Mail count beforehand, so the last assertion shows that neither attempt sent
                // anything.
                int mails = Directory.GetFiles(courrier).Length;
                frmLogin fLogin = (frmLogin)Application.OpenForms["frmLogin"];
                // A blank name and the administrator account are both refused, each with its own
                // message.
                Envoyer(fLogin, " ");
                Envoyer(fLogin, "Administrateur");
                Assert.Contains("Veuillez indiquer le nom d'utilisateur !!!", boites.Textes[0]);
                Assert.Contains("Vous ne pouvez pas redéfinir le mot de passe de l'Administrateur !!!", boites.Textes[1]);
                Assert.Equal(mails, Directory.GetFiles(courrier).Length);
            });
        }

        [Fact]
        public void Choisir_Test_puis_Garage_ecrit_l_environnement_dans_la_configuration()
        {
            // Le fichier de configuration du programme, que Mysql.connect lit au démarrage suivant
            Func<string> environnement = () => ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["env_util"].Value;
            Programme.AuLogin((fBase, boites) =>
            {
                frmLogin fLogin = (frmLogin)Application.OpenForms["frmLogin"];
                try
                {
                    // PROD is the starting choice, and each radio change writes env_util at once.
                    Assert.True(Programme.Champ<RadioButton>(fLogin, "rbProd").Checked);
                    Programme.Champ<RadioButton>(fLogin, "rbDev").Checked = true;
                    Assert.Equal("DEV", environnement());
                    Programme.Champ<RadioButton>(fLogin, "rbProd").Checked = true;
                    Assert.Equal("PROD", environnement());
                    Assert.Empty(boites.Textes);
                }
                finally
                {
                    // L'environnement DEV viserait l'adresse réseau de la machine.
                    fLogin.change_env_util("PROD");
                }
            });
        }
    }
}
