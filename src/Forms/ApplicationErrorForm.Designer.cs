namespace RensaFen.Forms
{
    partial class ApplicationErrorForm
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
            this._labelMessage = new System.Windows.Forms.Label();
            this._buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _labelMessage
            // 
            this._labelMessage.Location = new System.Drawing.Point(12, 12);
            this._labelMessage.Name = "_labelMessage";
            this._labelMessage.Size = new System.Drawing.Size(336, 56);
            this._labelMessage.TabIndex = 0;
            this._labelMessage.Text = "An unexpected error has occurred and has been logged.\r\n\r\nThe program will now close.";
            // 
            // _buttonClose
            // 
            this._buttonClose.Location = new System.Drawing.Point(273, 78);
            this._buttonClose.Name = "_buttonClose";
            this._buttonClose.Size = new System.Drawing.Size(75, 23);
            this._buttonClose.TabIndex = 1;
            this._buttonClose.Text = "Close";
            this._buttonClose.UseVisualStyleBackColor = true;
            this._buttonClose.Click += new System.EventHandler(this.OnButtonCloseClick);
            // 
            // ApplicationErrorForm
            // 
            this.AcceptButton = this._buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._buttonClose;
            this.ClientSize = new System.Drawing.Size(360, 113);
            this.Controls.Add(this._buttonClose);
            this.Controls.Add(this._labelMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ApplicationErrorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Error";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label _labelMessage;
        private System.Windows.Forms.Button _buttonClose;
    }
}
