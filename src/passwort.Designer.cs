namespace streamrahmenmaker
{
    partial class passwort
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
            this.label_passwort = new System.Windows.Forms.Label();
            this.textBox_passwort = new System.Windows.Forms.TextBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_passwort
            // 
            this.label_passwort.Location = new System.Drawing.Point(12, 9);
            this.label_passwort.Name = "label_passwort";
            this.label_passwort.Size = new System.Drawing.Size(360, 20);
            this.label_passwort.TabIndex = 0;
            this.label_passwort.Text = "Bitte legen Sie ein Passwort für Ihre Lizenz fest:";
            // 
            // textBox_passwort
            // 
            this.textBox_passwort.Location = new System.Drawing.Point(12, 32);
            this.textBox_passwort.Name = "textBox_passwort";
            this.textBox_passwort.Size = new System.Drawing.Size(360, 20);
            this.textBox_passwort.TabIndex = 1;
            this.textBox_passwort.PasswordChar = '*';
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(152, 62);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(80, 25);
            this.button_ok.TabIndex = 2;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // passwort
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 99);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.textBox_passwort);
            this.Controls.Add(this.label_passwort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "passwort";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Passwort";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label_passwort;
        private System.Windows.Forms.TextBox textBox_passwort;
        private System.Windows.Forms.Button button_ok;
    }
}
