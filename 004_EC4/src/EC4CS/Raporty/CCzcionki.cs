using PdfSharp.Fonts;
using System.IO;

namespace EC4CS.Raporty
{
    // Fallback fonts for the PDF note where Windows's own are absent: every family is DejaVu Sans (Debian's fonts-dejavu-core), bold and italic simulated.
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
