namespace RensaFen.Forms
{
    partial class ProxyForm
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
            this._labelProxies = new System.Windows.Forms.Label();
            this._textBoxProxies = new System.Windows.Forms.TextBox();
            this._buttonSave = new System.Windows.Forms.Button();
            this._buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _labelProxies
            // 
            this._labelProxies.AutoSize = true;
            this._labelProxies.Location = new System.Drawing.Point(12, 9);
            this._labelProxies.Name = "_labelProxies";
            this._labelProxies.Size = new System.Drawing.Size(160, 13);
            this._labelProxies.TabIndex = 0;
            this._labelProxies.Text = "Proxies (one host:port per line):";
            // 
            // _textBoxProxies
            // 
            this._textBoxProxies.AcceptsReturn = true;
            this._textBoxProxies.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._textBoxProxies.Location = new System.Drawing.Point(15, 28);
            this._textBoxProxies.MaxLength = 0;
            this._textBoxProxies.Multiline = true;
            this._textBoxProxies.Name = "_textBoxProxies";
            this._textBoxProxies.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this._textBoxProxies.Size = new System.Drawing.Size(297, 262);
            this._textBoxProxies.TabIndex = 1;
            this._textBoxProxies.WordWrap = false;
            // 
            // _buttonSave
            // 
            this._buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonSave.Location = new System.Drawing.Point(156, 300);
            this._buttonSave.Name = "_buttonSave";
            this._buttonSave.Size = new System.Drawing.Size(75, 23);
            this._buttonSave.TabIndex = 2;
            this._buttonSave.Text = "Save";
            this._buttonSave.UseVisualStyleBackColor = true;
            this._buttonSave.Click += new System.EventHandler(this.OnButtonSaveClick);
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonCancel.Location = new System.Drawing.Point(237, 300);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Size = new System.Drawing.Size(75, 23);
            this._buttonCancel.TabIndex = 3;
            this._buttonCancel.Text = "Cancel";
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new System.EventHandler(this.OnButtonCancelClick);
            // 
            // ProxyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._buttonCancel;
            this.ClientSize = new System.Drawing.Size(324, 335);
            this.Controls.Add(this._buttonCancel);
            this.Controls.Add(this._buttonSave);
            this.Controls.Add(this._textBoxProxies);
            this.Controls.Add(this._labelProxies);
            this.MinimumSize = new System.Drawing.Size(250, 200);
            this.Name = "ProxyForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Proxies";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _labelProxies;
        private System.Windows.Forms.TextBox _textBoxProxies;
        private System.Windows.Forms.Button _buttonSave;
        private System.Windows.Forms.Button _buttonCancel;
    }
}
