namespace RensaFen.Forms
{
    partial class AddForm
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
            this._labelUrls = new System.Windows.Forms.Label();
            this._textBoxUrls = new System.Windows.Forms.TextBox();
            this._buttonAdd = new System.Windows.Forms.Button();
            this._buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _labelUrls
            // 
            this._labelUrls.AutoSize = true;
            this._labelUrls.Location = new System.Drawing.Point(12, 9);
            this._labelUrls.Name = "_labelUrls";
            this._labelUrls.Size = new System.Drawing.Size(100, 13);
            this._labelUrls.TabIndex = 0;
            this._labelUrls.Text = "URLs (one per line):";
            // 
            // _textBoxUrls
            // 
            this._textBoxUrls.AcceptsReturn = true;
            this._textBoxUrls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._textBoxUrls.Location = new System.Drawing.Point(15, 28);
            this._textBoxUrls.MaxLength = 0;
            this._textBoxUrls.Multiline = true;
            this._textBoxUrls.Name = "_textBoxUrls";
            this._textBoxUrls.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this._textBoxUrls.Size = new System.Drawing.Size(457, 292);
            this._textBoxUrls.TabIndex = 1;
            this._textBoxUrls.WordWrap = false;
            // 
            // _buttonAdd
            // 
            this._buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonAdd.Location = new System.Drawing.Point(316, 330);
            this._buttonAdd.Name = "_buttonAdd";
            this._buttonAdd.Size = new System.Drawing.Size(75, 23);
            this._buttonAdd.TabIndex = 2;
            this._buttonAdd.Text = "Add";
            this._buttonAdd.UseVisualStyleBackColor = true;
            this._buttonAdd.Click += new System.EventHandler(this.OnButtonAddClick);
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonCancel.Location = new System.Drawing.Point(397, 330);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Size = new System.Drawing.Size(75, 23);
            this._buttonCancel.TabIndex = 3;
            this._buttonCancel.Text = "Cancel";
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new System.EventHandler(this.OnButtonCancelClick);
            // 
            // AddForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._buttonCancel;
            this.ClientSize = new System.Drawing.Size(484, 365);
            this.Controls.Add(this._buttonCancel);
            this.Controls.Add(this._buttonAdd);
            this.Controls.Add(this._textBoxUrls);
            this.Controls.Add(this._labelUrls);
            this.MinimumSize = new System.Drawing.Size(300, 200);
            this.Name = "AddForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add URLs";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _labelUrls;
        private System.Windows.Forms.TextBox _textBoxUrls;
        private System.Windows.Forms.Button _buttonAdd;
        private System.Windows.Forms.Button _buttonCancel;
    }
}
