using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace GestionCentreMontagePneus.Tests
{
    /// <summary>
    /// Un seul fil d'interface, qui tourne une boucle de messages, pour toutes les fenêtres des tests.
    /// </summary>
    public static class Ecran
    {
        private static Control relais;

        static Ecran()
        {
            // Le fil ne touche pas aux champs statiques : il attendrait la fin de ce constructeur.
            ManualResetEvent pret = new ManualResetEvent(false);
            Control controle = null;
            Thread fil = new Thread(() =>
            {
                controle = new Control();
                IntPtr poignee = controle.Handle;
                pret.Set();
                Application.Run();
            });
            fil.SetApartmentState(ApartmentState.STA);
            fil.IsBackground = true;
            fil.Start();
            pret.WaitOne();
            relais = controle;
        }

        public static void Executer(Action action)
        {
            Exception erreur = null;
            relais.Invoke((MethodInvoker)(() =>
            {
                try { action(); }
                catch (Exception e) { erreur = e; }
            }));
            if (erreur != null)
            {
                ExceptionDispatchInfo.Capture(erreur).Throw();
            }
        }

        /// <summary>
        /// Fait tourner les messages jusqu'à ce que la condition soit vraie (10 s au plus).
        /// </summary>
        public static bool Attendre(Func<bool> condition, int ms = 10000)
        {
            DateTime fin = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > fin) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }
    }

    /// <summary>
    /// Répond aux boîtes de message dès qu'elles s'ouvrent, et garde leurs textes.
    /// </summary>
    public class Boites : IDisposable
    {
        public readonly List<string> Textes = new List<string>();
        public DialogResult Reponse;
        private readonly System.Windows.Forms.Timer minuterie = new System.Windows.Forms.Timer { Interval = 50 };

        public Boites(DialogResult reponse = DialogResult.OK)
        {
            Reponse = reponse;
            minuterie.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                    {
                        FieldInfo champ = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        Textes.Add(f.Text + " : " + champ.GetValue(f));
                        f.DialogResult = Reponse;
                    }
                }
            };
            minuterie.Start();
        }

        public void Dispose()
        {
            minuterie.Stop();
            minuterie.Dispose();
        }
    }
}

namespace GestionCentreMontagePneus.Tests
{
    /// <summary>
    /// La base de test (gcmp_test, rechargée par tests/run.sh), lue et préparée en SQL à paramètres
    /// @p0, @p1, ...
    /// </summary>
    public static class Base
    {
        private static readonly string chaine = ConfigurationManager.ConnectionStrings["cStringDBprim"].ConnectionString;

        private static MySqlParameter[] Parametres(object[] valeurs)
        {
            return valeurs.Select((v, i) => new MySqlParameter("@p" + i, v)).ToArray();
        }

        public static int Executer(string sql, params object[] valeurs)
        {
            return MySqlHelper.ExecuteNonQuery(chaine, sql, Parametres(valeurs));
        }

        public static object Valeur(string sql, params object[] valeurs)
        {
            return MySqlHelper.ExecuteScalar(chaine, sql, Parametres(valeurs));
        }

        public static DataTable Table(string sql, params object[] valeurs)
        {
            return MySqlHelper.ExecuteDataset(chaine, sql, Parametres(valeurs)).Tables[0];
        }

        public static void Vider(params string[] tables)
        {
            foreach (string table in tables)
            {
                Executer("TRUNCATE TABLE `" + table + "`");
            }
        }

        /// <summary>
        /// Un pneus, dans l'ordre des colonnes ; rend son id.
        /// </summary>
        public static int Pneus(string marque, string type, string saison, int largeur, int hauteur, int diametre, string ic, string iv, string profil, decimal tarif, int stock, int reservation = 0, string dMajTarif = "")
        {
            Executer("insert into pneus (marque, type, saison, largeur, hauteur, diametre, ic, iv, profil, tarif, stock, reservation, dMajTarif) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)",
                marque, type, saison, largeur, hauteur, diametre, ic, iv, profil, tarif, stock, reservation, dMajTarif);
            return Convert.ToInt32(Valeur("select max(id) from pneus"));
        }
    }

    /// <summary>
    /// Le programme tel que Program.Main le lance : frmBase, puis l'identification par frmLogin.
    /// </summary>
    public static class Programme
    {
        /// <summary>
        /// Sur le fil d'interface : démarre, s'identifie, lance le test, puis ferme toutes les
        /// fenêtres. Les boîtes de message reçoivent la réponse donnée.
        /// </summary>
        public static void Avec(string utilisateur, string mdp, Action<frmBase, Boites> test, DialogResult reponse = DialogResult.OK)
        {
            AuLogin((fBase, boites) =>
            {
                Identifier(utilisateur, mdp);
                test(fBase, boites);
            }, reponse);
        }

        /// <summary>
        /// Comme Avec, mais le test commence devant frmLogin.
        /// </summary>
        public static void AuLogin(Action<frmBase, Boites> test, DialogResult reponse = DialogResult.OK)
        {
            Ecran.Executer(() =>
            {
                using (Boites boites = new Boites(reponse))
                {
                    try
                    {
                        test(Demarrer(), boites);
                    }
                    finally
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        {
                            f.Dispose();
                        }
                    }
                }
            });
        }

        public static frmBase Demarrer()
        {
            frmBase fBase = new frmBase();
            fBase.Show();
            Xunit.Assert.True(Ecran.Attendre(() => Application.OpenForms["frmLogin"] != null), "frmLogin ne s'ouvre pas");
            return fBase;
        }

        /// <summary>
        /// Tape le nom, quitte la case, tape le mot de passe et Entrée.
        /// </summary>
        public static void Identifier(string utilisateur, string mdp)
        {
            frmLogin fLogin = (frmLogin)Application.OpenForms["frmLogin"];
            fLogin.tbUtilisateur.Text = utilisateur;
            Declencher(fLogin.tbUtilisateur, "OnLeave", EventArgs.Empty);
            fLogin.tbMotDePasse.Text = mdp;
            Touche(fLogin.tbMotDePasse, '\r');
        }

        public static T Ouvrir<T>(Button bouton) where T : Form
        {
            bouton.PerformClick();
            return (T)Application.OpenForms[typeof(T).Name];
        }

        /// <summary>
        /// Appelle une méthode privée ou protégée (gestionnaire, On...) de l'objet.
        /// </summary>
        public static object Declencher(object cible, string methode, params object[] arguments)
        {
            for (Type t = cible.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                    .FirstOrDefault(x => x.Name == methode && x.GetParameters().Length == arguments.Length);
                if (m != null)
                {
                    return m.Invoke(cible, arguments);
                }
            }
            throw new MissingMethodException(cible.GetType().Name, methode);
        }

        public static void Touche(Control champ, char touche)
        {
            Declencher(champ, "OnKeyPress", new KeyPressEventArgs(touche));
        }

        public static void Fixer(object cible, string nom, object valeur)
        {
            cible.GetType().GetField(nom, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(cible, valeur);
        }

        /// <summary>
        /// Un champ privé d'une fenêtre (contrôle ou variable).
        /// </summary>
        public static T Champ<T>(object cible, string nom)
        {
            return (T)cible.GetType().GetField(nom, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(cible);
        }
    }
}
