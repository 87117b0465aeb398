/*
 * A WPF dialog that builds one load definition (a CObciazenia) for a beam span from user input.
 * The constructor adds an extra "all spans" entry to the caller's span list and fills the span
 * combo from that list. The checkbox and combo handlers then enable or disable the position and
 * intensity fields, and fill in positions from the selected span's length. On confirm,
 * Button_Click runs each text box through a property setter that clamps its value, copies the
 * results into the load object and sets DialogResult, after which NoweObciazenie exposes the load.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;


namespace EC4
{
    public partial class AddForce : Window
    {
        List<CPrzeslo> przesla;
        CObciazenia obc;
        double x_1 = 0;
        double x_2 = 0;
        double q_1 = 0.0;
        double q_2 = 0.0;

        public AddForce(List<CPrzeslo> przesla)
        {
            InitializeComponent();
            //ostatnia pozycja listy: wszystkie przęsła
            przesla.Add(new CPrzeslo(Strings.Wszystkie, 0));
            this.przesla = przesla;
            obc = new CObciazenia();
            foreach (CPrzeslo przeslo in przesla)
            {
                PrzeslaCombo.Items.Add(przeslo.Numer);
            }
            TypSily.ItemsSource = obc.ListaTypow;
            TypSily.SelectedIndex = 0;
            Rozlozone.IsChecked = true;
            PrzeslaCombo.SelectedIndex = 0;
        }

        public string X_1
        {
            get
            {
                return x_1.ToString(CSystem.NumberFormat());
            }
            set
            {
                // Unparseable text resets x_1 to 0, and so does any value outside [0, length of
                // the selected span).
                if (false == double.TryParse(value, out x_1))
                {
                    x_1 = 0;
                    return;
                }
                if (x_1 < 0)
                    x_1 = 0;
                else if (x_1 >= this.przesla[this.PrzeslaCombo.SelectedIndex].rozpietosc)
                    x_1 = 0;
                // For a distributed load the start must come before x_2, so X_2 has to be assigned
                // first; Button_Click does this. Example: span 6, x2 "4", x1 "5" gives x_1 = 0.
                if (this.Rozlozone.IsChecked == true && this.x_1 >= this.x_2)
                    x_1 = 0;
            }
        }
        public string X_2
        {
            get
            {
                return x_2.ToString(CSystem.NumberFormat());
            }
            set
            {
                // Invalid text, an end at or before x_1, or an end beyond the span all fall back
                // to the full span length. Button_Click sets X_2 before X_1, so x_1 here still
                // holds its previous value, which starts at 0.
                if (false == double.TryParse(value, out x_2))
                {
                    x_2 = this.przesla[this.PrzeslaCombo.SelectedIndex].rozpietosc;
                }
                else if (x_2 <= this.x_1)
                {
                    x_2 = this.przesla[this.PrzeslaCombo.SelectedIndex].rozpietosc;
                }
                else if (x_2 > this.przesla[this.PrzeslaCombo.SelectedIndex].rozpietosc)
                {
                    x_2 = this.przesla[this.PrzeslaCombo.SelectedIndex].rozpietosc;
                }
            }
        }
        public string Q_2
        {
            get
            {
                return q_2.ToString(CSystem.NumberFormat());
            }
            set
            {
                // Unparseable text gives 1, and parsed values are clamped to [-30, 30]. Example:
                // 45 becomes 30 and -50 becomes -30. Q_1 follows the same rules.
                if (false == double.TryParse(value, out q_2))
                {
                    q_2 = 1;
                    return;
                }
                if (q_2 < -30 || q_2 > 30)
                {
                    q_2 = q_2 < 0 ? -30 : 30;
                }
            }
        }
        public string Q_1
        {
            get
            {
                return q_1.ToString(CSystem.NumberFormat());
            }
            set
            {
                if (false == double.TryParse(value, out q_1))
                {
                    q_1 = 1;
                    return;
                }
                if (q_1 < -30 || q_1 > 30)
                {
                    q_1 = q_1 < 0 ? -30 : 30;
                }
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The span length is stored before the setters run, and those setters also compare
            // against the selected span's rozpietosc.
            obc.rozpietosc = this.przesla[this.PrzeslaCombo.SelectedIndex].rozpietosc;
            X_2 = x2.Text;
            X_1 = x1.Text;
            Q_1 = q1.Text;
            Q_2 = q2.Text;
            obc.Q1 = this.q_1;
            // For the "all spans" entry only q1 is enabled, so its value is used for both ends,
            // giving a uniform load.
            if (this.PrzeslaCombo.SelectedIndex == this.przesla.Count - 1)
            {
                obc.Q2 = this.q_1;
            }
            else
            {
                obc.Q2 = this.q_2;
            }
            obc.X2 = this.x_2;
            obc.X1 = this.x_1;
            if (this.PrzeslaCombo.SelectedIndex == this.przesla.Count - 1)
            {
                // -99 marks the load as applying to every span instead of to one span index.
                obc.NR_przesla = -99;
            }
            else
            {
                obc.NR_przesla = this.PrzeslaCombo.SelectedIndex;
            }
            obc.NR_label = this.PrzeslaCombo.SelectedValue.ToString();
            obc.rodzaj = this.TypSily.SelectedValue.ToString();
            // These flags are only ever set to true. obc is created once per dialog, so they start
            // from the values CObciazenia gives them.
            if (this.Skupione.IsChecked == true)
            {
                obc.skupione = true;
            }
            if (this.NaCalosci.IsChecked == true)
            {
                this.obc.na_calosci = true;
            }
            this.DialogResult = true;
        }
        public CObciazenia NoweObciazenie
        {
            get
            {
                return this.obc;
            }
        }

        /// <summary>
        /// When the checkbox that raised the event becomes checked, the positions are locked to the
        /// full span, from 0 to its length. Unchecking it unlocks them for manual entry.
        /// </summary>
        private void control_checked(object b, RoutedEventArgs e)
        {
            if ((b as CheckBox).IsChecked == true)
            {
                int a = this.PrzeslaCombo.SelectedIndex;
                x1.IsEnabled = false;
                x2.IsEnabled = false;
                x1.Text = 0.ToString(CSystem.NumberFormat());
                x2.Text = przesla[a].Rozpietosc.ToString(CSystem.NumberFormat());
            }
            else
            {
                x1.IsEnabled = true;
                x2.IsEnabled = true;
            }
        }

        private void PrzesloCombo_SelectionChanged(object b, SelectionChangedEventArgs e)
        {
            // This branch handles distributed loads.
            if (this.Skupione.IsChecked == false)
            {
                // For "all spans" the load is forced to be distributed with one intensity and
                // fixed positions, and the type options are locked.
                if (this.PrzeslaCombo.SelectedIndex == this.PrzeslaCombo.Items.Count - 1)
                {
                    this.q2.IsEnabled = false;
                    this.Rozlozone.IsChecked = true;
                    x2.IsEnabled = false;
                    q1.IsEnabled = true;
                    x1.IsEnabled = false;
                    this.NaCalosci.IsEnabled = false;
                    this.Skupione.IsEnabled = false;
                }
                else
                {
                    q2.IsEnabled = true;
                    q1.IsEnabled = true;
                    this.NaCalosci.IsEnabled = true;
                    // Picking a specific span rechecks the whole-span option, so the check below
                    // resets the positions to that span's full length.
                    this.NaCalosci.IsChecked = true;
                    this.Skupione.IsEnabled = true;
                }
                if (this.NaCalosci.IsChecked == true)
                {
                    int i = this.PrzeslaCombo.SelectedIndex;
                    this.x1.IsEnabled = false;
                    this.x2.IsEnabled = false;
                    x1.Text = 0.ToString(CSystem.NumberFormat());
                    x2.Text = przesla[i].Rozpietosc.ToString(CSystem.NumberFormat());
                }
                else
                {
                    this.x1.IsEnabled = true;
                    this.x2.IsEnabled = true;
                }
            }
            else
            {
                // Point loads cannot apply to all spans, so the selection jumps back to the first
                // span. Assigning SelectedIndex raises this handler again.
                if (this.PrzeslaCombo.SelectedIndex == this.PrzeslaCombo.Items.Count - 1)
                {
                    this.PrzeslaCombo.SelectedIndex = 0;
                }
                int z = this.PrzeslaCombo.SelectedIndex;
                x1.Text = 0.ToString(CSystem.NumberFormat());
                x2.Text = przesla[z].Rozpietosc.ToString(CSystem.NumberFormat());
            }
        }

        /// <summary>
        /// A point load has one position and one intensity, so the second fields are disabled and
        /// the whole-span option is cleared.
        /// </summary>
        private void Option2_Checked(object sender, RoutedEventArgs e)
        {
            if (this.Skupione.IsChecked == true)
            {
                this.NaCalosci.IsChecked = false;
                this.NaCalosci.IsEnabled = false;
                this.Rozlozone.IsChecked = false;
                q2.IsEnabled = false;
                x2.IsEnabled = false;
                q1.IsEnabled = true;
                x1.IsEnabled = true;
            }
        }
        /// <summary>
        /// Switching back to distributed re-enables the whole-span option and checks it, and
        /// re-enables the second intensity.
        /// </summary>
        private void Option1_Checked(object sender, RoutedEventArgs e)
        {
            if (this.Rozlozone.IsChecked == true)
            {
                this.Skupione.IsChecked = false;
                NaCalosci.IsEnabled = true;
                NaCalosci.IsChecked = true;
                TypSily.IsEnabled = true;
                q2.IsEnabled = true;
            }
        }
    }


}
