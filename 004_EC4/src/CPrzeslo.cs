/*
 * Describes one slab span: its length, its loads, the construction-stage prop count, lists of
 * moment arrays, and peak shear and moment values for each load case. The constructor creates
 * every collection, so none of them is null right after construction.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace EC4
{
    public class CPrzeslo
    {
        public ObservableCollection<CObciazenia> obciazenia;
        public double rozpietosc;
        /// <summary>
        /// Written by the construction-stage calculation when a prop count passes all checks.
        /// </summary>
        public int iloscPodporMontazowych;
        public string numer;

        public CPrzeslo(string label, double rozpietosc)
        {
            this.Numer = label;
            this.obciazenia = new ObservableCollection<CObciazenia>();
            // Assigned through the property so that the clamping applies; writing the public field
            // directly bypasses it.
            this.Rozpietosc = rozpietosc;
            this.momentyNadObliczeniowe = new List<double[]>();
            this.momentyNadCharakterystyczne = new List<double[]>();
            this.momentyNadDlaOgnia = new List<double[]>();
            this.momentyPodCharakterystyczne = new List<double[]>();
            this.momentyPodObliczeniowe = new List<double[]>();
            this.momentyPodDlaOgnia = new List<double[]>();
        }

        public double Rozpietosc
        {
            get { return this.rozpietosc; }
            set
            {
                // Keeps lengths in (0, 12]: 15 becomes 12 and -2 becomes 1, while NaN fails every
                // test and leaves the old value.
                if (value > 0 && value <= 12)
                {
                    this.rozpietosc = value;
                }
                else if (value > 12)
                {
                    this.rozpietosc = 12;
                }
                else if (value <= 0)
                {
                    this.rozpietosc = 1;
                }
            }
        }

        public string Numer
        {
            get { return this.numer; }
            set { this.numer = value; }
        }

        /// <summary>
        /// Each list starts empty, and nothing here fixes the length of its arrays.
        /// </summary>
        public List<double[]> momentyNadObliczeniowe;
        public List<double[]> momentyNadCharakterystyczne;
        public List<double[]> momentyNadDlaOgnia;
        public List<double[]> momentyPodCharakterystyczne;
        public List<double[]> momentyPodObliczeniowe;
        public List<double[]> momentyPodDlaOgnia;

        public double maksymalnaLewaTnacaCharakterystyczna;
        public double maksymalnePraweTnaceCharakterystyczna;

        public double maksymalnaLewaTnacaObliczeniowa;
        public double maksymalnePraweTnaceObliczeniowa;

        public double maksymalnaLewaTnacaDlaOgnia;
        public double maksymalnePraweTnaceDlaOgnia;

        public double momentMaksymalnyPodWPrzesleCharakterystyczny;
        public double momentMaksymalnyPodWPrzesleObliczeniowe;
        public double momentMaksymalnyPodWPrzesleDlaOgnia;
    }
}
