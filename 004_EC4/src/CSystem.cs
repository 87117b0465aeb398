using System;
using System.Globalization;

namespace EC4
{
    /// <summary>
    /// Ustawienia systemowe: format liczb, w którym okna pokazują wartości, które potem czytają przez double.TryParse.
    /// </summary>
    public static class CSystem
    {
        public static IFormatProvider NumberFormat()
        {
            return CultureInfo.CurrentCulture.NumberFormat;
        }
    }
}
