namespace streamrahmenmaker
{
    partial class urlEingabe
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
            this.pictureBox_button = new System.Windows.Forms.PictureBox();
            this.label_eingabe = new System.Windows.Forms.Label();
            this.textBox_eingabe = new System.Windows.Forms.TextBox();
            this.button_ok = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_button)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_button
            // 
            this.pictureBox_button.Location = new System.Drawing.Point(12, 12);
            this.pictureBox_button.Name = "pictureBox_button";
            this.pictureBox_button.Size = new System.Drawing.Size(360, 100);
            this.pictureBox_button.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_button.TabIndex = 0;
            this.pictureBox_button.TabStop = false;
            // 
            // label_eingabe
            // 
            this.label_eingabe.Location = new System.Drawing.Point(12, 119);
            this.label_eingabe.Name = "label_eingabe";
            this.label_eingabe.Size = new System.Drawing.Size(360, 20);
            this.label_eingabe.TabIndex = 1;
            this.label_eingabe.Text = "Auf welchen Link soll dieser Button zeigen ?";
            // 
            // textBox_eingabe
            // 
            this.textBox_eingabe.Location = new System.Drawing.Point(12, 142);
            this.textBox_eingabe.Name = "textBox_eingabe";
            this.textBox_eingabe.Size = new System.Drawing.Size(360, 20);
            this.textBox_eingabe.TabIndex = 2;
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(152, 172);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(80, 25);
            this.button_ok.TabIndex = 3;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // urlEingabe
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 209);
            this.ControlBox = false;
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.textBox_eingabe);
            this.Controls.Add(this.label_eingabe);
            this.Controls.Add(this.pictureBox_button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "urlEingabe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Link des Buttons";
            this.Load += new System.EventHandler(this.urlEingabe_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_button)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox pictureBox_button;
        private System.Windows.Forms.Label label_eingabe;
        private System.Windows.Forms.TextBox textBox_eingabe;
        private System.Windows.Forms.Button button_ok;
    }
}
