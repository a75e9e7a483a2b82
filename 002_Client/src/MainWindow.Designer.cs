namespace Client
{
	partial class MainWindow
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.DataGridView mainGridView;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ListView sidebarTree;

		private TagControls.TagCloud tagCloud1;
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
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("My Stuff", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Stuff", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("Recent Searches", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("My Projects", 5);
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("All Projects", 3);
			System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("My Literature", 4);
			System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("All Literature", 2);
			System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("All Users", 8);
			System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("All Tags", 7);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
			this.mainGridView = new System.Windows.Forms.DataGridView();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.showToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.sidebarTree = new System.Windows.Forms.ListView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.tagCloud1 = new TagControls.TagCloud();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.literaturToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.projectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripDropDownButton();
			this.projectToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.literatureToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
			this.cmdTagCloud = new System.Windows.Forms.ToolStripButton();
			this.cmdSearch = new System.Windows.Forms.ToolStripButton();
			this.searchBox = new System.Windows.Forms.ToolStripTextBox();
			((System.ComponentModel.ISupportInitialize)(this.mainGridView)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainGridView
			// 
			this.mainGridView.AllowUserToAddRows = false;
			this.mainGridView.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(242, 245, 250);
			this.mainGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.mainGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.mainGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
			this.mainGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this.mainGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.mainGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.mainGridView.ContextMenuStrip = this.contextMenuStrip1;
			this.mainGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainGridView.Location = new System.Drawing.Point(0, 0);
			this.mainGridView.Name = "mainGridView";
			this.mainGridView.RowHeadersVisible = false;
			this.mainGridView.RowTemplate.Height = 23;
			this.mainGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.mainGridView.ShowEditingIcon = false;
			this.mainGridView.Size = new System.Drawing.Size(610, 487);
			this.mainGridView.TabIndex = 0;
			this.mainGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.mainGridView_CellMouseDown);
			this.mainGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainGridView_KeyDown);
			this.mainGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.mainGridView_CellMouseDoubleClick);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showToolStripMenuItem,
            this.toolStripMenuItem3,
            this.editToolStripMenuItem,
            this.toolStripMenuItem2,
            this.deleteToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(167, 82);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// showToolStripMenuItem
			// 
			this.showToolStripMenuItem.Name = "showToolStripMenuItem";
			this.showToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
			this.showToolStripMenuItem.Text = "Show relevant...";
			this.showToolStripMenuItem.Click += new System.EventHandler(this.showToolStripMenuItem_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(163, 6);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
			this.editToolStripMenuItem.Text = "Edit...";
			this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(163, 6);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
			this.deleteToolStripMenuItem.Text = "Delete";
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deletePressed);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 52);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.sidebarTree);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.tagCloud1);
			this.splitContainer1.Panel2.Controls.Add(this.mainGridView);
			this.splitContainer1.Size = new System.Drawing.Size(763, 487);
			this.splitContainer1.SplitterDistance = 149;
			this.splitContainer1.TabIndex = 19;
			// 
			// sidebarTree
			// 
			this.sidebarTree.Dock = System.Windows.Forms.DockStyle.Fill;
			listViewGroup1.Header = "My Stuff";
			listViewGroup1.Name = "myStuffGroup";
			listViewGroup2.Header = "Stuff";
			listViewGroup2.Name = "stuffGroup";
			listViewGroup3.Header = "Recent Searches";
			listViewGroup3.Name = "searchesGroup";
			this.sidebarTree.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3});
			this.sidebarTree.HideSelection = false;
			listViewItem1.Group = listViewGroup1;
			listViewItem1.Tag = "MyProjects";
			listViewItem2.Group = listViewGroup2;
			listViewItem2.Tag = "AllProjects";
			listViewItem3.Group = listViewGroup1;
			listViewItem3.Tag = "MyLiterature";
			listViewItem4.Group = listViewGroup2;
			listViewItem4.Tag = "AllLiterature";
			listViewItem5.Group = listViewGroup2;
			listViewItem5.Tag = "AllUsers";
			listViewItem6.Group = listViewGroup2;
			listViewItem6.Tag = "AllTags";
			this.sidebarTree.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6});
			this.sidebarTree.Location = new System.Drawing.Point(0, 0);
			this.sidebarTree.MultiSelect = false;
			this.sidebarTree.Name = "sidebarTree";
			this.sidebarTree.Size = new System.Drawing.Size(149, 487);
			this.sidebarTree.SmallImageList = this.imageList1;
			this.sidebarTree.TabIndex = 0;
			this.sidebarTree.UseCompatibleStateImageBehavior = false;
			this.sidebarTree.View = System.Windows.Forms.View.SmallIcon;
			this.sidebarTree.SelectedIndexChanged += new System.EventHandler(this.sidebarTree_SelectedIndexChanged);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "project.bmp");
			this.imageList1.Images.SetKeyName(1, "literature.bmp");
			this.imageList1.Images.SetKeyName(2, "all-literature.png");
			this.imageList1.Images.SetKeyName(3, "all-projects.png");
			this.imageList1.Images.SetKeyName(4, "my-literature.png");
			this.imageList1.Images.SetKeyName(5, "my-projects.png");
			this.imageList1.Images.SetKeyName(6, "find.png");
			this.imageList1.Images.SetKeyName(7, "all-tags.png");
			this.imageList1.Images.SetKeyName(8, "all-users.png");
			// 
			// tagCloud1
			// 
			this.tagCloud1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tagCloud1.Location = new System.Drawing.Point(154, 0);
			this.tagCloud1.maxTagSize = 15F;
			this.tagCloud1.minTagSize = 5F;
			this.tagCloud1.Name = "tagCloud1";
			this.tagCloud1.SelectedTag = null;
			this.tagCloud1.ShowMyTagsOnly = false;
			this.tagCloud1.Size = new System.Drawing.Size(456, 234);
			this.tagCloud1.SortBy = TagControls.TagCloud.SortOrder.Alphabetical;
			this.tagCloud1.TabIndex = 1;
			this.tagCloud1.Tags = ((System.Collections.Generic.List<Shared.TagInfo>)(resources.GetObject("tagCloud1.Tags")));
			this.tagCloud1.Username = null;
			this.tagCloud1.Visible = false;
			this.tagCloud1.Leave += new System.EventHandler(this.tagCloud1_Leave);
			this.tagCloud1.TagSelected += new TagControls.TagCloudEventHandler(this.tagCloud1_TagSelected);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.toolStripMenuItem1,
            this.exitToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
			this.helpToolStripMenuItem.Text = "File";
			// 
			// newToolStripMenuItem
			// 
			this.newToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.literaturToolStripMenuItem,
            this.projectToolStripMenuItem});
			this.newToolStripMenuItem.Image = global::Client.Properties.Resources.create_new;
			this.newToolStripMenuItem.Name = "newToolStripMenuItem";
			this.newToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
			this.newToolStripMenuItem.Text = "New";
			// 
			// literaturToolStripMenuItem
			// 
			this.literaturToolStripMenuItem.Image = global::Client.Properties.Resources.literature;
			this.literaturToolStripMenuItem.Name = "literaturToolStripMenuItem";
			this.literaturToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.literaturToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
			this.literaturToolStripMenuItem.Text = "Literature";
			this.literaturToolStripMenuItem.Click += new System.EventHandler(this.literaturToolStripMenuItem_Click);
			// 
			// projectToolStripMenuItem
			// 
			this.projectToolStripMenuItem.Image = global::Client.Properties.Resources.project;
			this.projectToolStripMenuItem.Name = "projectToolStripMenuItem";
			this.projectToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.N)));
			this.projectToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
			this.projectToolStripMenuItem.Text = "Project";
			this.projectToolStripMenuItem.Click += new System.EventHandler(this.projectToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(118, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Image = global::Client.Properties.Resources.exit;
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
			this.exitToolStripMenuItem.Text = "Log out";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem1
			// 
			this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
			this.helpToolStripMenuItem1.Size = new System.Drawing.Size(60, 20);
			this.helpToolStripMenuItem1.Text = "About...";
			this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.helpToolStripMenuItem1});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(763, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// toolStrip2
			// 
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripSeparator2,
            this.toolStripSplitButton1,
            this.toolStripButton3,
            this.toolStripSeparator1,
            this.toolStripButton4,
            this.cmdTagCloud,
            this.cmdSearch,
            this.searchBox});
			this.toolStrip2.Location = new System.Drawing.Point(0, 24);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Size = new System.Drawing.Size(763, 25);
			this.toolStrip2.TabIndex = 1;
			this.toolStrip2.Text = "toolStrip2";
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.Image = global::Client.Properties.Resources.user;
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(69, 22);
			this.toolStripButton1.Text = "Profile...";
			this.toolStripButton1.Click += new System.EventHandler(this.profileToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripSplitButton1
			// 
			this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectToolStripMenuItem1,
            this.literatureToolStripMenuItem1});
			this.toolStripSplitButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton1.Image")));
			this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitButton1.Name = "toolStripSplitButton1";
			this.toolStripSplitButton1.Size = new System.Drawing.Size(69, 22);
			this.toolStripSplitButton1.Text = "New...";
			this.toolStripSplitButton1.ToolTipText = "Create a new item...";
			// 
			// projectToolStripMenuItem1
			// 
			this.projectToolStripMenuItem1.Image = global::Client.Properties.Resources.project;
			this.projectToolStripMenuItem1.Name = "projectToolStripMenuItem1";
			this.projectToolStripMenuItem1.Size = new System.Drawing.Size(132, 22);
			this.projectToolStripMenuItem1.Text = "Project";
			this.projectToolStripMenuItem1.Click += new System.EventHandler(this.projectToolStripMenuItem_Click);
			// 
			// literatureToolStripMenuItem1
			// 
			this.literatureToolStripMenuItem1.Image = global::Client.Properties.Resources.literature;
			this.literatureToolStripMenuItem1.Name = "literatureToolStripMenuItem1";
			this.literatureToolStripMenuItem1.Size = new System.Drawing.Size(132, 22);
			this.literatureToolStripMenuItem1.Text = "Literature";
			this.literatureToolStripMenuItem1.Click += new System.EventHandler(this.literaturToolStripMenuItem_Click);
			// 
			// toolStripButton3
			// 
			this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
			this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton3.Name = "toolStripButton3";
			this.toolStripButton3.Size = new System.Drawing.Size(57, 22);
			this.toolStripButton3.Text = "Edit...";
			this.toolStripButton3.ToolTipText = "Edit the currently selected item";
			this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton4
			// 
			this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
			this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton4.Name = "toolStripButton4";
			this.toolStripButton4.Size = new System.Drawing.Size(58, 22);
			this.toolStripButton4.Text = "Delete";
			this.toolStripButton4.ToolTipText = "Delete the currently selected item";
			this.toolStripButton4.Click += new System.EventHandler(this.deletePressed);
			// 
			// cmdTagCloud
			// 
			this.cmdTagCloud.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.cmdTagCloud.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdTagCloud.Image = ((System.Drawing.Image)(resources.GetObject("cmdTagCloud.Image")));
			this.cmdTagCloud.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdTagCloud.Name = "cmdTagCloud";
			this.cmdTagCloud.Size = new System.Drawing.Size(23, 22);
			this.cmdTagCloud.Text = "toolStripButton2";
			this.cmdTagCloud.ToolTipText = "Show the tag cloud";
			this.cmdTagCloud.Click += new System.EventHandler(this.cmdTagCloud_Click);
			// 
			// cmdSearch
			// 
			this.cmdSearch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.cmdSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdSearch.Image = ((System.Drawing.Image)(resources.GetObject("cmdSearch.Image")));
			this.cmdSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdSearch.Name = "cmdSearch";
			this.cmdSearch.Size = new System.Drawing.Size(23, 22);
			this.cmdSearch.Text = "Search";
			this.cmdSearch.ToolTipText = "Perform search";
			this.cmdSearch.Click += new System.EventHandler(this.Search);
			// 
			// searchBox
			// 
			this.searchBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.searchBox.Name = "searchBox";
			this.searchBox.Size = new System.Drawing.Size(150, 25);
			this.searchBox.Text = "Search...";
			this.searchBox.ToolTipText = resources.GetString("searchBox.ToolTipText");
			this.searchBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchBox_KeyDown);
			this.searchBox.Enter += new System.EventHandler(this.searhBox_Enter);
			this.searchBox.Leave += new System.EventHandler(this.searchBox_Leave);
			// 
			// MainWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(763, 541);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.toolStrip2);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainWindow";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Main Window";
			this.Shown += new System.EventHandler(this.MainWindow_Shown);
			((System.ComponentModel.ISupportInitialize)(this.mainGridView)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem literaturToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem projectToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolStrip toolStrip2;
		private System.Windows.Forms.ToolStripDropDownButton toolStripSplitButton1;
		private System.Windows.Forms.ToolStripMenuItem projectToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem literatureToolStripMenuItem1;
		private System.Windows.Forms.ToolStripButton toolStripButton3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolStripButton4;
		private System.Windows.Forms.ToolStripButton cmdTagCloud;
		private System.Windows.Forms.ToolStripButton cmdSearch;
		private System.Windows.Forms.ToolStripTextBox searchBox;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem showToolStripMenuItem;
		private enum GridFormats
		{
			Project,
			Literature,
			Search,
			User,
			Tag,
			None,
		}
		public enum SearchTypes {
			FreeText,
			ByTag,
			Relevance,
		}
	}
}
