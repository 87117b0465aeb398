using PdfSharp.Fonts;
using System.IO;

namespace EC4CS.Raporty
{
    // Fonts for the PDF note: every family is DejaVu Sans (Debian's fonts-dejavu-core), bold and italic simulated.
    class CCzcionki : IFontResolver
    {
        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo("DejaVuSans", isBold, isItalic);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/" + faceName + ".ttf");
        }
    }
}
