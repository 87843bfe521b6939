/*
 * PDFsharp finds no fonts by itself off Windows. This resolver maps every family the reports ask
 * for onto the Liberation fonts (Debian's fonts-liberation): Times New Roman and other serif names
 * onto Liberation Serif, Courier onto Liberation Mono, everything else (Helvetica, Arial) onto
 * Liberation Sans, which share the metrics of the fonts they stand for.
 */
using System.IO;
using PdfSharp.Fonts;

namespace FENREMEX
{
    class PdfFontResolver : IFontResolver
    {
        private const string fontFolder = "/usr/share/fonts/truetype/liberation";

        /// <summary>
        /// Called before the first font of a PDF is made; the resolver can be set only once.
        /// </summary>
        public static void Install()
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new PdfFontResolver();
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            string family = familyName.Contains("Times") || familyName.Contains("Serif") ? "LiberationSerif"
                : familyName.Contains("Courier") || familyName.Contains("Mono") ? "LiberationMono" : "LiberationSans";
            string style = isBold ? (isItalic ? "BoldItalic" : "Bold") : (isItalic ? "Italic" : "Regular");
            return new FontResolverInfo(family + "-" + style);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(Path.Combine(fontFolder, faceName + ".ttf"));
        }
    }
}
