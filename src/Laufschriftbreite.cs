/*
 * Edits MainWindow.laufschriftbreite, a pixel count kept as a string, through a numeric field that
 * accepts 0 to 10000.
 */
using System;
using System.Windows.Forms;

namespace streamrahmenmaker
{
    public partial class Laufschriftbreite : Form
    {
        public Laufschriftbreite()
        {
            InitializeComponent();
        }

        private void Laufschriftbreite_Load(object sender, EventArgs e)
        {
            // A stored value outside 0–10000 makes setting Value throw, and a non-numeric string
            // fails in Convert.
            numericUpDown_breite.Value = Convert.ToDecimal(MainWindow.laufschriftbreite);
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // The field has no decimal places, so the stored string is a whole number such as
            // "640".
            MainWindow.laufschriftbreite = Convert.ToInt32(numericUpDown_breite.Value).ToString();
            this.Close();
        }
    }
}
