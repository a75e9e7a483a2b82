namespace CommentControls
{
    partial class CommentsContainer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.VScrollBar vsMove;
        private System.Windows.Forms.Panel panContainer;
        private System.Windows.Forms.Panel panScroller;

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
            this.vsMove = new System.Windows.Forms.VScrollBar();
            this.panContainer = new System.Windows.Forms.Panel();
            this.panScroller = new System.Windows.Forms.Panel();
            this.panContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // vsMove
            // 
            this.vsMove.Dock = System.Windows.Forms.DockStyle.Right;
            this.vsMove.Location = new System.Drawing.Point(820, 0);
            this.vsMove.Name = "vsMove";
            this.vsMove.Size = new System.Drawing.Size(17, 443);
            this.vsMove.TabIndex = 0;
            // 
            // panContainer
            // 
            this.panContainer.Controls.Add(this.panScroller);
            this.panContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panContainer.Location = new System.Drawing.Point(0, 0);
            this.panContainer.Name = "panContainer";
            this.panContainer.Size = new System.Drawing.Size(820, 443);
            this.panContainer.TabIndex = 1;
            // 
            // panScroller
            // 
            this.panScroller.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panScroller.Location = new System.Drawing.Point(3, 3);
            this.panScroller.Name = "panScroller";
            this.panScroller.Size = new System.Drawing.Size(814, 275);
            this.panScroller.TabIndex = 0;
            // 
            // CommentsContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panContainer);
            this.Controls.Add(this.vsMove);
            this.Name = "CommentsContainer";
            this.Size = new System.Drawing.Size(837, 443);
            this.panContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public event CommentsContainerEventHandler CommentsChanged;
    }
}
