using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls.Primitives;
using Microsoft.Win32;

namespace EC4
{
    public partial class MainWindow
    {
        /// <summary>
        /// Otwarcie obliczeń z pliku.
        /// </summary>
        /// <param name="b"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LJMDFAJODKCEIGIAJDKMFNFMPKFAEEGFEEEP(object b, RoutedEventArgs e)
        {
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(380))
            {
                return;
            }

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.DefaultExt = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(15658);
            dialog.Filter = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(15672);
            bool? result = dialog.ShowDialog();
            if (!result.Value)
            {
                return;
            }

            CZapisz.Instance().Wczytaj(dialog.FileName);

            //Dane wejsciowe
            if (this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA == null)
            {
                this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA = new InputData();
            }

            NBIBKHPIIBBFLEHIFAGDHLKMCAEBBBOCCBHB();

            if (CZapisz.Instance().Dane.Tryb == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(15716))
            {
                this.NJBJOJGKEEDCBCNOBMJOEAPKIHIDLLPOEPAD.wspolpracujace.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
            }
            else
            {
                this.NJBJOJGKEEDCBCNOBMJOEAPKIHIDLLPOEPAD.niewspolpracujace.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
            }

            this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.REI.Text = CZapisz.Instance().Dane.REI;
            this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.blachaProducent.Text = CZapisz.Instance().Dane.Producent;
            this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.blachaCombo.SelectedItem = CZapisz.Instance().Dane.Blacha;
            this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.blachaGrubosc.Text = CZapisz.Instance().Dane.GruboscBlachy;
            this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.gruboscPlytyStropowej.Text = CZapisz.Instance().Dane.GruboscPlyty;
            this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.beton.Text = CZapisz.Instance().Dane.Beton;
            this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.stal.Text = CZapisz.Instance().Dane.Zbrojenie;
            this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.srednicaPretaNadPodpora.Text = CZapisz.Instance().Dane.d2;
            this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.srednicaPretowWFaldzie.Text = CZapisz.Instance().Dane.d1;
            this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.otulinaDolna.Text = CZapisz.Instance().Dane.c1;
            this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.otulinaGorna.Text = CZapisz.Instance().Dane.c2;
            this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.iloscPretow.Text = CZapisz.Instance().Dane.liczbaPretow;

            if (this.JIEPLHNBILGHHFMHKAKJFDNFAGKHCFDEJHKL == null)
            {
                this.JIEPLHNBILGHHFMHKAKJFDNFAGKHCFDEJHKL = new StaticWindow(this.ACEMBIHLMAHFOKICBPAPMBKHDOLBOBOEGONP);
            }

            this.JIEPLHNBILGHHFMHKAKJFDNFAGKHCFDEJHKL.przesla.Clear();
            for (int i = 0; i < CZapisz.Instance().Dane.DlugoscPrzesel.Count; i++)
            {
                CPrzeslo przeslo = new CPrzeslo(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(15722) + (i + 1).ToString(), Convert.ToDouble(CZapisz.Instance().Dane.DlugoscPrzesel[i]));
                this.JIEPLHNBILGHHFMHKAKJFDNFAGKHCFDEJHKL.przesla.Add(przeslo);
            }

            this.JIEPLHNBILGHHFMHKAKJFDNFAGKHCFDEJHKL.obciazenia.Clear();
            for (int i = 0; i < CZapisz.Instance().Dane.ListaObciazen.Count; i++)
            {
                CObciazenia obciazenie = new CObciazenia(0, 0, 0, 0, 0, "", false, "", 1, false, false);
                int numerPrzesla;
                if (Convert.ToInt32(CZapisz.Instance().Dane.ListaObciazen[i][4]) >= 0)
                {
                    numerPrzesla = Convert.ToInt32(CZapisz.Instance().Dane.ListaObciazen[i][4]) + 1;
                }
                else
                {
                    numerPrzesla = -99;
                }

                obciazenie.rozpietosc = Convert.ToDouble(CZapisz.Instance().Dane.ListaObciazen[i][6]);
                obciazenie.rodzaj = Convert.ToDouble(CZapisz.Instance().Dane.ListaObciazen[i][0]);
                obciazenie.Mg = Convert.ToDouble(CZapisz.Instance().Dane.ListaObciazen[i][1]);
                obciazenie.odleglosc = Convert.ToDouble(CZapisz.Instance().Dane.ListaObciazen[i][3]);
                obciazenie.kat = Convert.ToDouble(CZapisz.Instance().Dane.ListaObciazen[i][2]);
                obciazenie.nrPrzesla = Convert.ToInt32(CZapisz.Instance().Dane.ListaObciazen[i][4]);
                if (numerPrzesla < 0)
                {
                    obciazenie.przeslo = string.Empty;
                }
                else
                {
                    obciazenie.przeslo = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(15728) + numerPrzesla.ToString();
                }

                obciazenie.policzone = false;
                obciazenie.opis = CZapisz.Instance().Dane.ListaObciazen[i][5];
                obciazenie.skupione = Convert.ToBoolean(CZapisz.Instance().Dane.ListaObciazen[i][7]);
                obciazenie.na_calosci = Convert.ToBoolean(CZapisz.Instance().Dane.ListaObciazen[i][8]);
                this.JIEPLHNBILGHHFMHKAKJFDNFAGKHCFDEJHKL.obciazenia.Add(obciazenie);
            }

            this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.staticGraphButton.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DHMHELEDCFPNNIDOGNBNLNCMPFGKAHEMICBI()
        {
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(384))
            {
                return;
            }

