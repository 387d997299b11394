namespace RensaFen.Forms
{
    partial class LicenseForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this._labelChecking = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _labelChecking
            // 
            this._labelChecking.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._labelChecking.Dock = System.Windows.Forms.DockStyle.Fill;
            this._labelChecking.Location = new System.Drawing.Point(0, 0);
            this._labelChecking.Name = "_labelChecking";
            this._labelChecking.Size = new System.Drawing.Size(260, 70);
            this._labelChecking.TabIndex = 0;
            this._labelChecking.Text = "Checking license...";
            this._labelChecking.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LicenseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(260, 70);
            this.ControlBox = false;
            this.Controls.Add(this._labelChecking);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LicenseForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Checking license";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label _labelChecking;
    }
}
