namespace Client
{
	partial class CreateSuggestion
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lstLiterature = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtReason = new System.Windows.Forms.TextBox();
			this.btnSuggest = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstLiterature
			// 
			this.lstLiterature.DisplayMember = "Title";
			this.lstLiterature.Location = new System.Drawing.Point(12, 12);
			this.lstLiterature.Name = "lstLiterature";
			this.lstLiterature.Size = new System.Drawing.Size(360, 173);
			this.lstLiterature.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 194);
			this.label1.Name = "label1";
			this.label1.TabIndex = 1;
			this.label1.Text = "Reason:";
			// 
			// txtReason
			// 
			this.txtReason.Location = new System.Drawing.Point(12, 210);
			this.txtReason.Multiline = true;
			this.txtReason.Name = "txtReason";
			this.txtReason.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtReason.Size = new System.Drawing.Size(360, 60);
			this.txtReason.TabIndex = 2;
			// 
			// btnSuggest
			// 
			this.btnSuggest.Location = new System.Drawing.Point(216, 282);
			this.btnSuggest.Name = "btnSuggest";
			this.btnSuggest.Size = new System.Drawing.Size(75, 23);
			this.btnSuggest.TabIndex = 3;
			this.btnSuggest.Text = "&Suggest";
			this.btnSuggest.UseVisualStyleBackColor = true;
			this.btnSuggest.Click += new System.EventHandler(this.btnSuggest_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(297, 282);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// CreateSuggestion
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(384, 317);
			this.Controls.Add(this.lstLiterature);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtReason);
			this.Controls.Add(this.btnSuggest);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateSuggestion";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Suggest literature";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ListBox lstLiterature;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtReason;
		private System.Windows.Forms.Button btnSuggest;
		private System.Windows.Forms.Button btnCancel;
	}
}
