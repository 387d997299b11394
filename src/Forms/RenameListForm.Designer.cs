namespace RensaFen.Forms
{
    partial class RenameListForm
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
            this._labelListName = new System.Windows.Forms.Label();
            this._textBoxListName = new System.Windows.Forms.TextBox();
            this._buttonOk = new System.Windows.Forms.Button();
            this._buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _labelListName
            // 
            this._labelListName.AutoSize = true;
            this._labelListName.Location = new System.Drawing.Point(12, 15);
            this._labelListName.Name = "_labelListName";
            this._labelListName.Size = new System.Drawing.Size(77, 13);
            this._labelListName.TabIndex = 0;
            this._labelListName.Text = "New list name:";
            // 
            // _textBoxListName
            // 
            this._textBoxListName.Location = new System.Drawing.Point(15, 35);
            this._textBoxListName.Name = "_textBoxListName";
            this._textBoxListName.Size = new System.Drawing.Size(267, 20);
            this._textBoxListName.TabIndex = 1;
            // 
            // _buttonOk
            // 
            this._buttonOk.Location = new System.Drawing.Point(126, 68);
            this._buttonOk.Name = "_buttonOk";
            this._buttonOk.Size = new System.Drawing.Size(75, 23);
            this._buttonOk.TabIndex = 2;
            this._buttonOk.Text = "OK";
            this._buttonOk.UseVisualStyleBackColor = true;
            this._buttonOk.Click += new System.EventHandler(this.OnButtonOkClick);
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Location = new System.Drawing.Point(207, 68);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Size = new System.Drawing.Size(75, 23);
            this._buttonCancel.TabIndex = 3;
            this._buttonCancel.Text = "Cancel";
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new System.EventHandler(this.OnButtonCancelClick);
            // 
            // RenameListForm
            // 
            this.AcceptButton = this._buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._buttonCancel;
            this.ClientSize = new System.Drawing.Size(294, 103);
            this.Controls.Add(this._buttonCancel);
            this.Controls.Add(this._buttonOk);
            this.Controls.Add(this._textBoxListName);
            this.Controls.Add(this._labelListName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RenameListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rename list";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _labelListName;
        private System.Windows.Forms.TextBox _textBoxListName;
        private System.Windows.Forms.Button _buttonOk;
        private System.Windows.Forms.Button _buttonCancel;
    }
}
