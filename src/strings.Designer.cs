namespace streamrahmenmaker
{
    partial class strings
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
            this.textBox_links = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox_links
            // 
            this.textBox_links.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_links.Location = new System.Drawing.Point(0, 0);
            this.textBox_links.Multiline = true;
            this.textBox_links.Name = "textBox_links";
            this.textBox_links.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_links.Size = new System.Drawing.Size(484, 261);
            this.textBox_links.TabIndex = 0;
            // 
            // strings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 261);
            this.Controls.Add(this.textBox_links);
            this.Name = "strings";
            this.Text = "Häufig benutzte Links";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.strings_FormClosing);
            this.Load += new System.EventHandler(this.strings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox textBox_links;
    }
}
