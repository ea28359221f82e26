/*
 * Tests the update check in two ways. The menu entry opens an Update window that shows the
 * installed and the newest version, and its button launches the program page through xdg-open. A
 * start reports a newer version when the stored version setting is older than the database entry.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace streamrahmenmaker.Tests
{
    public class UpdateTests
    {
        [Fact]
        public void Version_und_Update_zeigt_beide_Versionen_und_öffnet_die_Programmseite()
        {
            Ui.Run(() =>
            {
                MainWindow w = Programm.Bereit(null);
                // Raises the newest version in the database to 1.5 so it differs from the
                // installed 1.4.
                Db.Wert("update versionen set version=@0 where programm='Streamrahmenmaker'", "1.5");
                try
                {
                    Privat.Menü(w, "versionUndUpdateToolStripMenuItem1").PerformClick();
                    // Last picks the most recently opened Update window.
                    Update fenster = Application.OpenForms.OfType<Update>().Last();
                    Assert.Equal("Installierte Version: 1.4", ((Label)Privat.Feld(fenster, "label_version")).Text);
                    Assert.Equal("Neueste Version: 1.5", ((Label)Privat.Feld(fenster, "label_neueste_version")).Text);
                    ((Button)Privat.Feld(fenster, "button_programmseite")).PerformClick();
                    // The recorded external calls must include xdg-open with the info URL.
                    Assert.Contains("xdg-open " + MainWindow.info_url, Programm.StubAufrufe());
                    fenster.Close();
                }
                finally
                {
                    // Restoring 1.4 inside finally keeps the shared database unchanged for other
                    // tests, even when an assertion fails.
                    Db.Wert("update versionen set version=@0 where programm='Streamrahmenmaker'", "1.4");
                }
            });
        }

        [Fact]
        public void Start_meldet_eine_neuere_Version_und_schweigt_bei_gleicher()
        {
            Ui.Run(() =>
            {
                Programm.NeuerPc();
                // A setting of 1.3, below the database's 1.4, should trigger the notice, so this
                // script answers a second MessageBoxForm for it.
                Programm.Einstellungen["version"] = "1.3";
                Dialoge d = new Dialoge().Und("Fehlermeldung", Dialoge.Ok).Und("MessageBoxForm", Dialoge.Ok).Und("MessageBoxForm", Dialoge.Ok).Und("DialogForm", Dialoge.Schließen);
                Programm.Starte(d);
                Assert.Contains(d.gesehen, g => g.Contains("Es ist eine neue Version verfügbar."));

                // After Reset the second start expects only one message box and no update notice.
                Programm.Einstellungen.Reset();
                Programm.Starte(new Dialoge().Und("MessageBoxForm", Dialoge.Ok).Und("DialogForm", Dialoge.Schließen));
                new Dialoge().Und("MessageBoxForm", Dialoge.Ok).Keiner();
            });
        }
    }
}
