/*
 * Shows the installed version from MainWindow.version next to the newest version read from the
 * database, and offers a button that opens MainWindow.info_url.
 */
using System;
using System.Windows.Forms;

namespace streamrahmenmaker
{
    public partial class Update : Form
    {
        public Update()
        {
            InitializeComponent();
        }

        private void Update_Load(object sender, EventArgs e)
        {
            label_version.Text = "Installierte Version: " + MainWindow.version;
            // The connection is opened only for the single version query and closed right after.
            MainWindow.db_connect();
            label_neueste_version.Text = "Neueste Version: " + MainWindow.suche_version_wert("Streamrahmenmaker");
            MainWindow.condb.Close();
        }

        private void button_programmseite_Click(object sender, EventArgs e)
        {
            // The URL is handed to the shell first; if that throws, it is passed to xdg-open
            // instead, and a failure there is not caught.
            try
            {
                System.Diagnostics.Process.Start(MainWindow.info_url);
            }
            catch
            {
                System.Diagnostics.Process.Start("xdg-open", MainWindow.info_url);
            }
        }
    }
}