            try
            {
                //Dane wejsciowe
                if (this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA == null)
                {
                    this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA = new InputData();
                }

                if (this.PCJGHNDNAOHPMACAEHGIGPBNCIKCIACIPALO)
                {
                    CZapisz.Instance().Dane.Tryb = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(15734);
                }
                else
                {
                    CZapisz.Instance().Dane.Tryb = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(15740);
                }

                CZapisz.Instance().Dane.REI = System.Convert.ToString(this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.REI.Text);
                CZapisz.Instance().Dane.Producent = System.Convert.ToString(this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.blachaProducent.Text);
                CZapisz.Instance().Dane.Blacha = System.Convert.ToString(this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.blachaCombo.Text);
                CZapisz.Instance().Dane.GruboscBlachy = System.Convert.ToString(this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.blachaGrubosc.Text);
                CZapisz.Instance().Dane.GruboscPlyty = System.Convert.ToString(this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.gruboscPlytyStropowej.Text);
                CZapisz.Instance().Dane.Beton = this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.beton.SelectedValue.ToString();
                CZapisz.Instance().Dane.Zbrojenie = this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.stal.Text;
                CZapisz.Instance().Dane.d2 = System.Convert.ToString(this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.srednicaPretaNadPodpora.Text);
                CZapisz.Instance().Dane.d1 = System.Convert.ToString(this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.srednicaPretowWFaldzie.Text);
                CZapisz.Instance().Dane.c1 = System.Convert.ToString(this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.otulinaDolna.Text);
                CZapisz.Instance().Dane.c2 = System.Convert.ToString(this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.otulinaGorna.Text);
                CZapisz.Instance().Dane.liczbaPretow = System.Convert.ToString(this.BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.iloscPretow.Text);

                if (this.JIEPLHNBILGHHFMHKAKJFDNFAGKHCFDEJHKL == null)
                {
                    this.JIEPLHNBILGHHFMHKAKJFDNFAGKHCFDEJHKL = new StaticWindow(this.ACEMBIHLMAHFOKICBPAPMBKHDOLBOBOEGONP);
                }

                CZapisz.Instance().Dane.IloscPrzesel = this.JIEPLHNBILGHHFMHKAKJFDNFAGKHCFDEJHKL.przesla.Count.ToString();

                if (CZapisz.Instance().Dane.DlugoscPrzesel == null)
                {
                    CZapisz.Instance().Dane.DlugoscPrzesel = new List<string>();
                }
                else
                {
                    CZapisz.Instance().Dane.DlugoscPrzesel.Clear();
                }

                for (int i = 0; i < this.JIEPLHNBILGHHFMHKAKJFDNFAGKHCFDEJHKL.przesla.Count; i++)
                {
                    CZapisz.Instance().Dane.DlugoscPrzesel.Add(this.JIEPLHNBILGHHFMHKAKJFDNFAGKHCFDEJHKL.przesla[i].Rozpietosc.ToString());
                }

                //ListaObciazen
                if (CZapisz.Instance().Dane.ListaObciazen == null)
                {
                    CZapisz.Instance().Dane.ListaObciazen = new List<List<string>>();
                }
                else
                {
                    CZapisz.Instance().Dane.ListaObciazen.Clear();
                }

                for (int i = 0; i < this.JIEPLHNBILGHHFMHKAKJFDNFAGKHCFDEJHKL.obciazenia.Count; i++)
                {
                    CObciazenia zrodlo = this.JIEPLHNBILGHHFMHKAKJFDNFAGKHCFDEJHKL.obciazenia[i];
                    CObciazenia obc = new CObciazenia(zrodlo.rodzaj, zrodlo.Q2, zrodlo.Mg, zrodlo.kat, zrodlo.nrPrzesla, zrodlo.przeslo, false, zrodlo.opis, zrodlo.rozpietosc, zrodlo.skupione, zrodlo.na_calosci);
                    List<string> dane = obc.Zapisz();
                    CZapisz.Instance().Dane.ListaObciazen.Add(dane);
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Zapisanie obliczeń do pliku.
        /// </summary>
        /// <param name="b"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LHBBPHADGFPEEFHBOHADLHCIBMJCLFKKLBLH(object b, RoutedEventArgs e)
        {
            if (this.PJHPJHPJFEGHGDFJGDMNMNMNBECAHMAPMDPH.Length != 0)
            {
                CZapisz.Instance().Zapisz(this.PJHPJHPJFEGHGDFJGDMNMNMNBECAHMAPMDPH);
                return;
            }

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.DefaultExt = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(15746);
            dialog.Filter = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(15760);
            bool? result = dialog.ShowDialog();
            if (result.Value)
            {
                DHMHELEDCFPNNIDOGNBNLNCMPFGKAHEMICBI();
                CZapisz.Instance().Zapisz(dialog.FileName);
            }
        }

        /// <summary>
        /// Zapisanie do pliku okreslonego przez użytkownika.
        /// </summary>
        /// <param name="b"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JJFJPHOLKKBEDPADDHFPKNNEJCFKDEIOODFA(object b, RoutedEventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.DefaultExt = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(15804);
            dialog.Filter = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(15818);
            bool? result = dialog.ShowDialog();
            if (!result.Value)
            {
                return;
            }

            DHMHELEDCFPNNIDOGNBNLNCMPFGKAHEMICBI();
            CZapisz.Instance().Zapisz(dialog.FileName);
        }
    }
}
