namespace streamrahmenmaker
{
    partial class Laufschriftbreite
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
            this.label_breite = new System.Windows.Forms.Label();
            this.numericUpDown_breite = new System.Windows.Forms.NumericUpDown();
            this.button_ok = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_breite)).BeginInit();
            this.SuspendLayout();
            // 
            // label_breite
            // 
            this.label_breite.Location = new System.Drawing.Point(12, 15);
            this.label_breite.Name = "label_breite";
            this.label_breite.Size = new System.Drawing.Size(170, 20);
            this.label_breite.TabIndex = 0;
            this.label_breite.Text = "Breite der Laufschrift in Pixel:";
            // 
            // numericUpDown_breite
            // 
            this.numericUpDown_breite.Location = new System.Drawing.Point(188, 13);
            this.numericUpDown_breite.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_breite.Name = "numericUpDown_breite";
            this.numericUpDown_breite.Size = new System.Drawing.Size(80, 20);
            this.numericUpDown_breite.TabIndex = 1;
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(100, 48);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(80, 25);
            this.button_ok.TabIndex = 2;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // Laufschriftbreite
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 85);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.numericUpDown_breite);
            this.Controls.Add(this.label_breite);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Laufschriftbreite";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Laufschriftbreite";
            this.Load += new System.EventHandler(this.Laufschriftbreite_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_breite)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label_breite;
        private System.Windows.Forms.NumericUpDown numericUpDown_breite;
        private System.Windows.Forms.Button button_ok;
    }
}
