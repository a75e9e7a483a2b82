namespace CommentControls
{
    partial class CommentControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panTop = new System.Windows.Forms.Panel();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.panBottom = new System.Windows.Forms.Panel();
            this.lnkDelete = new System.Windows.Forms.LinkLabel();
            this.lnkEdit = new System.Windows.Forms.LinkLabel();
            this.lnkReply = new System.Windows.Forms.LinkLabel();
            this.txtComment = new System.Windows.Forms.RichTextBox();
            this.panContainer = new System.Windows.Forms.Panel();
            this.panTop.SuspendLayout();
            this.panBottom.SuspendLayout();
            this.panContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panTop
            // 
            this.panTop.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panTop.Controls.Add(this.lblTime);
            this.panTop.Controls.Add(this.lblInfo);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(452, 13);
            this.panTop.TabIndex = 0;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTime.Location = new System.Drawing.Point(412, 0);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(40, 13);
            this.lblTime.TabIndex = 1;
            this.lblTime.Text = "lblTime";
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblInfo.Location = new System.Drawing.Point(0, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(35, 13);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "lblInfo";
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.lnkDelete);
            this.panBottom.Controls.Add(this.lnkEdit);
            this.panBottom.Controls.Add(this.lnkReply);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 148);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(452, 13);
            this.panBottom.TabIndex = 1;
            // 
            // lnkDelete
            // 
            this.lnkDelete.AutoSize = true;
            this.lnkDelete.Dock = System.Windows.Forms.DockStyle.Left;
            this.lnkDelete.Location = new System.Drawing.Point(90, 0);
            this.lnkDelete.Name = "lnkDelete";
            this.lnkDelete.Size = new System.Drawing.Size(103, 13);
            this.lnkDelete.TabIndex = 2;
            this.lnkDelete.TabStop = true;
            this.lnkDelete.Text = "Delete this comment";
            this.lnkDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDelete_LinkClicked);
            // 
            // lnkEdit
            // 
            this.lnkEdit.AutoSize = true;
            this.lnkEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.lnkEdit.Location = new System.Drawing.Point(0, 0);
            this.lnkEdit.Name = "lnkEdit";
            this.lnkEdit.Size = new System.Drawing.Size(90, 13);
            this.lnkEdit.TabIndex = 1;
            this.lnkEdit.TabStop = true;
            this.lnkEdit.Text = "Edit this comment";
            this.lnkEdit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkEdit_LinkClicked);
            // 
            // lnkReply
            // 
            this.lnkReply.AutoSize = true;
            this.lnkReply.Dock = System.Windows.Forms.DockStyle.Right;
            this.lnkReply.Location = new System.Drawing.Point(418, 0);
            this.lnkReply.Name = "lnkReply";
            this.lnkReply.Size = new System.Drawing.Size(34, 13);
            this.lnkReply.TabIndex = 0;
            this.lnkReply.TabStop = true;
            this.lnkReply.Text = "Reply";
            this.lnkReply.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkReply_LinkClicked);
            // 
            // txtComment
            // 
            this.txtComment.BackColor = System.Drawing.SystemColors.Window;
            this.txtComment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtComment.Location = new System.Drawing.Point(0, 0);
            this.txtComment.Name = "txtComment";
            this.txtComment.ReadOnly = true;
            this.txtComment.Size = new System.Drawing.Size(452, 161);
            this.txtComment.TabIndex = 2;
            this.txtComment.Text = "";
            // 
            // panContainer
            // 
            this.panContainer.Controls.Add(this.panBottom);
            this.panContainer.Controls.Add(this.panTop);
            this.panContainer.Controls.Add(this.txtComment);
            this.panContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panContainer.Location = new System.Drawing.Point(0, 0);
            this.panContainer.Name = "panContainer";
            this.panContainer.Size = new System.Drawing.Size(452, 161);
            this.panContainer.TabIndex = 4;
            // 
            // CommentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panContainer);
            this.Name = "CommentControl";
            this.Size = new System.Drawing.Size(452, 161);
            this.panTop.ResumeLayout(false);
            this.panTop.PerformLayout();
            this.panBottom.ResumeLayout(false);
            this.panBottom.PerformLayout();
            this.panContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
                

        #endregion

        private System.Windows.Forms.Panel panTop;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.LinkLabel lnkDelete;
        private System.Windows.Forms.LinkLabel lnkEdit;
        private System.Windows.Forms.LinkLabel lnkReply;
        private System.Windows.Forms.RichTextBox txtComment;
        private System.Windows.Forms.Panel panContainer;


    }
}
