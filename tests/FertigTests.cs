/*
 * Tests the Fertig export, which writes the frame pieces, the element images and a PHP page into
 * cms-ordner below the folder preset in folderBrowserDialog1, then opens that folder with
 * explorer.exe. One test builds a complete frame, checks every output file and the page markup,
 * and runs the page with the php command line. The other checks that a missing frame, empty
 * buttons or images, or no black 800x600 area stop the export before anything is written.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace streamrahmenmaker.Tests
{
    public class FertigTests
    {
        /// <summary>
        /// Recreates an empty ziel folder in the test directory and presets it in
        /// folderBrowserDialog1, so confirming the folder dialog yields it.
        /// </summary>
        static string Zielordner(MainWindow w)
        {
            string ziel = Path.Combine(Programm.ordner, "ziel");
            // Removing earlier contents lets the second test assert that the folder stays empty.
            if (Directory.Exists(ziel)) Directory.Delete(ziel, true);
            Directory.CreateDirectory(ziel);
            ((FolderBrowserDialog)Privat.Feld(w, "folderBrowserDialog1")).SelectedPath = ziel;
            return ziel;
        }

        [Fact]
        public void Fertig_schreibt_Rahmenteile_Bilder_und_Seite()
        {
            Ui.Run(() =>
            {
                MainWindow w = Programm.Bereit(Programm.Bild("rahmen.png", 1000, 800, Color.Blue, 100, 100, 800, 600));
                // A 64x64 yellow background image is loaded first; it is later exported as
                // background.png.
                Dialoge d = new Dialoge().Und("DialogForm", Dialoge.Datei(Programm.Bild("hintergrund.png", 64, 64, Color.Yellow)));
                Privat.Menü(w, "hintergrundbildLadenToolStripMenuItem").PerformClick();
                d.Warte();
                Privat.Menü(w, "bildHinzufügenToolStripMenuItem").PerformClick();
                Privat.Menü(w, "buttonHinzufügenToolStripMenuItem").PerformClick();
                Privat.Menü(w, "laufschriftHinzufügenToolStripMenuItem").PerformClick();
                Programm.Ziehe(w, (PictureBox)w.Controls["bild_1"], Programm.Bild("bild.png", 200, 100, Color.Green));
                Programm.Ziehe(w, (PictureBox)w.Controls["button_1"], Programm.Bild("knopf.png", 120, 40, Color.Orange));
                w.Controls["laufschrift_1"].Text = "Willkommen im Stream";
                Privat.Menü(w, "tempoMittelToolStripMenuItem").PerformClick();
                string ziel = Zielordner(w);

                // The dialogs come in this order: folder dialog, an empty page name rejected by a
                // message box and then Mein Stream, the description, an empty link rejected and
                // then the chat link for button_1, and the final message.
                d = new Dialoge().Und("DialogForm", Dialoge.Ok)
                    .Und("Seitennamen", Dialoge.Eingabe("")).Und("MessageBoxForm", Dialoge.Ok).Und("Seitennamen", Dialoge.Eingabe("Mein Stream"))
                    .Und("Seitenbeschreibung", Dialoge.Eingabe("Alles live"))
                    .Und("urlEingabe", Dialoge.Eingabe("")).Und("MessageBoxForm", Dialoge.Ok).Und("urlEingabe", Dialoge.Eingabe("http://example.org/chat"))
                    .Und("MessageBoxForm", Dialoge.Ok);
                Privat.Menü(w, "fertigToolStripMenuItem").PerformClick();
                d.Warte();

                Assert.Contains("Fertig !", d.gesehen[d.gesehen.Count - 1]);
                string cms = ziel + "/cms-ordner";
                // Output goes to ziel/cms-ordner, which is then opened with explorer.exe, as
                // recorded in the STUB_LOG file.
                Assert.Contains("explorer.exe " + cms, Programm.StubAufrufe());
                // Expected piece sizes: header 1000x99, both sides 100x600, footer 1000x101; in
                // each piece pixel (10,10) is grey 128,128,128 and (60,60) is the blue frame
                // colour.
                var teile = new[] { Tuple.Create("header", 1000, 99), Tuple.Create("seite_l", 100, 600), Tuple.Create("seite_r", 100, 600), Tuple.Create("footer", 1000, 101) };
                foreach (var teil in teile)
                    using (Bitmap bm = new Bitmap(cms + "/streamrahmen/" + teil.Item1 + ".png"))
                    {
                        Assert.Equal(new Size(teil.Item2, teil.Item3), bm.Size);
                        Assert.Equal(Color.FromArgb(128, 128, 128).ToArgb(), bm.GetPixel(10, 10).ToArgb());
                        Assert.Equal(Color.Blue.ToArgb(), bm.GetPixel(60, 60).ToArgb());
                    }
                // Element images keep the sizes of the dragged files, 120x40 and 200x100.
                using (Bitmap bm = new Bitmap(cms + "/streamrahmen/button_1.png")) Assert.Equal(new Size(120, 40), bm.Size);
                using (Bitmap bm = new Bitmap(cms + "/streamrahmen/bild_1.png")) Assert.Equal(new Size(200, 100), bm.Size);
                Assert.True(File.Exists(cms + "/streamrahmen/background.png"));

                string seite = File.ReadAllText(cms + "/flatcast-stream.php");
                Assert.Contains("<title>Mein Stream</title>", seite);
                Assert.Contains("content=\"Alles live\"", seite);
                Assert.Contains("background-image: url(streamrahmen/background.png)", seite);
                // The link entered in urlEingabe wraps the button image, and tempo Mittel becomes
                // scrollamount=3.
                Assert.Contains("<a href=\"http://example.org/chat\" target=\"_blank\">", seite);
                Assert.Contains("src=\"streamrahmen/button_1.png\" alt=\"\" border=\"0\" height=\"40\" width=\"120\"", seite);
                Assert.Contains("<marquee scrollamount=3", seite);
                Assert.Contains("Willkommen im Stream", seite);
                Assert.Contains("src=\"streamrahmen/header.png\" alt=\"\" height=\"100\" width=\"1000\"", seite);
                Assert.Contains("src=\"streamrahmen/seite_r.png\" alt=\"\" height=\"600\" width=\"100\"", seite);
                Assert.Contains("src=\"streamrahmen/footer.png\" alt=\"\" height=\"101\" width=\"1000\"", seite);
                // Runs the generated page with the php command line, short open tags enabled and
                // id set to Mein Stream; the output must embed a player iframe with the id
                // URL-encoded as Mein+Stream.
                var php = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("php", "-d short_open_tag=On -r \"$_GET['id']='Mein Stream'; include 'flatcast-stream.php';\"")
                    { WorkingDirectory = cms, UseShellExecute = false, RedirectStandardOutput = true });
                Assert.Contains("Player.aspx?sid=Mein+Stream\"></iframe>", php.StandardOutput.ReadToEnd());
            });
        }

        [Fact]
        public void Fertig_ohne_Rahmen_ohne_Bilder_oder_ohne_schwarzen_Bereich_schreibt_nichts()
        {
            Ui.Run(() =>
            {
                // Without a frame, the export stops at its first check with a message box.
                MainWindow ohne = Programm.Bereit(null);
                Dialoge d = new Dialoge().Und("MessageBoxForm", Dialoge.Ok);
                Privat.Menü(ohne, "fertigToolStripMenuItem").PerformClick();
                d.Warte();
                Assert.Contains("Bitte einen Streamrahmen laden !", d.gesehen[0]);

                // The black area is only 800x500, so the export still fails even once both element
                // images are supplied.
                MainWindow w = Programm.Bereit(Programm.Bild("rahmen_klein.png", 1000, 800, Color.Blue, 100, 100, 800, 500));
                string ziel = Zielordner(w);
                Privat.Menü(w, "buttonHinzufügenToolStripMenuItem").PerformClick();
                Privat.Menü(w, "bildHinzufügenToolStripMenuItem").PerformClick();
                // Three exports are answered by three message boxes: first button_1 has no image,
                // then bild_1 is empty, then the black area is missing; an image is dragged in
                // between to reach the next check.
                d = new Dialoge().Und("MessageBoxForm", Dialoge.Ok).Und("MessageBoxForm", Dialoge.Ok).Und("MessageBoxForm", Dialoge.Ok);
                Privat.Menü(w, "fertigToolStripMenuItem").PerformClick();
                Programm.Ziehe(w, (PictureBox)w.Controls["button_1"], Programm.Bild("knopf.png", 120, 40, Color.Orange));
                Privat.Menü(w, "fertigToolStripMenuItem").PerformClick();
                Programm.Ziehe(w, (PictureBox)w.Controls["bild_1"], Programm.Bild("bild.png", 200, 100, Color.Green));
                Privat.Menü(w, "fertigToolStripMenuItem").PerformClick();
                d.Warte();

                Assert.Contains("Mindestens ein Button hat noch kein Bild !", d.gesehen[0]);
                Assert.Contains("Mindestens ein Bild ist noch leer !", d.gesehen[1]);
                Assert.Contains("Keinen schwarzen 800x600 Flatcastbereich gefunden !", d.gesehen[2]);
                // None of the failed exports wrote anything into the target folder.
                Assert.Empty(Directory.GetFileSystemEntries(ziel));
            });
        }
    }
}
