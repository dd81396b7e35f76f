/*
 * Shows a login dialog that locks the rest of the application until a user is identified, then
 * unlocks it according to that user's group. On construction it disables every other open form and
 * picks the environment radio button from the env_util setting, while leaving the text boxes
 * caches the trimmed user name and the encrypted password. login() checks either the configured
 * administrator password or a database row joining utilisateur to groupe, stores the identity on
 * frmBase, re-enables the other forms and calls Config_frmBase to set frmBase's buttons from the
 * autorisation table before closing. Closing without a successful login leaves frmBase enabled but
 * with all its feature buttons off. A link generates a random password, mails it to the user and
 * then stores its encrypted form.
 */
namespace GestionCentreMontagePneus
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Net.Mail;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;
    using MySql.Data.MySqlClient;

    /// <summary>
    /// Nearly every handler writes fBase.dLastAction, so the form depends on a window named frmBase
    /// being open when it is created.
    /// </summary>
    public class frmLogin : Form
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        public TextBox tbUtilisateur;
        public TextBox tbMotDePasse;
        private Button btConnecter;
        private LinkLabel llNouveauMdp;
        private Label label3;
        private PictureBox pictureBox1;
        private PictureBox pbFermer;
        private ToolTip toolTip1;
        private RadioButton rbProd;
        private RadioButton rbDev;
        /// <summary>
        /// Database helper created lazily: each method that needs it checks for null first, so any
        /// code path can be the first to use it.
        /// </summary>
        private Mysql mSql;
        /// <summary>
        /// Only assigned by genPwd, which creates a fresh MD5 instance on each call.
        /// </summary>
        private MD5 md5HashAlgo;
        /// <summary>
        /// Set true only by a successful login; frmLogin_FormClosing reads it to decide whether to
        /// switch off frmBase's buttons.
        /// </summary>
        private bool UserLogin;
        /// <summary>
        /// Main window, looked up by its form name; handlers refresh its dLastAction timestamp and
        /// login() writes the user identity onto it.
        /// </summary>
        public frmBase fBase;

        /// <summary>
        /// Trimmed user name, copied from tbUtilisateur when focus leaves it; login() and the
        /// password reset read this cached value, not the text box.
        /// </summary>
        private string utilisateur = "";
        /// <summary>
        /// Group name of the logged-in user; Config_frmBase uses it to look up permissions.
        /// </summary>
        private string groupe = "";
        private string groupeid = "";
        /// <summary>
        /// Base64 encrypted password, refreshed when focus leaves the password box and again in the
        /// administrator branch of login().
        /// </summary>
        private string mdpChiffre = "";
        /// <summary>
        /// Expected administrator password in encrypted Base64 form; login() compares the encrypted
        /// input with it directly, which works because Encrypt gives the same output for the same
        /// input and key.
        /// </summary>
        private string mdpAdmin = System.Configuration.ConfigurationManager.AppSettings["mdp_admin"];
        /// <summary>
        /// Read once when the form is built; change_env_util rewrites the setting on disk but does
        /// not update this field.
        /// </summary>
        private string env_util = System.Configuration.ConfigurationManager.AppSettings["env_util"];

        public frmLogin()
        {
            this.InitializeComponent();
            // Indexing OpenForms by name yields null when no form named frmBase is open.
            this.fBase = (frmBase)Application.OpenForms["frmBase"];
            // Disables every other open form so only this dialog responds; forms other than
            // frmBase are also minimized, and login() reverses both steps on success.
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Name != "frmLogin")
                {
                    Application.OpenForms[i].Enabled = false;
                    if (Application.OpenForms[i].Name != "frmBase")
                    {
                        Application.OpenForms[i].WindowState = FormWindowState.Minimized;
                    }
                }
            }
            // Only the exact trimmed values PROD and DEV select a button, and any other value
            // leaves both unchecked. Checking a button here raises its CheckedChanged handler,
            // which writes the same value back to the configuration file.
            if (this.env_util.Trim() == "PROD")
            {
                this.rbProd.Checked = true;
            }

            else    if (this.env_util.Trim() == "DEV")
            {
                this.rbDev.Checked = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides placing the controls, this wires Enter, Leave and KeyPress on both text boxes,
        /// the button and link clicks, both CheckedChanged handlers, and the form's Activated and
        /// FormClosing events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmLogin));
            this.label1 = new Label();
            this.label2 = new Label();
            this.tbUtilisateur = new TextBox();
            this.tbMotDePasse = new TextBox();
            this.btConnecter = new Button();
            this.llNouveauMdp = new LinkLabel();
            this.label3 = new Label();
            this.pictureBox1 = new PictureBox();
            this.pbFermer = new PictureBox();
            this.toolTip1 = new ToolTip(this.components);
            this.rbProd = new RadioButton();
            this.rbDev = new RadioButton();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            ((ISupportInitialize)this.pbFermer).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(137, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(90, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nom d'utilisateur :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(150, 52);
            this.label2.Name = "label2";
            this.label2.Size = new Size(77, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Mot de passe :";
            // 
            // tbUtilisateur
            // 
            this.tbUtilisateur.Location = new Point(233, 12);
            this.tbUtilisateur.Name = "tbUtilisateur";
            this.tbUtilisateur.Size = new Size(239, 20);
            this.tbUtilisateur.TabIndex = 2;
            this.tbUtilisateur.Leave += new EventHandler(this.tbUtilisateur_Leave);
            this.tbUtilisateur.KeyPress += new KeyPressEventHandler(this.tbUtilisateur_KeyPress);
            this.tbUtilisateur.Enter += new EventHandler(this.tbUtilisateur_Enter);
            // 
            // tbMotDePasse
            // 
            this.tbMotDePasse.Location = new Point(233, 49);
            this.tbMotDePasse.Name = "tbMotDePasse";
            this.tbMotDePasse.PasswordChar = '*';
            this.tbMotDePasse.Size = new Size(239, 20);
            this.tbMotDePasse.TabIndex = 3;
            this.tbMotDePasse.UseSystemPasswordChar = true;
            this.tbMotDePasse.Leave += new EventHandler(this.tbMotDePasse_Leave);
            this.tbMotDePasse.KeyPress += new KeyPressEventHandler(this.tbMotDePasse_KeyPress);
            this.tbMotDePasse.Enter += new EventHandler(this.tbMotDePasse_Enter);
            // 
            // btConnecter
            // 
            this.btConnecter.Location = new Point(140, 81);
            this.btConnecter.Name = "btConnecter";
            this.btConnecter.Size = new Size(332, 40);
            this.btConnecter.TabIndex = 4;
            this.btConnecter.Text = "Se Connecter";
            this.toolTip1.SetToolTip(this.btConnecter, "Fermer l'application de gestion d'un centre de montage de pneus");
            this.btConnecter.UseVisualStyleBackColor = true;
            this.btConnecter.Click += new EventHandler(this.btConnecter_Click);
            // 
            // llNouveauMdp
            // 
            this.llNouveauMdp.AutoSize = true;
            this.llNouveauMdp.Location = new Point(193, 128);
            this.llNouveauMdp.Margin = new Padding(0);
            this.llNouveauMdp.Name = "llNouveauMdp";
            this.llNouveauMdp.Size = new Size(46, 13);
            this.llNouveauMdp.TabIndex = 6;
            this.llNouveauMdp.TabStop = true;
            this.llNouveauMdp.Text = "Envoyer";
            this.llNouveauMdp.TextAlign = ContentAlignment.MiddleCenter;
            this.llNouveauMdp.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llNouveauMdp_LinkClicked);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(236, 128);
            this.label3.Margin = new Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(178, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "un nouveau mot de passe par email.";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Margin = new Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(128, 128);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // pbFermer
            // 
            this.pbFermer.Image = (Image)resources.GetObject("pbFermer.Image");
            this.pbFermer.Location = new Point(500, 15);
            this.pbFermer.Margin = new Padding(0);
            this.pbFermer.Name = "pbFermer";
            this.pbFermer.Size = new Size(128, 128);
            this.pbFermer.TabIndex = 9;
            this.pbFermer.TabStop = false;
            this.toolTip1.SetToolTip(this.pbFermer, "Fermer l'application...");
            this.pbFermer.Click += new EventHandler(this.pbFermer_Click);
            // 
            // rbProd
            // 
            this.rbProd.AutoSize = true;
            this.rbProd.ForeColor = SystemColors.ButtonShadow;
            this.rbProd.Location = new Point(5, 128);
            this.rbProd.Name = "rbProd";
            this.rbProd.Size = new Size(77, 17);
            this.rbProd.TabIndex = 10;
            this.rbProd.Text = "Garage Exemple";
            this.rbProd.UseVisualStyleBackColor = true;
            this.rbProd.CheckedChanged += new EventHandler(this.rbProd_CheckedChanged);
            // 
            // rbDev
            // 
            this.rbDev.AutoSize = true;
            this.rbDev.ForeColor = SystemColors.ButtonShadow;
            this.rbDev.Location = new Point(89, 128);
            this.rbDev.Name = "rbDev";
            this.rbDev.Size = new Size(46, 17);
            this.rbDev.TabIndex = 11;
            this.rbDev.TabStop = true;
            this.rbDev.Text = "Test";
            this.rbDev.UseVisualStyleBackColor = true;
            this.rbDev.CheckedChanged += new EventHandler(this.rbDev_CheckedChanged);
            // 
            // frmLogin
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(634, 148);
            this.ControlBox = false;
            this.Controls.Add(this.rbDev);
            this.Controls.Add(this.rbProd);
            this.Controls.Add(this.pbFermer);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.llNouveauMdp);
            this.Controls.Add(this.btConnecter);
            this.Controls.Add(this.tbMotDePasse);
            this.Controls.Add(this.tbUtilisateur);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "frmLogin";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Identification...";
            this.Activated += new EventHandler(this.frmLogin_Activated);
            this.FormClosing += new FormClosingEventHandler(this.frmLogin_FormClosing);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            ((ISupportInitialize)this.pbFermer).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Persists the chosen environment in the executable's configuration file. The key is
        /// removed and added again with the trimmed value, saved in Modified mode, and the
        /// appSettings section is refreshed so later ConfigurationManager reads see the new value
        /// instead of the cached one.
        /// </summary>
        public void change_env_util(string env)
        {
            try
            {
                System.Configuration.Configuration cfg = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
                cfg.AppSettings.Settings.Remove("env_util");
                cfg.AppSettings.Settings.Add("env_util", env.Trim());
                cfg.Save(System.Configuration.ConfigurationSaveMode.Modified);
                System.Configuration.ConfigurationManager.RefreshSection("appSettings");
                fBase.dLastAction = System.DateTime.Now;
            }
            catch (Exception exception)
            {
                // Any failure while saving is logged under ERR and not shown to the user, and the
                // radio choice stays changed on screen.
                this.fBase.dLastAction = System.DateTime.Now;
                if (this.mSql == null)
                {
                    this.mSql = new Mysql();
                    this.fBase.dLastAction = System.DateTime.Now;
                }
                this.mSql.log(System.DateTime.Now, "ERR", "Erreur lors de la sauvegarde de paramètre de configuration : " + exception.Message.Trim());
                this.fBase.dLastAction = System.DateTime.Now;
            }
        }


        /// <summary>
        /// Caches the encrypted password as soon as focus leaves the box; for ordinary users
        /// login() encrypts the text box again into a local variable instead of using this field.
        /// </summary>
        public void tbMotDePasse_Leave(object sender, EventArgs e)
        {
            this.mdpChiffre = Encrypt(this.tbMotDePasse.Text.Trim(),"ENCRYPTION_KEY_PLACEHOLDER", true);
            this.fBase.dLastAction = System.DateTime.Now;
        }

        /// <summary>
        /// Returns the MD5 digest of the trimmed UTF-8 text as uppercase hex: the 16 digest bytes,
        /// each formatted with X2, give a 32-character string, so a byte 0x0A becomes 0A.
        /// </summary>
        public string genPwd(string chaine)
        {
            this.md5HashAlgo = MD5.Create();
            byte[] entryBytes = Encoding.UTF8.GetBytes(chaine.Trim());
            byte[] hashValue = this.md5HashAlgo.ComputeHash(entryBytes);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hashValue.Length; i++)
            {
                sb.Append(hashValue[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Encrypts with TripleDES and returns Base64. With useHashing the MD5 of the key yields 16
        /// bytes, a valid two-key TripleDES key; without it the raw UTF-8 key bytes must already be
        /// 16 or 24 bytes long or the Key setter throws. PKCS7 pads to 8-byte blocks, so a 5-byte
        /// password becomes 8 bytes and 12 Base64 characters, while an 8-byte one gets a whole pad
        /// block, 16 bytes and 24 characters.
        /// </summary>
        public static string Encrypt(string toEncrypt, string securityKey, bool useHashing)
        {
            string retval = string.Empty;
            try
            {
                byte[] toEncryptBytes = Encoding.UTF8.GetBytes(toEncrypt);
                ValidateInput(toEncrypt);
                ValidateInput(securityKey);
                byte[] keyArray;
                if (useHashing)
                {
                    MD5CryptoServiceProvider hashMD5 = new MD5CryptoServiceProvider();
                    keyArray = hashMD5.ComputeHash(Encoding.UTF8.GetBytes(securityKey));
                    hashMD5.Clear();
                }
                else
                {
                    keyArray = Encoding.UTF8.GetBytes(securityKey);
                }
                TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                tdes.Key = keyArray;
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;
                ICryptoTransform cTransform = tdes.CreateEncryptor();
                byte[] resultArray = cTransform.TransformFinalBlock(toEncryptBytes, 0, toEncryptBytes.Length);
                tdes.Clear();
                retval = Convert.ToBase64String(resultArray, 0, resultArray.Length);
            }
            catch (Exception e)
            {
                // Any failure is shown in a message box and the empty string is returned, so
                // callers get an empty value instead of an exception.
                MessageBox.Show(e.Message);
            }
            return retval;
        }

        /// <summary>
        /// Reverses Encrypt with the same key derivation, mode and padding. The input must be
        /// Base64 produced with the same securityKey and useHashing flag; otherwise the transform
        /// usually throws while removing padding, and the catch shows the error and returns an
        /// empty string.
        /// </summary>
        public static string Decrypt(string cipherString, string securityKey, bool useHashing)
        {
            string retval = string.Empty;
            try
            {
                byte[] keyArray;
                byte[] toEncryptArray = Convert.FromBase64String(cipherString);
                ValidateInput(cipherString);
                ValidateInput(securityKey);
                if (useHashing)
                {
                    MD5CryptoServiceProvider hashMD5 = new MD5CryptoServiceProvider();
                    keyArray = hashMD5.ComputeHash(Encoding.UTF8.GetBytes(securityKey));
                    hashMD5.Clear();
                }
                else
                {
                    keyArray = Encoding.UTF8.GetBytes(securityKey);
                }
                TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                tdes.Key = keyArray;
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;
                ICryptoTransform cTransform = tdes.CreateDecryptor();
                byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                tdes.Clear();
                retval = Encoding.UTF8.GetString(resultArray);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return retval;
        }

        private static bool ValidateInput(string inputValue)
        {
            // True when the value is null or empty.
            bool retVal = string.IsNullOrEmpty(inputValue);
            return retVal;
        }

        /// <summary>
        /// Enter ('\r') is marked handled so the box does not process it, and focus moves to the
        /// password box; that focus change raises tbUtilisateur_Leave, so the cached user name is
        /// current before a login.
        /// </summary>
        private void tbUtilisateur_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                this.tbMotDePasse.Focus();
            }
            this.fBase.dLastAction = System.DateTime.Now;

        }

        /// <summary>
        /// Enter starts login() without moving focus, so the password box's Leave handler does not
        /// run first; login() therefore reads tbMotDePasse itself.
        /// </summary>
        private void tbMotDePasse_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                this.login();
            }
            this.fBase.dLastAction = System.DateTime.Now;
        }

        private void tbUtilisateur_Leave(object sender, EventArgs e)
        {
            this.utilisateur = this.tbUtilisateur.Text.Trim();
            this.fBase.dLastAction = System.DateTime.Now;
        }

        private void btConnecter_Click(object sender, EventArgs e)
        {
            this.login();
        }

        /// <summary>
        /// Authenticates in two ways. The literal name Administrateur is checked only against the
        /// configured encrypted password, never against the database. Any other name is looked up
        /// with both the name and the encrypted password in the WHERE clause, each escaped with
        /// MySqlHelper.EscapeString; success needs a table named resultat holding exactly one row,
        /// so zero or duplicate matches both fail. On success the identity goes to frmBase, the
        /// other forms are restored and permissions are applied before this form closes.
        /// </summary>
        private void login()
        {
            this.fBase.dLastAction = System.DateTime.Now;
            // Compared with the name cached on Leave, case-sensitively.
            if (this.utilisateur == "Administrateur")
            {
                this.mdpChiffre = Encrypt(this.tbMotDePasse.Text.Trim(), "ENCRYPTION_KEY_PLACEHOLDER", true);
                if (this.mdpChiffre == this.mdpAdmin)
                {
                    this.UserLogin = true;
                    // The administrator has no database row, so its group name and the id 1 are
                    // fixed here.
                    this.fBase.User = this.tbUtilisateur.Text.Trim();
                    this.fBase.UserGroup = "Administrateur";
                    this.fBase.UserGroupId = "1";
                    this.groupe = "Administrateur";
                    if (this.mSql == null)
                    {
                        this.mSql = new Mysql();
                    }
                    this.mSql.log(System.DateTime.Now, "CON", "Connexion en tant qu'Administrateur");
                }
                else
                {
                    MessageBox.Show("Nom d'utilisateur et/ou mot de passe non valide !!!", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.tbUtilisateur.Focus();
                }
            }
            else
            {
                DataSet dsU = new DataSet();
                string pwd = "";
                pwd = Encrypt(this.tbMotDePasse.Text.Trim(), "ENCRYPTION_KEY_PLACEHOLDER", true);
                if (this.mSql == null)
                {
                    this.mSql = new Mysql();
                }
                dsU = this.mSql.seldata("Select groupe.id, groupe.nom from groupe, utilisateur where groupe.id = utilisateur.gid and utilisateur.nom='" + MySqlHelper.EscapeString(this.utilisateur.Trim()) + "' and utilisateur.mdp='" + MySqlHelper.EscapeString(pwd.Trim()) + "'");
                if (dsU.Tables.Contains("resultat") && dsU.Tables[0].Rows.Count == 1)
                {
                    DataRow dr = dsU.Tables[0].Rows[0];
                    this.UserLogin = true;
                    // The query selects groupe.id then groupe.nom, matching the column indexes 0
                    // and 1 read here.
                    this.groupeid = dr[0].ToString();
                    this.groupe = dr[1].ToString();
                    if (this.mSql == null)
                    {
                        this.mSql = new Mysql();
                    }
                    this.mSql.log(System.DateTime.Now, "CON", "Connexion en tant qu'" + this.utilisateur.Trim());
                    this.fBase.User = this.utilisateur.Trim();
                    this.fBase.UserGroup = this.groupe.Trim();
                    this.fBase.UserGroupId = this.groupeid.Trim();
                    // The row and the DataSet are released once their values have been copied onto
                    // frmBase.
                    dr.Delete();
                    dsU.Clear();
                    dsU.Dispose();
                }
                else
                {
                    // A failure resets the login flag and the group, so closing the form
                    // afterwards goes through the locked-down branch of frmLogin_FormClosing.
                    this.UserLogin = false;
                    this.groupe = "";
                    this.groupeid = "";
                    MessageBox.Show("Nom d'utilisateur et/ou mot de passe non valide !!!", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.tbUtilisateur.Focus();
                }
            }
            // Undoes the constructor's lockdown: each other form is enabled again, forms other
            // than frmBase are maximized, and frmClient, frmStock, frmGardiennage and frmAgenda
            // re-run TestPermission for the new user.
            if (this.UserLogin)
            {
                for (int i = 0; i < Application.OpenForms.Count; i++)
                {
                    if (Application.OpenForms[i].Name != "frmLogin")
                    {
                        Application.OpenForms[i].Enabled = true;
                        if (Application.OpenForms[i].Name != "frmBase")
                        {
                            Application.OpenForms[i].WindowState = FormWindowState.Maximized;
                            if (Application.OpenForms[i].Name == "frmClient")
                            {
                                frmClient form = (frmClient)Application.OpenForms[i];
                                form.TestPermission();
                            }
                            if (Application.OpenForms[i].Name == "frmStock")
                            {
                                frmStock form = (frmStock)Application.OpenForms[i];
                                form.TestPermission();
                            }
                            if (Application.OpenForms[i].Name == "frmGardiennage")
                            {
                                frmGardiennage form = (frmGardiennage)Application.OpenForms[i];
                                form.TestPermission();
                            }
                            if (Application.OpenForms[i].Name == "frmAgenda")
                            {
                                frmAgenda form = (frmAgenda)Application.OpenForms[i];
                                form.TestPermission();
                            }
                        }
                    }
                    this.fBase.dLastAction = System.DateTime.Now;
                }
                // Config_frmBase has to run before Close: closing raises FormClosing, which leaves
                // frmBase's buttons alone only because UserLogin is already true.
                this.Config_frmBase();
                this.Close();
            }
            this.fBase.dLastAction = System.DateTime.Now;
        }

        private void tbUtilisateur_Enter(object sender, EventArgs e)
        {
            // Selecting the whole text on entry lets a retyped value replace the old one, for
            // example after a failed login puts focus back here.
            this.tbUtilisateur.SelectAll();
            this.fBase.dLastAction = System.DateTime.Now;
        }

        private void tbMotDePasse_Enter(object sender, EventArgs e)
        {
            this.tbMotDePasse.SelectAll();
            this.fBase.dLastAction = System.DateTime.Now;
        }

        /// <summary>
        /// Resets a forgotten password. The guard tests the text box, but the query uses
        /// utilisateur as cached on the last Leave. Exactly one utilisateur row with that name is
        /// needed; the new eight-character password is mailed in plain text to that row's email
        /// address and its encrypted form is then written to the table. Any exception, including a
        /// failed send, is logged under ERR and reported in a message box.
        /// </summary>
        private void llNouveauMdp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if ((this.tbUtilisateur.Text.Trim() != "") && (this.tbUtilisateur.Text.Trim() != "Administrateur"))
            {
                try
                {
                    DataSet dsU = new DataSet();
                    DataRow dr;
                    string pwd = "";
                    string pwdE = "";
                    string email = "";
                    if (this.mSql == null)
                    {
                        this.mSql = new Mysql();
                    }
                    dsU = this.mSql.seldata("Select email from utilisateur where nom='" + MySqlHelper.EscapeString(this.utilisateur.Trim()) + "'");
                    if (dsU.Tables[0].Rows.Count == 1)
                    {
                        dr = dsU.Tables[0].Rows[0];
                        email = dr[0].ToString().Trim();
                        if (this.mSql == null)
                        {
                            this.mSql = new Mysql();
                        }
                        this.mSql.log(System.DateTime.Now, "CON", "Redéfinition du mot de passe pour " + this.utilisateur.Trim());
                        // The alphabet has 62 characters: indices 0 to 9 are digits, 10 to 35
                        // lowercase letters and 36 to 61 uppercase letters.
                        char[] chArray = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray();
                        using (RNGCryptoServiceProvider random = new RNGCryptoServiceProvider())
                        {
                            byte[] octets = new byte[4];
                            // Each of the eight characters takes four fresh random bytes read as a
                            // UInt32 and reduced modulo 62; a value of 100, for example, gives 100
                            // % 62 = 38, which is C.
                            for (int i = 0; i < 8; i++)
                            {
                                random.GetBytes(octets);
                                pwd = pwd + chArray[BitConverter.ToUInt32(octets, 0) % (uint)chArray.Length];
                            }
                        }
                        pwdE = Encrypt(pwd, "ENCRYPTION_KEY_PLACEHOLDER", true);
                        if (this.mSql == null)
                        {
                            this.mSql = new Mysql();
                        }
                        // Only the email was needed from the row, so the DataSet is released
                        // before the mail goes out.
                        dr.Delete();
                        dsU.Clear();
                        dsU.Dispose();
                        // Le mot de passe n'est changé en base qu'une fois le mail parti.
                        using (SmtpClient client = new SmtpClient())
                        using (MailMessage mm = new MailMessage("contact@mailer.example", email.Trim(), "Redéfinition du mot de passe pour " + this.utilisateur.Trim(), "Le nouveau mot de passe pour " + this.utilisateur.Trim() + " est " + pwd.Trim()))
                        {
                            client.Host = "smtp.mailer.example";
                            client.Credentials = new System.Net.NetworkCredential(System.Configuration.ConfigurationManager.AppSettings["user_smtp"], System.Configuration.ConfigurationManager.AppSettings["mdp_smtp"]);
                            // Port 587 with EnableSsl makes the client upgrade the connection with
                            // STARTTLS before signing in with the user_smtp and mdp_smtp settings.
                            client.Port = 587;
                            client.EnableSsl = true;
                            client.Send(mm);
                        }
                        this.mSql.upddata("Update utilisateur set mdp='" + MySqlHelper.EscapeString(pwdE.Trim()) + "' where nom='" + MySqlHelper.EscapeString(this.utilisateur.Trim()) + "'");
                        MessageBox.Show("Un email contenant votre nouveau mot de passe vient de vous être envoyé par mail.", "Nouveau mot de passe", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Le nom d'utilisateur que vous avez introduit n'a pas correct !!!", "Erreur...", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                        this.tbUtilisateur.Focus();
                    }
                }
                catch (Exception exception)
                {
                    if (this.mSql == null)
                    {
                        this.mSql = new Mysql();
                    }
                    this.mSql.log(System.DateTime.Now, "ERR", "Erreur lors de la redéfinition du mot de passe pour " + this.utilisateur.Trim() + " : " + exception.Message.Trim());
                    MessageBox.Show("Erreur lors de la redéfinition du mot de passe de l'utilisateur " + this.utilisateur.Trim() + " !!!", "Erreur...", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                // Reached when the box is empty or holds Administrateur; that account's password
                // lives in the configuration file rather than the utilisateur table, so it is
                // refused here.
                if (this.tbUtilisateur.Text.Trim() == "Administrateur")
                {
                    MessageBox.Show("Vous ne pouvez pas redéfinir le mot de passe de l'Administrateur !!!", "Erreur...", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                }
                else
                {
                    MessageBox.Show("Veuillez indiquer le nom d'utilisateur !!!", "Erreur...", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                }
                this.tbUtilisateur.Focus();
            }
        }


        private void pbFermer_Click(object sender, EventArgs e)
        {
            fBase.Dispose();
            fBase.Close();
        }



        /// <summary>
        /// Applies the group's permissions to frmBase. It finds frmBase again by scanning the open
        /// forms, keeping the last one with that name, and does nothing if none is open. The
        /// autorisation row for the group name must be unique; if it is missing or repeated, the
        /// six feature buttons keep their previous state.
        /// </summary>
        private void Config_frmBase()
        {
            int i = 0;
            this.fBase = null;
            for (; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Name == "frmBase")
                {
                    this.fBase = (frmBase)Application.OpenForms[i];
                }
            }
            if (this.fBase != null)
            {
                DataSet dsAutorisation = new DataSet();
                if (this.mSql == null)
                {
                    this.mSql = new Mysql();
                }
                dsAutorisation = this.mSql.seldata("Select autorisation.* from autorisation, groupe where groupe.id = autorisation.gid and groupe.nom='" + MySqlHelper.EscapeString(this.groupe.Trim()) + "'");
                if (dsAutorisation.Tables[0].Rows.Count == 1)
                {
                    DataRow dr = dsAutorisation.Tables[0].Rows[0];
                    // Columns 2 to 7 map in order to Client, Stock, Agenda, Facturation,
                    // Gardiennage and Statistique. Only a value whose text is exactly False
                    // disables a button: a boolean false prints as False, while true or a database
                    // null, which prints as an empty string, enables it.
                    if (dr[2].ToString() == "False")
                    {
                        this.fBase.btClient.Enabled = false;
                        this.fBase.dLastAction = System.DateTime.Now;
                    }
                    else
                    {
                        this.fBase.btClient.Enabled = true;
                        this.fBase.dLastAction = System.DateTime.Now;
                    }
                    if (dr[3].ToString() == "False")
                    {
                        this.fBase.btStock.Enabled = false;
                        this.fBase.dLastAction = System.DateTime.Now;
                    }
                    else
                    {
                        this.fBase.btStock.Enabled = true;
                        this.fBase.dLastAction = System.DateTime.Now;
                    }
                    if (dr[4].ToString() == "False")
                    {
                        this.fBase.btAgenda.Enabled = false;
                        this.fBase.dLastAction = System.DateTime.Now;
                    }
                    else
                    {
                        this.fBase.btAgenda.Enabled = true;
                        this.fBase.dLastAction = System.DateTime.Now;
                    }
                    if (dr[5].ToString() == "False")
                    {
                        this.fBase.btFacturation.Enabled = false;
                        this.fBase.dLastAction = System.DateTime.Now;
                    }
                    else
                    {
                        this.fBase.btFacturation.Enabled = true;
                        this.fBase.dLastAction = System.DateTime.Now;
                    }
                    if (dr[6].ToString() == "False")
                    {
                        this.fBase.btGardiennage.Enabled = false;
                        this.fBase.dLastAction = System.DateTime.Now;
                    }
                    else
                    {
                        this.fBase.btGardiennage.Enabled = true;
                        this.fBase.dLastAction = System.DateTime.Now;
                    }
                    if (dr[7].ToString() == "False")
                    {
                        this.fBase.btStatistique.Enabled = false;
                        this.fBase.dLastAction = System.DateTime.Now;
                    }
                    else
                    {
                        this.fBase.btStatistique.Enabled = true;
                        this.fBase.dLastAction = System.DateTime.Now;
                    }
                }
                // The administrator group overrides the table: all six feature buttons and
                // Configuration are on and Utilisateur is off, while every other group gets the
                // reverse for those last two buttons.
                if (this.groupe == "Administrateur")
                {
                    this.fBase.btClient.Enabled = true;
                    this.fBase.btStock.Enabled = true;
                    this.fBase.btAgenda.Enabled = true;
                    this.fBase.btFacturation.Enabled = true;
                    this.fBase.btGardiennage.Enabled = true;
                    this.fBase.btStatistique.Enabled = true;
                    this.fBase.btUtilisateur.Enabled = false;
                    this.fBase.btConfiguration.Enabled = true;
                }
                else
                {
                    this.fBase.btUtilisateur.Enabled = true;
                    this.fBase.btConfiguration.Enabled = false;
                }
                this.fBase.dLastAction = System.DateTime.Now;
            }
        }

        /// <summary>
        /// Runs on every close, including the one at the end of a successful login, but acts only
        /// when no login succeeded. In that case frmBase is enabled again with every feature
        /// button, Configuration and Utilisateur switched off, and the other forms stay disabled
        /// and minimized as the constructor left them.
        /// </summary>
        private void frmLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.UserLogin)
            {
                int i = 0;
                this.fBase = null;
                for (; i < Application.OpenForms.Count; i++)
                {
                    if (Application.OpenForms[i].Name == "frmBase")
                    {
                        this.fBase = (frmBase)Application.OpenForms[i];
                    }
                }
                if (this.fBase != null)
                {
                    this.fBase.Enabled = true;
                    this.fBase.dLastAction = System.DateTime.Now;
                    this.fBase.btClient.Enabled = false;
                    this.fBase.dLastAction = System.DateTime.Now;
                    this.fBase.btStock.Enabled = false;
                    this.fBase.dLastAction = System.DateTime.Now;
                    this.fBase.btAgenda.Enabled = false;
                    this.fBase.dLastAction = System.DateTime.Now;
                    this.fBase.btFacturation.Enabled = false;
                    this.fBase.dLastAction = System.DateTime.Now;
                    this.fBase.btStatistique.Enabled = false;
                    this.fBase.dLastAction = System.DateTime.Now;
                    this.fBase.btGardiennage.Enabled = false;
                    this.fBase.dLastAction = System.DateTime.Now;
                    this.fBase.btConfiguration.Enabled = false;
                    this.fBase.dLastAction = System.DateTime.Now;
                    this.fBase.btUtilisateur.Enabled = false;
                    this.fBase.dLastAction = System.DateTime.Now;
                }
            }
        }

        private void frmLogin_Activated(object sender, EventArgs e)
        {
            // When the dialog is activated with a user name already filled in, focus goes straight
            // to the password box.
            if (this.tbUtilisateur.Text.Trim() != "")
            {
                this.tbMotDePasse.Focus();
            }
        }

        private void rbProd_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both buttons when the selection moves; only the newly
            // checked one writes its value, so each choice saves the setting once.
            if (this.rbProd.Checked)
            {
                this.change_env_util("PROD");
            }
        }

        private void rbDev_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbDev.Checked)
            {
                this.change_env_util("DEV");
            }
        }
    }
}
