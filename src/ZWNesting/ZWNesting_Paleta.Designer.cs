namespace ZWNesting
{
    partial class ZWNesting_Paleta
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
            this._copies_edit = new System.Windows.Forms.TextBox();
            this._allow_rotations_check = new System.Windows.Forms.CheckBox();
            this._count_edit = new System.Windows.Forms.TextBox();
            this._save_btn = new System.Windows.Forms.Button();
            this._comment_edit = new System.Windows.Forms.TextBox();
            this._help_btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _copies_edit
            // 
            this._copies_edit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._copies_edit.Location = new System.Drawing.Point(3, 38);
            this._copies_edit.Name = "_copies_edit";
            this._copies_edit.Size = new System.Drawing.Size(194, 20);
            this._copies_edit.TabIndex = 0;
            // 
            // _allow_rotations_check
            // 
            this._allow_rotations_check.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._allow_rotations_check.Location = new System.Drawing.Point(3, 64);
            this._allow_rotations_check.Name = "_allow_rotations_check";
            this._allow_rotations_check.Size = new System.Drawing.Size(194, 23);
            this._allow_rotations_check.TabIndex = 1;
            this._allow_rotations_check.Text = "_allow";
            this._allow_rotations_check.UseVisualStyleBackColor = true;
            // 
            // _count_edit
            // 
            this._count_edit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._count_edit.Enabled = false;
            this._count_edit.Location = new System.Drawing.Point(3, 12);
            this._count_edit.Name = "_count_edit";
            this._count_edit.Size = new System.Drawing.Size(194, 20);
            this._count_edit.TabIndex = 2;
            // 
            // _save_btn
            // 
            this._save_btn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._save_btn.Enabled = false;
            this._save_btn.Location = new System.Drawing.Point(3, 115);
            this._save_btn.Name = "_save_btn";
            this._save_btn.Size = new System.Drawing.Size(194, 23);
            this._save_btn.TabIndex = 3;
            this._save_btn.Text = "_save";
            this._save_btn.UseVisualStyleBackColor = true;
            this._save_btn.Click += new System.EventHandler(this.Save_OnClick);
            // 
            // _comment_edit
            // 
            this._comment_edit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._comment_edit.BackColor = System.Drawing.SystemColors.WindowFrame;
            this._comment_edit.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._comment_edit.Location = new System.Drawing.Point(3, 451);
            this._comment_edit.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this._comment_edit.Multiline = true;
            this._comment_edit.Name = "_comment_edit";
            this._comment_edit.ReadOnly = true;
            this._comment_edit.Size = new System.Drawing.Size(194, 46);
            this._comment_edit.TabIndex = 4;
            this._comment_edit.TabStop = false;
            // 
            // _help_btn
            // 
            this._help_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._help_btn.Location = new System.Drawing.Point(172, 422);
            this._help_btn.Name = "_help_btn";
            this._help_btn.Size = new System.Drawing.Size(25, 23);
            this._help_btn.TabIndex = 5;
            this._help_btn.Text = "?";
            this._help_btn.UseVisualStyleBackColor = true;
            this._help_btn.Click += new System.EventHandler(this._help_btn_Click);
            // 
            // ZWNesting_Paleta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.Controls.Add(this._help_btn);
            this.Controls.Add(this._comment_edit);
            this.Controls.Add(this._save_btn);
            this.Controls.Add(this._count_edit);
            this.Controls.Add(this._allow_rotations_check);
            this.Controls.Add(this._copies_edit);
            this.Name = "ZWNesting_Paleta";
            this.Size = new System.Drawing.Size(200, 500);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox _copies_edit;
        private System.Windows.Forms.CheckBox _allow_rotations_check;
        private System.Windows.Forms.TextBox _count_edit;
        private System.Windows.Forms.Button _save_btn;
        private System.Windows.Forms.TextBox _comment_edit;
        private System.Windows.Forms.Button _help_btn;
    }
}
