using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace streamrahmenmaker.Tests
{
    // Ein STA-Thread, auf dem alle Fenster des Programms leben; jeder Test läuft darauf.
    static class Ui
    {
        static readonly BlockingCollection<Action> arbeit = new BlockingCollection<Action>();

        static Ui()
        {
            Thread thread = new Thread(() => { foreach (Action a in arbeit.GetConsumingEnumerable()) a(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action test)
        {
            Exception fehler = null;
            ManualResetEventSlim fertig = new ManualResetEventSlim();
            arbeit.Add(() => { try { test(); } catch (Exception e) { fehler = e; } finally { fertig.Set(); } });
            Assert.True(fertig.Wait(TimeSpan.FromSeconds(60)), "Zeitüberschreitung");
            if (fehler != null) ExceptionDispatchInfo.Capture(fehler).Throw();
        }
    }

    // Beantwortet die Dialoge des Programms der Reihe nach von einem WinForms-Timer aus,
    // wie ein Benutzer, und merkt sich Typ, Titel und Text jedes beantworteten Dialogs.
    class Dialoge
    {
        readonly Queue<Tuple<string, Action<Form>>> antworten = new Queue<Tuple<string, Action<Form>>>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        public readonly List<string> gesehen = new List<string>();
        Form wartend;
        DateTime seit;

        public Dialoge()
        {
            timer.Interval = 50;
            timer.Tick += Tick;
            timer.Start();
        }

        public Dialoge Und(string formtyp, Action<Form> antwort)
        {
            antworten.Enqueue(Tuple.Create(formtyp, antwort));
            return this;
        }

        void Tick(object sender, EventArgs e)
        {
            if (antworten.Count == 0) return;
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name == antworten.Peek().Item1);
            if (form == null) return;
            // Monos Dateidialog macht im Hintergrund Vorschaubilder der Bilder im Ordner; wer ihn dabei schließt,
            // auf den warten er und der UI-Thread gegenseitig. Darum erst nach einer Sekunde antworten.
            if (form != wartend) { wartend = form; seit = DateTime.Now; }
            if (form.GetType().Name == "DialogForm" && DateTime.Now - seit < TimeSpan.FromSeconds(1)) return;
            Action<Form> antwort = antworten.Dequeue().Item2;
            gesehen.Add(form.GetType().Name + "|" + form.Text + "|" + Privat.Feld(form, "msgbox_text", true) + string.Join("|", form.Controls.Cast<Control>().Select(c => c.Text)));
            form.BeginInvoke(antwort, form); // nicht im Tick selbst: sonst tickt der Timer für Dialoge, die die Antwort öffnet, nicht mehr
        }

        // Wartet, bis jeder erwartete Dialog beantwortet ist.
        public void Warte()
        {
            DateTime ende = DateTime.Now.AddSeconds(20);
            while (antworten.Count > 0 && DateTime.Now < ende) { Application.DoEvents(); Thread.Sleep(10); }
            timer.Dispose();
            Assert.True(antworten.Count == 0, "Nicht erschienen: " + string.Join(", ", antworten.Select(a => a.Item1)) + "; gesehen: " + string.Join(" / ", gesehen));
        }

        // Wartet eine Weile und prüft, dass keiner der erwarteten Dialoge erschien.
        public void Keiner()
        {
            for (int i = 0; i < 100; i++) { Application.DoEvents(); Thread.Sleep(20); }
            timer.Dispose();
            Assert.Empty(gesehen);
        }

        public static void Ok(Form f) { ((Button)f.AcceptButton ?? f.Controls.OfType<Button>().First(b => b.Text == "OK")).PerformClick(); }

        public static void Schließen(Form f) { f.Close(); }

        public static Action<Form> Eingabe(string text)
        {
            return f => { f.Controls.OfType<TextBox>().First().Text = text; Ok(f); };
        }

        public static Action<Form> Datei(string pfad)
        {
            return f => { ((ComboBox)Privat.Feld(Privat.Feld(f, "owner"), "fileNameComboBox")).Text = pfad; Ok(f); };
        }
    }

    static class Privat
    {
        const BindingFlags Alle = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static object Feld(object o, string name, bool optional = false)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Alle);
                if (f != null) return f.GetValue(o);
            }
            if (optional) return "";
            throw new MissingFieldException(name);
        }

        public static object Rufe(object o, string methode, params object[] argumente) { return o.GetType().GetMethod(methode, Alle).Invoke(o, argumente); }

        // Öffnet das Kontextmenü eines Elements, wie ein Rechtsklick es tut (WM_CONTEXTMENU).
        public static void Rechtsklick(Control c) { Rufe(c, "WndProc", Message.Create(c.Handle, 0x007B, c.Handle, new IntPtr(-1))); }

        public static ToolStripMenuItem Menü(MainWindow w, string name) { return (ToolStripMenuItem)Feld(w, name); }
    }

    static class Db
    {
        public static object Wert(string sql, params object[] werte)
        {
            using (MySqlConnection con = new MySqlConnection("server=127.0.0.1;user=root;database=lizenzserver"))
            {
                con.Open();
                MySqlCommand cmd = con.CreateCommand();
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@id", FingerPrint.Value());
                for (int i = 0; i < werte.Length; i++) cmd.Parameters.AddWithValue("@" + i, werte[i]);
                return cmd.ExecuteScalar();
            }
        }

        public static string Lizenz(string spalte) { return Convert.ToString(Wert("select " + spalte + " from lizenzen where pc_id=@id")); }
    }

    // Startet das Programm wie Program.Main es tut und beantwortet die Dialoge des Starts.
    static class Programm
    {
        static readonly List<Form> fenster = new List<Form>();
        public static readonly string ordner = Path.Combine(Path.GetTempPath(), "streamrahmenmaker-tests");
        public static readonly string stubLog = Path.Combine(ordner, "stubs.log");

        public static ApplicationSettingsBase Einstellungen
        {
            get { return (ApplicationSettingsBase)typeof(MainWindow).Assembly.GetType("streamrahmenmaker.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        // Ein neuer PC: keine Zeile in lizenzen, Benutzereinstellungen wie frisch installiert.
        public static void NeuerPc()
        {
            foreach (Form f in fenster) f.Dispose();
            fenster.Clear();
            Db.Wert("delete from lizenzen where pc_id=@id");
            // Monos Einstellungsanbieter liest die .config der Einstiegs-Assembly; im Testhost gibt es keine, er nähme die von System.dll.
            // Hier liest er die des Programms wie beim Start mit mono streamrahmenmaker.exe, und ohne user.config wie frisch installiert.
            object anbieter = Privat.Feld(Einstellungen.Properties["links"].Provider, "impl");
            Privat.Rufe(anbieter, "CreateExeMap");
            ExeConfigurationFileMap dateien = (ExeConfigurationFileMap)Privat.Feld(anbieter, "exeMapCurrent");
            dateien.ExeConfigFilename = typeof(MainWindow).Assembly.Location + ".config";
            File.Delete(dateien.LocalUserConfigFilename);
            Einstellungen.Reload();
            Directory.CreateDirectory(ordner);
            File.Delete(stubLog);
            Environment.SetEnvironmentVariable("STUB_LOG", stubLog);
        }

        public static MainWindow Starte(Dialoge dialoge)
        {
            MainWindow w = new MainWindow();
            fenster.Add(w);
            // Die Dateidialoge öffnen in einem leeren Ordner, ohne Vorschaubilder (siehe Dialoge.Tick).
            ((FileDialog)Privat.Feld(w, "openFileDialog1")).InitialDirectory = Directory.CreateDirectory(Path.Combine(ordner, "leer")).FullName;
            w.Show();
            dialoge.Warte();
            return w;
        }

        // Neuer PC, Start bis zum Dialog "Streamrahmen laden", der den Rahmen lädt (oder abgebrochen wird).
        public static MainWindow Bereit(string rahmen)
        {
            NeuerPc();
            return Starte(new Dialoge().Und("Fehlermeldung", Dialoge.Ok).Und("MessageBoxForm", Dialoge.Ok)
                .Und("DialogForm", rahmen == null ? (Action<Form>)Dialoge.Schließen : Dialoge.Datei(rahmen)));
        }

        // Zieht eine Bilddatei auf einen Button oder ein Bild.
        public static void Ziehe(MainWindow w, PictureBox pb, string datei)
        {
            DataObject daten = new DataObject(DataFormats.FileDrop, new[] { datei });
            Privat.Rufe(w, "button_DragDrop", pb, new DragEventArgs(daten, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
        }

        // Was die Stand-ins explorer.exe und xdg-open aufgerufen bekamen (sie laufen als eigener Prozess).
        public static string StubAufrufe()
        {
            for (int i = 0; i < 100 && !File.Exists(stubLog); i++) Thread.Sleep(50);
            return File.Exists(stubLog) ? File.ReadAllText(stubLog) : "";
        }

        // Ein Bild mit Rand in der Farbe rand und einem schwarzen Rechteck an (x, y), im Ordner bilder,
        // in den sonst nichts schreibt, solange ein Dateidialog ihn zeigt.
        public static string Bild(string name, int breite, int höhe, Color rand, int x = 0, int y = 0, int schwarzBreite = 0, int schwarzHöhe = 0)
        {
            string pfad = Path.Combine(Directory.CreateDirectory(Path.Combine(ordner, "bilder")).FullName, name);
            using (Bitmap bm = new Bitmap(breite, höhe))
            using (Graphics g = Graphics.FromImage(bm))
            {
                g.Clear(rand);
                g.FillRectangle(Brushes.Black, x, y, schwarzBreite, schwarzHöhe);
                bm.Save(pfad, System.Drawing.Imaging.ImageFormat.Png);
            }
            return pfad;
        }
    }
}
