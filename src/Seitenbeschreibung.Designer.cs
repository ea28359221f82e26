namespace streamrahmenmaker
{
    partial class Seitenbeschreibung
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
            this.label_eingabe = new System.Windows.Forms.Label();
            this.textBox_eingabe = new System.Windows.Forms.TextBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_eingabe
            // 
            this.label_eingabe.Location = new System.Drawing.Point(12, 9);
            this.label_eingabe.Name = "label_eingabe";
            this.label_eingabe.Size = new System.Drawing.Size(360, 20);
            this.label_eingabe.TabIndex = 0;
            this.label_eingabe.Text = "Bitte geben Sie eine kurze Beschreibung der Webseite ein:";
            // 
            // textBox_eingabe
            // 
            this.textBox_eingabe.Location = new System.Drawing.Point(12, 32);
            this.textBox_eingabe.Name = "textBox_eingabe";
            this.textBox_eingabe.Size = new System.Drawing.Size(360, 20);
            this.textBox_eingabe.TabIndex = 1;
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
            // Seitenbeschreibung
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 99);
            this.ControlBox = false;
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.textBox_eingabe);
            this.Controls.Add(this.label_eingabe);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Seitenbeschreibung";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seitenbeschreibung";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label_eingabe;
        private System.Windows.Forms.TextBox textBox_eingabe;
        private System.Windows.Forms.Button button_ok;
    }
}
