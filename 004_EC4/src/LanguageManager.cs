namespace EC4
{
    /// <summary>
    /// Ustawia zapisany język programu (CUstawienia.Jezyk, nazwa kultury) w wątku i w słowniku widoków;
    /// bez zapisanego: polski w polskim systemie, w innym angielski.
    /// </summary>
    internal static class LanguageManager
    {
        internal static void InitializeLanguageManager()
        {
            CUstawienia ustawienia = (CUstawienia)MainWindow.GetUstawienia();
            if (ustawienia.Jezyk == null)
            {
                ustawienia.Jezyk = (string)MainWindow.GetCultureName(MainWindow.GetCurrentCulture()) == "pl-PL" ? "pl-PL" : "en-US";
            }
            object culture = MainWindow.GetCultureInfo(ustawienia.Jezyk);
            object thread = MainWindow.GetCurrentThread();
            MainWindow.SetThreadCulture(thread, culture);
            MainWindow.SetThreadUICulture(thread, culture);
            MainWindow.SetDictionaryCulture(MainWindow.GetLocalizeDictionary(), culture);
        }
    }
}
