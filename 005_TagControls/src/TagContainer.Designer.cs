namespace TagControls
{
    partial class TagContainer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TagContainer));
            this.panContainer = new System.Windows.Forms.Panel();
            this.txtFirstHelp = new System.Windows.Forms.TextBox();
            this.panNewTag = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.txtNewTag = new System.Windows.Forms.TextBox();
            this.panTitleTwo = new System.Windows.Forms.Panel();
            this.lblTitleTwo = new System.Windows.Forms.Label();
            this.panTitleOne = new System.Windows.Forms.Panel();
            this.lblTitleOne = new System.Windows.Forms.Label();
            this.linShowAllTags = new System.Windows.Forms.LinkLabel();
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.panContainer.SuspendLayout();
            this.panNewTag.SuspendLayout();
            this.panTitleTwo.SuspendLayout();
            this.panTitleOne.SuspendLayout();
            this.SuspendLayout();
            // 
            // panContainer
            // 
            this.panContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panContainer.Controls.Add(this.txtFirstHelp);
            this.panContainer.Controls.Add(this.panNewTag);
            this.panContainer.Controls.Add(this.panTitleOne);
            this.panContainer.Location = new System.Drawing.Point(0, 0);
            this.panContainer.Name = "panContainer";
            this.panContainer.Size = new System.Drawing.Size(195, 4000);
            this.panContainer.TabIndex = 0;
            // 
            // txtFirstHelp
            // 
            this.txtFirstHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFirstHelp.BackColor = System.Drawing.SystemColors.Info;
            this.txtFirstHelp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFirstHelp.Enabled = false;
            this.txtFirstHelp.ForeColor = System.Drawing.SystemColors.InfoText;
            this.txtFirstHelp.Location = new System.Drawing.Point(3, 23);
            this.txtFirstHelp.Multiline = true;
            this.txtFirstHelp.Name = "txtFirstHelp";
            this.txtFirstHelp.ReadOnly = true;
            this.txtFirstHelp.Size = new System.Drawing.Size(189, 95);
            this.txtFirstHelp.TabIndex = 3;
            this.txtFirstHelp.Text = resources.GetString("txtFirstHelp.Text");
            // 
            // panNewTag
            // 
            this.panNewTag.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panNewTag.Controls.Add(this.button1);
            this.panNewTag.Controls.Add(this.txtNewTag);
            this.panNewTag.Controls.Add(this.panTitleTwo);
            this.panNewTag.Location = new System.Drawing.Point(3, 124);
            this.panNewTag.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panNewTag.Name = "panNewTag";
            this.panNewTag.Size = new System.Drawing.Size(189, 37);
            this.panNewTag.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(169, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(20, 20);
            this.button1.TabIndex = 1;
            this.button1.Text = "+";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // txtNewTag
            // 
            this.txtNewTag.ForeColor = System.Drawing.SystemColors.GrayText;
            this.txtNewTag.Location = new System.Drawing.Point(0, 0);
            this.txtNewTag.Name = "txtNewTag";
            this.txtNewTag.Size = new System.Drawing.Size(163, 20);
            this.txtNewTag.TabIndex = 0;
            this.txtNewTag.Text = "(click here to create a new tag)";
            this.txtNewTag.Enter += new System.EventHandler(this.txtNewTag_Enter);
            this.txtNewTag.Leave += new System.EventHandler(this.txtNewTag_Leave);
            this.txtNewTag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNewTag_KeyDown);
            // 
            // panTitleTwo
            // 
            this.panTitleTwo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panTitleTwo.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panTitleTwo.Controls.Add(this.lblTitleTwo);
            this.panTitleTwo.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panTitleTwo.Location = new System.Drawing.Point(0, 23);
            this.panTitleTwo.Name = "panTitleTwo";
            this.panTitleTwo.Size = new System.Drawing.Size(189, 14);
            this.panTitleTwo.TabIndex = 1;
            // 
            // lblTitleTwo
            // 
            this.lblTitleTwo.AutoSize = true;
            this.lblTitleTwo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTitleTwo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleTwo.Location = new System.Drawing.Point(0, 0);
            this.lblTitleTwo.Name = "lblTitleTwo";
            this.lblTitleTwo.Size = new System.Drawing.Size(70, 13);
            this.lblTitleTwo.TabIndex = 0;
            this.lblTitleTwo.Text = "Other tags:";
            // 
            // panTitleOne
            // 
            this.panTitleOne.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panTitleOne.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panTitleOne.Controls.Add(this.lblTitleOne);
            this.panTitleOne.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panTitleOne.Location = new System.Drawing.Point(3, 3);
            this.panTitleOne.Name = "panTitleOne";
            this.panTitleOne.Size = new System.Drawing.Size(189, 14);
            this.panTitleOne.TabIndex = 1;
            // 
            // lblTitleOne
            // 
            this.lblTitleOne.AutoSize = true;
            this.lblTitleOne.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTitleOne.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleOne.Location = new System.Drawing.Point(0, 0);
            this.lblTitleOne.Name = "lblTitleOne";
            this.lblTitleOne.Size = new System.Drawing.Size(55, 13);
            this.lblTitleOne.TabIndex = 0;
            this.lblTitleOne.Text = "My tags:";
            // 
            // linShowAllTags
            // 
            this.linShowAllTags.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linShowAllTags.AutoSize = true;
            this.linShowAllTags.Location = new System.Drawing.Point(215, 401);
            this.linShowAllTags.Name = "linShowAllTags";
            this.linShowAllTags.Size = new System.Drawing.Size(70, 13);
            this.linShowAllTags.TabIndex = 2;
            this.linShowAllTags.TabStop = true;
            this.linShowAllTags.Text = "Show all tags";
            this.linShowAllTags.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linShowAllTags_LinkClicked);
            // 
            // vScrollBar
            // 
            this.vScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar.Enabled = false;
            this.vScrollBar.LargeChange = 1;
            this.vScrollBar.Location = new System.Drawing.Point(195, 0);
            this.vScrollBar.Maximum = 0;
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(17, 437);
            this.vScrollBar.TabIndex = 1;
            this.vScrollBar.MouseCaptureChanged += new System.EventHandler(this.vScrollBar_MouseCaptureChanged);
            this.vScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_Scroll);
            // 
            // TagContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linShowAllTags);
            this.Controls.Add(this.vScrollBar);
            this.Controls.Add(this.panContainer);
            this.Name = "TagContainer";
            this.Size = new System.Drawing.Size(212, 437);
            this.panContainer.ResumeLayout(false);
            this.panContainer.PerformLayout();
            this.panNewTag.ResumeLayout(false);
            this.panNewTag.PerformLayout();
            this.panTitleTwo.ResumeLayout(false);
            this.panTitleTwo.PerformLayout();
            this.panTitleOne.ResumeLayout(false);
            this.panTitleOne.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panContainer;
        private System.Windows.Forms.Panel panTitleOne;
        private System.Windows.Forms.Label lblTitleOne;
        private System.Windows.Forms.Panel panTitleTwo;
        private System.Windows.Forms.Label lblTitleTwo;
        private System.Windows.Forms.Panel panNewTag;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtNewTag;
        private System.Windows.Forms.TextBox txtFirstHelp;
        private System.Windows.Forms.LinkLabel linShowAllTags;
        private System.Windows.Forms.VScrollBar vScrollBar;

        public event TagContainerEventHandler TagAdded;
        public event TagContainerEventHandler TagRemoved;
       
    }
}
