/*
 * Asks which link a button should lead to and shows that button's background image; OK stores
 * non-empty text in the static MainWindow.url and closes, while empty text only shows a message
 * and keeps the dialog open.
 */
using System;
using System.Windows.Forms;

namespace streamrahmenmaker
{
    public partial class urlEingabe : Form
    {
        public urlEingabe()
        {
            InitializeComponent();
        }

        private void urlEingabe_Load(object sender, EventArgs e)
        {
            pictureBox_button.Image = MainWindow.button.BackgroundImage;
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            if (textBox_eingabe.Text == "")
            {
                MessageBox.Show("Bitte einen Link eingeben !");
                return;
            }
            MainWindow.url = textBox_eingabe.Text;
            this.Close();
        }
    }
}
