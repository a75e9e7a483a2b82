namespace Client
{
	partial class LiteratureEntryView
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
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabDetails = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtAuthor = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cmbType = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtISBN = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtSource = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.dateDate = new System.Windows.Forms.DateTimePicker();
			this.label7 = new System.Windows.Forms.Label();
			this.txtSummary = new System.Windows.Forms.TextBox();
			this.grpReview = new System.Windows.Forms.GroupBox();
			this.lblReviewTitle = new System.Windows.Forms.Label();
			this.txtReviewTitle = new System.Windows.Forms.TextBox();
			this.lblRating = new System.Windows.Forms.Label();
			this.numRating = new System.Windows.Forms.NumericUpDown();
			this.lblReviewer = new System.Windows.Forms.Label();
			this.txtReviewText = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.tagContainer1 = new TagControls.TagContainer();
			this.tabComments = new System.Windows.Forms.TabPage();
			this.panComments = new System.Windows.Forms.FlowLayoutPanel();
			this.panNewComment = new System.Windows.Forms.Panel();
			this.lblNewComment = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.txtCommentTitle = new System.Windows.Forms.TextBox();
			this.txtCommentText = new System.Windows.Forms.TextBox();
			this.btnComment = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabDetails.SuspendLayout();
			this.grpReview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRating)).BeginInit();
			this.tabComments.SuspendLayout();
			this.panNewComment.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabDetails);
			this.tabControl1.Controls.Add(this.tabComments);
			this.tabControl1.Location = new System.Drawing.Point(3, 3);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(634, 522);
			this.tabControl1.TabIndex = 0;
			// 
			// tabDetails
			// 
			this.tabDetails.Controls.Add(this.label1);
			this.tabDetails.Controls.Add(this.txtTitle);
			this.tabDetails.Controls.Add(this.label2);
			this.tabDetails.Controls.Add(this.txtAuthor);
			this.tabDetails.Controls.Add(this.label3);
			this.tabDetails.Controls.Add(this.cmbType);
			this.tabDetails.Controls.Add(this.label4);
			this.tabDetails.Controls.Add(this.txtISBN);
			this.tabDetails.Controls.Add(this.label5);
			this.tabDetails.Controls.Add(this.txtSource);
			this.tabDetails.Controls.Add(this.label6);
			this.tabDetails.Controls.Add(this.dateDate);
			this.tabDetails.Controls.Add(this.label7);
			this.tabDetails.Controls.Add(this.txtSummary);
			this.tabDetails.Controls.Add(this.grpReview);
			this.tabDetails.Controls.Add(this.btnSave);
			this.tabDetails.Controls.Add(this.tagContainer1);
			this.tabDetails.Location = new System.Drawing.Point(4, 22);
			this.tabDetails.Name = "tabDetails";
			this.tabDetails.Padding = new System.Windows.Forms.Padding(3);
			this.tabDetails.Size = new System.Drawing.Size(626, 496);
			this.tabDetails.TabIndex = 0;
			this.tabDetails.Text = "Literature";
			this.tabDetails.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 9);
			this.label1.Name = "label1";
			this.label1.TabIndex = 0;
			this.label1.Text = "Title:";
			// 
			// txtTitle
			// 
			this.txtTitle.Location = new System.Drawing.Point(80, 6);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(310, 20);
			this.txtTitle.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 35);
			this.label2.Name = "label2";
			this.label2.TabIndex = 2;
			this.label2.Text = "Author:";
			// 
			// txtAuthor
			// 
			this.txtAuthor.Location = new System.Drawing.Point(80, 32);
			this.txtAuthor.Name = "txtAuthor";
			this.txtAuthor.Size = new System.Drawing.Size(310, 20);
			this.txtAuthor.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(10, 61);
			this.label3.Name = "label3";
			this.label3.TabIndex = 4;
			this.label3.Text = "Type:";
			// 
			// cmbType
			// 
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.Location = new System.Drawing.Point(80, 58);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(150, 21);
			this.cmbType.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(10, 87);
			this.label4.Name = "label4";
			this.label4.TabIndex = 6;
			this.label4.Text = "ISBN:";
			// 
			// txtISBN
			// 
			this.txtISBN.Location = new System.Drawing.Point(80, 84);
			this.txtISBN.Name = "txtISBN";
			this.txtISBN.Size = new System.Drawing.Size(310, 20);
			this.txtISBN.TabIndex = 7;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(10, 113);
			this.label5.Name = "label5";
			this.label5.TabIndex = 8;
			this.label5.Text = "Source:";
			// 
			// txtSource
			// 
			this.txtSource.Location = new System.Drawing.Point(80, 110);
			this.txtSource.Name = "txtSource";
			this.txtSource.Size = new System.Drawing.Size(310, 20);
			this.txtSource.TabIndex = 9;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(10, 139);
			this.label6.Name = "label6";
			this.label6.TabIndex = 10;
			this.label6.Text = "Date:";
			// 
			// dateDate
			// 
			this.dateDate.Location = new System.Drawing.Point(80, 136);
			this.dateDate.Name = "dateDate";
			this.dateDate.Size = new System.Drawing.Size(200, 20);
			this.dateDate.TabIndex = 11;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(10, 165);
			this.label7.Name = "label7";
			this.label7.TabIndex = 12;
			this.label7.Text = "Summary:";
			// 
			// txtSummary
			// 
			this.txtSummary.Multiline = true;
			this.txtSummary.Location = new System.Drawing.Point(80, 162);
			this.txtSummary.Name = "txtSummary";
			this.txtSummary.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtSummary.Size = new System.Drawing.Size(310, 110);
			this.txtSummary.TabIndex = 13;
			// 
			// grpReview
			// 
			this.grpReview.Controls.Add(this.lblReviewTitle);
			this.grpReview.Controls.Add(this.txtReviewTitle);
			this.grpReview.Controls.Add(this.lblRating);
			this.grpReview.Controls.Add(this.numRating);
			this.grpReview.Controls.Add(this.lblReviewer);
			this.grpReview.Controls.Add(this.txtReviewText);
			this.grpReview.Location = new System.Drawing.Point(10, 282);
			this.grpReview.Name = "grpReview";
			this.grpReview.Size = new System.Drawing.Size(380, 170);
			this.grpReview.TabIndex = 14;
			this.grpReview.TabStop = false;
			this.grpReview.Text = "Review";
			// 
			// lblReviewTitle
			// 
			this.lblReviewTitle.AutoSize = true;
			this.lblReviewTitle.Location = new System.Drawing.Point(8, 22);
			this.lblReviewTitle.Name = "lblReviewTitle";
			this.lblReviewTitle.TabIndex = 0;
			this.lblReviewTitle.Text = "Title:";
			// 
			// txtReviewTitle
			// 
			this.txtReviewTitle.Location = new System.Drawing.Point(50, 19);
			this.txtReviewTitle.Name = "txtReviewTitle";
			this.txtReviewTitle.Size = new System.Drawing.Size(200, 20);
			this.txtReviewTitle.TabIndex = 1;
			// 
			// lblRating
			// 
			this.lblRating.AutoSize = true;
			this.lblRating.Location = new System.Drawing.Point(262, 22);
			this.lblRating.Name = "lblRating";
			this.lblRating.TabIndex = 2;
			this.lblRating.Text = "Rating:";
			// 
			// numRating
			// 
			this.numRating.Location = new System.Drawing.Point(310, 19);
			this.numRating.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numRating.Name = "numRating";
			this.numRating.Size = new System.Drawing.Size(60, 20);
			this.numRating.TabIndex = 3;
			// 
			// lblReviewer
			// 
			this.lblReviewer.AutoSize = true;
			this.lblReviewer.ForeColor = System.Drawing.SystemColors.GrayText;
			this.lblReviewer.Location = new System.Drawing.Point(47, 44);
			this.lblReviewer.Name = "lblReviewer";
			this.lblReviewer.TabIndex = 4;
			// 
			// txtReviewText
			// 
			this.txtReviewText.Multiline = true;
			this.txtReviewText.Location = new System.Drawing.Point(8, 62);
			this.txtReviewText.Name = "txtReviewText";
			this.txtReviewText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtReviewText.Size = new System.Drawing.Size(362, 100);
			this.txtReviewText.TabIndex = 5;
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(80, 460);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(112, 23);
			this.btnSave.TabIndex = 15;
			this.btnSave.Text = "&Save details";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// tagContainer1
			// 
			this.tagContainer1.Location = new System.Drawing.Point(400, 6);
			this.tagContainer1.Name = "tagContainer1";
			this.tagContainer1.Size = new System.Drawing.Size(212, 480);
			this.tagContainer1.TabIndex = 16;
			this.tagContainer1.TagAdded += new TagControls.TagContainerEventHandler(this.tagContainer1_TagAdded);
			this.tagContainer1.TagRemoved += new TagControls.TagContainerEventHandler(this.tagContainer1_TagRemoved);
			// 
			// tabComments
			// 
			this.tabComments.Controls.Add(this.panComments);
			this.tabComments.Controls.Add(this.panNewComment);
			this.tabComments.Location = new System.Drawing.Point(4, 22);
			this.tabComments.Name = "tabComments";
			this.tabComments.Padding = new System.Windows.Forms.Padding(3);
			this.tabComments.Size = new System.Drawing.Size(626, 496);
			this.tabComments.TabIndex = 1;
			this.tabComments.Text = "Comments";
			this.tabComments.UseVisualStyleBackColor = true;
			// 
			// panComments
			// 
			this.panComments.AutoScroll = true;
			this.panComments.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panComments.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.panComments.Location = new System.Drawing.Point(6, 6);
			this.panComments.Name = "panComments";
			this.panComments.Size = new System.Drawing.Size(612, 330);
			this.panComments.TabIndex = 0;
			this.panComments.WrapContents = false;
			// 
			// panNewComment
			// 
			this.panNewComment.Controls.Add(this.lblNewComment);
			this.panNewComment.Controls.Add(this.label8);
			this.panNewComment.Controls.Add(this.txtCommentTitle);
			this.panNewComment.Controls.Add(this.txtCommentText);
			this.panNewComment.Controls.Add(this.btnComment);
			this.panNewComment.Location = new System.Drawing.Point(6, 342);
			this.panNewComment.Name = "panNewComment";
			this.panNewComment.Size = new System.Drawing.Size(612, 148);
			this.panNewComment.TabIndex = 1;
			// 
			// lblNewComment
			// 
			this.lblNewComment.AutoSize = true;
			this.lblNewComment.Location = new System.Drawing.Point(0, 0);
			this.lblNewComment.Name = "lblNewComment";
			this.lblNewComment.TabIndex = 0;
			this.lblNewComment.Text = "New comment:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(0, 22);
			this.label8.Name = "label8";
			this.label8.TabIndex = 1;
			this.label8.Text = "Title:";
			// 
			// txtCommentTitle
			// 
			this.txtCommentTitle.Location = new System.Drawing.Point(50, 19);
			this.txtCommentTitle.Name = "txtCommentTitle";
			this.txtCommentTitle.Size = new System.Drawing.Size(400, 20);
			this.txtCommentTitle.TabIndex = 2;
			// 
			// txtCommentText
			// 
			this.txtCommentText.Multiline = true;
			this.txtCommentText.Location = new System.Drawing.Point(0, 45);
			this.txtCommentText.Name = "txtCommentText";
			this.txtCommentText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtCommentText.Size = new System.Drawing.Size(612, 70);
			this.txtCommentText.TabIndex = 3;
			// 
			// btnComment
			// 
			this.btnComment.Location = new System.Drawing.Point(512, 121);
			this.btnComment.Name = "btnComment";
			this.btnComment.Size = new System.Drawing.Size(100, 23);
			this.btnComment.TabIndex = 4;
			this.btnComment.Text = "&Post comment";
			this.btnComment.UseVisualStyleBackColor = true;
			this.btnComment.Click += new System.EventHandler(this.btnComment_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(555, 531);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(82, 23);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "&Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// LiteratureEntryView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(640, 560);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnClose);
			this.Name = "LiteratureEntryView";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Literature";
			this.tabControl1.ResumeLayout(false);
			this.tabDetails.ResumeLayout(false);
			this.tabDetails.PerformLayout();
			this.grpReview.ResumeLayout(false);
			this.grpReview.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRating)).EndInit();
			this.tabComments.ResumeLayout(false);
			this.panNewComment.ResumeLayout(false);
			this.panNewComment.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabDetails;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtTitle;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtAuthor;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cmbType;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtISBN;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtSource;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.DateTimePicker dateDate;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtSummary;
		private System.Windows.Forms.GroupBox grpReview;
		private System.Windows.Forms.Label lblReviewTitle;
		private System.Windows.Forms.TextBox txtReviewTitle;
		private System.Windows.Forms.Label lblRating;
		private System.Windows.Forms.NumericUpDown numRating;
		private System.Windows.Forms.Label lblReviewer;
		private System.Windows.Forms.TextBox txtReviewText;
		private System.Windows.Forms.Button btnSave;
		private TagControls.TagContainer tagContainer1;
		private System.Windows.Forms.TabPage tabComments;
		private System.Windows.Forms.FlowLayoutPanel panComments;
		private System.Windows.Forms.Panel panNewComment;
		private System.Windows.Forms.Label lblNewComment;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtCommentTitle;
		private System.Windows.Forms.TextBox txtCommentText;
		private System.Windows.Forms.Button btnComment;
		private System.Windows.Forms.Button btnClose;
	}
}
