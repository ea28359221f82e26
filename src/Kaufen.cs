/*
 * Order form: on load it fills name, mail and price from the database, and on order it writes them
 * back with date and attempt count. It then saves the ordered flags in the settings and closes.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace streamrahmenmaker
{
    public partial class Kaufen : Form
    {
        /// <summary>
        /// Static, so it counts attempts across every Kaufen instance in this process; the first
        /// valid click stores "1".
        /// </summary>
        public static int bestellversuche = 0;
        /// <summary>
        /// Keeps the price read at load, so the amount written on order is the same string the
        /// label shows.
        /// </summary>
        string preis = "";

        public Kaufen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lower-cased two-letter code of the current region, e.g. region code "DE" becomes "de".
        /// </summary>
        public static string land()
        {
            return RegionInfo.CurrentRegion.TwoLetterISORegionName.ToLower();
        }

        private void Kaufen_Load(object sender, EventArgs e)
        {
            // Ordering is only possible when the Test setting is true; otherwise the form just
            // displays the stored data.
            if (!Properties.Settings.Default.Test)
            {
                button_bestellen.Visible = false;
            }
            // Every database helper call below runs between db_connect and condb.Close.
            MainWindow.db_connect();
            textBox_vorname.Text = MainWindow.suche_db_wert("vorname");
            textBox_nachname.Text = MainWindow.suche_db_wert("nachname");
            textBox_mail.Text = MainWindow.suche_db_wert("mail");
            preis = MainWindow.suche_db_preis("Streamrahmenmaker");
            label_preis.Text = "Preis: " + preis + " EUR";
            MainWindow.condb.Close();
        }

        private void button_bestellen_Click(object sender, EventArgs e)
        {
            // Only exactly empty fields are rejected; a field of spaces passes.
            if (textBox_vorname.Text == "" || textBox_nachname.Text == "" || textBox_mail.Text == "")
            {
                MessageBox.Show("Bitte Vorname, Nachname und Mailadresse angeben !");
                return;
            }
            bestellversuche++;
            MainWindow.db_connect();
            MainWindow.schreibe_db_wert("vorname", textBox_vorname.Text);
            MainWindow.schreibe_db_wert("nachname", textBox_nachname.Text);
            MainWindow.schreibe_db_wert("mail", textBox_mail.Text);
            MainWindow.schreibe_db_wert("bestelldatum", MainWindow.datum());
            MainWindow.schreibe_db_wert("betrag", preis);
            MainWindow.schreibe_db_wert("bestellversuche", bestellversuche.ToString());
            MainWindow.condb.Close();
            // The flags are saved only after all database writes have completed, so a failing
            // write leaves the settings unchanged.
            Properties.Settings.Default.bestellt = true;
            Properties.Settings.Default.switched = true;
            Properties.Settings.Default.Save();
            MainWindow.bestellinfo();
            this.Close();
        }
    }
}
