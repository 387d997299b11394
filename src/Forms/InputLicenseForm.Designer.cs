namespace RensaFen.Forms
{
    partial class InputLicenseForm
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
            this._labelLicenseKey = new System.Windows.Forms.Label();
            this._textBoxLicenseKey = new System.Windows.Forms.TextBox();
            this._buttonOk = new System.Windows.Forms.Button();
            this._buttonExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _labelLicenseKey
            // 
            this._labelLicenseKey.AutoSize = true;
            this._labelLicenseKey.Location = new System.Drawing.Point(12, 15);
            this._labelLicenseKey.Name = "_labelLicenseKey";
            this._labelLicenseKey.Size = new System.Drawing.Size(190, 13);
            this._labelLicenseKey.TabIndex = 0;
            this._labelLicenseKey.Text = "Please enter a valid license key:";
            // 
            // _textBoxLicenseKey
            // 
            this._textBoxLicenseKey.Location = new System.Drawing.Point(15, 35);
            this._textBoxLicenseKey.Name = "_textBoxLicenseKey";
            this._textBoxLicenseKey.Size = new System.Drawing.Size(317, 20);
            this._textBoxLicenseKey.TabIndex = 1;
            // 
            // _buttonOk
            // 
            this._buttonOk.Location = new System.Drawing.Point(176, 68);
            this._buttonOk.Name = "_buttonOk";
            this._buttonOk.Size = new System.Drawing.Size(75, 23);
            this._buttonOk.TabIndex = 2;
            this._buttonOk.Text = "OK";
            this._buttonOk.UseVisualStyleBackColor = true;
            this._buttonOk.Click += new System.EventHandler(this.OnButtonOkClick);
            // 
            // _buttonExit
            // 
            this._buttonExit.Location = new System.Drawing.Point(257, 68);
            this._buttonExit.Name = "_buttonExit";
            this._buttonExit.Size = new System.Drawing.Size(75, 23);
            this._buttonExit.TabIndex = 3;
            this._buttonExit.Text = "Exit";
            this._buttonExit.UseVisualStyleBackColor = true;
            this._buttonExit.Click += new System.EventHandler(this.OnButtonExitClick);
            // 
            // InputLicenseForm
            // 
            this.AcceptButton = this._buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._buttonExit;
            this.ClientSize = new System.Drawing.Size(344, 103);
            this.Controls.Add(this._buttonExit);
            this.Controls.Add(this._buttonOk);
            this.Controls.Add(this._textBoxLicenseKey);
            this.Controls.Add(this._labelLicenseKey);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputLicenseForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "License key";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _labelLicenseKey;
        private System.Windows.Forms.TextBox _textBoxLicenseKey;
        private System.Windows.Forms.Button _buttonOk;
        private System.Windows.Forms.Button _buttonExit;
    }
}
