/*
 * Asks for a page name and stores it in MainWindow.seitennamen. With no control box, OK is the
 * only way to close the dialog.
 */
using System;
using System.Windows.Forms;

namespace streamrahmenmaker
{
    public partial class Seitennamen : Form
    {
        public Seitennamen()
        {
            InitializeComponent();
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // An empty name keeps the dialog open, so seitennamen is only ever set to non-empty
            // text.
            if (textBox_eingabe.Text == "")
            {
                MessageBox.Show("Bitte einen Seitennamen eingeben !");
                return;
            }
            MainWindow.seitennamen = textBox_eingabe.Text;
            this.Close();
        }
    }
}
