// Remplaçant (stand-in) de dbAutoTrack.PDFWriter.Graphics : voir Document.cs. Le texte s'écrit en
// Liberation Sans (jumelle métrique de Helvetica, paquet Debian fonts-liberation) par PDFsharp.
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;

namespace dbAutoTrack.PDFWriter.Graphics
{
    public enum StandardFonts { Helvetica }

    public enum PictureAlignment { LeftOrTop }

    public enum SizeMode { Stretch }

    public class PDFColor
    {
        public static readonly PDFColor Black = new PDFColor(XColors.Black);

        internal XColor Couleur;

        private PDFColor(XColor couleur)
        {
            Couleur = couleur;
        }
    }

    /// <summary>
    /// Police standard, normale ou grasse, mesurée sur ses vraies métriques.
    /// </summary>
    public class PDFFont
    {
        private static readonly XGraphics mesure;
        private readonly bool gras;

        static PDFFont()
        {
            if (GlobalFontSettings.FontResolver == null)
            {
                GlobalFontSettings.FontResolver = new PoliceLiberation();
            }
            mesure = XGraphics.CreateMeasureContext(new XSize(595, 842), XGraphicsUnit.Point, XPageDirection.Downwards);
        }

        public PDFFont(StandardFonts police, System.Drawing.FontStyle style)
        {
            gras = (style & System.Drawing.FontStyle.Bold) != 0;
        }

        internal XFont Police(float taille, bool souligne)
        {
            XFontStyleEx style = gras ? XFontStyleEx.Bold : XFontStyleEx.Regular;
            if (souligne)
            {
                style = style | XFontStyleEx.Underline;
            }
            return new XFont("Helvetica", taille, style);
        }

        /// <summary>
        /// Hauteur d'une ligne de texte, en points, pour cette taille.
        /// </summary>
        public float Height(float taille)
        {
            return (float)Police(taille, false).GetHeight();
        }

        /// <summary>
        /// Largeur du texte, en points, pour cette taille.
        /// </summary>
        public float GetTextWidth(string texte, float taille)
        {
            return (float)mesure.MeasureString(texte, Police(taille, false)).Width;
        }
    }

    /// <summary>
    /// Surface de dessin d'une page : les dessins sont rejoués sur la page PDF à la génération.
    /// Les coordonnées sont en points, depuis le coin haut gauche ; y est le haut du texte.
    /// </summary>
    public class PDFGraphics
    {
        private readonly List<Action<XGraphics>> dessins = new List<Action<XGraphics>>();

        internal void Dessiner(XGraphics gfx)
        {
            foreach (Action<XGraphics> dessin in dessins)
            {
                dessin(gfx);
            }
        }

        /// <summary>
        /// Image étirée sur le rectangle donné.
        /// </summary>
        public void DrawImage(System.Drawing.Image image, float x, float y, float largeur, float hauteur, PictureAlignment alignement, SizeMode mode)
        {
            MemoryStream flux = new MemoryStream();
            image.Save(flux, ImageFormat.Jpeg);
            dessins.Add(gfx =>
            {
                flux.Position = 0;
                using (XImage ximage = XImage.FromStream(flux))
                {
                    gfx.DrawImage(ximage, x, y, largeur, hauteur);
                }
            });
        }

        public void DrawString(float x, float y, string texte, PDFFont police, float taille)
        {
            DrawString(x, y, texte, PDFColor.Black, police, taille, false);
        }

        public void DrawString(float x, float y, string texte, PDFColor couleur, PDFFont police, float taille, bool souligne)
        {
            XFont font = police.Police(taille, souligne);
            dessins.Add(gfx => gfx.DrawString(texte, font, new XSolidBrush(couleur.Couleur), x, y, XStringFormats.TopLeft));
        }
    }

    /// <summary>
    /// Donne à PDFsharp les fichiers de Liberation Sans pour toute police demandée.
    /// </summary>
    internal class PoliceLiberation : IFontResolver
    {
        private const string dossier = "/usr/share/fonts/truetype/liberation/";

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo(isBold ? "LiberationSans-Bold" : "LiberationSans-Regular");
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(dossier + faceName + ".ttf");
        }
    }
}
