using System;
using System.Windows.Forms;
using System.Drawing;
using System.Configuration;

namespace GestionCentreMontagePneus
{
    class AppDesign
    {
        /// <summary>
        /// The base folder "rep_base" comes from the config and is joined with "/media/img/". The
        /// image is loaded on every call, with no cache.
        /// </summary>
        public void btDesignImg(ToolStripButton bt, string imgBt, string txtBt, string txtMouse)
        {
            // Apperance Icon Bouton des menus 
            bt.AutoSize = true;
            bt.ToolTipText = txtMouse;
            bt.Font = new Font("Verdana", 9);
            bt.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            bt.Image = Image.FromFile((ConfigurationManager.AppSettings["rep_base"].Trim() + "/media/img/" + imgBt.Trim()));
            bt.ImageScaling = ToolStripItemImageScaling.SizeToFit;
            // The leading space separates the text from the image, since ImageBeforeText draws
            // them side by side.
            bt.Text = " " + txtBt;
            bt.ImageAlign = ContentAlignment.MiddleCenter;
            bt.TextAlign = ContentAlignment.MiddleCenter;
            bt.TextImageRelation = TextImageRelation.ImageBeforeText;
        }
        public void DesignButton(Button bt, string imgBt, string txtBt, System.Windows.Forms.ToolTip tt, string txtTt)
        {
            // Apperance Icon Bouton des menus 
            bt.FlatStyle = FlatStyle.Standard;
            bt.FlatAppearance.MouseOverBackColor = Color.Orange;
            bt.TextImageRelation = TextImageRelation.ImageBeforeText;
            bt.FlatAppearance.BorderSize = 0;
            bt.Margin = new Padding(0);
            bt.Padding = new Padding(2);
            bt.Font = new Font("Verdana", 9);
            bt.ForeColor = Color.Black;
            // Si il y a un texte tooltip alors affect
            if (txtTt != "")
            {
                tt.SetToolTip(bt, txtTt);
            }
            // Si il y a un texte alors affect les propritétés du outon
            if (txtBt != "")
            {
                bt.Text = "   " + txtBt;
                bt.TextAlign = ContentAlignment.MiddleLeft;
                // The 16 is a fixed margin added to the measured text height. For example, a 14 px
                // line with padding 2+2 gives 14+16+4 = 34 px.
                bt.Height = PixelHeight(bt) + 16 + bt.Padding.Top + bt.Padding.Bottom;
            }
            // Si il y a une image ALORS affect les propritétés du outon selon l'image
            if (imgBt != "")
            {
                // Image.FromFile keeps the file open and locked until the image is disposed, and
                // it throws FileNotFoundException when the file is missing. A missing "rep_base"
                // key gives null, so Trim throws NullReferenceException.
                bt.Image = Image.FromFile((ConfigurationManager.AppSettings["rep_base"].Trim() + "/media/img/" + imgBt.Trim()));
                bt.ImageAlign = ContentAlignment.MiddleLeft;
                // This replaces the text-based height set above, so with an image the image height
                // alone decides it. For example, a 32 px icon with padding 2 gives 36 px, even if
                // the text is taller.
                bt.Height = bt.Image.Height + bt.Padding.Top + bt.Padding.Bottom;
            }
            // Sinon on affecte que le texte  
        }
        public void btDesign(Button bt, string imgBt, string txtBt, System.Windows.Forms.ToolTip tt, string txtTt)
        {
            // Apperance Icon Bouton des menus 
            bt.FlatStyle = FlatStyle.Flat;
            bt.FlatAppearance.MouseOverBackColor = Color.Orange;
            bt.TextImageRelation = TextImageRelation.Overlay;
            bt.BackColor = SystemColors.ControlDark;
            bt.FlatAppearance.BorderSize = 0;
            bt.Margin = new Padding(0);
            bt.Padding = new Padding(2);
            bt.Font = new Font("Verdana", 9);
            bt.ForeColor = Color.White;
            // Si il y a un texte tooltip alors affect
            if (txtTt != "")
            {
                tt.SetToolTip(bt, txtTt);
            }
            // Si il y a un texte alors affect les propritétés du outon
            if (txtBt != "")
            {
                bt.Text = txtBt;
                bt.TextAlign = ContentAlignment.MiddleLeft;
                bt.Height = PixelHeight(bt) + 16 + bt.Padding.Top + bt.Padding.Bottom;
                bt.Width = 16 + PixelWidth(bt);
            }
            // Si il y a une image ALORS affect les propritétés du outon selon l'image
            if (imgBt != "")
            {
                bt.Image = Image.FromFile((ConfigurationManager.AppSettings["rep_base"].Trim() + "/media/img/" + imgBt.Trim()));
                bt.ImageAlign = ContentAlignment.MiddleRight;
                bt.Height = bt.Image.Height + bt.Padding.Top + bt.Padding.Bottom;
                // The width is measured again here, because the text and font are already set. For
                // example, 16 + a 24 px image + 60 px of text gives 100 px. If there is an image
                // but no text, the button keeps its default text, so that text is measured.
                bt.Width = 16 + bt.Image.Width + PixelWidth(bt);
            }
            // Sinon on affecte que le texte  
        }
        public void btDesign(Button bt, string imgBt, string txtBt, System.Windows.Forms.ToolTip tt, string txtTt, string imgpos)
        {
            // Apperance Icon Bouton des menus 
            bt.FlatStyle = FlatStyle.Flat;
            bt.FlatAppearance.MouseOverBackColor = Color.Orange;
            bt.TextImageRelation = TextImageRelation.Overlay;
            bt.BackColor = SystemColors.ControlDark;
            bt.FlatAppearance.BorderSize = 0;
            bt.Margin = new Padding(0);
            bt.Padding = new Padding(2);
            bt.Font = new Font("Verdana", 9);
            bt.ForeColor = Color.White;
            // Si il y a un texte tooltip alors affect
            if (txtTt != "")
            {
                tt.SetToolTip(bt, txtTt);
            }
            // Si il y a un texte alors affect les propritétés du outon
            if (txtBt != "")
            {
                bt.Text = txtBt;
                // Only the exact value "Droite" puts the image on the right. Any other value,
                // including null, puts it on the left, and the text always goes to the opposite
                // side.
                if (imgpos == "Droite")
                {
                    bt.TextAlign = ContentAlignment.MiddleLeft;
                }
                else
                {
                    bt.TextAlign = ContentAlignment.MiddleRight;
                }
                bt.Height = PixelHeight(bt) + 16 + bt.Padding.Top + bt.Padding.Bottom;
                bt.Width = 32 + PixelWidth(bt);
            }
            // Si il y a une image ALORS affect les propritétés du outon selon l'image
            if (imgBt != "")
            {
                bt.Image = Image.FromFile((ConfigurationManager.AppSettings["rep_base"].Trim() + "/media/img/" + imgBt.Trim()));
                if (imgpos == "Droite")
                {
                    bt.ImageAlign = ContentAlignment.MiddleRight;
                }
                else
                {
                    bt.ImageAlign = ContentAlignment.MiddleLeft;
                }
                bt.Height = bt.Image.Height + bt.Padding.Top + bt.Padding.Bottom;
                // The extra 32 leaves room for the gap between image and text on either side. For
                // example, 32 + 24 + 60 gives 116 px.
                bt.Width = 32 + bt.Image.Width + PixelWidth(bt);
            }
            // Sinon on affecte que le texte  
        }
        public void btDesignTxt(ToolStripButton bt, string txtBt, string txtMouse)
        {
            
            // AutoSize is set to false so the fixed 38 px height is kept.
            bt.AutoSize = false;
            bt.ToolTipText = txtMouse;
            bt.Height = 38;
            bt.Text = txtBt;
            bt.TextAlign = ContentAlignment.MiddleCenter;
        }
        public void lblDesignImg(ToolStripLabel bt, string imgBt, string txtBt, string txtMouse)
        {
            // Apperance Icon Bouton des menus 
            bt.AutoSize = false;
            bt.ToolTipText = txtMouse;
            bt.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            bt.Image = Image.FromFile((ConfigurationManager.AppSettings["rep_base"].Trim() + "/media/img/" + imgBt.Trim()));
            bt.ImageScaling = ToolStripItemImageScaling.None;
            // AutoSize is off, so the label keeps this size. The 6 px is added on top of the
            // unscaled image height.
            bt.Height = bt.Image.Height + 6;
            bt.Text = " " + txtBt;
            // This is an estimate, not a measurement: the character count times the font size in
            // points. For example, " Stock" is 6 characters at 9 pt, so 54 px plus the image
            // width.
            bt.Width = bt.Image.Width+(bt.Text.Length*Convert.ToInt16(bt.Font.SizeInPoints));
            bt.ImageAlign = ContentAlignment.MiddleCenter;
            bt.TextAlign = ContentAlignment.MiddleCenter;
            bt.TextImageRelation = TextImageRelation.ImageBeforeText;
        }
        public void lblDesignTxt(ToolStripLabel bt, string txtBt, string txtMouse)
        {
            // Apperance Icon Bouton des menus 
            bt.AutoSize = false;
            bt.ToolTipText = txtMouse;
            bt.Height = 38;
            bt.Text = txtBt;
            bt.TextAlign = ContentAlignment.MiddleCenter;
        }
        /// <summary>
        /// Mono 6.8 lays a ToolStripTextBox out with a width of 0, whatever its Size: its box gets
        /// back the designer's width as a minimum, so that it can be seen and clicked.
        /// </summary>
        public void tbDesignLargeur(ToolStripTextBox tb, int largeur)
        {
            tb.Control.MinimumSize = new Size(largeur, 0);
        }
        public int PixelWidth(Button bt)
        {
            //Mesure la longueur d'un texte selon la police et le renvoi en entier pour le button.width
            SizeF BtSize;
            // CreateGraphics forces the button's window handle to be created. The Graphics is
            // disposed right after measuring, but it is not released if MeasureString throws.
            Graphics g = bt.CreateGraphics();
            BtSize = g.MeasureString(bt.Text.Trim(), bt.Font);
            g.Dispose();
            // Convert.ToInt16 rounds to the nearest even number at .5 and throws OverflowException
            // above 32767. The width is measured on the trimmed text, so the leading spaces added
            // by DesignButton are not counted.
            return Convert.ToInt16(BtSize.Width);
        }
        public int PixelHeight(Button bt)
        {
            //Mesure la hauteur d'un texte selon la police et le renvoi en entier pour le button.height
            SizeF BtSize;
            Graphics g = bt.CreateGraphics();
            BtSize = g.MeasureString(bt.Text.Trim(), bt.Font);
            g.Dispose();
            return Convert.ToInt16(BtSize.Height);
        }
        /// <summary>
        /// Fonction d'apparence du Data Grid View des clients
        /// </summary>
        /// <param name="dg">DataGridView</param>
        public void dgvClient(DataGridView dg)
        {
            // The grid must already have at least 14 columns in this order, or an
            // ArgumentOutOfRangeException is thrown.
            dg.Columns[0].HeaderText = "Id Client";
            dg.Columns[1].HeaderText = "ID Voiture";
            dg.Columns[2].HeaderText = "Nom";
            dg.Columns[3].HeaderText = "Prénom";
            dg.Columns[4].HeaderText = "Num. Plaque";
            dg.Columns[5].HeaderText = "Num. Chassis";
            dg.Columns[6].HeaderText = "Véhicule";
            dg.Columns[7].HeaderText = "Adresse";
            dg.Columns[8].HeaderText = "C.P.";
            dg.Columns[9].HeaderText = "Ville";
            dg.Columns[10].HeaderText = "Pays";
            dg.Columns[11].HeaderText = "Num. TVA";
            dg.Columns[12].HeaderText = "Num. Tél";
            dg.Columns[13].HeaderText = "Adr. Email";
            // Columns 0 and 1 hold the client and vehicle IDs. They stay in the grid so their
            // values can still be read, but they are hidden from the user.
            dg.Columns[0].Visible = false;
            dg.Columns[1].Visible = false;
        }
       

    }
}
