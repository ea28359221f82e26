/*
 * Tests MainWindow's editing functions on the shared UI thread: loading a frame, adding buttons,
 * images and marquees, dragging images onto them, and moving, restyling and deleting them. It also
 * checks that the link list is kept. Each test starts a fresh window through Programm.Bereit and
 * triggers menu items and private handlers by reflection. A Dialoge queue answers the dialogs
 * these actions open, in the listed order, and Warte fails if any queued dialog never appeared.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace streamrahmenmaker.Tests
{
    public class BearbeitenTests
    {
        [Fact]
        public void Streamrahmen_laden_nimmt_ein_großes_Bild_und_lehnt_ein_kleines_ab()
        {
            // Ui.Run executes the body on the single STA thread that owns every form and rethrows
            // its failure here.
            Ui.Run(() =>
            {
                // The frame is 1000x800 blue with a black 800x600 hole at (100,100), and the
                // window takes the image's size as its client size.
                MainWindow w = Programm.Bereit(Programm.Bild("rahmen.png", 1000, 800, Color.Blue, 100, 100, 800, 600));
                Assert.Equal(new Size(1000, 800), w.ClientSize);
                Assert.Equal(1000, w.BackgroundImage.Width);

                // The file dialog first gets a 799x600 image, one pixel narrower than the 800x600
                // area the message names, and then the resulting message box is confirmed.
                Dialoge d = new Dialoge().Und("DialogForm", Dialoge.Datei(Programm.Bild("klein.png", 799, 600, Color.Red))).Und("MessageBoxForm", Dialoge.Ok);
                Privat.Menü(w, "streamrahmenLadenToolStripMenuItem").PerformClick();
                d.Warte();

                // Entry 0 of gesehen is the file dialog, so the rejection text is in entry 1.
                Assert.Contains("kann nicht kleiner als das Flatcastfemster (800x600) sein", d.gesehen[1]);
                Assert.Equal(new Size(1000, 800), w.ClientSize);
                // Pixel (5,5) is still blue, so the rejected red image did not replace the
                // background.
                Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)w.BackgroundImage).GetPixel(5, 5).ToArgb());
            });
        }

        [Fact]
        public void Button_Bild_und_Laufschrift_erst_mit_Streamrahmen()
        {
            Ui.Run(() =>
            {
                string[] menüs = { "buttonHinzufügenToolStripMenuItem", "bildHinzufügenToolStripMenuItem", "laufschriftHinzufügenToolStripMenuItem" };
                // Without a frame, because Bereit answers the start-up file dialog by closing it.
                MainWindow ohne = Programm.Bereit(null);
                // One message box is expected per menu item; each click blocks in its modal box
                // until the timer confirms it.
                Dialoge d = new Dialoge().Und("MessageBoxForm", Dialoge.Ok).Und("MessageBoxForm", Dialoge.Ok).Und("MessageBoxForm", Dialoge.Ok);
                foreach (string menü in menüs) Privat.Menü(ohne, menü).PerformClick();
                d.Warte();
                Assert.All(d.gesehen, g => Assert.Contains("Bitte erst einen Streamrahmen laden.", g));
                // None of the three items added a control to the frameless window.
                Assert.Empty(ohne.Controls.OfType<PictureBox>());
                Assert.Empty(ohne.Controls.OfType<TextBox>());

                // Bereit first disposes the frameless window through NeuerPc, then starts one with
                // a 1000x800 frame.
                MainWindow w = Programm.Bereit(Programm.Bild("rahmen.png", 1000, 800, Color.Blue));
                foreach (string menü in menüs) Privat.Menü(w, menü).PerformClick();
                // Controls are looked up as button_1, bild_1 and laufschrift_1; both picture boxes
                // start at (50,50), the button with a red background and the image with a green
                // one.
                PictureBox button = (PictureBox)w.Controls["button_1"];
                PictureBox bild = (PictureBox)w.Controls["bild_1"];
                Assert.Equal(Color.Red, button.BackColor);
                Assert.Equal(new Point(50, 50), button.Location);
                Assert.Equal(Color.Green, bild.BackColor);
                Assert.Equal(new Point(50, 50), bild.Location);
                Assert.IsType<TextBox>(w.Controls["laufschrift_1"]);
            });
        }

        [Fact]
        public void Bild_auf_Button_ziehen_verschieben_und_löschen()
        {
            Ui.Run(() =>
            {
                MainWindow w = Programm.Bereit(Programm.Bild("rahmen.png", 1000, 800, Color.Blue));
                Privat.Menü(w, "buttonHinzufügenToolStripMenuItem").PerformClick();
                PictureBox button = (PictureBox)w.Controls["button_1"];

                // Programm.Ziehe calls button_DragDrop directly with a file drop of a 120x40
                // orange image; the button takes that size and uses the image as its background.
                Programm.Ziehe(w, button, Programm.Bild("knopf.png", 120, 40, Color.Orange));
                Assert.Equal(new Size(120, 40), button.Size);
                Assert.Equal(Color.Orange.ToArgb(), ((Bitmap)button.BackgroundImage).GetPixel(1, 1).ToArgb());

                // Right and then Up each move the button one pixel from (50,50): X becomes 51, Y
                // falls to 49, and both position labels follow.
                Privat.Rufe(w, "button_KeyDown", button, new KeyEventArgs(Keys.Right));
                Privat.Rufe(w, "button_KeyDown", button, new KeyEventArgs(Keys.Up));
                Assert.Equal(new Point(51, 49), button.Location);
                Assert.Equal("Buttonposition X = 51", ((Label)Privat.Feld(w, "label_buttonx")).Text);
                Assert.Equal("Buttonposition Y = 49", ((Label)Privat.Feld(w, "label_buttony")).Text);

                // Deletion goes through the button's context menu, opened by a simulated
                // WM_CONTEXTMENU; afterwards the control is gone and buttonzahl is back to 0.
                Privat.Rechtsklick(button);
                Privat.Menü(w, "löschenToolStripMenuItem1").PerformClick();
                Assert.False(w.Controls.Contains(button));
                Assert.Equal(0, Privat.Feld(w, "buttonzahl"));
            });
        }

        [Fact]
        public void Laufschrift_Breite_Farbe_Größe_Tempo_und_Löschen()
        {
            Ui.Run(() =>
            {
                MainWindow w = Programm.Bereit(Programm.Bild("rahmen.png", 1000, 800, Color.Blue));
                Privat.Menü(w, "laufschriftHinzufügenToolStripMenuItem").PerformClick();
                TextBox laufschrift = (TextBox)w.Controls["laufschrift_1"];

                // 300 is set first; the later 50 and 5000 leave the width at 300, so they are not
                // applied.
                foreach (int breite in new[] { 300, 50, 5000 })
                {
                    // Each round needs a fresh Dialoge, since Warte disposes its timer.
                    Dialoge d = new Dialoge().Und("Laufschriftbreite", f => { f.Controls.OfType<NumericUpDown>().First().Value = breite; Dialoge.Ok(f); });
                    Privat.Rechtsklick(laufschrift);
                    Privat.Menü(w, "breiteÄndernToolStripMenuItem").PerformClick();
                    d.Warte();
                    Assert.Equal(300, laufschrift.Width);
                }

                ((ColorDialog)Privat.Feld(w, "colorDialog1")).Color = Color.Red;
                ((FontDialog)Privat.Feld(w, "fontDialog1")).Font = new Font(FontFamily.GenericSansSerif, 20);
                // colorDialog1 and fontDialog1 are preset above, so confirming both dialogs with
                // OK yields red and a size-20 font.
                Dialoge farbeUndGröße = new Dialoge().Und("DialogForm", Dialoge.Ok).Und("DialogForm", Dialoge.Ok);
                foreach (string eintrag in new[] { "farbeÄndernToolStripMenuItem", "textgrößeToolStripMenuItem" })
                {
                    Privat.Rechtsklick(laufschrift);
                    Privat.Menü(w, eintrag).PerformClick();
                }
                farbeUndGröße.Warte();
                Assert.Equal(Color.Red.ToArgb(), laufschrift.ForeColor.ToArgb());
                Assert.Equal(20, laufschrift.Font.Size);

                string[] tempi = { "tempoLangsamToolStripMenuItem", "tempoMittelToolStripMenuItem", "tempoSchnellToolStripMenuItem" };
                // After each click exactly that tempo item is checked; the order Mittel, Schnell,
                // Langsam makes every click switch away from another checked item.
                foreach (string tempo in new[] { "tempoMittelToolStripMenuItem", "tempoSchnellToolStripMenuItem", "tempoLangsamToolStripMenuItem" })
                {
                    Privat.Menü(w, tempo).PerformClick();
                    Assert.Equal(new[] { tempo }, tempi.Where(t => Privat.Menü(w, t).Checked));
                }

                // Deletion removes the marquee from the window and resets laufschriftzahl to 0.
                Privat.Rechtsklick(laufschrift);
                Privat.Menü(w, "löschenToolStripMenuItem").PerformClick();
                Assert.False(w.Controls.Contains(laufschrift));
                Assert.Equal(0, Privat.Feld(w, "laufschriftzahl"));
            });
        }

        [Fact]
        public void Häufig_benutzte_Links_bleiben_nach_dem_Schließen()
        {
            Ui.Run(() =>
            {
                MainWindow w = Programm.Bereit(null);
                // The link list opens as a form of type strings; its text box is edited and the
                // form is closed.
                Privat.Menü(w, "häufigBenutzeLinksToolStripMenuItem").PerformClick();
                Form links = Application.OpenForms.OfType<strings>().Single();
                links.Controls.OfType<TextBox>().Single().Text = "http://example.org/kanal";
                links.Close();

                Privat.Menü(w, "häufigBenutzeLinksToolStripMenuItem").PerformClick();
                Form wieder = Application.OpenForms.OfType<strings>().Single();
                // Reopening gives a new form instance that still shows the text, and after the
                // settings are reloaded the user setting links holds it, so closing saved the
                // text.
                Assert.NotSame(links, wieder);
                Assert.Equal("http://example.org/kanal", wieder.Controls.OfType<TextBox>().Single().Text);
                wieder.Close();
                Programm.Einstellungen.Reload();
                Assert.Equal("http://example.org/kanal", Programm.Einstellungen["links"]);
            });
        }
    }
}
