/*
 * Asks for a masked password and writes it to the database under the key "pass".
 */
using System;
using System.Windows.Forms;

namespace streamrahmenmaker
{
    public partial class passwort : Form
    {
        public passwort()
        {
            InitializeComponent();
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // An empty password keeps the dialog open, so nothing is written.
            if (textBox_passwort.Text == "")
            {
                MessageBox.Show("Bitte ein Passwort eingeben !");
                return;
            }
            MainWindow.schreibe_db_wert("pass", textBox_passwort.Text);
            this.Close();
        }
    }
}
