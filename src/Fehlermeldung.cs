/*
 * Displays the static texts MainWindow.fehlermeldung and MainWindow.infofenstertitel; callers set
 * both before showing it, and OK closes it with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace streamrahmenmaker
{
    public partial class Fehlermeldung : Form
    {
        public Fehlermeldung()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rereads both values on every visibility change, so one reused instance can show a new
        /// message each time it is shown.
        /// </summary>
        private void Fehlermeldung_VisibleChanged(object sender, EventArgs e)
        {
            this.Text = MainWindow.infofenstertitel;
            label_meldung.Text = MainWindow.fehlermeldung;
        }
    }
}
