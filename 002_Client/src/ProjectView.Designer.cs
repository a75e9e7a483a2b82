namespace Client
{
	partial class ProjectView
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectView));
			this.btnClose = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.lnkSubmit = new System.Windows.Forms.LinkLabel();
			this.tagContainer1 = new TagControls.TagContainer();
			this.label10 = new System.Windows.Forms.Label();
			this.txtPISynopsis = new System.Windows.Forms.TextBox();
			this.datePIStartDate = new System.Windows.Forms.DateTimePicker();
			this.txtPITitle = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtPIDepartment = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtPISubject = new System.Windows.Forms.TextBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.dgvMembers = new System.Windows.Forms.DataGridView();
			this.contextPeople = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.panLayout = new System.Windows.Forms.Panel();
			this.btnAddMember = new System.Windows.Forms.Button();
			this.btnRemoveMember = new System.Windows.Forms.Button();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.panInfoLiterature = new System.Windows.Forms.Panel();
			this.txtInfoLiterature = new System.Windows.Forms.TextBox();
			this.lblInfoLiterature = new System.Windows.Forms.Label();
			this.dgvLiterature = new System.Windows.Forms.DataGridView();
			this.panel7 = new System.Windows.Forms.Panel();
			this.btnReview = new System.Windows.Forms.Button();
			this.btnRemoveSelectedBib = new System.Windows.Forms.Button();
			this.btnExportBibliography = new System.Windows.Forms.Button();
			this.btnAddReference = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmExportBibliography = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tableLayoutPanel1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvMembers)).BeginInit();
			this.panLayout.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.panInfoLiterature.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvLiterature)).BeginInit();
			this.panel7.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
			this.btnClose.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnClose.Location = new System.Drawing.Point(536, 4);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(82, 23);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "&Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSave.Enabled = false;
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnSave.Location = new System.Drawing.Point(69, 418);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(112, 23);
			this.btnSave.TabIndex = 7;
			this.btnSave.Text = "&Save details";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(25);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(621, 509);
			this.tableLayoutPanel1.TabIndex = 21;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.HotTrack = true;
			this.tabControl1.Location = new System.Drawing.Point(3, 3);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(615, 473);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
			this.tabControl1.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Deselecting);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.btnSave);
			this.tabPage1.Controls.Add(this.lnkSubmit);
			this.tabPage1.Controls.Add(this.tagContainer1);
			this.tabPage1.Controls.Add(this.label10);
			this.tabPage1.Controls.Add(this.txtPISynopsis);
			this.tabPage1.Controls.Add(this.datePIStartDate);
			this.tabPage1.Controls.Add(this.txtPITitle);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.txtPIDepartment);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.txtPISubject);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(607, 447);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Project information";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// lnkSubmit
			// 
			this.lnkSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lnkSubmit.AutoSize = true;
			this.lnkSubmit.Location = new System.Drawing.Point(311, 110);
			this.lnkSubmit.Name = "lnkSubmit";
			this.lnkSubmit.Size = new System.Drawing.Size(88, 13);
			this.lnkSubmit.TabIndex = 4;
			this.lnkSubmit.TabStop = true;
			this.lnkSubmit.Text = "Submit project...";
			this.toolTip1.SetToolTip(this.lnkSubmit, resources.GetString("lnkSubmit.ToolTip"));
			this.lnkSubmit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSubmit_LinkClicked);
			// 
			// tagContainer1
			// 
			this.tagContainer1.AddedTag = ((Shared.TagInfo)(resources.GetObject("tagContainer1.AddedTag")));
			this.tagContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
			this.tagContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tagContainer1.ID = 0;
			this.tagContainer1.Location = new System.Drawing.Point(400, 6);
			this.tagContainer1.Name = "tagContainer1";
			this.tagContainer1.RemovedTag = ((Shared.TagInfo)(resources.GetObject("tagContainer1.RemovedTag")));
			this.tagContainer1.Size = new System.Drawing.Size(201, 435);
			this.tagContainer1.TabIndex = 6;
			this.tagContainer1.Tags = ((System.Collections.Generic.List<Shared.TagInfo>)(resources.GetObject("tagContainer1.Tags")));
			this.tagContainer1.Username = null;
			this.tagContainer1.TagAdded += new TagControls.TagContainerEventHandler(this.tagContainer1_TagAdded);
			this.tagContainer1.TagRemoved += new TagControls.TagContainerEventHandler(this.tagContainer1_TagRemoved);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(14, 144);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(53, 13);
			this.label10.TabIndex = 17;
			this.label10.Text = "Synopsis:";
			// 
			// txtPISynopsis
			// 
			this.txtPISynopsis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtPISynopsis.Location = new System.Drawing.Point(69, 141);
			this.txtPISynopsis.Multiline = true;
			this.txtPISynopsis.Name = "txtPISynopsis";
			this.txtPISynopsis.Size = new System.Drawing.Size(325, 271);
			this.txtPISynopsis.TabIndex = 5;
			this.txtPISynopsis.TextChanged += new System.EventHandler(this.setDirty);
			// 
			// datePIStartDate
			// 
			this.datePIStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.datePIStartDate.Location = new System.Drawing.Point(69, 106);
			this.datePIStartDate.Name = "datePIStartDate";
			this.datePIStartDate.Size = new System.Drawing.Size(236, 21);
			this.datePIStartDate.TabIndex = 3;
			this.datePIStartDate.ValueChanged += new System.EventHandler(this.setDirty);
			// 
			// txtPITitle
			// 
			this.txtPITitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtPITitle.Location = new System.Drawing.Point(69, 6);
			this.txtPITitle.Name = "txtPITitle";
			this.txtPITitle.Size = new System.Drawing.Size(325, 21);
			this.txtPITitle.TabIndex = 0;
			this.txtPITitle.TextChanged += new System.EventHandler(this.setDirty);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(-1, 75);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(68, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Department:";
			// 
			// txtPIDepartment
			// 
			this.txtPIDepartment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtPIDepartment.Location = new System.Drawing.Point(69, 72);
			this.txtPIDepartment.Name = "txtPIDepartment";
			this.txtPIDepartment.Size = new System.Drawing.Size(325, 21);
			this.txtPIDepartment.TabIndex = 2;
			this.txtPIDepartment.TextChanged += new System.EventHandler(this.setDirty);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(20, 42);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(47, 13);
			this.label3.TabIndex = 5;
			this.label3.Text = "Subject:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(10, 110);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(60, 13);
			this.label5.TabIndex = 9;
			this.label5.Text = "Start date:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(33, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(31, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Title:";
			// 
			// txtPISubject
			// 
			this.txtPISubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtPISubject.Location = new System.Drawing.Point(69, 39);
			this.txtPISubject.Name = "txtPISubject";
			this.txtPISubject.Size = new System.Drawing.Size(325, 21);
			this.txtPISubject.TabIndex = 1;
			this.txtPISubject.TextChanged += new System.EventHandler(this.setDirty);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.dgvMembers);
			this.tabPage3.Controls.Add(this.panLayout);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(607, 447);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "People";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// dgvMembers
			// 
			this.dgvMembers.AllowUserToAddRows = false;
			this.dgvMembers.AllowUserToDeleteRows = false;
			this.dgvMembers.AllowUserToResizeColumns = false;
			this.dgvMembers.AllowUserToResizeRows = false;
			this.dgvMembers.BackgroundColor = System.Drawing.Color.White;
			this.dgvMembers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMembers.ContextMenuStrip = this.contextPeople;
			this.dgvMembers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvMembers.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvMembers.Location = new System.Drawing.Point(0, 0);
			this.dgvMembers.Name = "dgvMembers";
			this.dgvMembers.ReadOnly = true;
			this.dgvMembers.RowHeadersVisible = false;
			this.dgvMembers.RowTemplate.Height = 23;
			this.dgvMembers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvMembers.Size = new System.Drawing.Size(607, 417);
			this.dgvMembers.TabIndex = 1;
			this.dgvMembers.SelectionChanged += new System.EventHandler(this.dgvMembers_SelectionChanged);
			// 
			// contextPeople
			// 
			this.contextPeople.Name = "contextPeople";
			this.contextPeople.Size = new System.Drawing.Size(153, 26);
			this.contextPeople.Opening += new System.ComponentModel.CancelEventHandler(this.contextPeople_Opening);
			// 
			// panLayout
			// 
			this.panLayout.Controls.Add(this.btnAddMember);
			this.panLayout.Controls.Add(this.btnRemoveMember);
			this.panLayout.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panLayout.Location = new System.Drawing.Point(0, 417);
			this.panLayout.Margin = new System.Windows.Forms.Padding(0);
			this.panLayout.Name = "panLayout";
			this.panLayout.Size = new System.Drawing.Size(607, 30);
			this.panLayout.TabIndex = 0;
			// 
			// btnAddMember
			// 
			this.btnAddMember.Location = new System.Drawing.Point(3, 4);
			this.btnAddMember.Name = "btnAddMember";
			this.btnAddMember.Size = new System.Drawing.Size(108, 23);
			this.btnAddMember.TabIndex = 0;
			this.btnAddMember.Text = "Add member...";
			this.btnAddMember.UseVisualStyleBackColor = true;
			this.btnAddMember.Click += new System.EventHandler(this.btnAddMember_Click);
			// 
			// btnRemoveMember
			// 
			this.btnRemoveMember.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRemoveMember.AutoSize = true;
			this.btnRemoveMember.Enabled = false;
			this.btnRemoveMember.Location = new System.Drawing.Point(408, 4);
			this.btnRemoveMember.Name = "btnRemoveMember";
			this.btnRemoveMember.Size = new System.Drawing.Size(194, 23);
			this.btnRemoveMember.TabIndex = 1;
			this.btnRemoveMember.Text = "Remove selected member";
			this.btnRemoveMember.UseVisualStyleBackColor = true;
			this.btnRemoveMember.Click += new System.EventHandler(this.btnRemoveMember_Click);
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.panInfoLiterature);
			this.tabPage4.Controls.Add(this.dgvLiterature);
			this.tabPage4.Controls.Add(this.panel7);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(607, 447);
			this.tabPage4.TabIndex = 5;
			this.tabPage4.Text = "Literature";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// panInfoLiterature
			// 
			this.panInfoLiterature.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panInfoLiterature.BackColor = System.Drawing.SystemColors.Info;
			this.panInfoLiterature.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panInfoLiterature.Controls.Add(this.txtInfoLiterature);
			this.panInfoLiterature.Controls.Add(this.lblInfoLiterature);
			this.panInfoLiterature.ForeColor = System.Drawing.SystemColors.InfoText;
			this.panInfoLiterature.Location = new System.Drawing.Point(131, 80);
			this.panInfoLiterature.Name = "panInfoLiterature";
			this.panInfoLiterature.Size = new System.Drawing.Size(344, 174);
			this.panInfoLiterature.TabIndex = 3;
			// 
			// txtInfoLiterature
			// 
			this.txtInfoLiterature.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtInfoLiterature.BackColor = System.Drawing.SystemColors.Info;
			this.txtInfoLiterature.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtInfoLiterature.ForeColor = System.Drawing.SystemColors.InfoText;
			this.txtInfoLiterature.Location = new System.Drawing.Point(3, 22);
			this.txtInfoLiterature.Multiline = true;
			this.txtInfoLiterature.Name = "txtInfoLiterature";
			this.txtInfoLiterature.Size = new System.Drawing.Size(336, 147);
			this.txtInfoLiterature.TabIndex = 1;
			this.txtInfoLiterature.Text = resources.GetString("txtInfoLiterature.Text");
			// 
			// lblInfoLiterature
			// 
			this.lblInfoLiterature.AutoSize = true;
			this.lblInfoLiterature.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblInfoLiterature.Location = new System.Drawing.Point(0, 0);
			this.lblInfoLiterature.Name = "lblInfoLiterature";
			this.lblInfoLiterature.Size = new System.Drawing.Size(208, 17);
			this.lblInfoLiterature.TabIndex = 0;
			this.lblInfoLiterature.Text = "Project Associated Literature";
			// 
			// dgvLiterature
			// 
			this.dgvLiterature.AllowUserToAddRows = false;
			this.dgvLiterature.AllowUserToDeleteRows = false;
			this.dgvLiterature.AllowUserToResizeRows = false;
			this.dgvLiterature.BackgroundColor = System.Drawing.Color.White;
			this.dgvLiterature.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvLiterature.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvLiterature.Location = new System.Drawing.Point(0, 0);
			this.dgvLiterature.Name = "dgvLiterature";
			this.dgvLiterature.ReadOnly = true;
			this.dgvLiterature.RowHeadersVisible = false;
			this.dgvLiterature.RowTemplate.Height = 23;
			this.dgvLiterature.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvLiterature.Size = new System.Drawing.Size(607, 417);
			this.dgvLiterature.TabIndex = 0;
			this.dgvLiterature.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvLiterature_CellMouseDoubleClick);
			this.dgvLiterature.SelectionChanged += new System.EventHandler(this.dgvLiterature_SelectionChanged);
			this.dgvLiterature.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLiterature_CellContentClick);
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.btnReview);
			this.panel7.Controls.Add(this.btnRemoveSelectedBib);
			this.panel7.Controls.Add(this.btnExportBibliography);
			this.panel7.Controls.Add(this.btnAddReference);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel7.Location = new System.Drawing.Point(0, 417);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(607, 30);
			this.panel7.TabIndex = 1;
			// 
			// btnReview
			// 
			this.btnReview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnReview.Image = ((System.Drawing.Image)(resources.GetObject("btnReview.Image")));
			this.btnReview.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnReview.Location = new System.Drawing.Point(131, 4);
			this.btnReview.Name = "btnReview";
			this.btnReview.Size = new System.Drawing.Size(108, 23);
			this.btnReview.TabIndex = 1;
			this.btnReview.Text = "Add review";
			this.btnReview.UseVisualStyleBackColor = true;
			this.btnReview.Click += new System.EventHandler(this.btnReview_Click);
			// 
			// btnRemoveSelectedBib
			// 
			this.btnRemoveSelectedBib.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRemoveSelectedBib.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveSelectedBib.Image")));
			this.btnRemoveSelectedBib.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnRemoveSelectedBib.Location = new System.Drawing.Point(490, 4);
			this.btnRemoveSelectedBib.Name = "btnRemoveSelectedBib";
			this.btnRemoveSelectedBib.Size = new System.Drawing.Size(117, 23);
			this.btnRemoveSelectedBib.TabIndex = 3;
			this.btnRemoveSelectedBib.Text = "    Remove selected";
			this.btnRemoveSelectedBib.UseVisualStyleBackColor = true;
			this.btnRemoveSelectedBib.Click += new System.EventHandler(this.btnRemoveSelectedBib_Click);
			// 
			// btnExportBibliography
			// 
			this.btnExportBibliography.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExportBibliography.Image = ((System.Drawing.Image)(resources.GetObject("btnExportBibliography.Image")));
			this.btnExportBibliography.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnExportBibliography.Location = new System.Drawing.Point(316, 4);
			this.btnExportBibliography.Name = "btnExportBibliography";
			this.btnExportBibliography.Size = new System.Drawing.Size(108, 23);
			this.btnExportBibliography.TabIndex = 2;
			this.btnExportBibliography.Text = "Export To File";
			this.btnExportBibliography.UseVisualStyleBackColor = true;
			this.btnExportBibliography.Click += new System.EventHandler(this.btnExportBibliography_Click);
			// 
			// btnAddReference
			// 
			this.btnAddReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAddReference.Image = ((System.Drawing.Image)(resources.GetObject("btnAddReference.Image")));
			this.btnAddReference.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnAddReference.Location = new System.Drawing.Point(3, 4);
			this.btnAddReference.Name = "btnAddReference";
			this.btnAddReference.Size = new System.Drawing.Size(122, 23);
			this.btnAddReference.TabIndex = 0;
			this.btnAddReference.Text = "    Add Reference";
			this.btnAddReference.UseVisualStyleBackColor = true;
			this.btnAddReference.Click += new System.EventHandler(this.btnAddReference_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 479);
			this.panel1.Margin = new System.Windows.Forms.Padding(0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(621, 30);
			this.panel1.TabIndex = 22;
			// 
			// cmExportBibliography
			// 
			this.cmExportBibliography.Name = "cmExportBibliography";
			this.cmExportBibliography.Size = new System.Drawing.Size(61, 4);
			// 
			// ProjectView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(621, 509);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ProjectView";
			this.Text = "Project";
			this.Shown += new System.EventHandler(this.ProjectView_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProjectView_FormClosing);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvMembers)).EndInit();
			this.panLayout.ResumeLayout(false);
			this.panLayout.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.panInfoLiterature.ResumeLayout(false);
			this.panInfoLiterature.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvLiterature)).EndInit();
			this.panel7.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private TagControls.TagContainer tagContainer1;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtPISynopsis;
		private System.Windows.Forms.DateTimePicker datePIStartDate;
		private System.Windows.Forms.TextBox txtPITitle;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtPIDepartment;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtPISubject;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.DataGridView dgvLiterature;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panLayout;
		private System.Windows.Forms.Button btnAddMember;
		private System.Windows.Forms.Button btnRemoveMember;
		private System.Windows.Forms.DataGridView dgvMembers;
		private System.Windows.Forms.LinkLabel lnkSubmit;
		private System.Windows.Forms.Button btnAddReference;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ContextMenuStrip cmExportBibliography;
		private System.Windows.Forms.Button btnRemoveSelectedBib;
		private System.Windows.Forms.Button btnExportBibliography;
		private System.Windows.Forms.Panel panInfoLiterature;
		private System.Windows.Forms.TextBox txtInfoLiterature;
		private System.Windows.Forms.Label lblInfoLiterature;
		private System.Windows.Forms.Button btnReview;
		private System.Windows.Forms.ContextMenuStrip contextPeople;
	}
}
