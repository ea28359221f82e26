/*
 * Lets the user load a frame image, place buttons, pictures and scrolling texts on top of it, and
 * export the result as PNG slices plus one PHP/HTML page. On Load, the database settings are
 * filled in and start() checks the network, opens the shared static MySQL connection condb, and
 * reads or creates the row keyed by the hardware id. That row decides between test and licensed
 * mode before the form is shown. The static query helpers all work on whatever condb currently
 * holds, so callers bracket them with db_connect() and condb.Close(). Placed elements are
 * recognised by their Name prefixes ("button_", "bild_", "laufschrift_") together with the three
 * counters. Helper forms hand values back through static fields such as url, seitennamen,
 * seitenbeschreibung, laufschriftbreite and fehlermeldung, which this form polls or reads
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Management;
using System.Text;
using System.Windows.Forms;
using MySqlConnector;
using System.Net;

namespace streamrahmenmaker
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// erzeuge sets this to the button PictureBox currently being exported just before it opens
        /// the url input form, so that form has a reference to the button in question.
        /// </summary>
        static public PictureBox button;
        /// <summary>
        /// Handshake with the url input form: erzeuge resets it to "" and keeps pumping messages
        /// until it is non-empty. An empty value therefore keeps the export waiting.
        /// </summary>
        static public string url;

        /// <summary>
        /// Single connection shared by every static query helper. db_connect replaces it with a
        /// freshly opened connection on each call, so a group of suche_db_wert/schreibe_db_wert
        /// calls must follow a db_connect and precede a Close.
        /// </summary>
        static public MySqlConnection condb;
        /// <summary>
        /// Surcharge computed by berechne_paypal from preis; paypal_string is its text formatted
        /// with "0.##".
        /// </summary>
        decimal paypal = 0;
        string paypal_string = "";
        string gesamtpreis_string = "";
        /// <summary>
        /// Raw text of the "betrag" column. It is parsed with Convert.ToDecimal, so it must be a
        /// number in the current culture's format.
        /// </summary>
        string preis = "";
        String mail = "";
        String vornamen = "";
        String nachnamen = "";
        static public int testgesamtzeit = 0;
        /// <summary>
        /// Filled by the Seitennamen form. erzeuge resets it to "" and loops until it is non-empty,
        /// then writes it into the page title.
        /// </summary>
        public static string seitennamen = "";
        /// <summary>
        /// Filled by the Seitenbeschreibung form. erzeuge uses "leer" as the waiting sentinel, so
        /// an empty description still ends the wait.
        /// </summary>
        public static string seitenbeschreibung = "";
        /// <summary>
        /// Set by the Laufschriftbreite dialog and read once that dialog closes. It stays at its
        /// last value between uses; the initial "100" fails the "&gt; 100" check and changes
        /// nothing.
        /// </summary>
        public static string laufschriftbreite = "100";
        DateTime altesDatum = DateTime.Now;
        DateTime neuesDatum = DateTime.Now;
        /// <summary>
        /// Text downloaded from the version URL, compared with the locally stored version in
        /// internetclient_DownloadStringCompleted.
        /// </summary>
        string versionsnummer_neu = "";
        /// <summary>
        /// The five db_* values are assigned in MainWindow_Load and concatenated into the
        /// connection string in db_connect, so they must be set before any database call.
        /// </summary>
        static public string db_host = "";
        static public string db_username = "";
        static public string db_port = "";
        static public string db_userpw = "";
        static public string db_name = "";
        /// <summary>
        /// Table name concatenated directly into the SQL text of the row helpers; only values taken
        /// from the settings or from this code reach it.
        /// </summary>
        static public string tabelle = "";
        static public bool lizenzfehler = false;
        /// <summary>
        /// Shared order form instance. kaufen_zeigen and MainWindow_FormClosing create a new one
        /// when using this instance fails or it has been closed.
        /// </summary>
        static public Form kaufen = new Kaufen();
        /// <summary>
        /// Shared message form. Callers set fehlermeldung and infofenstertitel before showing it,
        /// and create a fresh Fehlermeldung if ShowDialog on this instance throws.
        /// </summary>
        static public Form fehler = new Fehlermeldung();
        public static string stamm_url = "http://software.vendor.example/";
        public static string info_url = "http://software.vendor.example/Streamrahmenmaker/";
        /// <summary>
        /// Message text handed to the Fehlermeldung form; every caller assigns it right before
        /// showing that form.
        /// </summary>
        public static string fehlermeldung = "";
        public static string infofenstertitel = "FEHLER";
        /// <summary>
        /// LizenzLeser takes the registration path for an unknown hardware id only while this is
        /// true; otherwise it reports that the license server is unreachable and exits.
        /// </summary>
        static public bool erststart = true;
        static public int testzeitraum = 0;
        static public bool teststopp = false;
        static public string version = "1.4";

        /// <summary>
        /// Used by updateprüfung for one asynchronous version download; the completion handler is
        /// attached when that download starts.
        /// </summary>
        System.Net.WebClient internetclient = new System.Net.WebClient();

        /// <summary>
        /// buttonzahl, laufschriftzahl and bildanzahl go up when an element is added and down when
        /// one is deleted, and form the number in new element names. erzeuge only tests them for
        /// &gt; 0 and numbers its output files with its own counter.
        /// </summary>
        int buttonzahl = 0;
        int laufschriftzahl = 0;
        int bildanzahl = 0;
        /// <summary>
        /// Window height minus client height, measured when a frame is loaded; added to the image
        /// height so that the client area matches the image.
        /// </summary>
        int höhenzusatz = 0;
        /// <summary>
        /// Path of an optional tiled page background; "" means none. erzeuge copies it to
        /// background.png and adds the background CSS only when it is set.
        /// </summary>
        string hintergrundbild = "";
        static public MainWindow mainfenster = new MainWindow();
        /// <summary>
        /// Offsets added to character codes by pup. The index there is j % (Length - 1), so only
        /// the first four entries (-1, -2, 2, -1) are used, in a repeating cycle.
        /// </summary>
        int[] pupArr = new int[] { -1, -2, 2, -1, 1 };
        /// <summary>
        /// Test-mode flag. When it is true, erzeuge stamps the logo on every frame slice and
        /// closing the form shows the order form.
        /// </summary>
        bool test = true;
        /// <summary>
        /// Reused window; häufigBenutzeLinksToolStripMenuItem_Click creates a new one if Show on
        /// this instance throws.
        /// </summary>
        strings stringwindow = new strings();
        decimal gesamtpreis = 0;
        string produktname = "LANTENEX Streamrahmenmaker";


        /// <summary>
        /// These six bank fields are filled from the "bankdaten" table and only used in the order
        /// confirmation page.
        /// </summary>
        string empfängername = "";
        string institut = "";
        string kontonummer = "";
        string bankleitzahl = "";
        string iban = "";
        string bic = "";
        string headerurl = "http://www.vendor.example/pics/mailheader2.png";
        /// <summary>
        /// Payment link built from the product name, the total with a dot as decimal separator, and
        /// the hardware id as item number.
        /// </summary>
        string paypalurl = "";


        public MainWindow()
        {
            InitializeComponent();
            // Turns on double buffering for the form through reflection, which reduces flicker
            // while elements are dragged over the background image.
            MainWindow.SetDoubleBuffered(this);

        }

        /// <summary>
        /// Fills the static connection settings before start() runs, because db_connect needs them.
        /// Host, schema and table come from the application settings; user name, port and password
        /// are passed through pup first.
        /// </summary>
        private void MainWindow_Load(object sender, EventArgs e)
        {

            db_host = Properties.Settings.Default.db_host;
            db_username = pup("ENCODED_DB_USERNAME");
            db_port = pup("45.7");
            db_userpw = pup("ENCODED_DB_PASSWORD");
            db_name = Properties.Settings.Default.db_name;
            tabelle = Properties.Settings.Default.tabelle;
            start();
        }

        /// <summary>
        /// Returns the hardware fingerprint, which serves as the pc_id key in every row query and
        /// appears in the confirmation page. If creating it throws, a message is shown and
        /// Application.Exit is requested. That does not stop the current call, so the caller
        /// receives "".
        /// </summary>
        static public string id()
        {
            string rueckgabe = "";
            try
            {

                rueckgabe = FingerPrint.Value();
                // Processes pending window messages after the fingerprint has been computed.
                Application.DoEvents();
                return rueckgabe;
            }
            catch
            {
                MessageBox.Show("Fehler beim erstellen der Hardware ID");
                Application.Exit();
            }
            return "";
        }
        /// <summary>
        /// Loads the frame image, resizes the window so its client area matches the image, and
        /// moves any element that would now lie outside the client area back inside.
        /// </summary>
        private void streamrahmenLadenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The filter is reset here because the background-image handler switches it to include
            // .gif.
            openFileDialog1.Filter = "Bilddateien|*.jpg;*.png";
            // Clears the name so the dialog does not start with the designer default
            // "openFileDialog1".
            openFileDialog1.FileName = "";
            openFileDialog1.Title = "Streamrahmen laden";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {

                string dateiname = openFileDialog1.FileName;

                if (dateiname != null)
                {
                    // dateiendungOK also accepts .gif, even though this dialog's filter only
                    // offers .jpg and .png.
                    if (dateiendungOK(dateiname))
                    {

                        // This bitmap is only used to read the size and is disposed on both paths;
                        // the background gets its own Bitmap further down.
                        Image rahmenbild = new Bitmap(dateiname);

                        // The black 800x600 area that erzeuge searches for cannot fit in a smaller
                        // image, so such images are rejected here.
                        if (rahmenbild.Width < 800 || rahmenbild.Height < 600)
                        {
                            MessageBox.Show("Der Streamrahmen kann nicht kleiner als das Flatcastfemster (800x600) sein !");
                            rahmenbild.Dispose();
                            return;
                        }

                        // Sets the outer size to the image size first, then measures the border
                        // overhead from the resulting client size and adds it back. Example: a
                        // 1280-wide image gives a client width of 1264, so breitenzusatz = 16 and
                        // the window becomes 1296 wide, leaving a client area about 1280 wide.
                        this.Width = rahmenbild.Width;
                        this.Height = rahmenbild.Height;
                        int breitenzusatz = rahmenbild.Width - this.ClientSize.Width;
                        this.Width = rahmenbild.Width + breitenzusatz;




                        // Same correction for the height: title bar and borders are measured and
                        // added, so the client height matches the image height.
                        höhenzusatz = rahmenbild.Height - this.ClientSize.Height;
                        this.Height = rahmenbild.Height + höhenzusatz;
                        rahmenbild.Dispose();



                        // Stored as a Bitmap because erzeuge casts BackgroundImage to Bitmap to
                        // call GetPixel.
                        this.BackgroundImage = new Bitmap(dateiname);
                       
                    }

                }
                // Repaints the resized form before existing elements are checked against the new
                // client size.
                this.Update();         

                // Pulls back any control whose left or top edge lies more than 10 px beyond the
                // client area. Example: Left = 1300 in a 1000-wide client area with a 100-wide
                // control becomes Left = 900. This also touches the menu strip and position
                // labels, which are form controls too.
                foreach (Control item in Controls)
                {
                    if (item.Left - 10 > this.ClientSize.Width)
                    {
                        item.Left = this.ClientSize.Width - item.Width;
                    }
                    if (item.Top - 10 > this.ClientSize.Height)
                    {
                        item.Top = this.ClientSize.Height - item.Height;
                    }
                }


            }




        }

        private void fertigToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // All export work happens in erzeuge.
            erzeuge();

        }

        /// <summary>
        /// Only the path is stored here; the image is read and converted to PNG during the export.
        /// </summary>
        private void hintergrundbildLadenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.Title = "Hintergrundgrafik laden";
            openFileDialog1.Filter = "Bilddateien|*.jpg;*.png;*.gif";


            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                hintergrundbild = openFileDialog1.FileName;




            }
        }

        /// <summary>
        /// Adds a red 100x40 placeholder at (50,50). Its picture is supplied later by dropping an
        /// image file on it (button_DragDrop). The "button_" name prefix is how the move, delete
        /// and export code recognise it.
        /// </summary>
        private void buttonHinzufügenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.BackgroundImage == null)
            {
                MessageBox.Show("Bitte erst einen Streamrahmen laden.");
                return;
            }
            else
            {

                buttonzahl++;
                PictureBox pb = new PictureBox();
                pb.Left = 50;
                pb.Top = 50;
                pb.Width = 100;
                pb.Height = 40;
                pb.BackColor = Color.Red;
                pb.AllowDrop = true;
                // Buttons and pictures share the same mouse, key, move and drag handlers; those
                // handlers tell the two kinds apart only by Name.
                pb.MouseDown += new MouseEventHandler(button_MouseDown);
                pb.KeyDown += new KeyEventHandler(button_KeyDown);
                pb.Click += new EventHandler(button_Click);
                pb.Move += new EventHandler(button_Move);
                pb.MouseMove += new MouseEventHandler(button_MouseMove);
                pb.DragDrop += new DragEventHandler(button_DragDrop);
                pb.DragEnter += new DragEventHandler(button_DragEnter);


                // The PictureBox menu contains only Löschen, which removes the element and adjusts
                // the matching counter by name.
                pb.ContextMenuStrip = contextMenuStrip2;


                this.Controls.Add(pb);
                // The name is assigned after the control has been added; the handlers read it only
                // on later events.
                pb.Name = "button_" + buttonzahl.ToString();
            }
        }

        /// <summary>
        /// Adds a green 100x100 picture placeholder named "bild_n". erzeuge refuses to export while
        /// any of these still has no BackgroundImage.
        /// </summary>
        private void bildHinzufügenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.BackgroundImage == null)
            {
                MessageBox.Show("Bitte erst einen Streamrahmen laden.");
                return;
            }
            else
            {
                bildanzahl++;
                PictureBox pb = new PictureBox();
                pb.Left = 50;
                pb.Top = 50;
                pb.Width = 100;
                pb.Height = 100;
                pb.BackColor = Color.Green;
                pb.AllowDrop = true;

                pb.MouseDown += new MouseEventHandler(button_MouseDown);
                pb.KeyDown += new KeyEventHandler(button_KeyDown);
                pb.Click += new EventHandler(button_Click);
                pb.Move += new EventHandler(button_Move);
                pb.MouseMove += new MouseEventHandler(button_MouseMove);
                pb.DragDrop += new DragEventHandler(button_DragDrop);
                pb.DragEnter += new DragEventHandler(button_DragEnter);

                pb.ContextMenuStrip = contextMenuStrip2;

                this.Controls.Add(pb);
                pb.Name = "bild_" + bildanzahl.ToString();
            }
        }

        /// <summary>
        /// Adds a scrolling-text box at (0,50), 200 px wide, with a 14 pt font. Its text, colour,
        /// font style, size and position become a marquee element in the exported page.
        /// </summary>
        private void laufschriftHinzufügenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.BackgroundImage == null)
            {
                MessageBox.Show("Bitte erst einen Streamrahmen laden.");
                return;
            }
            else
            {
                laufschriftzahl++;
                TextBox tb = new TextBox();
                tb.Left = 0;
                tb.Top = 50;
                tb.Width = 200;
                tb.Font = new Font(tb.Font.FontFamily, 14);

                tb.MouseDown += new MouseEventHandler(laufschrift_MouseDown);
                tb.KeyDown += new KeyEventHandler(laufschrift_KeyDown);
                tb.Click += new EventHandler(laufschrift_Click);
                tb.Move += new EventHandler(laufschrift_Move);
                tb.MouseMove += new MouseEventHandler(laufschrift_MouseMove);


                // contextMenuStrip1 holds the width, delete, colour, font and shared speed items
                // for text boxes.
                tb.ContextMenuStrip = contextMenuStrip1;
                // Clears the legacy ContextMenu property so that only the ContextMenuStrip is
                // assigned to the box.
                tb.ContextMenu = null;


                this.Controls.Add(tb);
                tb.Name = "laufschrift_" + laufschriftzahl.ToString();
            }
        }

        /// <summary>
        /// Applies a new width to the right-clicked text box (SourceControl). The value is accepted
        /// only if it is above 100 and below the client width. Example: with a 1280-wide client
        /// area, "300" is applied while "1500" and "100" are ignored. Convert.ToInt32 throws on
        /// non-numeric text.
        /// </summary>
        private void breiteÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {


            Control c = contextMenuStrip1.SourceControl;
            Laufschriftbreite form = new Laufschriftbreite();
            form.ShowDialog();
            if (Convert.ToInt32(laufschriftbreite) < this.ClientSize.Width && Convert.ToInt32(laufschriftbreite) > 100)
            {
                c.Width = Convert.ToInt32(laufschriftbreite);
            }

        }

        /// <summary>
        /// Removes the text box that opened the menu and lowers the text counter.
        /// </summary>
        private void löschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Control c = contextMenuStrip1.SourceControl;
            this.Controls.Remove(c);
            laufschriftzahl--;
        }

        /// <summary>
        /// Removes the picture or button that opened the menu, then lowers buttonzahl or bildanzahl
        /// depending on which word the control name contains.
        /// </summary>
        private void löschenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Control c = contextMenuStrip2.SourceControl;
            this.Controls.Remove(c);
            if (c.Name.Contains("button"))
            {
                buttonzahl--;
            }
            if (c.Name.Contains("bild"))
            {
                bildanzahl--;
            }
        }

        /// <summary>
        /// The chosen colour becomes the marquee colour at export, converted through
        /// ColorTranslator.ToHtml.
        /// </summary>
        private void farbeÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TextBox tb = contextMenuStrip1.SourceControl as TextBox;

            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                tb.ForeColor = colorDialog1.Color;
            }
        }

        /// <summary>
        /// Applies the chosen font and sets the height to the font height plus 8 px. The export
        /// uses the font's size in points and its Bold and Italic flags. Underline and strikeout
        /// are not offered because ShowEffects is off.
        /// </summary>
        private void textgrößeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TextBox tb = contextMenuStrip1.SourceControl as TextBox;
            if (fontDialog1.ShowDialog() == DialogResult.Cancel) return;

            tb.Font = fontDialog1.Font;
            tb.Height = tb.Font.Height + 8;
        }

        /// <summary>
        /// Each time the Info menu opens, relabels the first entry and shows or hides the invoice
        /// entry according to the saved Test and bestellt flags. Any exception is ignored.
        /// </summary>
        private void infoToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                if (!Properties.Settings.Default.Test)
                {
                    zumBestellformularToolStripMenuItem.Text = "Ihre Lizenzdaten";
                    bestellbestätigungRechnungToolStripMenuItem.Visible = false;
                }
                else
                {
                    if (Properties.Settings.Default.bestellt)
                    {
                        zumBestellformularToolStripMenuItem.Text = "Ihre Bestelldaten";
                        bestellbestätigungRechnungToolStripMenuItem.Visible = true;
                    }
                }
            }
            catch { }


        }

        /// <summary>
        /// Opens a new order form instance each time, separate from the shared static kaufen.
        /// </summary>
        private void zumBestellformularToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Kaufen kaufen = new Kaufen();
            kaufen.Show();
        }

        /// <summary>
        /// Turns each character of the trimmed input into the character whose code is shifted by
        /// pupArr[j % 4]. Example with the made-up input "abcde": a-1, b-2, c+2, d-1 and e-1 give
        /// "``ecd". Replacing inside a one-character string leaves just the shifted character, so
        /// str2 grows by one character per input character.
        /// </summary>
        private String pup(String str)
        {

            str = str.Trim();

            int l = str.Length;
            String str2 = "";
            int i = 0;
            for (int j = 0; j < l; j++)
            {
                String str1 = str[j].ToString();
                i = j % (pupArr.Length - 1);
                int k = (int)str1[0] + pupArr[i];
                char ch1 = str[j];
                char ch2 = Convert.ToChar(k);
                str2 = str2 + str[j].ToString().Replace(ch1, ch2);
            }
            return str2;
        }

        /// <summary>
        /// Builds the order confirmation/invoice page from the stored order data and lets the user
        /// save and open it. If the first block throws, the exception text is shown,
        /// seitenquelltext keeps whatever it held (initially ""), and the save step still runs.
        /// </summary>
        private void bestellbestätigungRechnungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String seitenquelltext = "";

            try
            {

                // Opens a fresh connection for this batch of reads; the order fields come from the
                // row of this pc_id.
                db_connect();
                preis = suche_db_wert("betrag");

                vornamen = suche_db_wert("vorname");
                nachnamen = suche_db_wert("nachname");
                mail = suche_db_wert("mail");
                String bestelldatum = suche_db_wert("bestelldatum");
                // Country code from the order form. It selects the surcharge formula in
                // berechne_paypal and is printed next to the surcharge.
                String land = Kaufen.land();

                // suche_db_daten has no WHERE clause, so every bank value comes from the first row
                // returned by the "bankdaten" table.
                kontonummer = suche_db_daten("bankdaten", "kontonummer");
                empfängername = suche_db_daten("bankdaten", "empfängername");
                institut = suche_db_daten("bankdaten", "institut");
                bankleitzahl = suche_db_daten("bankdaten", "bankleitzahl");
                iban = suche_db_daten("bankdaten", "iban");
                bic = suche_db_daten("bankdaten", "bic");
                // Closed before the price calculations, which do not query the database.
                condb.Close();

                berechne_paypal();

                // Total = base price + surcharge. "0.##" keeps at most two decimals and drops
                // trailing zeros: 20 + 0.8697 gives "20.87", and a whole total such as 26.00 gives
                // "26".
                gesamtpreis = paypal + Convert.ToDecimal(preis);
                gesamtpreis_string = gesamtpreis.ToString("0.##");
                // The total is formatted with the current culture, so a decimal comma is replaced
                // by a dot for the amount parameter of the payment URL.
                paypalurl = "https://www.paypal.com/cgi-bin/webscr?cmd=_xclick&business=zahlung@vendor.example&item_name=" + produktname + " Lizenz&currency_code=EUR&amount=" + gesamtpreis_string.Replace(",", ".") + "&item_number=" + id();

                // The whole page is one concatenated string. id() is called several times here and
                // recomputes the fingerprint on each call.
                seitenquelltext = "<html><head><title>" + produktname + " Bestellung </title><style type=\"text/css\">p,div,table,ul,ol { margin - left:10px; }</style><meta http-equiv=\"Content - Type\" content=\"text / html; charset = ISO-8859-1\"></head><body><center><img src=\"" + headerurl + "\"></img><p><b>Vielen Dank für Ihre Bestellung des " + produktname + " !</b></p><p><b>Ihre Lizenzdaten im Detail:</b></br></br>Ihr Vorname: " + vornamen + "</br>Ihr Nachname: " + nachnamen + "</br>Ihre Mailadresse: " + mail + "</br></br>Bestellt am: " + bestelldatum + "</br></br><i>Ihre Lizenznummer: " + id() + "</i></p><p><b>Bitte entscheiden Sie sich für eine Zahlungsart:</b></br></br></p><p><i><b>Vorkasse per Überweisung:</b></i></br></br><b>Gesamtpreis = " + preis + " EUR </b></br></br><i>- Dauer bis zur Lizenzfreischaltung: ca 2 - 3 Werktage -</i></br></br><b>Bankverbindung für Vorkassezahlung:</b></br>Empfängername: " + empfängername + "</br>IBAN: " + iban + "</br>BIC: " + bic + "</br></br>Kontonummer: " + kontonummer + "</br>Bankleitzahl: " + bankleitzahl + "</br>Institut: " + institut + "</br></br><b>Betrag: " + preis + " EUR</br>Verwendungszweck 1: " + produktname + "</br>Verwendungszweck 2: " + id() + "</b></p></br><b> oder:</b></br><p><i><b>Paypal:</b></i></br></br>Grundpreis: " + preis + " EUR + Paypalgebührenzuschlag (" + land + "): " + paypal_string + " EUR</br><b>Gesamtpreis = " + gesamtpreis_string + " EUR</b></br></br><i>- Dauer bis zur Lizenzfreischaltung: innerhalb von 24h -</i></br><a href =\"" + paypalurl + "\"><img style=\"0px none;\" src=\"https://www.paypalobjects.com/de_DE/DE/i/btn/btn_paynow_SM.gif\" alt=\"Jetzt einfach, schnell und sicher online bezahlen – mit PayPal.\"/></a></p></br><p><font color =\"#ff3333\">Hinweise zum Kauf:</font></p><p>- Diese Lizenz ist nur für den PC gültig über die sie bestellt wurde ( Einzelplatz Lizenz )</br>- Mit der Bezahlung der Lizenz bestätigen Sie, die Funktionalität der Software auf ihrer Hardware getestet zu haben</br>und erklären sich damit einverstanden.</br></br>Einen Anspruch auf Einzelfallproblembehebung gibt es nicht, es werden Updates veröffentlicht !</br></br>Sollte trotz ausgiebiger Testung nach Kauf der Lizenz ein Problem wiederholt auftreten,</br>so senden sie mir bitte eine eMail mit folgenden Daten:</br></br></br>Betreff: Fehlermeldung " + produktname + " - " + id() + "</br></br>Inhalt der Mail:</br></br>- wenn Ihnen bekannt: ihr Betriebssystem / CPU Bezeichung / vorhandene Menge RAM</br>- wann und in welcher Situation trat / tritt das Problem auf</br>- wie möchten Sie kontaktiert werden (Mail oder Telefonnummer angeben bitte )</br></br>an: support @vendor.example</br></br></p><p><i><b>Mit freundlichen Grüßen</br>LANTENEX Multimedia</br>Inh.Max Beispiel</br></b></i></p></center></body></html>";
            }
            catch (Exception fehler)
            {
                MessageBox.Show(fehler.ToString());
            }

            try
            {
                // The shared message form reads infofenstertitel and fehlermeldung, so both are
                // set before it is shown.
                infofenstertitel = "Bestellbestätigung / Rechnung";


                fehlermeldung = "Sie können nun Ihre Bestellbestätigung\r\n";
                fehlermeldung += "\r\n";
                fehlermeldung += "herunterladen, sie öffnet sich danach\r\n";
                fehlermeldung += "\r\n";
                fehlermeldung += "automatisch mit Ihrem Standardbrowser...";

                try
                {
                    // If ShowDialog on the shared instance throws, the catch shows a fresh form.
                    // Inside that catch the local variable fehlermeldung hides the static string
                    // of the same name.
                    fehler.ShowDialog();

                }
                catch
                {
                    Fehlermeldung fehlermeldung = new Fehlermeldung();
                    fehlermeldung.ShowDialog();
                }



                saveFileDialog_bestellung.Title = "Bitte Speicherort auswählen";
                saveFileDialog_bestellung.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                saveFileDialog_bestellung.FileName = "LANTENEX Streamrahmenmaker Bestellbestätigung_Rechnung.html";

                // "&" evaluates both operands, so FileName is checked after the dialog has
                // returned.
                if (saveFileDialog_bestellung.ShowDialog() == DialogResult.OK & saveFileDialog_bestellung.FileName != "")
                {

                    // Written with Encoding.Default while the page's meta tag declares ISO-8859-1;
                    // umlauts display correctly only where these two match.
                    StreamWriter writer = new StreamWriter(saveFileDialog_bestellung.FileName, false, System.Text.Encoding.Default);
                    writer.WriteLine(seitenquelltext);
                    writer.Close();
                    Application.DoEvents();
                    try
                    {
                        // Opens the saved file with its associated program. If that throws, it is
                        // handed to xdg-open, the file opener used on Linux desktops.
                        System.Diagnostics.Process.Start(saveFileDialog_bestellung.FileName);
                    }
                    catch
                    {
                        System.Diagnostics.Process.Start("xdg-open", "\"" + saveFileDialog_bestellung.FileName + "\"");
                    }
                }


            }
            catch
            {
                // Any failure while showing the message, saving or opening replaces the flow with
                // a "download not possible" message.
                Fehlermeldung fehler = new Fehlermeldung();
                infofenstertitel = "Fehler";
                fehlermeldung = "Sorry, der Download ist momentan nicht möglich,\r\nprobier es etwas später noch einmal !";
                fehler.ShowDialog();
            }
        }

        private void versionUndUpdateToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            Update ud = new Update();
            ud.Show();
        }

        /// <summary>
        /// CheckOnClick has already toggled the item by the time Click fires. These three handlers
        /// keep exactly one speed checked. If the click unchecked the only checked item, all three
        /// are off, so it is re-checked; then the other two are cleared. Example: Mittel checked,
        /// click Schnell: Schnell is on, Langsam and Mittel are cleared. The speed applies to every
        /// text box in the export.
        /// </summary>
        private void tempoLangsamToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!tempoMittelToolStripMenuItem.Checked & !tempoSchnellToolStripMenuItem.Checked)
            {
                tempoLangsamToolStripMenuItem.Checked = true;
            }
            if (tempoLangsamToolStripMenuItem.Checked)
            {
                tempoMittelToolStripMenuItem.Checked = false;
                tempoSchnellToolStripMenuItem.Checked = false;
            }
        }

        private void tempoMittelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!tempoLangsamToolStripMenuItem.Checked & !tempoSchnellToolStripMenuItem.Checked)
            {
                tempoMittelToolStripMenuItem.Checked = true;
            }
            if (tempoMittelToolStripMenuItem.Checked)
            {
                tempoLangsamToolStripMenuItem.Checked = false;
                tempoSchnellToolStripMenuItem.Checked = false;
            }
        }

        private void tempoSchnellToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!tempoLangsamToolStripMenuItem.Checked & !tempoMittelToolStripMenuItem.Checked)
            {
                tempoSchnellToolStripMenuItem.Checked = true;
            }
            if (tempoSchnellToolStripMenuItem.Checked)
            {
                tempoLangsamToolStripMenuItem.Checked = false;
                tempoMittelToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Shows the links window; if Show on the kept instance throws, a new one is created and
        /// shown.
        /// </summary>
        private void häufigBenutzeLinksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                stringwindow.Show();
            }
            catch
            {
                stringwindow = new strings();
                stringwindow.Show();
            }
        }

        /// <summary>
        /// Shows the live position in the two labels while a button or picture moves. Which caption
        /// is used depends on "button" or "bild" in the control name.
        /// </summary>
        private void button_Move(object sender, EventArgs e)
        {
            Control c = sender as Control;

            if (c.Name.Contains("button"))
            {

                label_buttonx.Text = "Buttonposition X = " + c.Location.X.ToString();
                label_buttony.Text = "Buttonposition Y = " + c.Location.Y.ToString();
            }
            if (c.Name.Contains("bild"))
            {

                label_buttonx.Text = "Bildposition X = " + c.Location.X.ToString();
                label_buttony.Text = "Bildposition Y = " + c.Location.Y.ToString();
            }
        }

        /// <summary>
        /// Focusing the PictureBox on click is what routes later arrow-key presses to
        /// button_KeyDown.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            pb.Focus();
        }

        /// <summary>
        /// Moves the focused button or picture by 1 px per arrow key. Up is refused only once Y is
        /// already negative, so from Y = 0 one more press reaches -1. Down is refused once the
        /// bottom edge is past the client height. Left stops at X = 0 and Right stops at the right
        /// edge.
        /// </summary>
        private void button_KeyDown(object sender, KeyEventArgs e)
        {


            Control c = sender as Control;
            if (e.KeyCode == Keys.Up)
            {
                if (c.Location.Y < 0) { return; }
                else
                {
                    c.Location = new Point(c.Left, c.Top - 1);

                }
            }

            if (e.KeyCode == Keys.Down)
            {
                if (c.Location.Y + c.Height > this.ClientSize.Height) { return; }
                else
                {
                    c.Location = new Point(c.Left, c.Top + 1);

                }

            }
            if (e.KeyCode == Keys.Left)
            {
                if (c.Location.X > 0)
                {
                    c.Location = new Point(c.Left - 1, c.Top);
                }
            }
            if (e.KeyCode == Keys.Right)
            {
                if (c.Location.X + c.Width < this.ClientSize.Width)
                {
                    c.Location = new Point(c.Left + 1, c.Top);
                }
            }

        }

        /// <summary>
        /// Uses the first dropped file if its extension passes dateiendungOK, and resizes the
        /// PictureBox to the image. The exported width and height therefore equal the image size.
        /// Drops that are not file lists give null and are ignored.
        /// </summary>
        private void button_DragDrop(object sender, DragEventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            string[] dateinamen = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            if (dateinamen != null)
            {
                if (dateiendungOK(dateinamen[0]))
                {

                    pb.BackgroundImage = new Bitmap(dateinamen[0]);

                    pb.Width = pb.BackgroundImage.Width;
                    pb.Height = pb.BackgroundImage.Height;

                }

            }
        }

        private void button_DragEnter(object sender, DragEventArgs e)
        {
            // Any drag is accepted on entry; button_DragDrop does the filtering when the drop
            // happens.
            e.Effect = DragDropEffects.All;
        }

        /// <summary>
        /// Shows the element's position as soon as it is pressed, before any movement.
        /// </summary>
        private void button_MouseDown(object sender, MouseEventArgs e)
        {
            Control c = sender as Control;

            if (c.Name.Contains("button"))
            {

                label_buttonx.Text = "Buttonposition X = " + c.Location.X.ToString();
                label_buttony.Text = "Buttonposition Y = " + c.Location.Y.ToString();
            }
            if (c.Name.Contains("bild"))
            {

                label_buttonx.Text = "Bildposition X = " + c.Location.X.ToString();
                label_buttony.Text = "Bildposition Y = " + c.Location.Y.ToString();

            }

        }

        /// <summary>
        /// Dragging with the left button centres the control under the cursor, because e.Location
        /// is relative to the control. Example: a 100x40 control at (100,100) with the mouse at
        /// (70,10) inside it moves to (100+70-50, 100+10-20) = (120,90). Each edge is then clamped
        /// to the client area.
        /// </summary>
        private void button_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Control c = sender as Control;
                // Brought to the front so the dragged element is drawn above the others and above
                // the position labels.
                c.BringToFront();
                c.Location = new Point(c.Location.X + e.Location.X - c.Width / 2, c.Location.Y + e.Location.Y - c.Height / 2);
                if (c.Location.X < 0)
                {
                    c.Location = new Point(0, c.Location.Y);
                    this.Update();
                }
                if (c.Location.X + c.Width > this.ClientSize.Width)
                {
                    c.Location = new Point(this.ClientSize.Width - c.Width, c.Location.Y);
                    this.Update();
                }
                if (c.Location.Y < 0)
                {
                    c.Location = new Point(c.Location.X, 0);
                    this.Update();

                }
                if (c.Location.Y + c.Height > this.ClientSize.Height)
                {
                    c.Location = new Point(c.Location.X, this.ClientSize.Height - c.Height);
                    this.Update();
                }
            }
        }

        /// <summary>
        /// Shows the text box position when it is pressed.
        /// </summary>
        private void laufschrift_MouseDown(object sender, MouseEventArgs e)
        {
            Control c = sender as Control;

            label_buttonx.Text = "Laufschriftposition X = " + c.Location.X.ToString();
            label_buttony.Text = "Laufschriftposition Y = " + c.Location.Y.ToString();

        }

        /// <summary>
        /// Drags a text box the same way as button_MouseMove. Only the vertical position is
        /// clamped: the top edge stays at Y &gt;= 25, below the 24 px menu strip, and the bottom
        /// stays inside the client area. Horizontally the box may extend past the edges.
        /// </summary>
        private void laufschrift_MouseMove(object sender, MouseEventArgs e)
        {
            TextBox c = sender as TextBox;
            if (e.Button == MouseButtons.Left)
            {
                c.BringToFront();
                c.Location = new Point(c.Location.X + e.Location.X - c.Width / 2, c.Location.Y + e.Location.Y - c.Height / 2);
                if (c.Location.Y < 25)
                {
                    c.Location = new Point(c.Location.X, 25);
                    this.Update();
                }
                if (c.Location.Y + c.Height > this.ClientSize.Height)
                {
                    c.Location = new Point(c.Location.X, this.ClientSize.Height - c.Height);
                    this.Update();
                }

            }
        }

        /// <summary>
        /// Updates the labels whenever a text box moves, whether by drag or by keys.
        /// </summary>
        private void laufschrift_Move(object sender, EventArgs e)
        {
            Control c = sender as Control;

            label_buttonx.Text = "Laufschriftposition X = " + c.Location.X.ToString();
            label_buttony.Text = "Laufschriftposition Y = " + c.Location.Y.ToString();
        }

        /// <summary>
        /// Focus lets laufschrift_KeyDown receive F1/F2 and the arrow keys.
        /// </summary>
        private void laufschrift_Click(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            tb.Focus();
        }

        /// <summary>
        /// F1 narrows and F2 widens by 1 px; the arrow keys move by 1 px. Narrowing is refused only
        /// below 100 px, so from 100 one press reaches 99. The upper limit of 25 keeps the box
        /// under the menu strip.
        /// </summary>
        private void laufschrift_KeyDown(object sender, KeyEventArgs e)
        {


            Control c = sender as Control;
            if (e.KeyCode == Keys.F1)
            {
                if (c.Width < 100) { return; }
                else
                {
                    c.Width -= 1;
                }
            }

            if (e.KeyCode == Keys.F2)
            {
                if (c.Width < this.ClientSize.Width)
                {
                    c.Width += 1;
                }
            }
            if (e.KeyCode == Keys.Up)
            {
                if (c.Location.Y < 25) { return; }
                else
                {
                    c.Location = new Point(c.Left, c.Top - 1);
                }
            }

            if (e.KeyCode == Keys.Down)
            {
                if (c.Location.Y + c.Height > this.ClientSize.Height) { return; }
                else
                {
                    c.Location = new Point(c.Left, c.Top + 1);
                }

            }
            if (e.KeyCode == Keys.Left)
            {
                if (c.Location.X > 0)
                {
                    c.Location = new Point(c.Left - 1, c.Top);
                }
            }
            if (e.KeyCode == Keys.Right)
            {
                if (c.Location.X + c.Width < this.ClientSize.Width)
                {
                    c.Location = new Point(c.Left + 1, c.Top);
                }
            }
        }

        /// <summary>
        /// Starts an asynchronous download of the published version text, but only if the ping
        /// check succeeds. Errors when starting are ignored; the comparison happens in the
        /// completion handler.
        /// </summary>
        private void updateprüfung()
        {
            if (InternetVerbindung() == true)
            {
                try
                {
                    internetclient.DownloadStringCompleted += internetclient_DownloadStringCompleted;
                    internetclient.DownloadStringAsync(new Uri(Properties.Settings.Default.version_url));
                }
                catch { }
            }
        }

        /// <summary>
        /// Download errors end silently. Otherwise both version strings go through
        /// Convert.ToDecimal, and a notice is shown if the remote value is larger. Parse failures
        /// are swallowed, so no notice appears.
        /// </summary>
        private void internetclient_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                return;
            }

            versionsnummer_neu = e.Result;

            try
            {

                if (Convert.ToDecimal(Properties.Settings.Default.version) < Convert.ToDecimal(versionsnummer_neu))
                {

                    MessageBox.Show("Es ist eine neue Version verfügbar. Bitte gehen Sie im Menü Info auf Version und Update !", "Hinweis");
                }
            }

            catch
            {


            }

        }

        /// <summary>
        /// Without a successful ping the process exits. Otherwise the license check runs on an open
        /// connection, and whatever condb holds afterwards is closed.
        /// </summary>
        private void start()
        {
            if (InternetVerbindung())
            {
                db_connect();
                LizenzLeser();
                condb.Close();

            }
            else { string fehlertitel = "FEHLER"; string fehlerausgabe = "Sorry ! Ohne Internetverbindung läuft dieses Programm nicht !"; MessageBox.Show(fehlerausgabe, fehlertitel); System.Environment.Exit(0); }
        }

        /// <summary>
        /// Counts the rows whose given column equals the value. True only for exactly one row, so
        /// both 0 and 2 or more give false. The column name is concatenated into the SQL; the value
        /// is passed as a parameter.
        /// </summary>
        static public bool db_eintrag_exisitiert(string element, string wert)
        {

            MySqlCommand commandColumnRowCount = condb.CreateCommand();
            commandColumnRowCount.CommandText = "SELECT COUNT(*) FROM " + MainWindow.tabelle + " WHERE " + element + " = @wert;";
            commandColumnRowCount.Parameters.AddWithValue("@wert", wert);

            int z = Convert.ToInt32(commandColumnRowCount.ExecuteScalar());
            if (z == 1)
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Decides the mode from the row of this pc_id. Empty lizenz_id means test mode. A
        /// lizenz_id equal to the fingerprint means licensed. Any other value shows a license error
        /// and ends the process. With no row and erststart set, the row is created, test mode is
        /// activated and the welcome message is shown. testen_aktivieren replaces and closes condb,
        /// so later queries open their own connection, as db_lizenzupdate does.
        /// </summary>
        private void LizenzLeser()
        {
            if (db_eintrag_exisitiert("pc_id", id()))
            {
                if (suche_db_wert("lizenz_id") == "")
                {
                    testen_aktivieren();
                    programmstart();
                }
                else

                    if (suche_db_wert("lizenz_id") == FingerPrint.Value())
                {

                    // The licensed state is persisted in the user settings, because programmstart,
                    // the Info menu and FormClosing read Properties.Settings.Default.Test rather
                    // than the database.
                    Properties.Settings.Default.Test = false;
                    Properties.Settings.Default.Save();
                    test = false;
                    zumBestellformularToolStripMenuItem.Visible = true;
                    Application.DoEvents();
                    programmstart();
                }
                else
                {
                    fehlermeldung = "Lizenzfehler !\r\nBitte wenden Sie sich an den Support !\r\nsupport@vendor.example";
                    // Test mode is saved before zeige_lizenzfehler ends the process, so the next
                    // start begins in test mode.
                    Properties.Settings.Default.Test = true;
                    Properties.Settings.Default.Save();
                    test = true;
                    Application.DoEvents();
                    zeige_lizenzfehler();

                }

            }
            else
            {
                if (erststart == true)
                {
                    // The pc_id row is missing on this path, so ID_Prüfung takes its insert branch
                    // and creates the row that testen_aktivieren then reads.
                    ID_Prüfung();
                    testen_aktivieren();
                    float dauer = testzeitraum / 60f;
                    // The message is set before zeige_begrüßung, which only sets the title and
                    // shows the form.
                    fehlermeldung = "Sie haben nun die Möglichkeit den LANTENEX Streamrahmenmaker\r\n zu testen, bis zum Kauf sind die erzeugten Grafiken\r\n  mit einem Wasserzeichen versehen.";

                    zeige_begrüßung();
                    programmstart();
                }
                else
                {
                    fehlermeldung = "Sorry ! Keine Verbindung zum Lizenzserver möglich !";
                    zeige_lizenzfehler();
                }
            }

        }

        /// <summary>
        /// Shows the current fehlermeldung and then ends the process unconditionally, even if
        /// showing the form failed.
        /// </summary>
        static public void zeige_lizenzfehler()
        {
            try
            {
                fehler.ShowDialog();
            }
            catch
            {
                Fehlermeldung fehler = new Fehlermeldung();
                fehler.ShowDialog();
            }
            Environment.Exit(0);
        }

        static public void zeige_begrüßung()
        {
            try
            {
                infofenstertitel = "Herzlich Willkommen";
                fehler.ShowDialog();
            }
            catch
            {
                Fehlermeldung fehlermeldung = new Fehlermeldung();
                infofenstertitel = "Herzlich Willkommen";
                fehlermeldung.ShowDialog();
            }
        }

        /// <summary>
        /// Opens its own connection. If the saved state is not test mode, the menu is relabelled.
        /// Otherwise the order-related menu is synced with the stored bestellversuche count: the
        /// flags bestellt and switched are written once when the count becomes positive and reset
        /// when it is zero. Test mode is then forced on and saved, and the connection is closed.
        /// The final Enabled = true overrides the Enabled value set in either branch.
        /// </summary>
        private void testen_aktivieren()
        {
            db_connect();

            if (!Properties.Settings.Default.Test)
            {
                zumBestellformularToolStripMenuItem.Text = "Ihre Lizenzdaten";
                bestellbestätigungRechnungToolStripMenuItem.Enabled = false;
            }
            else
            {
                Kaufen.bestellversuche = Convert.ToInt32(suche_db_wert("bestellversuche"));

                if (Kaufen.bestellversuche > 0)
                {
                    zumBestellformularToolStripMenuItem.Text = "Ihre Bestelldaten";
                    bestellbestätigungRechnungToolStripMenuItem.Enabled = true;
                    // switched makes the bestellt write happen only once. A true value also stops
                    // MainWindow_FormClosing from showing the order form.
                    if (!Properties.Settings.Default.switched)
                    {
                        Properties.Settings.Default.bestellt = true;
                        Properties.Settings.Default.switched = true;
                        Properties.Settings.Default.Save();
                    }

                }
                else
                {
                    zumBestellformularToolStripMenuItem.Text = "Zum Bestellformular";
                    bestellbestätigungRechnungToolStripMenuItem.Enabled = false;
                    if (Properties.Settings.Default.bestellt)
                    {
                        Properties.Settings.Default.bestellt = false;
                        Properties.Settings.Default.switched = false;
                        Properties.Settings.Default.Save();
                    }
                }

            }
            
            test = true;
            Properties.Settings.Default.Test = true;
            Properties.Settings.Default.Save();

            Application.DoEvents();
            this.Text = "LANTENEX Streamrahmenmaker Testversion";
            bestellbestätigungRechnungToolStripMenuItem.Enabled = true;
            condb.Close();
        }

        /// <summary>
        /// Static notice shown after an order. The text is assembled from fixed fragments joined
        /// with CRLF line breaks.
        /// </summary>
        static public void bestellinfo()
        {

            string nachricht = "Vielen Dank für Ihre Bestellung des LANTENEX Streamrahmenmaker !\r\n\r\n";
            string nachricht0 = "Sie erhalten nun eine Mail mit allen zahlungsrelevanten Daten.\r\n";
            string nachricht1 = "Ebenso finden Sie Ihre Bestellbestätigung / Rechnung\r\n";
            string nachricht2 = "mit allen zahlungsrelevanten Daten nun im Menü\r\n";
            string nachricht3 = "des Programms, wo Sie diese auch herunterladen und öffnen können.\r\n";
            string nachricht4 = "\r\n";
            string nachricht5 = "Von dort aus können Sie auch direkt die Bezahlung,\r\n";
            string nachricht6 = "über den PayPal Button vornehmen,\r\n";
            string nachricht7 = "und so eine schnellere Freischaltung erreichen,\r\n";
            string nachricht8 = "als wenn Sie per Banküberweisung bezahlen....";

            string nachrichteninhalt = nachricht + nachricht0 + nachricht1 + nachricht2 + nachricht3 + nachricht4 + nachricht5 + nachricht6 + nachricht7 + nachricht8;

            MessageBox.Show(nachrichteninhalt, "Bestellinformation");
        }



        /// <summary>
        /// Shows the shared order form; if Show throws on that instance, a new Kaufen replaces it.
        /// </summary>
        private void kaufen_zeigen()
        {
            kaufen.Visible = true;

            try
            {


                kaufen.Show();
            }
            catch
            {
                kaufen = new Kaufen();
                kaufen.Show();
            }
        }



        /// <summary>
        /// Returns true when Ping.Send returns any reply, including timeouts, because the reply
        /// status is not checked. Only an exception (for example, a host that cannot be resolved)
        /// counts as offline.
        /// </summary>
        static public bool InternetVerbindung()
        {
            System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
            try
            {
                ping.Send(Properties.Settings.Default.ping_host);
                return true;
            }
            catch { return false; }


        }

        /// <summary>
        /// Called only from the unknown-id branch of LizenzLeser. If the row exists by now, the
        /// license check runs again recursively; otherwise a new row is inserted.
        /// </summary>
        private void ID_Prüfung()
        {
            if (db_eintrag_exisitiert("pc_id", id()))
            {
                LizenzLeser();

            }
            else
            {
                Lizenz_neu_anlegen();
            }
        }

        /// <summary>
        /// Inserts a row for this hardware id with lizenz_id empty (test mode), counters set to '0'
        /// and order fields empty. ip() is called twice and issues two HTTP requests; datum() and
        /// uhrzeit() are also read twice.
        /// </summary>
        private void Lizenz_neu_anlegen()
        {



            MySqlCommand command4 = condb.CreateCommand();
            command4.CommandText = "insert " + tabelle + "(pc_id,lizenz_id,version,vorname,nachname,mail,betriebssystem,erstellungsdatum,erstellungszeit,erstellungsip,logindatum,loginzeit,letzteip,programmstarts,testlaufanzahl,testgesamtzeit,bestellversuche,bestelldatum,geldeingangsdatum,freischaltdatum,betrag,zahlungsmittel,editierungen,editierungsdatum) values (@pc_id,'',@version,'','','',@betriebssystem,@erstellungsdatum,@erstellungszeit,@erstellungsip,@logindatum,@loginzeit,@letzteip,'0','0','0','0','','','','','','','');";
            command4.Parameters.AddWithValue("@pc_id", id());
            command4.Parameters.AddWithValue("@version", version);
            command4.Parameters.AddWithValue("@betriebssystem", WindowsVersion());
            command4.Parameters.AddWithValue("@erstellungsdatum", datum());
            command4.Parameters.AddWithValue("@erstellungszeit", uhrzeit());
            command4.Parameters.AddWithValue("@erstellungsip", ip());
            command4.Parameters.AddWithValue("@logindatum", datum());
            command4.Parameters.AddWithValue("@loginzeit", uhrzeit());
            command4.Parameters.AddWithValue("@letzteip", ip());
            command4.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns stamm_url with "preise.xml" appended. The catch branch shows a server error and
        /// requests exit; it only runs if that concatenation throws.
        /// </summary>
        static public string preisurl()
        {
            try
            {
                return stamm_url + "preise.xml";
            }
            catch
            {
                string fehlertitel = "Fehler";
                string fehlerausgabe = "Bitte entschuldigen Sie diesen Fehler !\r\nServer aktuell nicht erreichbar !\r\nBitte probieren Sie es zu einem späteren Zeitpunkt nocheinmal.";
                MessageBox.Show(fehlerausgabe, fehlertitel);
                Application.Exit();

            }
            return "";
        }

        /// <summary>
        /// Reads one column of this pc_id's row. A NULL column comes back as "" because
        /// DBNull.ToString() is empty. If there is no row, ExecuteScalar returns null and ToString
        /// throws. The column name is concatenated into the SQL.
        /// </summary>
        static public string suche_db_wert(string elementname)
        {
            string ausgabestring = "";
            MySqlCommand command3 = condb.CreateCommand();
            command3.CommandText = "select " + elementname + " from " + tabelle + " where pc_id=@pc_id;";
            command3.Parameters.AddWithValue("@pc_id", id());
            ausgabestring = (command3.ExecuteScalar().ToString());
            return ausgabestring;
        }

        /// <summary>
        /// Looks up the version stored for the given program name in the "versionen" table.
        /// </summary>
        static public string suche_version_wert(string elementname)
        {
            string ausgabestring = "";
            MySqlCommand command3 = condb.CreateCommand();
            command3.CommandText = "select version from versionen where programm=@programm;";
            command3.Parameters.AddWithValue("@programm", elementname);
            ausgabestring = (command3.ExecuteScalar().ToString());
            return ausgabestring;
        }

        /// <summary>
        /// Returns the first column of the first row that the table yields; there is no filter, so
        /// with several rows the result depends on the server's row order.
        /// </summary>
        static public string suche_db_daten(string tabellenname, string elementname)
        {
            string ausgabestring = "";
            MySqlCommand command3 = condb.CreateCommand();
            command3.CommandText = "select " + elementname + " from " + tabellenname + ";";
            ausgabestring = (command3.ExecuteScalar().ToString());

            return ausgabestring;
        }

        /// <summary>
        /// Looks up the price for the given program name in the "preise" table; returns its text,
        /// which callers parse themselves.
        /// </summary>
        static public string suche_db_preis(string elementname)
        {
            string ausgabestring = "";

            MySqlCommand command3 = condb.CreateCommand();
            command3.CommandText = "select preis from preise where programm=@programm;";
            command3.Parameters.AddWithValue("@programm", elementname);
            ausgabestring = (command3.ExecuteScalar().ToString());
            return ausgabestring;
        }

        /// <summary>
        /// Creates and opens a new connection and selects the schema with USE, because the
        /// connection string names no database. The previous condb is not closed here. Any failure
        /// shows a message and ends the process.
        /// </summary>
        static public void db_connect()
        {
            string connect = "server=" + db_host + "; port=" + db_port + "; username=" + db_username + "; password=" + db_userpw + ";";
            condb = new MySqlConnection(connect);

            try
            {
                condb.Open();
                MySqlCommand cmd = condb.CreateCommand();
                cmd.CommandText = "use " + db_name + ";";
                cmd.ExecuteNonQuery();
            }
            catch
            {
                Fehlermeldung fehler = new Fehlermeldung();
                fehlermeldung = "Derzeit keine Verbindung zum Lizenzserver möglich !";
                fehler.ShowDialog();
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Opens a connection, increments testlaufanzahl in test mode and programmstarts in every
        /// mode by reading, adding 1 and writing back, records version, OS, IP, date and time, and
        /// closes. Each counter is read and written separately, so two concurrent starts on the
        /// same pc_id can both write the same new value.
        /// </summary>
        static public void db_lizenzupdate()
        {
            db_connect();
            int programmstarts;
            if (Properties.Settings.Default.Test)
            {
                int testlaufanzahl = Convert.ToInt32(suche_db_wert("testlaufanzahl"));
                testlaufanzahl++;
                schreibe_db_wert("testlaufanzahl", testlaufanzahl.ToString());
            }

            programmstarts = Convert.ToInt32(suche_db_wert("programmstarts"));
            programmstarts++;
            schreibe_db_wert("version", version);
            schreibe_db_wert("betriebssystem", WindowsVersion());
            schreibe_db_wert("programmstarts", programmstarts.ToString());
            schreibe_db_wert("letzteip", MainWindow.ip());
            schreibe_db_wert("logindatum", MainWindow.datum());
            schreibe_db_wert("loginzeit", MainWindow.uhrzeit());
            condb.Close();
        }

        /// <summary>
        /// Current local date as day.month.four-digit year with leading zeros.
        /// </summary>
        static public string datum()
        {

            var datum = DateTime.Now;
            string datumstring = datum.ToString("dd.MM.yyyy");
            return datumstring;
        }

        /// <summary>
        /// Current local time as 24-hour "HH:mm", for example "14:07".
        /// </summary>
        static public string uhrzeit()
        {
            var datum = DateTime.Now;
            string uhrzeitstring = datum.ToString("HH:mm");
            return uhrzeitstring;
        }


        /// <summary>
        /// Fetches the configured ip_url and returns the response body as the address text. On any
        /// error the exception is shown and "" is returned. SecurityProtocol is set process-wide,
        /// before the request.
        /// </summary>
        static public string ip()
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;

            string ip = "";

            try
            {
                System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(Properties.Settings.Default.ip_url);
                System.Net.HttpWebResponse resp = (System.Net.HttpWebResponse)req.GetResponse();
                System.IO.StreamReader sr = new System.IO.StreamReader(resp.GetResponseStream());
                ip = sr.ReadToEnd();
                sr.Close();

            }
            catch (Exception fehler)
            {
                MessageBox.Show(fehler.ToString());
            }




            return ip;
        }


        /// <summary>
        /// Computes the surcharge so that total = (price + 0.35) / factor, with the factor chosen
        /// by country code: "ch" 0.9451, "at" 0.9551, "de" and every other code 0.9751. Example:
        /// price 20 with "de": 20.35 / 0.9751 ≈ 20.8697, so the surcharge is about 0.8697, shown as
        /// "0.87". Requires preis to have been read first.
        /// </summary>
        private void berechne_paypal()
        {
            String land = Kaufen.land();


            if (land == "de")
            {
                paypal = Convert.ToDecimal(preis);

                paypal = (paypal + 0.35m) / 0.9751m - paypal;
                paypal_string = paypal.ToString("0.##");
            }
            else
               if (land == "ch")
            {
                paypal = Convert.ToDecimal(preis);

                paypal = (paypal + 0.35m) / 0.9451m - paypal;
                paypal_string = paypal.ToString("0.##");
            }
            else
               if (land == "at")
            {
                paypal = Convert.ToDecimal(preis);

                paypal = (paypal + 0.35m) / 0.9551m - paypal;
                paypal_string = paypal.ToString("0.##");
            }
            else
            {
                paypal = Convert.ToDecimal(preis);

                paypal = (paypal + 0.35m) / 0.9751m - paypal;
                paypal_string = paypal.ToString("0.##");
            }

        }

        /// <summary>
        /// Writes one column of this pc_id's row. The value is a parameter but the column name is
        /// concatenated into the SQL, so only the fixed names used in this code go here. A missing
        /// row simply updates nothing.
        /// </summary>
        static public void schreibe_db_wert(string element, string wert)
        {
            MySqlCommand command4 = condb.CreateCommand();
            command4.CommandText = "update " + tabelle + " set " + element + " = @wert where pc_id=@pc_id;";
            command4.Parameters.AddWithValue("@wert", wert);
            command4.Parameters.AddWithValue("@pc_id", id());
            command4.ExecuteNonQuery();

        }

        /// <summary>
        /// Maps Environment.OSVersion major/minor/build to a readable name. Major 10 covers every
        /// 10.x. The 6.2 and 6.3 entries also need a matching build; anything unmatched returns
        /// "unbekannt".
        /// </summary>
        static public string WindowsVersion()
        {
            int major = System.Environment.OSVersion.Version.Major;
            int minor = System.Environment.OSVersion.Version.Minor;
            int build = System.Environment.OSVersion.Version.Build;

            if (major == 4 && minor == 0)
                return "Windows 95";
            else if (major == 4 && minor == 10)
                return "Windows 98";
            else if (major == 4 && minor == 90)
                return "Windows Me";
            else if (major == 5 && minor == 0)
                return "Windows 2000";
            else if (major == 5 && (minor == 1 || minor == 2))
                return "Windows XP";
            else if (major == 6 && minor == 0)
                return "Windows Vista";
            else if (major == 6 && minor == 1)
                return "Windows 7";
            else if (major == 6 && minor == 2 && build == 9200)
                return "Windows 8";
            else if (major == 6 && minor == 3 && build == 9200)
                return "Windows8.1-Build9200";
            else if (major == 6 && minor == 3 && build == 9600)
                return "Windows8.1-Build9600";
            else if (major == 10)
                return "Windows10";
            else
                return "unbekannt";
        }

        private void programmstart()
        {


            // A licensed user whose "pass" column is empty is asked to set a password before the
            // program continues.
            if (!Properties.Settings.Default.Test)
            {
                zumBestellformularToolStripMenuItem.Text = "Ihre Lizenzdaten";

                if (suche_db_wert("pass") == "")
                {
                    passwort passwortform = new passwort();
                    passwortform.ShowDialog();
                }
            }
            else
            {
                if (Properties.Settings.Default.bestellt)
                {
                    zumBestellformularToolStripMenuItem.Text = "Ihre Bestelldaten";
                }
            }
            if (Properties.Settings.Default.Test)
            {
                test = true;
                this.Text = "LANTENEX Streamrahmenmaker (Testversion)";
            }
            else
            {
                test = false;
            }

            // Records this start on the server; db_lizenzupdate opens and closes its own
            // connection.
            db_lizenzupdate();


            try
            {
                if (!Properties.Settings.Default.Test)
                {
                    zumBestellformularToolStripMenuItem.Text = "Ihre Lizenzdaten";

                }
                else
                {
                    if (Properties.Settings.Default.bestellt)
                    {
                        zumBestellformularToolStripMenuItem.Text = "Ihre Bestelldaten";
                    }
                }
            }
            catch { }

            // The form is shown and painted before the update check and the instructions, so the
            // frame dialog opened by PerformClick has a visible owner window.
            this.Show();
            Application.DoEvents();
            updateprüfung();
            MessageBox.Show("Als erstes laden Sie bitte einen Streamrahmen.\n\rDieser muss ein schwarzes Rechteck (800x600) enthalten,\n\rdies ist der Bereich wo später das Flatcastfenster eingefügt wird.\n\rDanach können Sie über das Menü Funktionen alles einfügen\n\rwas Sie für die Webseite benötigen.");
            streamrahmenLadenToolStripMenuItem.PerformClick();
        }

        /// <summary>
        /// DoubleBuffered is a protected property, so it is set through reflection with NonPublic |
        /// Instance binding on the Control type.
        /// </summary>
        public static void SetDoubleBuffered(System.Windows.Forms.Control control)
        {
            // set instance non-public property with name "DoubleBuffered" to true
            typeof(System.Windows.Forms.Control).InvokeMember("DoubleBuffered",
                System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                null, control, new object[] { true });
        }

        public void EnableDoubleBuffering()
        {
            // Set the value of the double-buffering style bits to true.
            this.SetStyle(ControlStyles.DoubleBuffer | //reduces flickering
                ControlStyles.UserPaint | //allows a control to paint itself rather than the operating system doing so
                ControlStyles.AllPaintingInWmPaint, //ignores the message and does not erase the background
                true);

            this.UpdateStyles();//update the control's style to reflect the change(s).
        }

        /// <summary>
        /// Case-insensitive extension check for .png, .jpg and .gif. For example "Rahmen.PNG" is
        /// accepted and "foto.jpeg" is rejected.
        /// </summary>
        public static bool dateiendungOK(string dateiname)
        {
            List<string> dateiendungen = new List<string>();
            dateiendungen.Add(".png");
            dateiendungen.Add(".jpg");
            dateiendungen.Add(".gif");

            foreach (string item in dateiendungen)
                if (dateiname.ToLower().EndsWith(item))
                    return true;


            return false;


        }

        /// <summary>
        /// Exports the page. First every button and picture must have an image. Then the black
        /// 800x600 area is located in the frame, the frame is cut into header, left, right and
        /// footer PNGs around it, and the page name and description are collected. Finally the
        /// element images are saved and the page is written to cms-ordner/flatcast-stream.php, and
        /// the folder is opened.
        /// </summary>
        private void erzeuge()
        {
            if (this.BackgroundImage == null)
            {
                MessageBox.Show("Bitte einen Streamrahmen laden !");
                return;
            }
            else
            {

                // Every PictureBox whose name contains "button" must have received an image by
                // drag and drop; the first empty one stops the export.
                foreach (Control item in Controls)
                {
                    if (item is PictureBox & item.Name.Contains("button"))
                    {
                        if (item.BackgroundImage == null)
                        {
                            MessageBox.Show("Mindestens ein Button hat noch kein Bild ! Bitte ändern !");
                            return;
                        }
                    }
                }

                foreach (Control item in Controls)
                {
                    if (item is PictureBox & item.Name.Contains("bild"))
                    {
                        if (item.BackgroundImage == null)
                        {
                            MessageBox.Show("Mindestens ein Bild ist noch leer ! Bitte ändern !");
                            return;
                        }
                    }
                }





                // Walks down the middle column (x = client width / 2) counting consecutive pure
                // opaque black pixels and remembering the y of the first pixel in the run. A
                // non-black pixel resets the run unless it already has 598 or more rows. Example:
                // black from y = 150 to 749 gives hoehe_oben = 150 and a count of 600, which is
                // kept after y = 750. The loop ends once the count passes 600 or past the bottom.
                // Pixel coordinates equal client coordinates because the client area was sized to
                // the image.
                int hoehe_oben = 0;
                int nochmal_hoehe = 0;
                int anzahl_zeilen_in_folge = 0;
                bool pix = false;
                do
                {
                    if (nochmal_hoehe < this.ClientSize.Height)
                    {
                        if (((Bitmap)this.BackgroundImage).GetPixel(this.ClientSize.Width / 2, nochmal_hoehe) == Color.FromArgb(255, 0, 0, 0))
                        {
                            anzahl_zeilen_in_folge++;
                            pix = true;
                            if (anzahl_zeilen_in_folge == 1)
                            {
                                hoehe_oben = nochmal_hoehe;

                            }
                        }
                        else pix = false;
                        if (pix == false && anzahl_zeilen_in_folge < 598)
                        {
                            hoehe_oben = 0;
                            anzahl_zeilen_in_folge = 0;
                        }
                    }
                    // Repaints the form on each step of the scan.
                    this.Update();
                    nochmal_hoehe++;
                } while (anzahl_zeilen_in_folge <= 600 && nochmal_hoehe <= this.ClientSize.Height);

                //Breite ermitteln
                int breite_vorne = 0;
                // Same scan along the middle row (y = client height / 2), with the run counter
                // kept once it reaches 798 and the loop ending once it passes 800; breite_vorne
                // receives the x of the run's first pixel.
                int nochmal_breite = 0;
                int anzahl_zeilen_in_folge_breite = 0;
                bool pix_breite = false;
                do
                {
                    if (nochmal_breite < this.ClientSize.Width)
                    {
                        if (((Bitmap)this.BackgroundImage).GetPixel(nochmal_breite, this.ClientSize.Height / 2) == Color.FromArgb(255, 0, 0, 0))
                        {
                            anzahl_zeilen_in_folge_breite++;
                            pix_breite = true;
                            if (anzahl_zeilen_in_folge_breite == 1)
                            {
                                breite_vorne = nochmal_breite;

                            }
                        }
                        else pix_breite = false;
                        if (pix_breite == false && anzahl_zeilen_in_folge_breite < 798)
                        {
                            breite_vorne = 0;
                            anzahl_zeilen_in_folge_breite = 0;
                        }
                    }
                    this.Update();
                    nochmal_breite++;
                } while (anzahl_zeilen_in_folge_breite <= 800 && nochmal_breite <= this.ClientSize.Width);

                // The export proceeds only if both runs reached the thresholds, 598 rows and 798
                // columns.
                if (anzahl_zeilen_in_folge_breite < 798 || anzahl_zeilen_in_folge < 598)
                {
                    MessageBox.Show("Keinen schwarzen 800x600 Flatcastbereich gefunden ! Bitte einen anderen Streamrahmen laden !");

                }
                else
                {

                    string pfad = "";
                    string pfad_cms = "";
                    string pfad_cms_streamrahmen = "";

                    // Cancelling the folder dialog leaves pfad empty and ends the export before
                    // anything is written.
                    if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                    {
                        pfad = folderBrowserDialog1.SelectedPath;
                    }
                    if (pfad == "") return;

                    // Creates cms-ordner and its streamrahmen subfolder if needed. The page goes
                    // into cms-ordner and every image into streamrahmen, matching the relative src
                    // paths in the page.
                    if (!Directory.Exists(pfad + "/cms-ordner"))
                    {
                        Directory.CreateDirectory(pfad + "/cms-ordner");
                    }

                    if (!Directory.Exists(pfad + "/cms-ordner/streamrahmen"))
                    {
                        Directory.CreateDirectory(pfad + "/cms-ordner/streamrahmen");
                    }
                    pfad_cms = pfad + "/cms-ordner";
                    pfad_cms_streamrahmen = pfad + "/cms-ordner/streamrahmen";




                    // Works on a copy of the background; every slice below is cloned from this
                    // copy.
                    Bitmap bm = new Bitmap(this.BackgroundImage);



                    // Header = full width, rows 0 .. hoehe_oben-2. With hoehe_oben = 150 that is
                    // 149 rows. The height is positive only when the black area begins below row
                    // 1.
                    Rectangle r1 = new Rectangle();
                    r1.X = 0;
                    r1.Y = 0;
                    r1.Width = this.BackgroundImage.Width;
                    r1.Height = hoehe_oben - 1;
                    Bitmap bm1 = bm.Clone(r1, System.Drawing.Imaging.PixelFormat.Undefined);


                    // In test mode each slice is redrawn into a new bitmap with the 50x50 logo
                    // over its top-left corner before saving; licensed mode saves the slice
                    // unchanged.
                    if (test)
                    {
                        Bitmap iglogo = new Bitmap((Image)Properties.Resources.lantenex_logo_157);
                        Bitmap header_bm1_über_logo = new Bitmap(bm1.Width, bm1.Height);
                        Graphics g_header = Graphics.FromImage(header_bm1_über_logo);
                        g_header.DrawImage(bm1, new Rectangle(0, 0, bm1.Width, bm1.Height));
                        g_header.DrawImage(iglogo, new Rectangle(0, 0, 50, 50));
                        header_bm1_über_logo.Save(pfad_cms_streamrahmen + "/header.png");
                        g_header.Dispose(); iglogo.Dispose(); header_bm1_über_logo.Dispose();
                    }
                    else
                        bm1.Save(pfad_cms_streamrahmen + "/header.png");
                    //Seite links
                    r1.X = 0;
                    // Left side: width breite_vorne and 600 rows starting one row above the black
                    // area (y = 149 for hoehe_oben = 150). A black area touching the left edge
                    // gives width 0.
                    r1.Y = hoehe_oben - 1;
                    r1.Width = breite_vorne;
                    r1.Height = 600;
                    bm1 = bm.Clone(r1, System.Drawing.Imaging.PixelFormat.Undefined);


                    if (test)
                    {
                        Bitmap iglogo = new Bitmap((Image)Properties.Resources.lantenex_logo_157);
                        Bitmap header_bm1_über_logo = new Bitmap(bm1.Width, bm1.Height);
                        Graphics g_header = Graphics.FromImage(header_bm1_über_logo);
                        g_header.DrawImage(bm1, new Rectangle(0, 0, bm1.Width, bm1.Height));
                        g_header.DrawImage(iglogo, new Rectangle(0, 0, 50, 50));
                        header_bm1_über_logo.Save(pfad_cms_streamrahmen + "/seite_l.png");
                        g_header.Dispose(); iglogo.Dispose(); header_bm1_über_logo.Dispose();
                    }
                    else
                        bm1.Save(pfad_cms_streamrahmen + "/seite_l.png");

                    // Rahmenteil rahmengröße zu 800x600, linken rand  bis zur linken kante des wallpapers, gleiches für rechts
                    r1.X = breite_vorne + 800;
                    // Right side: from x = breite_vorne + 800 to the image's right edge, same 600
                    // rows. Example: a 1280-wide image with breite_vorne = 240 gives x = 1040 and
                    // width 240.
                    r1.Y = hoehe_oben - 1;
                    r1.Width = bm.Width - breite_vorne - 800;
                    r1.Height = 600;
                    bm1 = bm.Clone(r1, System.Drawing.Imaging.PixelFormat.Undefined);



                    if (test)
                    {
                        Bitmap iglogo = new Bitmap((Image)Properties.Resources.lantenex_logo_157);
                        Bitmap header_bm1_über_logo = new Bitmap(bm1.Width, bm1.Height);
                        Graphics g_header = Graphics.FromImage(header_bm1_über_logo);
                        g_header.DrawImage(bm1, new Rectangle(0, 0, bm1.Width, bm1.Height));
                        g_header.DrawImage(iglogo, new Rectangle(0, 0, 50, 50));
                        header_bm1_über_logo.Save(pfad_cms_streamrahmen + "/seite_r.png");
                        g_header.Dispose(); iglogo.Dispose(); header_bm1_über_logo.Dispose();
                    }
                    else
                        bm1.Save(pfad_cms_streamrahmen + "/seite_r.png");

                    r1.X = 0;
                    // Footer starts at hoehe_oben + 599 (749 in the example) and runs to the
                    // bottom, so the four slices stack without gaps: 149 + 600 rows reach row 749.
                    r1.Y = hoehe_oben + 599;
                    r1.Width = this.BackgroundImage.Width;
                    r1.Height = this.BackgroundImage.Height - hoehe_oben - 599;

                    bm1 = bm.Clone(r1, System.Drawing.Imaging.PixelFormat.Undefined);

                    if (test)
                    {
                        Bitmap iglogo = new Bitmap((Image)Properties.Resources.lantenex_logo_157);
                        Bitmap header_bm1_über_logo = new Bitmap(bm1.Width, bm1.Height);
                        Graphics g_header = Graphics.FromImage(header_bm1_über_logo);
                        g_header.DrawImage(bm1, new Rectangle(0, 0, bm1.Width, bm1.Height));
                        g_header.DrawImage(iglogo, new Rectangle(0, 0, 50, 50));
                        header_bm1_über_logo.Save(pfad_cms_streamrahmen + "/footer.png");
                        g_header.Dispose(); iglogo.Dispose(); header_bm1_über_logo.Dispose();
                    }
                    else
                        bm1.Save(pfad_cms_streamrahmen + "/footer.png");

                    //Hintergrundgrafik abspeichern
                    if (hintergrundbild != "")
                    {
                        // The background is re-saved as PNG whatever its original format, because
                        // the page CSS refers to background.png.
                        Bitmap background = new Bitmap(hintergrundbild);

                        background.Save(pfad_cms_streamrahmen + "/background.png");
                    }

                    // The name form is modeless, so the export waits in a message loop until that
                    // form makes seitennamen non-empty; closing the form without setting it keeps
                    // the loop running.
                    seitennamen = "";
                    Seitennamen seitennamenform = new Seitennamen();
                    seitennamenform.Show();
                    while (seitennamen == "")
                    {
                        Application.DoEvents();
                    }

                    // "leer" is the waiting sentinel, so the description form may set an empty
                    // string and still end the wait.
                    seitenbeschreibung = "leer";
                    Seitenbeschreibung seitenbeschreibungform = new Seitenbeschreibung();
                    seitenbeschreibungform.Show();
                    while (seitenbeschreibung == "leer")
                    {
                        Application.DoEvents();
                    }
                    List<string> htmlcode = new List<string>();

                    // The page is built line by line and written as a whole at the end.
                    htmlcode.Add("<!DOCTYPE HTML PUBLIC \" -//W3C//DTD HTML 4.01 Transitional//EN\">");
                    htmlcode.Add("<html>");
                    htmlcode.Add("<head>");
                    htmlcode.Add("<title>" + seitennamen + "</title>");
                    htmlcode.Add("<meta name=\"description\" content=\"" + seitenbeschreibung + "\">");
                    htmlcode.Add("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=ISO-8859-1\">");
                    htmlcode.Add("</head>");
                    if (hintergrundbild != "")
                    {
                        htmlcode.Add("<body style=\"background-repeat: repeat;background-image: url(streamrahmen/background.png); display: flex; align-items: center; justify-content: center; \">");
                    }
                    else
                        htmlcode.Add("<body style=\"display: flex; align-items: center; justify-content: center; \">");


                    // A container the size of the frame holds an absolutely positioned table with
                    // the frame slices; elements added below are positioned absolutely on top of
                    // it.
                    htmlcode.Add("<div style=\" width: " + bm.Width + "px; height:" + bm.Height + "px; \"><center>");
                    htmlcode.Add("<div style=\"position:absolute; font-size: 0px;top:0px;width:" + bm.Width + "px;height:" + bm.Height + "px;\">");
                    htmlcode.Add("<table style=\"font-size: 0px; text-align:left;margin-left:auto;margin-right:auto;\"border=\"0\"cellpadding=\"0\"cellspacing=\"0\"height=\"" + bm.Height + "\" width=\"" + bm.Width + "\">");
                    //header
                    htmlcode.Add("<tbody><tr><td colspan=\"9\"> <img src=\"streamrahmen/header.png\" alt=\"\" height=\"" + hoehe_oben + "\" width=\"" + this.BackgroundImage.Width + "\"></td></tr>");
                    // The middle row is left slice, an 800x600 player iframe, then the right
                    // slice. The iframe src contains a PHP echo of the "id" query parameter, which
                    // is why the output is a .php file that needs a PHP server.
                    htmlcode.Add("<tr><td><img src=\"streamrahmen/seite_l.png\" alt=\"\" height=\"" + 600 + "\" width=\"" + breite_vorne + "\">");
                    htmlcode.Add("<iframe z-index=\"" + "20" + "\" height=\"" + "600" + "\" width=\"" + "800" + "\" scrolling=\"No\" frameborder=\"" + "0" + "\" src=\"http://www.flatcast.info/de/Player.aspx?sid=<?echo urlencode(\"$_GET[id]\");?>\"></iframe>");
                    // Right slice width, bm.Width - breite_vorne - 800, matches the width of the
                    // right crop.
                    htmlcode.Add("<img src=\"streamrahmen/seite_r.png\" alt=\"\" height=\"" + 600 + "\" width=\"" + (bm.Width - breite_vorne - (800)) + "\"></td></tr>");
                    // Footer height bm.Height - hoehe_oben - 599 matches the footer crop.
                    htmlcode.Add("<tr><td> <img src=\"streamrahmen/footer.png\" alt=\"\" height=\"" + (bm.Height - hoehe_oben - (599)) + "\" width=\"" + bm.Width + "\"></td></tr>");
                    htmlcode.Add("</tbody></table></div>");

                    //Bilder
                    if (bildanzahl > 0)
                    {
                        // Pictures are renumbered 1, 2, … in Controls order, independent of the
                        // numbers in their names, so file names have no gaps after deletions.
                        int nummer = 1;
                        foreach (Control item in this.Controls)
                        {
                            if (item is PictureBox & item.Name.Contains("bild"))
                            {
                                PictureBox pb = (PictureBox)item;


                                pb.BackgroundImage.Save(pfad_cms_streamrahmen + "/bild_" + nummer + ".png");

                                // Top and Left are client coordinates, which equal image
                                // coordinates, so each picture lands over the same spot of the
                                // frame in the page.
                                htmlcode.Add("<div style=\"position:absolute;top:" + item.Top + "px; margin-left:" + item.Left + "px; height:" + item.Height + "px; width:" + item.Width + "px;\">");
                                htmlcode.Add("<img style=\"vertical-align:top;\" src=\"streamrahmen\\bild_" + nummer + ".png\" alt=\"\" border=\"0\" height=\""+pb.Height+"\" width=\""+pb.Width+"\">");
                                htmlcode.Add("</div>");
                                nummer++;
                            }
                        }
                    }

                    //Laufschriften
                    foreach (Control item in Controls)
                    {
                        // Every TextBox on the form becomes a marquee, whatever its name. Bold and
                        // italic tags wrap the marquee, and one speed item, shared by all texts,
                        // sets scrollamount 1, 3 or 6.
                        if (item is TextBox)
                        {


                            htmlcode.Add("<div style=\"position:absolute;top:" + item.Top + "px; margin-left:" + item.Left + "px; height:" + item.Height + "px; width:" + item.Width + "px;\">");
                            if (item.Font.Bold)
                            {
                                htmlcode.Add("<b>");
                            }
                            if (item.Font.Italic)
                            {
                                htmlcode.Add("<i>");
                            }
                            if (tempoLangsamToolStripMenuItem.Checked)
                            {
                                htmlcode.Add("<marquee scrollamount=1 scrolldelay=0 style=\"display: table-cell; vertical-align: middle; font-size:" + Convert.ToInt32(item.Font.SizeInPoints) + "pt; color:" + ColorTranslator.ToHtml(item.ForeColor) + "; width:" + item.Width + "px; height:" + item.Height + "px;\">");
                            }
                            else if (tempoMittelToolStripMenuItem.Checked)
                            {
                                htmlcode.Add("<marquee scrollamount=3 scrolldelay=0 style=\"display: table-cell; vertical-align: middle; font-size:" + Convert.ToInt32(item.Font.SizeInPoints) + "pt; color:" + ColorTranslator.ToHtml(item.ForeColor) + "; width:" + item.Width + "px; height:" + item.Height + "px;\">");
                            }
                            else if (tempoSchnellToolStripMenuItem.Checked)
                            {
                                htmlcode.Add("<marquee scrollamount=6 scrolldelay=0 style=\"display: table-cell; vertical-align: middle; font-size:" + Convert.ToInt32(item.Font.SizeInPoints) + "pt; color:" + ColorTranslator.ToHtml(item.ForeColor) + "; width:" + item.Width + "px; height:" + item.Height + "px;\">");
                            }

                            // The text box content is inserted as it is, without HTML escaping.
                            htmlcode.Add(item.Text);
                            htmlcode.Add("</marquee>");

                            if (item.Font.Italic)
                            {
                                htmlcode.Add("</i>");
                            }
                            if (item.Font.Bold)
                            {
                                htmlcode.Add("</b>");
                            }

                            htmlcode.Add("</div>");

                        }
                    }
                    //Buttons
                    if (buttonzahl > 0)
                    {

                        // Each button gets its link from the url input form. The button reference
                        // is set before the form is shown, and the export waits until url is
                        // non-empty. Numbering restarts at 1 for buttons.
                        int nummer = 1;


                        foreach (Control item in Controls)
                        {
                            if (item is PictureBox & item.Name.Contains("button"))
                            {
                                PictureBox pb = (PictureBox)item;
                                url = "";
                                urlEingabe urleingabeform = new urlEingabe();
                                button = pb;
                                urleingabeform.Show();
                                while (url == "")
                                {
                                    Application.DoEvents();
                                }


                                pb.BackgroundImage.Save(pfad_cms_streamrahmen + "/button_" + nummer + ".png");

                                htmlcode.Add("<div style=\"position:absolute;top:" + item.Top + "px; margin-left:" + item.Left + "px; height:" + item.Height + "px; width:" + item.Width + "px;\">");
                                htmlcode.Add("<a href=\"" + url + "\"" + " target=\"_blank\">");
                                htmlcode.Add("<img style=\"vertical-align:top;\" src=\"streamrahmen/button_" + nummer + ".png\" alt=\"\" border=\"0\" height=\""+pb.Height+"\" width=\""+pb.Width+"\">");
                                htmlcode.Add("</a>");
                                htmlcode.Add("</div>");


                                nummer++;
                            }
                        }

                    }




                    htmlcode.Add("</center></div>");
                    htmlcode.Add("</body>");
                    htmlcode.Add("</html>");
                    // Writes the page next to the streamrahmen folder, which the relative image
                    // paths in the page require.
                    System.IO.File.WriteAllLines(pfad_cms + "/flatcast-stream.php", htmlcode);


                    // Opens the output folder in Explorer for upload.
                    System.Diagnostics.Process.Start("explorer.exe", pfad_cms);

                    MessageBox.Show("Fertig ! Sie können nun die Dateien in Ihren CMS Ordner hochladen.");

                }//else
            }
        }

        /// <summary>
        /// While in test mode and no order has been recorded (switched false), closing the window
        /// shows the order form modally. The shared instance is closed first, then a new one is
        /// created.
        /// </summary>
        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(test==true && !Properties.Settings.Default.switched)
            {

                    
                    try
                    {
                        kaufen.Close();
                    }
                catch { }
                         kaufen =new Kaufen();
                        kaufen.ShowDialog();
                    
                
            }
        }
    }
}
