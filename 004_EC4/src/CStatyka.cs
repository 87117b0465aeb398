/*
 * Computes the statics of a continuous multi-span beam strip whose cross-section is concrete with
 * two embedded steel parts: a profile (area ap, inertia ip) and a set of bars. The constructor
 * derives the section geometry and then two second moments of area: I1 for the uncracked section
 * and I2 for the cracked one. Each public method takes one load case on one span, builds the
 * three-moment equation system for the internal supports, and solves it by Cramer's rule using
 * MathNet determinants. It then derives end shears and samples moment, shear and deflection every
 * 0.01 along each span, appending the samples to the load object. Wyznaczniki and GlownyWyznacznik
 * are rewritten by every call before PoliczMomentyNadPodporami reads them. The load object's
 * result lists must start empty, because entries are appended and then read back by index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace EC4
{
    public partial class CStatyka
    {
        public List<double> CiezarWlasnyPlytyWPrzesle;
        /// <summary>
        /// Coefficient matrix of the three-moment system from the latest load call, of size
        /// (spans−1)×(spans−1). PoliczMomentyNadPodporami copies it for each Cramer determinant, so
        /// it must be set before that method runs.
        /// </summary>
        public double[,] Wyznaczniki;
        /// <summary>
        /// Determinant of Wyznaczniki and the common divisor in Cramer's rule. For a single span
        /// there are no unknowns, and it is set to 0.0 without ever being divided by.
        /// </summary>
        public double GlownyWyznacznik;
        public double nic;
        private List<double> listaPomocnicza1;
        private List<double> listaPomocnicza2;
        private List<double> listaPomocnicza3;
        private List<double> listaPomocnicza4;
        private List<double> listaPomocnicza5;
        private List<double> listaPomocnicza6;
        private List<List<double>> listaListPomocniczych;
        public List<List<double>> ListaMaksymalnychMomentowNadObliczeniowych;
        public List<List<double>> ListaMaksymalnychMomentowNadDlaOgnia;
        private double maksymalnyCiezarPlyty;
        public List<CPrzeslo> przesla;
        private CWspolczynniki wspolczynniki;
        private double ciezarPlyty;
        /// <summary>
        /// I1 is the uncracked and I2 the cracked second moment of area. Both are set once in the
        /// constructor, and the deflection methods use their mean.
        /// </summary>
        public double I1, I2;
        private CBlacha blacha;
        private CKlasaBlachy klasaBlachy;
        private CBeton beton;
        private double wysokoscNadBlacha;
        private int gruboscPlyty;
        private double odlegloscSrodkaBlachy;
        private double poleZbrojenia;
        private double odlegloscZbrojenia;
        private int srednicaPretow;
        private int liczbaPretow;
        /// <summary>
        /// Steel modulus, fixed at 210 in the constructor. Every use forms the ratio
        /// 2·modulStali/beton.ecm; for example, ecm = 35 gives 12.
        /// </summary>
        private double modulStali;
        private double otulina;

        /// <summary>
        /// Stores the inputs and creates the result lists, then derives the section values in a
        /// fixed order. PoliczMomentyBezwladnosci reads all four distances and areas computed
        /// before it, so it has to run last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CStatyka(int gruboscPlyty, int srednicaPretow, int liczbaPretow, double otulina, double maksymalnyCiezarPlyty, List<CPrzeslo> przesla, CWspolczynniki wspolczynniki, double ciezarPlyty, CBlacha blacha, CKlasaBlachy klasaBlachy, CBeton beton)
        {
            this.gruboscPlyty = gruboscPlyty;
            this.srednicaPretow = srednicaPretow;
            this.liczbaPretow = liczbaPretow;
            this.otulina = otulina;
            this.maksymalnyCiezarPlyty = maksymalnyCiezarPlyty;
            this.przesla = przesla;
            this.wspolczynniki = wspolczynniki;
            this.ciezarPlyty = ciezarPlyty;
            this.blacha = blacha;
            this.klasaBlachy = klasaBlachy;
            this.beton = beton;
            modulStali = 210;
            CiezarWlasnyPlytyWPrzesle = new List<double>();
            ListaMaksymalnychMomentowNadObliczeniowych = new List<List<double>>();
            ListaMaksymalnychMomentowNadDlaOgnia = new List<List<double>>();

            PoliczWysokoscNadBlacha();
            PoliczOdlegloscSrodkaBlachy();
            PoliczPoleZbrojenia();
            PoliczOdlegloscZbrojenia();
            PoliczMomentyBezwladnosci();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void UstawElementMacierzy(double[,] S, int n, int k, double wartosc)
        {
            S[n, k] = wartosc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        double PoliczWysokoscNadBlacha()
        {
            // Depth above the profile: (gruboscPlyty·10 − hp)/1000. For example, gruboscPlyty = 12
            // and hp = 60 give (120 − 60)/1000 = 0.06.
            wysokoscNadBlacha = 
                (gruboscPlyty * 10d - blacha.hp) / 1000d;

            return wysokoscNadBlacha;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        Double PoliczOdlegloscSrodkaBlachy()
        {
            // Same scaling with the profile offset e. For example, gruboscPlyty = 12 and e = 30
            // give (120 − 30)/1000 = 0.09, which is used as the profile's lever arm in both I1 and
            // I2.
            odlegloscSrodkaBlachy =
                (gruboscPlyty * 10 - blacha.e) / (Math.Pow(10, 3));

            return odlegloscSrodkaBlachy;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        double PoliczPoleZbrojenia(){

            // Bar area per width: n·π·d²/4, divided by bs and multiplied by 10. For example, two
            // bars of d = 10 give 157.08; with bs = 150 the result is 157.08/150·10 ≈ 10.47.
            poleZbrojenia =
                (Math.PI * Math.Pow(srednicaPretow, 2) / 4 * liczbaPretow) / blacha.bs * 10;

            return poleZbrojenia;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        double PoliczOdlegloscZbrojenia()
        {
            // Bar lever arm, scaled like the other depths. For example, gruboscPlyty = 12, otulina
            // = 20 and 2 bars of d = 10 give (120 − 20 − 10)/1000 = 0.09.
            odlegloscZbrojenia =
                (gruboscPlyty * 10 - otulina -
               liczbaPretow * srednicaPretow / 2) / 1000;

            return odlegloscZbrojenia;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double NowyWyznacznik(double[,] aMatrix, int nSize)
        {
            // The array is loaded into a MathNet dense matrix, and its determinant is returned.
            // The array has to be square, and nSize does not affect the result.
            var m = MathNet.Numerics.LinearAlgebra.Double.DenseMatrix.OfArray(aMatrix);
            return m.Determinant();
        }

        // Procedura wyznaczająca statykę dla ciągu dowolnie obciążonych przęseł.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Nowe_PoliczStatyke(CObciazenia obciazenie)
        {
            // The load is a trapezoid on span nr, rising linearly from Q1 at X1 to Q2 at X2, where
            // positions are measured from the span's left support.
            int nr = obciazenie.NR_przesla;
            double c = 0.0;
            double x = 0.0;
            double z = 0.0;
            // One free term per internal support: entry k belongs to the support between spans k
            // and k+1. The array is empty when there is only one span.
            double[] MpDzwig = new double[przesla.Count - 1];
            double[] va = new double[przesla.Count];
            double[] vb = new double[przesla.Count];
            double[] Q = new double[przesla.Count];
            double[] Qx = new double[przesla.Count];
            double[,] S;
            int n, k;

            // Appends one simple-beam reaction pair per span to obciazenie.va and vb. Because
            // va[i1] is read straight after its Add, these lists must be empty on entry.
            for (int i1 = 0; i1 < przesla.Count; i1 = i1 + 1)
            {
                if (i1 == nr)
                {
                    // Left reaction of span nr as a simple beam. The triangular part
                    // 0.5·(Q2−Q1)·(X2−X1) acts at (X2−X1)/3 + L − X2 from the right end, and the
                    // rectangle Q1·(X2−X1) acts at half its length plus L − X2. Example: L = 4, X1
                    // = 0, X2 = 4, Q1 = Q2 = 10 gives 10·4·2/4 = 20.
                    obciazenie.va.Add(
                        (0.5 * (obciazenie.Q2 - obciazenie.Q1) * (obciazenie.X2 - obciazenie.X1) * (1d / 3 * (obciazenie.X2 - obciazenie.X1) + przesla[i1].rozpietosc - obciazenie.X2) +
                        obciazenie.Q1 * (obciazenie.X2 - obciazenie.X1) * ((obciazenie.X2 - obciazenie.X1) / 2 + przesla[i1].rozpietosc - obciazenie.X2)) / przesla[i1].rozpietosc);

                    // Right reaction equals the total load minus the left one; in the example
                    // above, 40 − 20 = 20.
                    obciazenie.vb.Add(
                        0.5 * (obciazenie.Q2 - obciazenie.Q1) * (obciazenie.X2 - obciazenie.X1) + obciazenie.Q1 * (obciazenie.X2 - obciazenie.X1) - obciazenie.va[i1]);

                    // Closed-form load term for the support at the right end of span nr, built
                    // from va, vb and powers of X1, X2 and L.
                    c = -1.0 * (obciazenie.va[i1] / (3 * przesla[i1].rozpietosc) * Math.Pow(obciazenie.X1, 3) + obciazenie.va[i1] / (3 * przesla[i1].rozpietosc) * Math.Pow(obciazenie.X2, 3)
                       - obciazenie.va[i1] / (3 * przesla[i1].rozpietosc) * Math.Pow(obciazenie.X1, 3) - (obciazenie.Q2 - obciazenie.Q1) / (6 * (obciazenie.X2 - obciazenie.X1) * przesla[i1].rozpietosc) * (Math.Pow(obciazenie.X2, 5) / 5
                       - 3 * obciazenie.X1 * Math.Pow(obciazenie.X2, 4) / 4
                       + Math.Pow(obciazenie.X1, 2) * Math.Pow(obciazenie.X2, 3)
                       - Math.Pow(obciazenie.X1, 3) * Math.Pow(obciazenie.X2, 2) / 2
                       - (Math.Pow(obciazenie.X1, 5) / 5 - 3 * Math.Pow(obciazenie.X1, 5) / 4 +
                       Math.Pow(obciazenie.X1, 5) - Math.Pow(obciazenie.X1, 5) / 2)) -
                       obciazenie.Q1 / (2 * przesla[i1].rozpietosc) * (Math.Pow(obciazenie.X2, 4) / 4
                       - 2 * Math.Pow(obciazenie.X2, 3) * obciazenie.X1 / 3
                       + Math.Pow(obciazenie.X1, 2) * Math.Pow(obciazenie.X2, 2) / 2
                       - (Math.Pow(obciazenie.X1, 4) / 4 - 2 * Math.Pow(obciazenie.X1, 4) / 3 +
                       Math.Pow(obciazenie.X1, 4) / 2)) +
                       obciazenie.vb[i1] * (Math.Pow(przesla[i1].rozpietosc, 2) / 2 -
                       Math.Pow(przesla[i1].rozpietosc, 3) / (3 * przesla[i1].rozpietosc) -
                       (Math.Pow(obciazenie.X2, 2) / 2 -
                       Math.Pow(obciazenie.X2, 3) / (3 * przesla[i1].rozpietosc))));

                    // If nr is the last span, its right end is an end support with zero moment, so
                    // no free term is stored for it.
                    if (i1 < przesla.Count - 1)
                        MpDzwig[i1] = c;
                }
                else
                {
                    obciazenie.va.Add(0.0);
                    obciazenie.vb.Add(0.0);

                    if (i1 < przesla.Count - 1)
                        MpDzwig[i1] = 0.0;
                }
            }

            // The loaded span also drives the equation of its left support nr−1. When nr is 0,
            // that support is the end support and gets no term.
            for (int ia = 0; ia < przesla.Count - 1; ia = ia + 1)
            {
                if (nr > 0 && ia == nr - 1)
                {
                    // The same expression as c, evaluated again for span ia+1, which is the loaded
                    // span nr.
                    x = -1.0 * (obciazenie.va[ia + 1] / (3 * przesla[ia + 1].rozpietosc) * Math.Pow(obciazenie.X1, 3) + obciazenie.va[ia + 1] / (3 * przesla[ia + 1].rozpietosc) * Math.Pow(obciazenie.X2, 3)
                       - obciazenie.va[ia + 1] / (3 * przesla[ia + 1].rozpietosc) * Math.Pow(obciazenie.X1, 3) - (obciazenie.Q2 - obciazenie.Q1) / (6 * (obciazenie.X2 - obciazenie.X1) * przesla[ia + 1].rozpietosc) * (Math.Pow(obciazenie.X2, 5) / 5
                       - 3 * obciazenie.X1 * Math.Pow(obciazenie.X2, 4) / 4
                       + Math.Pow(obciazenie.X1, 2) * Math.Pow(obciazenie.X2, 3)
                       - Math.Pow(obciazenie.X1, 3) * Math.Pow(obciazenie.X2, 2) / 2
                       - (Math.Pow(obciazenie.X1, 5) / 5 - 3 * Math.Pow(obciazenie.X1, 5) / 4 +
                       Math.Pow(obciazenie.X1, 5) - Math.Pow(obciazenie.X1, 5) / 2)) -
                       obciazenie.Q1 / (2 * przesla[ia + 1].rozpietosc) * (Math.Pow(obciazenie.X2, 4) / 4
                       - 2 * Math.Pow(obciazenie.X2, 3) * obciazenie.X1 / 3
                       + Math.Pow(obciazenie.X1, 2) * Math.Pow(obciazenie.X2, 2) / 2
                       - (Math.Pow(obciazenie.X1, 4) / 4 - 2 * Math.Pow(obciazenie.X1, 4) / 3 +
                       Math.Pow(obciazenie.X1, 4) / 2)) +
                       obciazenie.vb[ia + 1] * (Math.Pow(przesla[ia + 1].rozpietosc, 2) / 2 -
                       Math.Pow(przesla[ia + 1].rozpietosc, 3) / (3 * przesla[ia + 1].rozpietosc) -
                       (Math.Pow(obciazenie.X2, 2) / 2 -
                       Math.Pow(obciazenie.X2, 3) / (3 * przesla[ia + 1].rozpietosc))));

                    // Additional terms for the left-support equation, which are combined with x
                    // into the free term below.
                    z = obciazenie.va[ia + 1] * Math.Pow(obciazenie.X2, 2) / 2
                        - (obciazenie.Q2 - obciazenie.Q1) / 24 * Math.Pow(obciazenie.X2 - obciazenie.X1, 3)
                        - obciazenie.Q1 / 6 * Math.Pow(obciazenie.X2 - obciazenie.X1, 3)
                        + obciazenie.vb[ia + 1] * (0.5 * Math.Pow(przesla[ia + 1].rozpietosc, 2) -
                        (przesla[ia + 1].rozpietosc * obciazenie.X2 - Math.Pow(obciazenie.X2, 2) / 2));

                    // The left-support free term is the negated sum −(x + z).
                    MpDzwig[ia] = -1 * (x + z);
                }
            }

            // Tridiagonal three-moment matrix: each diagonal entry is (L_n + L_{n+1})/3, and each
            // neighbour entry is the length of the shared span divided by 6. For spans 4, 5 and 6
            // this gives diagonal entries 3 and 11/3, with off-diagonal entries 5/6.
            S = new double[przesla.Count - 1, przesla.Count - 1];

            for (n = 0; n < przesla.Count - 1; n++)
            {
                for (k = 0; k < przesla.Count - 1; k++)
                {
                    if (n == k)
                        UstawElementMacierzy(S, n, k, (przesla[n].rozpietosc + przesla[n + 1].rozpietosc) / 3.0);
                    else if (n - k == 1)
                        UstawElementMacierzy(S, n, k, przesla[n].rozpietosc / 6.0);
                    else if (k - n == 1)
                        UstawElementMacierzy(S, n, k, przesla[k].rozpietosc / 6.0);
                }
            }

            Wyznaczniki = S;

            // A single span has a 0×0 system, so no determinant is taken.
            if (przesla.Count != 1)
            {
                GlownyWyznacznik = NowyWyznacznik(S, przesla.Count - 1);
            }
            else
            {
                GlownyWyznacznik = 0.0;
            }

            // Fills obciazenie.MomentyNadPodpora with spans+1 support moments, and the following
            // loop reads them by support index.
            PoliczMomentyNadPodporami(obciazenie, MpDzwig);

            // Recomputes the same simple-beam reactions into local arrays and then adds the
            // support moments to them.
            for (n = 0; n < przesla.Count; n++)
            {
                if (n == nr)
                {
                    va[n] = (0.5 * (obciazenie.Q2 - obciazenie.Q1) * (obciazenie.X2 - obciazenie.X1) * (1d / 3 * (obciazenie.X2 - obciazenie.X1)
                        + przesla[n].rozpietosc - obciazenie.X2) + obciazenie.Q1 * (obciazenie.X2 - obciazenie.X1) * ((obciazenie.X2 - obciazenie.X1) / 2 + przesla[n].rozpietosc - obciazenie.X2)) /
                        przesla[n].rozpietosc;

                    vb[n] = 0.5 * (obciazenie.Q2 - obciazenie.Q1) * (obciazenie.X2 - obciazenie.X1) + obciazenie.Q1 * (obciazenie.X2 - obciazenie.X1) - va[n];
                }
                else
                {
                    va[n] = 0.0;
                    vb[n] = 0.0;
                }

                // Left end shear equals the simple reaction plus (M_{n+1} − M_n)/L. For n = 0, M_0
                // is zero, so that term drops out. Example: va = 20, L = 4, M_1 = −10 gives 17.5.
                if (n == 0)
                    Q[n] = (va[n] * przesla[n].rozpietosc + obciazenie.MomentyNadPodpora[n + 1]) / przesla[n].rozpietosc;
                else
                    Q[n] = (va[n] * przesla[n].rozpietosc + obciazenie.MomentyNadPodpora[n + 1] - obciazenie.MomentyNadPodpora[n]) / przesla[n].rozpietosc;

                // On the loaded span, Qx is the right-end reaction, total load minus Q; in the
                // example, 40 − 17.5 = 22.5. On other spans it is −Q.
                if (n == nr)
                    Qx[n] = 0.5 * (obciazenie.Q2 - obciazenie.Q1) * (obciazenie.X2 - obciazenie.X1) + obciazenie.Q1 * (obciazenie.X2 - obciazenie.X1) - Q[n];
                else
                    Qx[n] = -Q[n];
            }

            PoliczMomentyITnace(obciazenie, Q, Qx);
            PoliczUgiecia(obciazenie, Q, Qx);
        }

        /// <summary>
        /// Derives the neutral axis and second moment of the uncracked section (x, I1) and of the
        /// cracked section (y, I2). Steel areas are converted with the ratio
        /// 2·modulStali/beton.ecm.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void PoliczMomentyBezwladnosci()
        {
            double x, y;

            // Uncracked neutral-axis depth, found as the sum of first moments divided by the sum
            // of areas. The concrete is split into a band above the profile and ribs of width b0.
            // The profile and the bars enter with their areas multiplied by the steel ratio and
            // scaled by bs/1000.
            x = ((blacha.bs / 10 - blacha.b0 / 10d) / 2 * Math.Pow(wysokoscNadBlacha * 100, 2)
                + blacha.b0 / 20d * Math.Pow(gruboscPlyty, 2)
                + 2 * modulStali / beton.ecm
                * klasaBlachy.ap * odlegloscSrodkaBlachy * 100
                * blacha.bs / 1000d
                + 2 * modulStali / beton.ecm
                * poleZbrojenia * odlegloscZbrojenia * 100
                * blacha.bs / 1000d)
                / ((blacha.bs / 10 - blacha.b0 / 10d) * wysokoscNadBlacha * 100
                + blacha.b0 / 10d * gruboscPlyty
                + 2 * modulStali / beton.ecm
                * klasaBlachy.ap * blacha.bs / 1000d
                + 2 * modulStali / beton.ecm
                * poleZbrojenia * blacha.bs / 1000d);

            // Parallel-axis sum about x: concrete blocks as b·h³/3 divided by the ratio, the
            // profile's own ip, and the profile and bar areas times their squared distance from x.
            // The sum is then rescaled by 100/(bs/10).
            I1 = ((blacha.bs / 10 *
               Math.Pow(x, 3) / 3
                + (blacha.bs / 10 - blacha.b0 / 10d) *
                Math.Pow(wysokoscNadBlacha * 100 - x, 3) / 3
                + blacha.b0 / 10d * Math.Pow(gruboscPlyty - x, 3) / 3
                ) / (2 * modulStali / beton.ecm)
                + klasaBlachy.ip * blacha.bs / 1000d
                + klasaBlachy.ap * blacha.bs / 1000d
                * Math.Pow(odlegloscSrodkaBlachy * 100 - x, 2)
                + poleZbrojenia
                * blacha.bs / 1000d
                * Math.Pow(odlegloscZbrojenia * 100 - x, 2)) * 100 / (blacha.bs / 10);

            // Positive root of 100·y²/2 = r·ΣA·(d − y), with r = 2·modulStali/beton.ecm and ΣA the
            // profile plus bar area. Only concrete above y is counted.
            y = -1 * (2 * modulStali / beton.ecm * (klasaBlachy.ap + poleZbrojenia)) / 100
                + Math.Sqrt(Math.Pow(2 * modulStali / beton.ecm * (klasaBlachy.ap + poleZbrojenia) / 100, 2)
                + 2 * (modulStali / beton.ecm * (klasaBlachy.ap * odlegloscSrodkaBlachy * 100 + poleZbrojenia * odlegloscZbrojenia * 100) / 50));

            // Cracked second moment: the compressed concrete as 100·y³/(3r), plus ip, plus the
            // profile and bar areas times their squared distance from y.
            I2 = 100 * Math.Pow(y, 3) / (6 * modulStali / beton.ecm) +
              (klasaBlachy.ip
              + klasaBlachy.ap * Math.Pow(odlegloscSrodkaBlachy * 100 - y, 2))
              + poleZbrojenia *
              Math.Pow(odlegloscZbrojenia * 100 - y, 2);
        }

        /*----------------------------------------------------------------------
        *  Purpose:     Procedura wyznaczająca statykę dla obciążeń skupionych
        ----------------------------------------------------------------------*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Nowe_PoliczStatykeSkupione(CObciazenia obciazenie)
        {
            // Single force Q1 at X1 on span NR_przesla. Mp holds one free term per internal
            // support.
            double[] Mp = new double[przesla.Count - 1];
            double[] Q = new double[przesla.Count];
            double[] xr = new double[przesla.Count];
            double[,] S;
            int n, k;

            // With b = L − X1, these terms equal Q1·X1·b·(L+X1)/(6L) for the loaded span's right
            // support and Q1·X1·b·(L+b)/(6L) for its left support, both negated. Example: L = 4,
            // Q1 = 10, X1 = 1 gives −6.25 and −8.75.
            for (int i1 = 0; i1 < przesla.Count - 1; i1 = i1 + 1)
            {
                if (i1 == obciazenie.NR_przesla)
                    Mp[i1] = -(1d / 6 * obciazenie.Q1 * (przesla[i1].rozpietosc - obciazenie.X1) / przesla[i1].rozpietosc * obciazenie.X1 * (przesla[i1].rozpietosc + obciazenie.X1));
                else if (i1 == obciazenie.NR_przesla - 1)
                    Mp[i1] = -(1d / 6 * obciazenie.Q1 * (przesla[i1 + 1].rozpietosc - obciazenie.X1) / przesla[i1 + 1].rozpietosc * obciazenie.X1 * (2 * przesla[i1 + 1].rozpietosc - obciazenie.X1));
                else
                    Mp[i1] = 0.0;
            }

            // Same three-moment matrix as in the distributed-load case.
            S = new double[przesla.Count - 1, przesla.Count - 1];

            for (n = 0; n < przesla.Count - 1; n++)
            {
                for (k = 0; k < przesla.Count - 1; k++)
                {
                    if (n == k)
                        UstawElementMacierzy(S, n, k, (przesla[n].rozpietosc + przesla[n + 1].rozpietosc) / 3.0);
                    else if (n - k == 1)
                        UstawElementMacierzy(S, n, k, przesla[n].rozpietosc / 6.0);
                    else if (k - n == 1)
                        S[n, k] = przesla[k].rozpietosc / 6.0;
                }
            }

            Wyznaczniki = S;

            // For a single span nothing is solved, and both end moments come out as 0.0.
            if (przesla.Count != 1)
                GlownyWyznacznik = NowyWyznacznik(S, przesla.Count - 1);
            else
                GlownyWyznacznik = 0.0;

            // Support moments depend only on Mp and Wyznaczniki, so Wyznaczniki must already hold
            // this call's matrix.
            PoliczMomentyNadPodporami(obciazenie, Mp);

            // Left end shear is the simple-beam left reaction Q1·(L − X1)/L on the loaded span, or
            // zero elsewhere, plus (M_{n+1} − M_n)/L.
            for (n = 0; n < przesla.Count; n++)
            {
                if (n == 0)
                {
                    if (n == obciazenie.NR_przesla)
                        Q[n] = (obciazenie.Q1 * (przesla[n].rozpietosc - obciazenie.X1) + obciazenie.MomentyNadPodpora[n + 1]) / przesla[n].rozpietosc;
                    else
                        Q[n] = obciazenie.MomentyNadPodpora[n + 1] / przesla[n].rozpietosc;
                }
                else
                {
                    if (n == obciazenie.NR_przesla)
                        Q[n] = (obciazenie.Q1 * (przesla[n].rozpietosc - obciazenie.X1) + obciazenie.MomentyNadPodpora[n + 1] - obciazenie.MomentyNadPodpora[n]) / przesla[n].rozpietosc;
                    else
                        Q[n] = (obciazenie.MomentyNadPodpora[n + 1] - obciazenie.MomentyNadPodpora[n]) / przesla[n].rozpietosc;
                }

                // xr is the shear to the right of the force, Q − Q1. On unloaded spans it stays
                // equal to Q.
                if (n == obciazenie.NR_przesla)
                    xr[n] = Q[n] - obciazenie.Q1;
                else
                    xr[n] = Q[n];
            }

            PoliczMomentyITnaceSkupione(obciazenie, Q, xr);
            PoliczUgieciaSkupione(obciazenie, Q, xr);
        }

        /// <summary>
        /// Cramer's rule: for each unknown k, the matrix is copied, column k is replaced by the
        /// free terms, and the determinant of the result is divided by GlownyWyznacznik. The two
        /// end supports are prepended and appended as 0.0, giving spans+1 entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void PoliczMomentyNadPodporami(CObciazenia obciazenie, double[] wyrazyWolne)
        {
            double[] wyznacznikiCzastkowe = new double[przesla.Count - 1];
            double[,] macierz;

            for (int k = 0; k < przesla.Count - 1; k++)
            {
                macierz = new double[przesla.Count - 1, przesla.Count - 1];
                // The 2-D array is copied element by element in row order, so Wyznaczniki itself
                // stays unchanged for the next k.
                Array.Copy(Wyznaczniki, macierz, (przesla.Count - 1) * (przesla.Count - 1));

                for (int n = 0; n < przesla.Count - 1; n++)
                    macierz[n, k] = wyrazyWolne[n];

                if (przesla.Count != 1)
                    wyznacznikiCzastkowe[k] = NowyWyznacznik(macierz, przesla.Count - 1);
                else
                    wyznacznikiCzastkowe[k] = 0.0;
            }

            // Example with two spans of 4 and 6: S = [[10/3]], so the middle moment is f/(10/3)
            // for free term f, and the list becomes [0, f·0.3, 0].
            for (int n = 0; n < przesla.Count + 1; n++)
            {
                if (n == 0 || n == przesla.Count)
                    obciazenie.MomentyNadPodpora.Add(0.0);
                else
                    obciazenie.MomentyNadPodpora.Add(wyznacznikiCzastkowe[n - 1] / GlownyWyznacznik);
            }
        }

        /// <summary>
        /// Samples each span every 0.01 from 0 to its length and appends [x, value] pairs to
        /// ListaMomentow and ListaTnacych. x restarts at 0 for each span, so the spans follow one
        /// another in a single list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void PoliczMomentyITnace(CObciazenia obciazenie, double[] Q, double[] Qx)
        {
            double krok = 0.01;
            double x = 0.0;
            double[] moment;
            double[] tnaca;

            for (int n = 0; n < przesla.Count; n++)
            {
                x = 0.0;

                while (x <= przesla[n].rozpietosc)
                {
                    // Rounding to two decimals each step keeps the accumulated 0.01 additions from
                    // drifting, so sample positions stay at whole hundredths.
                    x = Math.Round(x, 2);
                    moment = new double[2];
                    tnaca = new double[2];
                    moment[0] = Math.Round(x, 2);
                    tnaca[0] = Math.Round(x, 2);

                    if (n == obciazenie.NR_przesla)
                    {
                        // Before the load starts, the moment is linear from the left support. The
                        // x == 0.0 check sends the support point here even when X1 is 0, where the
                        // loaded formula gives the same value.
                        if (x == 0.0 || x < obciazenie.X1)
                        {
                            moment[1] = obciazenie.MomentyNadPodpora[n] + Q[n] * x;
                            tnaca[1] = Q[n];
                        }
                        else if (x >= obciazenie.X1 && x <= obciazenie.X2)
                        {
                            // Within the load, the rectangle Q1 and the rising part (Q2−Q1) are
                            // subtracted as their moment about x: a square term and a cubic term
                            // over (X2−X1).
                            moment[1] = obciazenie.MomentyNadPodpora[n] + Q[n] * x - 0.5 * obciazenie.Q1 * Math.Pow(x - obciazenie.X1, 2)
                                - (obciazenie.Q2 - obciazenie.Q1) * Math.Pow(x - obciazenie.X1, 3) / (6 * (obciazenie.X2 - obciazenie.X1));
                            tnaca[1] = Q[n] - obciazenie.Q1 * (x - obciazenie.X1)
                                - (obciazenie.Q2 - obciazenie.Q1) * Math.Pow(x - obciazenie.X1, 2) / (2 * (obciazenie.X2 - obciazenie.X1));
                        }
                        else
                        {
                            // Past X2 the span is unloaded, so the moment is taken from the right
                            // end using the right reaction Qx.
                            moment[1] = Qx[n] * (przesla[n].rozpietosc - x) + obciazenie.MomentyNadPodpora[n + 1];
                            tnaca[1] = -Qx[n];
                        }
                    }
                    else
                    {
                        // Qx = −Q here, and Q = (M_{n+1} − M_n)/L, so this reduces to M_n + Q·x, a
                        // straight line between the two support moments.
                        moment[1] = Qx[n] * (przesla[n].rozpietosc - x) + obciazenie.MomentyNadPodpora[n + 1];
                        tnaca[1] = Q[n];
                    }

                    obciazenie.ListaMomentow.Add(moment);
                    obciazenie.ListaTnacych.Add(tnaca);
                    x += krok;
                }
            }
        }

        /// <summary>
        /// Same sampling as for distributed loads, but for one force Q1 at X1 on span NR_przesla.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void PoliczMomentyITnaceSkupione(CObciazenia obciazenie, double[] Q, double[] Qx)
        {
            double krok = 0.01;
            double x = 0.0;
            double[] moment;
            double[] tnaca;

            for (int n = 0; n < przesla.Count; n++)
            {
                x = 0.0;

                while (x <= przesla[n].rozpietosc)
                {
                    x = Math.Round(x, 2);
                    moment = new double[2];
                    tnaca = new double[2];
                    moment[0] = Math.Round(x, 2);
                    tnaca[0] = Math.Round(x, 2);

                    if (n == obciazenie.NR_przesla)
                    {
                        if (x == 0.0 || x < obciazenie.X1)
                        {
                            moment[1] = obciazenie.MomentyNadPodpora[n] + Q[n] * x;
                            tnaca[1] = Q[n];
                        }
                        else
                        {
                            // Past the force, its moment Q1·(x − X1) is subtracted, and the shear
                            // jumps to Qx = Q − Q1.
                            moment[1] = obciazenie.MomentyNadPodpora[n] + Q[n] * x - obciazenie.Q1 * (x - obciazenie.X1);
                            tnaca[1] = Qx[n];
                        }
                    }
                    else
                    {
                        // Unloaded spans: moment linear between the support moments, with constant
                        // shear.
                        moment[1] = obciazenie.MomentyNadPodpora[n] + Q[n] * x;
                        tnaca[1] = Q[n];
                    }

                    obciazenie.ListaMomentow.Add(moment);
                    obciazenie.ListaTnacych.Add(tnaca);
                    x += krok;
                }
            }
        }

        /// <summary>
        /// Deflection from integrating the moment twice: EI·w = M_n·x²/2 + Q·x³/6 minus the load
        /// terms plus c·x. The result is scaled by 100000/(modulStali·I).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void PoliczUgiecia(CObciazenia obciazenie, double[] Q, double[] Qx)
        {
            double krok = 0.01;
            double x = 0.0;
            double c = 0.0;
            // Mean of the uncracked and cracked second moments, both set in the constructor.
            double I = (I1 + I2) * 0.5;
            double[] ugiecie;

            for (int n = 0; n < przesla.Count; n++)
            {
                // c is chosen so that w(L) = 0. For an unloaded span, M_n·L²/2 + Q·L³/6 + c·L
                // cancels exactly. On the loaded span, the load terms at L are added with opposite
                // sign.
                if (n == obciazenie.NR_przesla)
                    c = (-Q[n] * Math.Pow(przesla[n].rozpietosc, 3) / 6 - obciazenie.MomentyNadPodpora[n] * Math.Pow(przesla[n].rozpietosc, 2) / 2
                        + obciazenie.Q1 * Math.Pow(przesla[n].rozpietosc - obciazenie.X1, 4) / 24
                        + (obciazenie.Q2 - obciazenie.Q1) * Math.Pow(przesla[n].rozpietosc - obciazenie.X1, 5) / (120 * (obciazenie.X2 - obciazenie.X1))
                        - obciazenie.Q2 * Math.Pow(przesla[n].rozpietosc - obciazenie.X2, 4) / 24
                        - (obciazenie.Q2 - obciazenie.Q1) * Math.Pow(przesla[n].rozpietosc - obciazenie.X2, 5) / (120 * (obciazenie.X2 - obciazenie.X1))) / przesla[n].rozpietosc;
                else
                    c = (-Q[n] * Math.Pow(przesla[n].rozpietosc, 3) / 6 - obciazenie.MomentyNadPodpora[n] * Math.Pow(przesla[n].rozpietosc, 2) / 2) / przesla[n].rozpietosc;

                x = 0.0;

                while (x <= przesla[n].rozpietosc)
                {
                    x = Math.Round(x, 2);
                    ugiecie = new double[2];
                    ugiecie[0] = Math.Round(x, 2);

                    // Load terms apply only from X1 on. Math.Max(x − X2, 0) switches on the terms
                    // that stop the load at X2, so the span past X2 is unloaded.
                    if (n == obciazenie.NR_przesla && !(x == 0.0 || x < obciazenie.X1))
                    {
                        ugiecie[1] = (obciazenie.MomentyNadPodpora[n] * Math.Pow(x, 2) / 2 + Q[n] * Math.Pow(x, 3) / 6
                            - 1d / 24 * obciazenie.Q1 * Math.Pow(x - obciazenie.X1, 4)
                            - (obciazenie.Q2 - obciazenie.Q1) * Math.Pow(x - obciazenie.X1, 5) / (120 * (obciazenie.X2 - obciazenie.X1))
                            + 1d / 24 * obciazenie.Q2 * Math.Pow(Math.Max(x - obciazenie.X2, 0), 4)
                            + (obciazenie.Q2 - obciazenie.Q1) * Math.Pow(Math.Max(x - obciazenie.X2, 0), 5) / (120 * (obciazenie.X2 - obciazenie.X1))
                            + c * x) * 100000d / (modulStali * I);
                    }
                    else
                    {
                        // Before the load and on other spans, only the support moment, the end
                        // shear and c contribute.
                        ugiecie[1] = (obciazenie.MomentyNadPodpora[n] * Math.Pow(x, 2) / 2 + Q[n] * Math.Pow(x, 3) / 6 + c * x) * 100000d / (modulStali * I);
                    }

                    obciazenie.ListaUgiec.Add(ugiecie);
                    x += krok;
                }
            }
        }

        /// <summary>
        /// Same deflection scheme as above, with a single force in place of the distributed load.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void PoliczUgieciaSkupione(CObciazenia obciazenie, double[] Q, double[] Qx)
        {
            double krok = 0.01;
            double x = 0.0;
            double c = 0.0;
            double I = (I1 + I2) * 0.5;
            double[] ugiecie;

            for (int n = 0; n < przesla.Count; n++)
            {
                // The force adds Q1·(L − X1)³/6 so that the deflection at the right support is
                // zero.
                if (n == obciazenie.NR_przesla)
                    c = (-Q[n] * Math.Pow(przesla[n].rozpietosc, 3) / 6 - obciazenie.MomentyNadPodpora[n] * Math.Pow(przesla[n].rozpietosc, 2) / 2
                        + obciazenie.Q1 * Math.Pow(przesla[n].rozpietosc - obciazenie.X1, 3) / 6) / przesla[n].rozpietosc;
                else
                    c = (-Q[n] * Math.Pow(przesla[n].rozpietosc, 3) / 6 - obciazenie.MomentyNadPodpora[n] * Math.Pow(przesla[n].rozpietosc, 2) / 2) / przesla[n].rozpietosc;

                x = 0.0;

                while (x <= przesla[n].rozpietosc)
                {
                    x = Math.Round(x, 2);
                    ugiecie = new double[2];
                    ugiecie[0] = Math.Round(x, 2);

                    // Past X1 the force contributes −Q1·(x − X1)³/6.
                    if (n == obciazenie.NR_przesla && !(x == 0.0 || x < obciazenie.X1))
                    {
                        ugiecie[1] = (obciazenie.MomentyNadPodpora[n] * Math.Pow(x, 2) / 2 + Q[n] * Math.Pow(x, 3) / 6
                            - 1d / 6 * obciazenie.Q1 * Math.Pow(x - obciazenie.X1, 3)
                            + c * x) * 100000d / (modulStali * I);
                    }
                    else
                    {
                        ugiecie[1] = (obciazenie.MomentyNadPodpora[n] * Math.Pow(x, 2) / 2 + Q[n] * Math.Pow(x, 3) / 6 + c * x) * 100000d / (modulStali * I);
                    }

                    obciazenie.ListaUgiec.Add(ugiecie);
                    x += krok;
                }
            }
        }
    }
}
