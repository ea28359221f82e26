namespace streamrahmenmaker
{
    partial class Fehlermeldung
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
            this.label_meldung = new System.Windows.Forms.Label();
            this.button_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_meldung
            // 
            this.label_meldung.Location = new System.Drawing.Point(12, 9);
            this.label_meldung.Name = "label_meldung";
            this.label_meldung.Size = new System.Drawing.Size(400, 110);
            this.label_meldung.TabIndex = 0;
            this.label_meldung.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(172, 125);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(80, 25);
            this.button_ok.TabIndex = 1;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // Fehlermeldung
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 162);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.label_meldung);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fehlermeldung";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.VisibleChanged += new System.EventHandler(this.Fehlermeldung_VisibleChanged);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label_meldung;
        private System.Windows.Forms.Button button_ok;
    }
}
