namespace streamrahmenmaker
{
    partial class Update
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
            this.label_version = new System.Windows.Forms.Label();
            this.label_neueste_version = new System.Windows.Forms.Label();
            this.button_programmseite = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_version
            // 
            this.label_version.Location = new System.Drawing.Point(12, 15);
            this.label_version.Name = "label_version";
            this.label_version.Size = new System.Drawing.Size(260, 20);
            this.label_version.TabIndex = 0;
            // 
            // label_neueste_version
            // 
            this.label_neueste_version.Location = new System.Drawing.Point(12, 40);
            this.label_neueste_version.Name = "label_neueste_version";
            this.label_neueste_version.Size = new System.Drawing.Size(260, 20);
            this.label_neueste_version.TabIndex = 1;
            // 
            // button_programmseite
            // 
            this.button_programmseite.Location = new System.Drawing.Point(72, 72);
            this.button_programmseite.Name = "button_programmseite";
            this.button_programmseite.Size = new System.Drawing.Size(140, 25);
            this.button_programmseite.TabIndex = 2;
            this.button_programmseite.Text = "Zur Programmseite";
            this.button_programmseite.UseVisualStyleBackColor = true;
            this.button_programmseite.Click += new System.EventHandler(this.button_programmseite_Click);
            // 
            // Update
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 109);
            this.Controls.Add(this.button_programmseite);
            this.Controls.Add(this.label_neueste_version);
            this.Controls.Add(this.label_version);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Update";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Version und Update";
            this.Load += new System.EventHandler(this.Update_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label_version;
        private System.Windows.Forms.Label label_neueste_version;
        private System.Windows.Forms.Button button_programmseite;
    }
}
