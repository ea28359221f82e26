/*
 * Checks the first start on a fresh machine against the next start. The first start shows a
 * welcome message and writes a trial license row with both start counters at 1. The second start
 * skips the welcome and raises both counters to 2.
 */
using Xunit;

namespace streamrahmenmaker.Tests
{
    public class StartTests
    {
        [Fact]
        public void Neuer_PC_bekommt_Testlizenz_und_weitere_Starts_werden_gezählt()
        {
            Ui.Run(() =>
            {
                Programm.NeuerPc();
                // The scripted answers cover the welcome error box, a message box and closing the
                // dialog form. gesehen lists the shown dialogs in order, so index 0 is the welcome
                // and index 2 holds the frame-loading text.
                Dialoge erster = new Dialoge().Und("Fehlermeldung", Dialoge.Ok).Und("MessageBoxForm", Dialoge.Ok).Und("DialogForm", Dialoge.Schließen);
                MainWindow w = Programm.Starte(erster);

                Assert.StartsWith("Fehlermeldung|Herzlich Willkommen|", erster.gesehen[0]);
                Assert.Contains("Streamrahmen laden", erster.gesehen[2]);
                Assert.Equal("LANTENEX Streamrahmenmaker (Testversion)", w.Text);
                // An empty license id together with the "(Testversion)" title marks the trial
                // license.
                Assert.Equal("", Db.Lizenz("lizenz_id"));
                Assert.Equal("1.4", Db.Lizenz("version"));
                Assert.Equal("127.0.0.1", Db.Lizenz("erstellungsip"));
                Assert.Equal("1", Db.Lizenz("programmstarts"));
                Assert.Equal("1", Db.Lizenz("testlaufanzahl"));

                // This script has no answer for Fehlermeldung because the welcome is expected only
                // on the very first start.
                Dialoge zweiter = new Dialoge().Und("MessageBoxForm", Dialoge.Ok).Und("DialogForm", Dialoge.Schließen);
                Programm.Starte(zweiter);

                Assert.DoesNotContain(zweiter.gesehen, g => g.Contains("Herzlich Willkommen"));
                Assert.Equal("2", Db.Lizenz("programmstarts"));
                Assert.Equal("2", Db.Lizenz("testlaufanzahl"));
            });
        }
    }
}
