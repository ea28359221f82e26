/*
 * Stores the typed description in MainWindow.seitenbeschreibung on OK; an empty entry is accepted,
 * and the dialog has no control box.
 */
using System;
using System.Windows.Forms;

namespace streamrahmenmaker
{
    public partial class Seitenbeschreibung : Form
    {
        public Seitenbeschreibung()
        {
            InitializeComponent();
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            MainWindow.seitenbeschreibung = textBox_eingabe.Text;
            this.Close();
        }
    }
}
