namespace streamrahmenmaker
{
    partial class MainWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.funktionenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.streamrahmenLadenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hintergrundbildLadenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonHinzufügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bildHinzufügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.laufschriftHinzufügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.häufigBenutzeLinksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fertigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zumBestellformularToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bestellbestätigungRechnungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionUndUpdateToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.label_buttonx = new System.Windows.Forms.Label();
            this.label_buttony = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.breiteÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.löschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.farbeÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textgrößeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tempoLangsamToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tempoMittelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tempoSchnellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.löschenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.saveFileDialog_bestellung = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.funktionenToolStripMenuItem,
            this.infoToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(671, 24);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // funktionenToolStripMenuItem
            // 
            this.funktionenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.streamrahmenLadenToolStripMenuItem,
            this.hintergrundbildLadenToolStripMenuItem,
            this.buttonHinzufügenToolStripMenuItem,
            this.bildHinzufügenToolStripMenuItem,
            this.laufschriftHinzufügenToolStripMenuItem,
            this.häufigBenutzeLinksToolStripMenuItem,
            this.fertigToolStripMenuItem});
            this.funktionenToolStripMenuItem.Name = "funktionenToolStripMenuItem";
            this.funktionenToolStripMenuItem.Size = new System.Drawing.Size(79, 20);
            this.funktionenToolStripMenuItem.Text = "Funktionen";
            // 
            // streamrahmenLadenToolStripMenuItem
            // 
            this.streamrahmenLadenToolStripMenuItem.Name = "streamrahmenLadenToolStripMenuItem";
            this.streamrahmenLadenToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.streamrahmenLadenToolStripMenuItem.Text = "Streamrahmen laden";
            this.streamrahmenLadenToolStripMenuItem.Click += new System.EventHandler(this.streamrahmenLadenToolStripMenuItem_Click);
            // 
            // hintergrundbildLadenToolStripMenuItem
            // 
            this.hintergrundbildLadenToolStripMenuItem.Name = "hintergrundbildLadenToolStripMenuItem";
            this.hintergrundbildLadenToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.hintergrundbildLadenToolStripMenuItem.Text = "Hintergrundbild laden";
            this.hintergrundbildLadenToolStripMenuItem.Click += new System.EventHandler(this.hintergrundbildLadenToolStripMenuItem_Click);
            // 
            // buttonHinzufügenToolStripMenuItem
            // 
            this.buttonHinzufügenToolStripMenuItem.Name = "buttonHinzufügenToolStripMenuItem";
            this.buttonHinzufügenToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.buttonHinzufügenToolStripMenuItem.Text = "Button hinzufügen";
            this.buttonHinzufügenToolStripMenuItem.Click += new System.EventHandler(this.buttonHinzufügenToolStripMenuItem_Click);
            // 
            // bildHinzufügenToolStripMenuItem
            // 
            this.bildHinzufügenToolStripMenuItem.Name = "bildHinzufügenToolStripMenuItem";
            this.bildHinzufügenToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.bildHinzufügenToolStripMenuItem.Text = "Bild hinzufügen";
            this.bildHinzufügenToolStripMenuItem.Click += new System.EventHandler(this.bildHinzufügenToolStripMenuItem_Click);
            // 
            // laufschriftHinzufügenToolStripMenuItem
            // 
            this.laufschriftHinzufügenToolStripMenuItem.Name = "laufschriftHinzufügenToolStripMenuItem";
            this.laufschriftHinzufügenToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.laufschriftHinzufügenToolStripMenuItem.Text = "Laufschrift hinzufügen";
            this.laufschriftHinzufügenToolStripMenuItem.Click += new System.EventHandler(this.laufschriftHinzufügenToolStripMenuItem_Click);
            // 
            // häufigBenutzeLinksToolStripMenuItem
            // 
            this.häufigBenutzeLinksToolStripMenuItem.Name = "häufigBenutzeLinksToolStripMenuItem";
            this.häufigBenutzeLinksToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.häufigBenutzeLinksToolStripMenuItem.Text = "Häufig benutze Links";
            this.häufigBenutzeLinksToolStripMenuItem.Click += new System.EventHandler(this.häufigBenutzeLinksToolStripMenuItem_Click);
            // 
            // fertigToolStripMenuItem
            // 
            this.fertigToolStripMenuItem.Name = "fertigToolStripMenuItem";
            this.fertigToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.fertigToolStripMenuItem.Text = "Fertig";
            this.fertigToolStripMenuItem.Click += new System.EventHandler(this.fertigToolStripMenuItem_Click);
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zumBestellformularToolStripMenuItem,
            this.bestellbestätigungRechnungToolStripMenuItem,
            this.versionUndUpdateToolStripMenuItem1});
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            this.infoToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.infoToolStripMenuItem.Text = "Info";
            this.infoToolStripMenuItem.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
            // 
            // zumBestellformularToolStripMenuItem
            // 
            this.zumBestellformularToolStripMenuItem.Name = "zumBestellformularToolStripMenuItem";
            this.zumBestellformularToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.zumBestellformularToolStripMenuItem.Text = "Zum Bestellformular";
            this.zumBestellformularToolStripMenuItem.Click += new System.EventHandler(this.zumBestellformularToolStripMenuItem_Click);
            // 
            // bestellbestätigungRechnungToolStripMenuItem
            // 
            this.bestellbestätigungRechnungToolStripMenuItem.Name = "bestellbestätigungRechnungToolStripMenuItem";
            this.bestellbestätigungRechnungToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.bestellbestätigungRechnungToolStripMenuItem.Text = "Rechnung herunterladen";
            this.bestellbestätigungRechnungToolStripMenuItem.Visible = false;
            this.bestellbestätigungRechnungToolStripMenuItem.Click += new System.EventHandler(this.bestellbestätigungRechnungToolStripMenuItem_Click);
            // 
            // versionUndUpdateToolStripMenuItem1
            // 
            this.versionUndUpdateToolStripMenuItem1.Name = "versionUndUpdateToolStripMenuItem1";
            this.versionUndUpdateToolStripMenuItem1.Size = new System.Drawing.Size(205, 22);
            this.versionUndUpdateToolStripMenuItem1.Text = "Version und Update";
            this.versionUndUpdateToolStripMenuItem1.Click += new System.EventHandler(this.versionUndUpdateToolStripMenuItem1_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Bilddateien|*.jpg;*.png";
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "Wohin sollen die Dateien gespeichert werden ?";
            // 
            // label_buttonx
            // 
            this.label_buttonx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_buttonx.Location = new System.Drawing.Point(174, 211);
            this.label_buttonx.Name = "label_buttonx";
            this.label_buttonx.Size = new System.Drawing.Size(321, 23);
            this.label_buttonx.TabIndex = 7;
            this.label_buttonx.Text = "0";
            this.label_buttonx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_buttony
            // 
            this.label_buttony.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_buttony.Location = new System.Drawing.Point(174, 247);
            this.label_buttony.Name = "label_buttony";
            this.label_buttony.Size = new System.Drawing.Size(321, 23);
            this.label_buttony.TabIndex = 7;
            this.label_buttony.Text = "0";
            this.label_buttony.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.breiteÄndernToolStripMenuItem,
            this.löschenToolStripMenuItem,
            this.farbeÄndernToolStripMenuItem,
            this.textgrößeToolStripMenuItem,
            this.tempoLangsamToolStripMenuItem,
            this.tempoMittelToolStripMenuItem,
            this.tempoSchnellToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(168, 158);
            // 
            // breiteÄndernToolStripMenuItem
            // 
            this.breiteÄndernToolStripMenuItem.Name = "breiteÄndernToolStripMenuItem";
            this.breiteÄndernToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.breiteÄndernToolStripMenuItem.Text = "Breite ändern";
            this.breiteÄndernToolStripMenuItem.Click += new System.EventHandler(this.breiteÄndernToolStripMenuItem_Click);
            // 
            // löschenToolStripMenuItem
            // 
            this.löschenToolStripMenuItem.Name = "löschenToolStripMenuItem";
            this.löschenToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.löschenToolStripMenuItem.Text = "Löschen";
            this.löschenToolStripMenuItem.Click += new System.EventHandler(this.löschenToolStripMenuItem_Click);
            // 
            // farbeÄndernToolStripMenuItem
            // 
            this.farbeÄndernToolStripMenuItem.Name = "farbeÄndernToolStripMenuItem";
            this.farbeÄndernToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.farbeÄndernToolStripMenuItem.Text = "Farbe ändern";
            this.farbeÄndernToolStripMenuItem.Click += new System.EventHandler(this.farbeÄndernToolStripMenuItem_Click);
            // 
            // textgrößeToolStripMenuItem
            // 
            this.textgrößeToolStripMenuItem.Name = "textgrößeToolStripMenuItem";
            this.textgrößeToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.textgrößeToolStripMenuItem.Text = "Textgröße ändern";
            this.textgrößeToolStripMenuItem.Click += new System.EventHandler(this.textgrößeToolStripMenuItem_Click);
            // 
            // tempoLangsamToolStripMenuItem
            // 
            this.tempoLangsamToolStripMenuItem.Checked = true;
            this.tempoLangsamToolStripMenuItem.CheckOnClick = true;
            this.tempoLangsamToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tempoLangsamToolStripMenuItem.Name = "tempoLangsamToolStripMenuItem";
            this.tempoLangsamToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.tempoLangsamToolStripMenuItem.Text = "Tempo langsam";
            this.tempoLangsamToolStripMenuItem.Click += new System.EventHandler(this.tempoLangsamToolStripMenuItem_Click);
            // 
            // tempoMittelToolStripMenuItem
            // 
            this.tempoMittelToolStripMenuItem.CheckOnClick = true;
            this.tempoMittelToolStripMenuItem.Name = "tempoMittelToolStripMenuItem";
            this.tempoMittelToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.tempoMittelToolStripMenuItem.Text = "Tempo mittel";
            this.tempoMittelToolStripMenuItem.Click += new System.EventHandler(this.tempoMittelToolStripMenuItem_Click);
            // 
            // tempoSchnellToolStripMenuItem
            // 
            this.tempoSchnellToolStripMenuItem.CheckOnClick = true;
            this.tempoSchnellToolStripMenuItem.Name = "tempoSchnellToolStripMenuItem";
            this.tempoSchnellToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.tempoSchnellToolStripMenuItem.Text = "Tempo schnell";
            this.tempoSchnellToolStripMenuItem.Click += new System.EventHandler(this.tempoSchnellToolStripMenuItem_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.löschenToolStripMenuItem1});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(119, 26);
            // 
            // löschenToolStripMenuItem1
            // 
            this.löschenToolStripMenuItem1.Name = "löschenToolStripMenuItem1";
            this.löschenToolStripMenuItem1.Size = new System.Drawing.Size(118, 22);
            this.löschenToolStripMenuItem1.Text = "Löschen";
            this.löschenToolStripMenuItem1.Click += new System.EventHandler(this.löschenToolStripMenuItem1_Click);
            // 
            // fontDialog1
            // 
            this.fontDialog1.ShowEffects = false;
            // 
            // saveFileDialog_bestellung
            // 
            this.saveFileDialog_bestellung.Filter = "HTML Datei|*.html";
            // 
            // MainWindow
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(671, 459);
            this.Controls.Add(this.label_buttony);
            this.Controls.Add(this.label_buttonx);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LANTENEX Streamrahmenmaker";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem funktionenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem buttonHinzufügenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem streamrahmenLadenToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem fertigToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolStripMenuItem hintergrundbildLadenToolStripMenuItem;
        private System.Windows.Forms.Label label_buttonx;
        private System.Windows.Forms.Label label_buttony;
        private System.Windows.Forms.ToolStripMenuItem laufschriftHinzufügenToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem breiteÄndernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem farbeÄndernToolStripMenuItem;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolStripMenuItem textgrößeToolStripMenuItem;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ToolStripMenuItem bildHinzufügenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem infoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zumBestellformularToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_bestellung;
        private System.Windows.Forms.ToolStripMenuItem versionUndUpdateToolStripMenuItem1;
        internal System.Windows.Forms.ToolStripMenuItem bestellbestätigungRechnungToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tempoLangsamToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tempoMittelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tempoSchnellToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem häufigBenutzeLinksToolStripMenuItem;
    }
}
