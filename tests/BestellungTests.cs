/*
 * Tests the order form Kaufen and the row it leaves in the lizenzen table for this PC's
 * fingerprint. It covers the check for empty fields, the stored order data and attempt counter,
 * the HTML invoice for two cultures, and the order form offered when the main window closes.
 * Orders are placed through Bestelle, which fills the form once and clicks Bestellen once per
 * surname.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace streamrahmenmaker.Tests
{
    public class BestellungTests
    {
        // Öffnet "Zum Bestellformular", füllt es aus und klickt "Bestellen"; gibt die gesehenen Dialoge zurück.
        static Dialoge Bestelle(MainWindow w, params string[] nachnamen)
        {
            Dialoge d = new Dialoge();
            // One message box is queued per surname, since each click on Bestellen is answered by
            // one message.
            foreach (string n in nachnamen) d.Und("MessageBoxForm", Dialoge.Ok);
            Privat.Menü(w, "zumBestellformularToolStripMenuItem").PerformClick();
            Kaufen kaufen = Application.OpenForms.OfType<Kaufen>().Last();
            // The price label must mention 19, matching the 19.99 stored as betrag.
            Assert.Contains("19", ((Label)Privat.Feld(kaufen, "label_preis")).Text);
            ((TextBox)Privat.Feld(kaufen, "textBox_vorname")).Text = "Max";
            ((TextBox)Privat.Feld(kaufen, "textBox_mail")).Text = "max@example.org";
            // Every surname reuses the same first name and mail, so an empty surname exercises the
            // required-field check.
            foreach (string n in nachnamen)
            {
                ((TextBox)Privat.Feld(kaufen, "textBox_nachname")).Text = n;
                ((Button)Privat.Feld(kaufen, "button_bestellen")).PerformClick();
            }
            d.Warte();
            return d;
        }

        [Fact]
        public void Bestellung_wird_gespeichert_und_gezählt_leere_Felder_nicht()
        {
            Ui.Run(() =>
            {
                MainWindow w = Programm.Bereit(null);
                // The empty surname comes first and then Mustermann, so only the second click is
                // stored.
                Dialoge d = Bestelle(w, "", "Mustermann");

                Assert.Contains("Bitte Vorname, Nachname und Mailadresse angeben !", d.gesehen[0]);
                Assert.Contains("Vielen Dank für Ihre Bestellung", d.gesehen[1]);
                Assert.Equal("Max", Db.Lizenz("vorname"));
                Assert.Equal("Mustermann", Db.Lizenz("nachname"));
                Assert.Equal("max@example.org", Db.Lizenz("mail"));
                Assert.Equal(DateTime.Now.ToString("dd.MM.yyyy"), Db.Lizenz("bestelldatum"));
                Assert.Equal("19.99", Db.Lizenz("betrag"));
                // bestellversuche is 1 after the valid order, so the rejected attempt is not
                // counted, and lizenz_id stays empty.
                Assert.Equal("1", Db.Lizenz("bestellversuche"));
                Assert.Equal("", Db.Lizenz("lizenz_id"));

                // After Info runs, the order item reads Ihre Bestelldaten and the invoice item
                // becomes available.
                Privat.Menü(w, "infoToolStripMenuItem").PerformClick();
                Assert.Equal("Ihre Bestelldaten", Privat.Menü(w, "zumBestellformularToolStripMenuItem").Text);
                Assert.True(Privat.Menü(w, "bestellbestätigungRechnungToolStripMenuItem").Available);

                // A second order from the same PC raises the counter to 2.
                Bestelle(w, "Mustermann");
                Assert.Equal("2", Db.Lizenz("bestellversuche"));
            });
        }

        [Fact]
        public void Rechnung_mit_Bankdaten_und_PayPal_Zuschlag_des_Landes()
        {
            Ui.Run(() =>
            {
                // Each case holds the culture, the country code used in the file name and text,
                // the base price, the PayPal surcharge and the total, formatted in that culture,
                // for example 19,99 + 0,87 = 20,86 for de and 19.99 + 1.53 = 21.52 for ch.
                var fälle = new[] { new[] { "de-DE", "de", "19,99", "0,87", "20,86" }, new[] { "de-CH", "ch", "19.99", "1.53", "21.52" } };
                // Clearing RegionInfo's private static currentRegion after each culture change
                // lets the region be determined anew from the new culture.
                FieldInfo region = typeof(RegionInfo).GetField("currentRegion", BindingFlags.NonPublic | BindingFlags.Static);
                try
                {
                    foreach (string[] fall in fälle)
                    {
                        Thread.CurrentThread.CurrentCulture = new CultureInfo(fall[0]);
                        region.SetValue(null, null);
                        MainWindow w = Programm.Bereit(null);
                        Bestelle(w, "Mustermann");
                        string datei = Path.Combine(Programm.ordner, "rechnung_" + fall[1] + ".html");
                        // The invoice file is deleted first, so the later read proves it was
                        // written in this round.
                        File.Delete(datei);

                        // An error dialog titled Bestellbestätigung / Rechnung is confirmed first,
                        // then a file dialog receives the target path.
                        Dialoge d = new Dialoge().Und("Fehlermeldung", Dialoge.Ok).Und("DialogForm", Dialoge.Datei(datei));
                        Privat.Menü(w, "bestellbestätigungRechnungToolStripMenuItem").PerformClick();
                        d.Warte();

                        Assert.StartsWith("Fehlermeldung|Bestellbestätigung / Rechnung|", d.gesehen[0]);
                        // The invoice is opened with xdg-open, and that call is read back from the
                        // STUB_LOG file.
                        Assert.Contains("xdg-open " + datei, Programm.StubAufrufe());
                        string rechnung = File.ReadAllText(datei);
                        Assert.Contains("Ihr Vorname: Max</br>Ihr Nachname: Mustermann</br>Ihre Mailadresse: max@example.org", rechnung);
                        Assert.Contains("Bestellt am: " + DateTime.Now.ToString("dd.MM.yyyy"), rechnung);
                        // The licence number shown is FingerPrint.Value(), the same key the
                        // database row uses.
                        Assert.Contains("Ihre Lizenznummer: " + FingerPrint.Value(), rechnung);
                        Assert.Contains("Empfängername: Max Beispiel</br>IBAN: DE00123456781234567890</br>BIC: BEISDEXXXXX", rechnung);
                        Assert.Contains("Kontonummer: 1234567890</br>Bankleitzahl: 12345678</br>Institut: Beispielbank", rechnung);
                        Assert.Contains("Grundpreis: " + fall[2] + " EUR + Paypalgebührenzuschlag (" + fall[1] + "): " + fall[3] + " EUR</br><b>Gesamtpreis = " + fall[4] + " EUR", rechnung);
                    }
                }
                finally
                {
                    // Culture and region are reset even when an assertion fails, so later tests
                    // run with the invariant culture.
                    Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                    region.SetValue(null, null);
                }
            });
        }

        [Fact]
        public void Beim_Schließen_kommt_das_Bestellformular_nur_vor_einer_Bestellung()
        {
            Ui.Run(() =>
            {
                MainWindow w = Programm.Bereit(null);
                // Before any order, closing the main window opens Kaufen titled Bestellformular,
                // which the answer closes.
                Dialoge d = new Dialoge().Und("Kaufen", Dialoge.Schließen);
                w.Close();
                d.Warte();
                Assert.StartsWith("Kaufen|Bestellformular|", d.gesehen[0]);

                w = Programm.Bereit(null);
                Bestelle(w, "Mustermann");
                // After an order, closing must not show Kaufen; Keiner pumps messages for about
                // two seconds (100 × 20 ms) and requires that nothing was seen.
                d = new Dialoge().Und("Kaufen", Dialoge.Schließen);
                w.Close();
                d.Keiner();
            });
        }
    }
}
