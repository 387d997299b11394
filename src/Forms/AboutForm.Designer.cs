namespace RensaFen.Forms
{
    partial class AboutForm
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
            this._labelTitle = new System.Windows.Forms.Label();
            this._labelVersion = new System.Windows.Forms.Label();
            this._labelDescription = new System.Windows.Forms.Label();
            this._labelProduct = new System.Windows.Forms.Label();
            this._labelCopyright = new System.Windows.Forms.Label();
            this._labelCompany = new System.Windows.Forms.Label();
            this._buttonOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _labelTitle
            // 
            this._labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelTitle.Location = new System.Drawing.Point(12, 12);
            this._labelTitle.Name = "_labelTitle";
            this._labelTitle.Size = new System.Drawing.Size(336, 23);
            this._labelTitle.TabIndex = 0;
            this._labelTitle.Text = "Title";
            this._labelTitle.UseMnemonic = false;
            // 
            // _labelVersion
            // 
            this._labelVersion.Location = new System.Drawing.Point(12, 40);
            this._labelVersion.Name = "_labelVersion";
            this._labelVersion.Size = new System.Drawing.Size(336, 17);
            this._labelVersion.TabIndex = 1;
            this._labelVersion.Text = "Version";
            this._labelVersion.UseMnemonic = false;
            // 
            // _labelDescription
            // 
            this._labelDescription.Location = new System.Drawing.Point(12, 62);
            this._labelDescription.Name = "_labelDescription";
            this._labelDescription.Size = new System.Drawing.Size(336, 56);
            this._labelDescription.TabIndex = 2;
            this._labelDescription.Text = "Description";
            this._labelDescription.UseMnemonic = false;
            // 
            // _labelProduct
            // 
            this._labelProduct.Location = new System.Drawing.Point(12, 123);
            this._labelProduct.Name = "_labelProduct";
            this._labelProduct.Size = new System.Drawing.Size(336, 17);
            this._labelProduct.TabIndex = 3;
            this._labelProduct.Text = "Product";
            this._labelProduct.UseMnemonic = false;
            // 
            // _labelCopyright
            // 
            this._labelCopyright.Location = new System.Drawing.Point(12, 145);
            this._labelCopyright.Name = "_labelCopyright";
            this._labelCopyright.Size = new System.Drawing.Size(336, 17);
            this._labelCopyright.TabIndex = 4;
            this._labelCopyright.Text = "Copyright";
            this._labelCopyright.UseMnemonic = false;
            // 
            // _labelCompany
            // 
            this._labelCompany.Location = new System.Drawing.Point(12, 167);
            this._labelCompany.Name = "_labelCompany";
            this._labelCompany.Size = new System.Drawing.Size(336, 17);
            this._labelCompany.TabIndex = 5;
            this._labelCompany.Text = "Company";
            this._labelCompany.UseMnemonic = false;
            // 
            // _buttonOk
            // 
            this._buttonOk.Location = new System.Drawing.Point(273, 195);
            this._buttonOk.Name = "_buttonOk";
            this._buttonOk.Size = new System.Drawing.Size(75, 23);
            this._buttonOk.TabIndex = 6;
            this._buttonOk.Text = "OK";
            this._buttonOk.UseVisualStyleBackColor = true;
            this._buttonOk.Click += new System.EventHandler(this.OnButtonOkClick);
            // 
            // AboutForm
            // 
            this.AcceptButton = this._buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._buttonOk;
            this.ClientSize = new System.Drawing.Size(360, 230);
            this.Controls.Add(this._buttonOk);
            this.Controls.Add(this._labelCompany);
            this.Controls.Add(this._labelCopyright);
            this.Controls.Add(this._labelProduct);
            this.Controls.Add(this._labelDescription);
            this.Controls.Add(this._labelVersion);
            this.Controls.Add(this._labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label _labelTitle;
        private System.Windows.Forms.Label _labelVersion;
        private System.Windows.Forms.Label _labelDescription;
        private System.Windows.Forms.Label _labelProduct;
        private System.Windows.Forms.Label _labelCopyright;
        private System.Windows.Forms.Label _labelCompany;
        private System.Windows.Forms.Button _buttonOk;
    }
}
