namespace streamrahmenmaker
{
    partial class Kaufen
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
            this.label_vorname = new System.Windows.Forms.Label();
            this.textBox_vorname = new System.Windows.Forms.TextBox();
            this.label_nachname = new System.Windows.Forms.Label();
            this.textBox_nachname = new System.Windows.Forms.TextBox();
            this.label_mail = new System.Windows.Forms.Label();
            this.textBox_mail = new System.Windows.Forms.TextBox();
            this.label_preis = new System.Windows.Forms.Label();
            this.button_bestellen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_vorname
            // 
            this.label_vorname.Location = new System.Drawing.Point(12, 15);
            this.label_vorname.Name = "label_vorname";
            this.label_vorname.Size = new System.Drawing.Size(80, 20);
            this.label_vorname.TabIndex = 0;
            this.label_vorname.Text = "Vorname:";
            // 
            // textBox_vorname
            // 
            this.textBox_vorname.Location = new System.Drawing.Point(98, 12);
            this.textBox_vorname.Name = "textBox_vorname";
            this.textBox_vorname.Size = new System.Drawing.Size(260, 20);
            this.textBox_vorname.TabIndex = 1;
            // 
            // label_nachname
            // 
            this.label_nachname.Location = new System.Drawing.Point(12, 41);
            this.label_nachname.Name = "label_nachname";
            this.label_nachname.Size = new System.Drawing.Size(80, 20);
            this.label_nachname.TabIndex = 2;
            this.label_nachname.Text = "Nachname:";
            // 
            // textBox_nachname
            // 
            this.textBox_nachname.Location = new System.Drawing.Point(98, 38);
            this.textBox_nachname.Name = "textBox_nachname";
            this.textBox_nachname.Size = new System.Drawing.Size(260, 20);
            this.textBox_nachname.TabIndex = 3;
            // 
            // label_mail
            // 
            this.label_mail.Location = new System.Drawing.Point(12, 67);
            this.label_mail.Name = "label_mail";
            this.label_mail.Size = new System.Drawing.Size(80, 20);
            this.label_mail.TabIndex = 4;
            this.label_mail.Text = "Mail:";
            // 
            // textBox_mail
            // 
            this.textBox_mail.Location = new System.Drawing.Point(98, 64);
            this.textBox_mail.Name = "textBox_mail";
            this.textBox_mail.Size = new System.Drawing.Size(260, 20);
            this.textBox_mail.TabIndex = 5;
            // 
            // label_preis
            // 
            this.label_preis.Location = new System.Drawing.Point(12, 97);
            this.label_preis.Name = "label_preis";
            this.label_preis.Size = new System.Drawing.Size(346, 20);
            this.label_preis.TabIndex = 6;
            // 
            // button_bestellen
            // 
            this.button_bestellen.Location = new System.Drawing.Point(139, 125);
            this.button_bestellen.Name = "button_bestellen";
            this.button_bestellen.Size = new System.Drawing.Size(100, 25);
            this.button_bestellen.TabIndex = 7;
            this.button_bestellen.Text = "Bestellen";
            this.button_bestellen.UseVisualStyleBackColor = true;
            this.button_bestellen.Click += new System.EventHandler(this.button_bestellen_Click);
            // 
            // Kaufen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 162);
            this.Controls.Add(this.button_bestellen);
            this.Controls.Add(this.label_preis);
            this.Controls.Add(this.textBox_mail);
            this.Controls.Add(this.label_mail);
            this.Controls.Add(this.textBox_nachname);
            this.Controls.Add(this.label_nachname);
            this.Controls.Add(this.textBox_vorname);
            this.Controls.Add(this.label_vorname);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Kaufen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bestellformular";
            this.Load += new System.EventHandler(this.Kaufen_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label_vorname;
        private System.Windows.Forms.TextBox textBox_vorname;
        private System.Windows.Forms.Label label_nachname;
        private System.Windows.Forms.TextBox textBox_nachname;
        private System.Windows.Forms.Label label_mail;
        private System.Windows.Forms.TextBox textBox_mail;
        private System.Windows.Forms.Label label_preis;
        private System.Windows.Forms.Button button_bestellen;
    }
}
