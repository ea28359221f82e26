/*
 * Edits the links setting as free multiline text: it is loaded when the form opens and saved
 * whenever the form closes, with no OK button.
 */
using System;
using System.Windows.Forms;

namespace streamrahmenmaker
{
    public partial class strings : Form
    {
        public strings()
        {
            InitializeComponent();
        }

        private void strings_Load(object sender, EventArgs e)
        {
            textBox_links.Text = Properties.Settings.Default.links;
        }

        /// <summary>
        /// Saving here persists edits however the window is closed, including via the title bar.
        /// </summary>
        private void strings_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.links = textBox_links.Text;
            Properties.Settings.Default.Save();
        }
    }
}
