namespace TagControls
{
    partial class TagCloud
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.panTop = new System.Windows.Forms.Panel();
            this.lnkWhatsThis = new System.Windows.Forms.LinkLabel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panBottom = new System.Windows.Forms.Panel();
            this.chkOnlyMine = new System.Windows.Forms.CheckBox();
            this.lblSortorder = new System.Windows.Forms.Label();
            this.chkAlphabetical = new System.Windows.Forms.RadioButton();
            this.chkBySize = new System.Windows.Forms.RadioButton();
            this.panCanvas = new System.Windows.Forms.Panel();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panTop.SuspendLayout();
            this.panBottom.SuspendLayout();
            this.panCanvas.SuspendLayout();
            this.SuspendLayout();
            // 
            // panTop
            // 
            this.panTop.Controls.Add(this.lnkWhatsThis);
            this.panTop.Controls.Add(this.lblTitle);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(454, 13);
            this.panTop.TabIndex = 0;
            // 
            // lnkWhatsThis
            // 
            this.lnkWhatsThis.AutoSize = true;
            this.lnkWhatsThis.Dock = System.Windows.Forms.DockStyle.Left;
            this.lnkWhatsThis.Location = new System.Drawing.Point(65, 0);
            this.lnkWhatsThis.Name = "lnkWhatsThis";
            this.lnkWhatsThis.Size = new System.Drawing.Size(13, 13);
            this.lnkWhatsThis.TabIndex = 1;
            this.lnkWhatsThis.TabStop = true;
            this.lnkWhatsThis.Text = "?";
            this.lnkWhatsThis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWhatsThis_LinkClicked);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(65, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Tag Cloud";
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.chkOnlyMine);
            this.panBottom.Controls.Add(this.lblSortorder);
            this.panBottom.Controls.Add(this.chkAlphabetical);
            this.panBottom.Controls.Add(this.chkBySize);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 214);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(454, 18);
            this.panBottom.TabIndex = 1;
            // 
            // chkOnlyMine
            // 
            this.chkOnlyMine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkOnlyMine.AutoSize = true;
            this.chkOnlyMine.Location = new System.Drawing.Point(5, 0);
            this.chkOnlyMine.Name = "chkOnlyMine";
            this.chkOnlyMine.Size = new System.Drawing.Size(114, 17);
            this.chkOnlyMine.TabIndex = 3;
            this.chkOnlyMine.Text = "Show only my tags";
            this.chkOnlyMine.UseVisualStyleBackColor = true;
            this.chkOnlyMine.CheckedChanged += new System.EventHandler(this.chkOnlyMine_CheckedChanged);
            // 
            // lblSortorder
            // 
            this.lblSortorder.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSortorder.AutoSize = true;
            this.lblSortorder.Location = new System.Drawing.Point(251, 2);
            this.lblSortorder.Name = "lblSortorder";
            this.lblSortorder.Size = new System.Drawing.Size(56, 13);
            this.lblSortorder.TabIndex = 2;
            this.lblSortorder.Text = "Sort order:";
            // 
            // chkAlphabetical
            // 
            this.chkAlphabetical.AutoSize = true;
            this.chkAlphabetical.Checked = true;
            this.chkAlphabetical.Dock = System.Windows.Forms.DockStyle.Right;
            this.chkAlphabetical.Location = new System.Drawing.Point(313, 0);
            this.chkAlphabetical.Name = "chkAlphabetical";
            this.chkAlphabetical.Size = new System.Drawing.Size(83, 18);
            this.chkAlphabetical.TabIndex = 1;
            this.chkAlphabetical.TabStop = true;
            this.chkAlphabetical.Text = "Alphabetical";
            this.chkAlphabetical.UseVisualStyleBackColor = true;
            this.chkAlphabetical.CheckedChanged += new System.EventHandler(this.chkAlphabetical_CheckedChanged);
            // 
            // chkBySize
            // 
            this.chkBySize.AutoSize = true;
            this.chkBySize.Dock = System.Windows.Forms.DockStyle.Right;
            this.chkBySize.Location = new System.Drawing.Point(396, 0);
            this.chkBySize.Name = "chkBySize";
            this.chkBySize.Size = new System.Drawing.Size(58, 18);
            this.chkBySize.TabIndex = 0;
            this.chkBySize.Text = "By size";
            this.chkBySize.UseVisualStyleBackColor = true;
            // 
            // panCanvas
            // 
            this.panCanvas.Controls.Add(this.flowLayoutPanel);
            this.panCanvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panCanvas.Location = new System.Drawing.Point(0, 13);
            this.panCanvas.Name = "panCanvas";
            this.panCanvas.Size = new System.Drawing.Size(454, 201);
            this.panCanvas.TabIndex = 2;
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(454, 201);
            this.flowLayoutPanel.TabIndex = 0;
            // 
            // TagCloud
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panCanvas);
            this.Controls.Add(this.panBottom);
            this.Controls.Add(this.panTop);
            this.Name = "TagCloud";
            this.Size = new System.Drawing.Size(454, 232);
            this.panTop.ResumeLayout(false);
            this.panTop.PerformLayout();
            this.panBottom.ResumeLayout(false);
            this.panBottom.PerformLayout();
            this.panCanvas.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panTop;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.LinkLabel lnkWhatsThis;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.Label lblSortorder;
        private System.Windows.Forms.RadioButton chkAlphabetical;
        private System.Windows.Forms.RadioButton chkBySize;
        private System.Windows.Forms.CheckBox chkOnlyMine;
        private System.Windows.Forms.Panel panCanvas;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
    }
}
