/*
 * Edits one project through an IAccessHandler, which serves every read and write, while the
 * partial Designer half builds the three tabs and wires their events. One constructor starts a
 * blank project that stays local until Save succeeds; the other loads an existing project and uses
 * the current user's role to hide, disable or lock controls. The People and Literature grids are
 * rebuilt from the server each time their tab is selected. A new project must be saved before the
 * first tab can be left, so the other tabs always have a project id. Field edits raise a dirty
 * flag that Save clears and that FormClosing checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Shared;
using TagControls;
using System.IO;
using CommentControls;

namespace Client
{
	public partial class ProjectView : Form
	{
		/// <summary>
		/// Set once by each constructor; every server call in this form goes through it.
		/// </summary>
		private IAccessHandler accessHandler;
		
		/// <summary>
		/// The last state known to the server; Save swaps in a new object only when the server
		/// answers OK.
		/// </summary>
		private ProjectInfo projectinfo;
		/// <summary>
		/// The tag handlers read the project id through this property, so replacing it from outside
		/// also changes which project tags are written to.
		/// </summary>
		public ProjectInfo Projectinfo
		{
			get { return projectinfo; }
			set { projectinfo = value; }
		}
		
		/// <summary>
		/// True once the project exists on the server: false from the blank-project constructor
		/// until the first successful Save, true from the start when an existing project is passed
		/// in.
		/// </summary>
		private bool created;
		public bool Saved
		{
			get { return created; }
		}
		
		/// <summary>
		/// Set by setDirty on any field change and cleared by a successful Save; FormClosing asks
		/// about unsaved changes only while it is true.
		/// </summary>
		private bool dirty;
		
		/// <summary>
		/// Stays at its default when the user has no role in the project; the checks below treat an
		/// empty UserName as having no role.
		/// </summary>
		private RoleInfo currentRole;
		
		#region Constructors
		/// <summary>
		/// Opens an unsaved project: tags and submitting stay disabled because there is no project
		/// id yet, and the Save button doubles as the create button.
		/// </summary>
		public ProjectView(IAccessHandler accessHandler)
		{
			this.accessHandler = accessHandler;
			created = false;
			// Must run before any control is touched, since it creates them.
			InitializeComponent();
			
			this.tagContainer1.Enabled = false;
			this.btnSave.Text = "Create project";
			this.lnkSubmit.Enabled = false;
			
			// ProjectView_Shown focuses the title box again once the window is on screen.
			txtPITitle.Focus();
		}
		
		/// <summary>
		/// Opens an existing project, fills the fields, then narrows the controls to what the
		/// user's role allows.
		/// </summary>
		public ProjectView(IAccessHandler accessHandler, ProjectInfo projectinfo)
		{
			this.accessHandler = accessHandler;
			this.projectinfo = projectinfo;
			created = true;
			
			InitializeComponent();
			
			// Each of these assignments fires setDirty through the TextChanged and ValueChanged
			// events wired in the Designer.
			txtPITitle.Text = projectinfo.Title;
			txtPISubject.Text = projectinfo.subject;
			txtPIDepartment.Text = projectinfo.department;
			datePIStartDate.Value = projectinfo.startDate;
			txtPISynopsis.Text = projectinfo.synopsis;

			// Reset here because loading the fields above marked the form dirty.
			dirty = false;
			
			UpdateTagContainer(); //Update the TagContainer with the project's tags
			// Locks the editing controls when the project is already submitted; the role checks
			// below can restrict further but never re-enable them.
			theDisAndEnabler(projectinfo.submitted);
			
			txtPITitle.Focus();
			
			// The last entry whose UserName equals WhoAmI becomes the current role; with no match
			// currentRole keeps its default.
			RoleInfo[] Roles = accessHandler.GetRoles(this.projectinfo.id);
			
			foreach(RoleInfo role in Roles)
			{
				if(accessHandler.WhoAmI == role.UserName)
				{
					currentRole = role;
				}
			}
			// Anyone but the creator loses submitting and the member buttons; collapsing panLayout
			// to height 0 lets the docked members grid take the freed space.
			if(string.IsNullOrEmpty(currentRole.UserName) || currentRole.Type != RoleType.Creator)
			{
				lnkSubmit.Enabled = false;
				btnAddMember.Visible = btnRemoveMember.Visible = false;
				panLayout.Height = 0;
				// Reached by supervisors and users without a role: every field becomes read-only
				// and Save is hidden.
				if(string.IsNullOrEmpty(currentRole.UserName) || currentRole.Type != RoleType.Member)
				{
					txtPITitle.ReadOnly = true;
					txtPISubject.ReadOnly = true;
					txtPIDepartment.ReadOnly = true;
					datePIStartDate.Enabled = false;
					txtPISynopsis.ReadOnly = true;
					btnSave.Hide();
					// 29 pixels lets the synopsis box stretch down over the space the hidden Save
					// button left.
					txtPISynopsis.Height += 29;
					
					btnAddReference.Enabled = false;
					btnReview.Enabled = false;
				}
			}
			// Supervisors reuse the add button for suggestions; enabling it undoes the disable
			// above, and btnAddReference_Click branches on the same role.
			if(currentRole.Type == RoleType.Supervisor)
			{
				this.btnAddReference.Image = null;
				this.btnAddReference.Text = "    Add Suggestion";
				btnAddReference.Enabled = true;
				btnAddReference.Image = Client.Properties.Resources.suggestion;
			}
			// Supervisors and users without a role can neither remove entries nor add reviews.
			if(currentRole.Type == RoleType.Supervisor || string.IsNullOrEmpty(currentRole.UserName))
			{
				btnRemoveSelectedBib.Hide();
				btnReview.Hide();
			}
		}
		#endregion
		#region TabControl stuff
		/// <summary>
		/// Only the People and Literature tabs refresh, and they do so on every selection, so
		/// changes made by others appear when a tab is revisited.
		/// </summary>
		private void tabControl1_Selected(object sender, TabControlEventArgs e)
		{
			if(tabControl1.SelectedTab == tabPage3)
			{
				UpdateRoleTable();
			}
			else if(tabControl1.SelectedTab == tabPage4)
			{
				UpdateReferenceTable();
			}
		}
		
		/// <summary>
		/// Leaving the first tab with a never-saved project forces a Save; if validation or the
		/// server fails, the tab switch is cancelled and the user stays put.
		/// </summary>
		private void tabControl1_Deselecting(object sender, TabControlCancelEventArgs e)
		{
			if(e.TabPage == tabPage1 && !created)
			{
				//We set the cancel flag if the save operation is not successful (else it is successful).
				e.Cancel = !Save();
			}
		}
		#endregion
		#region Saving, closing and such
		/// <summary>
		/// Shared handler for the five project fields; it only enables Save and never disables it.
		/// </summary>
		void setDirty(object sender, EventArgs e)
		{
			dirty = true;
			btnSave.Enabled = true;
		}
		
		/// <summary>
		/// Checks that title, subject and department are not blank after trimming (synopsis and
		/// date are not checked), then creates or updates on the server depending on created.
		/// Returns false and shows a message on any failure, leaving the stored project untouched;
		/// returns true after the state is updated.
		/// </summary>
		bool Save()
		{
			string title = this.txtPITitle.Text;
			string subject = this.txtPISubject.Text;
			string department = this.txtPIDepartment.Text;
			string synopsis = this.txtPISynopsis.Text;
			DateTime startTime = datePIStartDate.Value;
			
			// A title of "   " trims to length 0 and is rejected just like an empty one.
			if(title.Trim().Length < 1)
			{
				MessageBox.Show("Please fill in the \"Title\" field", "Missing information", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if(subject.Trim().Length < 1)
			{
				MessageBox.Show("Please fill in the \"Subject\" field", "Missing information", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if(department.Trim().Length < 1)
			{
				MessageBox.Show("Please fill in the \"Department\" field", "Missing information", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			
			Messages message;
			ProjectInfo p;
			
			if(!created)
			{
				// Id 0 and DateTime.MinValue as end date are placeholders for a project not yet on
				// the server; the real id comes back through the out parameter.
				p = new ProjectInfo(0, startTime, DateTime.MinValue, subject, title, department, synopsis, false);
				int id;
				message = accessHandler.CreateProject(p, out id);
				p.id = id;
			}
			else
			{
				// Only the editable fields come from the controls; id, end date and submitted flag
				// are kept from the stored project.
				p = new ProjectInfo(this.projectinfo.id, startTime, this.projectinfo.endDate, subject, title, department, synopsis, this.projectinfo.submitted);
				message = accessHandler.UpdateProject(p);
			}
			
			if(message == Messages.OK)
			{
				//The project is now saved!
				this.projectinfo = p;
				created = true;
				dirty = false;
				btnSave.Enabled = false;
				
				btnSave.Text = "Save details";
				
				// Tags need a project id, which exists only from this point for a new project.
				tagContainer1.Enabled = true;

			}
			else
			{
				// The Messages value is appended to the text so the user sees which result came
				// back.
				MessageBox.Show("Something went wrong.\r\n" + message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}
		
		void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
		void btnSave_Click(object sender, EventArgs e)
		{
			Save();
		}
		
		/// <summary>
		/// Only a dirty form asks. Cancel keeps it open, Yes saves and keeps it open if the save
		/// fails, No closes and drops the changes.
		/// </summary>
		void ProjectView_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(dirty)
			{
				DialogResult result = MessageBox.Show("You have unsaved changes. Do you wish to save before closing the project window?", "Unsaved changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if(result == System.Windows.Forms.DialogResult.Cancel)
				{
					e.Cancel = true;
				}
				else if(result == System.Windows.Forms.DialogResult.Yes && !Save())
				{
					e.Cancel = true;
				}
			}
		}
		#endregion
		#region Tags
		/// <summary>
		/// Tag changes go to the server immediately, separate from Save and from the dirty flag.
		/// </summary>
		void tagContainer1_TagAdded(object sender, TagContainerEventArgs e)
		{
            accessHandler.AddTag(tagContainer1.AddedTag.Name, this.Projectinfo.id);
		}
		
		void tagContainer1_TagRemoved(object sender, TagContainerEventArgs e)
		{
            accessHandler.RemoveTag(this.tagContainer1.RemovedTag.Name, this.Projectinfo.id);
		}
		
        /// <summary>
        /// Loads the project's tags into the container and tells it who the current user is.
        /// </summary>
        void UpdateTagContainer()
		{
			//Get the project's associated tags
			TagInfo[] tagsArray = accessHandler.GetTags(null, this.projectinfo.id, null);
			
			List<TagInfo> tags = new List<TagInfo>();
			for(int i = 0; i < tagsArray.Length; i++) tags.Add(tagsArray[i]);
			
			tagContainer1.Username = accessHandler.WhoAmI;
			tagContainer1.Tags = tags;
		}
		#endregion
		#region Literature Table
		/// <summary>
		/// Rebuilds the literature grid from three server lists (references, reviews, suggestions),
		/// one row each, with one extra GetLiteratureInfo call per row. The hidden "object" column
		/// holds the source object that the click and remove handlers read back.
		/// </summary>
		void UpdateReferenceTable()
		{
			DataTable table = new DataTable();
			
			#region prepping references, reviews and suggestions (combined in one table)
			
			// The bool column becomes the check box that mirrors each item's used flag.
			table.Columns.Add(" ", typeof(bool));
			table.Columns.Add("Title", typeof(string));
			table.Columns.Add("Type", typeof(string));
			table.Columns.Add("Author", typeof(string));
			table.Columns.Add("Rating", typeof(string));
			
			table.Columns.Add("object", typeof(object));
			
			ReferenceInfo[] references = accessHandler.ListReferences(projectinfo.id);
			foreach(ReferenceInfo reference in references)
			{
				LiteratureInfo literature = accessHandler.GetLiteratureInfo(reference.literature);
				table.Rows.Add(reference.used,literature.title, "Reference", literature.author, "N/A", reference);
			}
			
			ReviewInfo[] reviews = accessHandler.ListReviews(projectinfo.id);
			foreach(ReviewInfo review in reviews)
			{
				LiteratureInfo literature = accessHandler.GetLiteratureInfo(review.literature);
				table.Rows.Add(review.used,literature.title, "Review", literature.author, review.rating, review);
			}
			
			SuggestionInfo[] suggestions = accessHandler.ListSuggestions(projectinfo.id);
			foreach(SuggestionInfo suggestion in suggestions)
			{
				LiteratureInfo literature = accessHandler.GetLiteratureInfo(suggestion.literature);
				table.Rows.Add(suggestion.used,literature.title, "Suggestion", literature.author, "N/A", suggestion);
			}
			#endregion
			
			dgvLiterature.DataSource = table;
			
			// Column indexes follow the order of the Columns.Add calls above; column 1, the title,
			// fills the width the fixed columns leave over.
			dgvLiterature.Columns[0].Width = 20;
			dgvLiterature.Columns[2].Width = 75;
			dgvLiterature.Columns[3].Width = 150;
			dgvLiterature.Columns[4].Width = 75;
			
			dgvLiterature.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			dgvLiterature.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dgvLiterature.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			dgvLiterature.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			dgvLiterature.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			
			dgvLiterature.Columns[0].Resizable = DataGridViewTriState.False;
			dgvLiterature.Columns[0].ReadOnly = false;
			dgvLiterature.Columns[1].ReadOnly = true;
			dgvLiterature.Columns[2].ReadOnly = true;
			dgvLiterature.Columns[3].ReadOnly = true;
			dgvLiterature.Columns[4].ReadOnly = true;
			
			// Hidden, but its value stays readable through Cells["object"].
			dgvLiterature.Columns[5].Visible = false;
			
			// Suggestions are not counted, so a project holding only suggestions still shows the
			// info panel over the grid.
			if(references.Length < 1 && reviews.Length < 1)
			{
				panInfoLiterature.Visible = true;
			}
			else
			{
				panInfoLiterature.Visible = false;
			}
			// dgvLiterature_SelectionChanged can still change this state afterwards.
			if(references.Length == 0 && reviews.Length == 0)
			{
				btnRemoveSelectedBib.Enabled = false;
			}
			else
			{
				btnRemoveSelectedBib.Enabled = true;
			}
		}

		/// <summary>
		/// Supervisors choose literature in CreateSuggestion, where -1 means nothing was chosen.
		/// Everyone else uses the Reference dialog: an ID of 0 or above is the chosen literature,
		/// -2 asks for a new literature entry, and any other value does nothing.
		/// </summary>
		void btnAddReference_Click(object sender, EventArgs e)
		{
			if(currentRole.Type == RoleType.Supervisor)
			{
				CreateSuggestion cs = new CreateSuggestion(accessHandler.ListLiterature());
				cs.ShowDialog();
				if(cs.Literature != -1)
				{
					SuggestionInfo newSuggestion = new SuggestionInfo(this.projectinfo.id, cs.Literature, DateTime.Now, false, "New suggestion", this.accessHandler.WhoAmI, cs.Reason);
					accessHandler.CreateSuggestion(newSuggestion);
					UpdateReferenceTable();
				}
			}
			else
			{
				ISearchable[] itemInTheStoreDatabase = accessHandler.ListItems(ResultType.Literature);
				ReferenceInfo[] references = this.accessHandler.ListReferences(this.projectinfo.id);
				Reference cs = new Reference(itemInTheStoreDatabase, references, this.projectinfo.id);
				cs.ShowDialog();
				if(cs.ID > -1)
				{
					// New references start with used false, so they stay out of exports until
					// their box is ticked.
					ReferenceInfo newReference = new ReferenceInfo(this.projectinfo.id, cs.ID, DateTime.Now, false, "Noget");
					accessHandler.CreateReference(newReference);
					
					UpdateReferenceTable();
				}
				else if(cs.ID == -2)
				{
					//New entry...
					LiteratureEntryView entryView = new LiteratureEntryView(accessHandler);
					// Only the literature entry is created here; no reference is added and the
					// grid is not refreshed.
					entryView.ShowDialog();
				}
			}
		}
		
		/// <summary>
		/// Rebuilds the menu on each click from the BibliographyType names, clearing first so old
		/// items and their handlers do not pile up, and opens it just below the button.
		/// </summary>
		void btnExportBibliography_Click(object sender, EventArgs e)
		{
			cmExportBibliography.Items.Clear();
			
			string[] availableFormats = Enum.GetNames(typeof(BibliographyType));
			foreach(string s in availableFormats)
			{
				ToolStripMenuItem item = new ToolStripMenuItem(s);
				item.Click += this.exportBibliography_Click;
				cmExportBibliography.Items.Add(item);
			}
			cmExportBibliography.Show(btnExportBibliography, btnExportBibliography.Margin.Left, btnExportBibliography.Height);
		}
		
		/// <summary>
		/// Exports only references whose used flag is true; reviews and suggestions are left out.
		/// The chosen menu text is parsed back into the BibliographyType it was made from.
		/// </summary>
		void exportBibliography_Click(object sender, EventArgs e)
		{
			List<LiteratureInfo> literature = new List<LiteratureInfo>();
			
			ReferenceInfo[] references = accessHandler.ListReferences(projectinfo.id);
			foreach(ReferenceInfo reference in references)
			{
				if(reference.used == true)
				{
					LiteratureInfo literatureInfo = accessHandler.GetLiteratureInfo(reference.literature);
					literature.Add(literatureInfo);
				}
			}
			
			string defaultFilename;
			ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
			BibliographyExporter exporter = new BibliographyExporter(literature);
			exporter.ProjectTitle = this.projectinfo.title;
			string exportedBibliography = exporter.getBibliography((BibliographyType)Enum.Parse(typeof(BibliographyType), menuItem.Text), out defaultFilename);
			// Treated as an unknown format only when text, extension and default file name all
			// come back empty.
			if((exportedBibliography == String.Empty && exporter.Extension == String.Empty) && defaultFilename == String.Empty)
			{
				MessageBox.Show("Unable to save to the selected format. This will generally only ever happen if you somehow managed to save to a non-existant format!", "Could not save!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.FileName = defaultFilename;
			// With an extension of "txt" and a menu text of X, the filter reads "X (*.txt)|*.txt".
			dialog.Filter = menuItem.Text + " (*." + exporter.Extension + ")|*." + exporter.Extension;
			if(dialog.ShowDialog() == DialogResult.OK)
			{
				Stream outputStream;
				if((outputStream = dialog.OpenFile()) != null)
				{
					StreamWriter stringOutputStream = new StreamWriter(outputStream);
					stringOutputStream.Write(exportedBibliography);
					stringOutputStream.Flush();
					// Closing the StreamWriter also closes the underlying stream, so the second
					// Close has nothing left to do.
					stringOutputStream.Close();
					outputStream.Close();
				}
			}
		}
		
		/// <summary>
		/// The grid is read-only, so the check box in column 0 is toggled here by hand: the cell is
		/// flipped, the flag copied into the row's object, and the object sent to the server.
		/// Suggestion rows are ignored, and the action applies only when exactly one row is
		/// selected.
		/// </summary>
		void dgvLiterature_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if(dgvLiterature.SelectedRows.Count == 1)
			{
				if(e.ColumnIndex == 0)
				{				
					if(dgvLiterature.SelectedRows[0].Cells["object"].Value is ReferenceInfo)
					{
						ReferenceInfo q = (ReferenceInfo)dgvLiterature.SelectedRows[0].Cells["object"].Value;
						dgvLiterature.SelectedRows[0].Cells[0].Value = !(bool)dgvLiterature.SelectedRows[0].Cells[0].Value;
						q.used = (bool)dgvLiterature.SelectedRows[0].Cells[0].Value;
						accessHandler.UpdateReference(q);
					}
					else if(dgvLiterature.SelectedRows[0].Cells["object"].Value is ReviewInfo)
					{
						ReviewInfo q = (ReviewInfo)dgvLiterature.SelectedRows[0].Cells["object"].Value;
						dgvLiterature.SelectedRows[0].Cells[0].Value = !(bool)dgvLiterature.SelectedRows[0].Cells[0].Value;
						q.used = (bool)dgvLiterature.SelectedRows[0].Cells[0].Value;
						accessHandler.UpdateReview(q);
					}
				}
			}
		}
		
		/// <summary>
		/// Removing needs exactly one selected row and a creator or member role; this overrides
		/// what UpdateReferenceTable set.
		/// </summary>
		void dgvLiterature_SelectionChanged(object sender, EventArgs e)
		{
			if(dgvLiterature.SelectedRows.Count == 1 && (currentRole.Type == RoleType.Creator || currentRole.Type == RoleType.Member))
			{
				btnRemoveSelectedBib.Enabled = true;
			}
			else
			{
				btnRemoveSelectedBib.Enabled = false;
			}
		}
		
		/// <summary>
		/// Deletes through DeleteReference with the project and literature ids whichever kind of
		/// row is selected, then reloads the grid. The literature entry itself is kept, as the
		/// prompt says.
		/// </summary>
		void btnRemoveSelectedBib_Click(object sender, EventArgs e)
		{
			if(currentRole.Type == RoleType.Creator || currentRole.Type == RoleType.Member)
			{
				DialogResult result = MessageBox.Show("You are about to remove the reference to \"" + dgvLiterature.SelectedRows[0].Cells["title"].Value.ToString()+"\"\n from the project. Are you sure?\n(The literature entry itself will not be deleted)", "Remove reference?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if(result == DialogResult.Yes)
				{
					object o = dgvLiterature.SelectedRows[0].Cells["object"].Value;
					if(o is ReferenceInfo)
					{
						accessHandler.DeleteReference(((ReferenceInfo)o).project, ((ReferenceInfo)o).literature);
					}
					else if(o is ReviewInfo)
					{
						accessHandler.DeleteReference(((ReviewInfo)o).project, ((ReviewInfo)o).literature);
					}
					else if(o is SuggestionInfo)
					{
						accessHandler.DeleteReference(((SuggestionInfo)o).project, ((SuggestionInfo)o).literature);
					}
					UpdateReferenceTable();
				}
			}
		}
		#endregion
		#region Member Table
		/// <summary>
		/// Rebuilds the members grid with one row per role, all sharing the same "user" icon; the
		/// hidden "object" column keeps the RoleInfo that the context menu reads.
		/// </summary>
		void UpdateRoleTable()
		{
			DataTable table = new DataTable();
			table.Columns.Add(" ", typeof(Image));
			table.Columns.Add("Username", typeof(string));
			table.Columns.Add("Role", typeof(RoleType));
			table.Columns.Add("object", typeof(RoleInfo));
			
			// Loaded once and reused for every row.
			object user = Client.Properties.Resources.ResourceManager.GetObject("user");

			RoleInfo[] membersAndSuch = accessHandler.GetRoles(projectinfo.id);
			foreach (RoleInfo membersAndSuch1 in membersAndSuch)
			{
				table.Rows.Add(user, membersAndSuch1.UserName, membersAndSuch1.Type, membersAndSuch1);
			}
			
			this.dgvMembers.DataSource = table;
			
			this.dgvMembers.Columns[0].Width = 20;
			this.dgvMembers.Columns[2].Width = 150;
			
			this.dgvMembers.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.dgvMembers.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.dgvMembers.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			
			this.dgvMembers.Columns[0].Resizable = DataGridViewTriState.False;
			
			this.dgvMembers.Columns[0].ReadOnly = true;
			this.dgvMembers.Columns[1].ReadOnly = true;
			this.dgvMembers.Columns[2].ReadOnly = true;
			
			this.dgvMembers.Columns[3].Visible = false;
		}
		
		/// <summary>
		/// GetAUser gets everyone plus the current roles; each user it returns is assigned Member,
		/// or Supervisor when its addSupervisor flag is set. If nobody is selected, nothing is
		/// called.
		/// </summary>
		void btnAddMember_Click(object sender, EventArgs e)
		{
			ISearchable[] users = accessHandler.ListItems(ResultType.Person);
			RoleInfo[] roles = accessHandler.GetRoles(projectinfo.id);
			
			RoleType AddRoleType = RoleType.Member;
			
			GetAUser getUsers = new GetAUser(users, roles);
			getUsers.ShowDialog();
			
			foreach(string selUser in getUsers.selectedUsers)
			{
				if(getUsers.addSupervisor)
				{
					AddRoleType = RoleType.Supervisor;
				}
				accessHandler.AssignUser(selUser, projectinfo.id, AddRoleType);
				// Runs once per assigned user, so three selected users reload the grid three
				// times.
				UpdateRoleTable();
			}
		}
		
		/// <summary>
		/// Acts on the first selected row; dgvMembers_SelectionChanged only enables the button for
		/// a single member or supervisor row.
		/// </summary>
		void btnRemoveMember_Click(object sender, EventArgs e)
		{
			DialogResult result = MessageBox.Show("You are about to remove \"" + this.dgvMembers.SelectedRows[0].Cells["Username"].Value.ToString()+"\" from the project. Are you sure?", "Remove member?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if(result == DialogResult.Yes)
			{
				accessHandler.UnassignUser(this.dgvMembers.SelectedRows[0].Cells["Username"].Value.ToString(), projectinfo.id);
				UpdateRoleTable();
			}
		}
		
		/// <summary>
		/// The creator row and multi-row selections leave the button disabled, so the creator can't
		/// be removed with it.
		/// </summary>
		void dgvMembers_SelectionChanged(object sender, EventArgs e)
		{
			if(this.dgvMembers.SelectedRows.Count == 1 && ((RoleType)this.dgvMembers.SelectedRows[0].Cells["Role"].Value == RoleType.Member || (RoleType)this.dgvMembers.SelectedRows[0].Cells["Role"].Value == RoleType.Supervisor))
			{
				this.btnRemoveMember.Enabled = true;
			}
			else
			{
				this.btnRemoveMember.Enabled = false;
			}
		}
		#endregion
		#region Submit
		/// <summary>
		/// The confirmation defaults to No (Button2), so pressing Enter does not submit.
		/// </summary>
		void lnkSubmit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if(MessageBox.Show("Are you sure that you want to sudmit your project?\nIf you sudmit you the project you will not be able to edit in the project anymore.", "Submit project?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				// The submitted flag is pushed to the server, and the controls are locked for this
				// window only when the server took it.
				projectinfo.submitted = true;
				// If the server refuses, the local flag falls back to false and the controls stay
				// editable.
				projectinfo.submitted = accessHandler.UpdateProject(projectinfo) == Messages.OK;
				theDisAndEnabler(projectinfo.submitted);
			}
		}
		
		/// <summary>
		/// One flag drives the enabled state of the editing controls: true disables them all, false
		/// enables them all, including Save and member removal.
		/// </summary>
		void theDisAndEnabler(bool submitted)
		{
			this.btnAddMember.Enabled = !submitted;
			this.btnRemoveMember.Enabled = !submitted;
			this.txtPITitle.Enabled = !submitted;
			this.txtPISubject.Enabled = !submitted;
			this.txtPIDepartment.Enabled = !submitted;
			this.datePIStartDate.Enabled = !submitted;
			this.txtPISynopsis.Enabled = !submitted;
			this.lnkSubmit.Enabled = !submitted;
			this.btnSave.Enabled = !submitted;
		}
		#endregion

		/// <summary>
		/// Opens the literature entry behind the double-clicked row with false as the last
		/// argument, whereas btnReview_Click passes true; rows without a known object are ignored.
		/// </summary>
		void dgvLiterature_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if(dgvLiterature.SelectedRows.Count == 1)
			{
				int literature;
				int project;
				object o = dgvLiterature.SelectedRows[0].Cells["object"].Value;
				if(o is ReferenceInfo)
				{
					literature = ((ReferenceInfo)o).literature;
					project = ((ReferenceInfo)o).project;
				}
				else if(o is ReviewInfo)
				{
					literature = ((ReviewInfo)o).literature;
					project = ((ReviewInfo)o).project;
				}
				else if(o is SuggestionInfo)
				{
					literature = ((SuggestionInfo)o).literature;
					project = ((SuggestionInfo)o).project;
				}
				else
				{
					return;
				}
				LiteratureEntryView view = new LiteratureEntryView(accessHandler, literature, project, false);
				view.ShowDialog();
			}
		}
		#region Create Review
		/// <summary>
		/// The Reference dialog is given the existing reviews. A pick creates a ReferenceInfo with
		/// used false, opens its entry view with true as the last argument, and reloads the grid
		/// once that view closes.
		/// </summary>
		void btnReview_Click(object sender, EventArgs e)
		{
			ISearchable[] itemInTheStoreDatabase = this.accessHandler.ListItems(ResultType.Literature);
			ReviewInfo[] reviews = this.accessHandler.ListReviews(this.projectinfo.id);
			Reference r = new Reference(itemInTheStoreDatabase, reviews, this.projectinfo.id);
			r.ShowDialog();
			if(r.ID > -1)
			{
				ReferenceInfo newreference = new ReferenceInfo(this.projectinfo.id, r.ID, DateTime.Now, false, "Noget");
				accessHandler.CreateReference(newreference);
				LiteratureEntryView view = new LiteratureEntryView(accessHandler, newreference.literature, newreference.project, true);
				view.ShowDialog();
				UpdateReferenceTable();
			}
		}
		#endregion
		#region load form + context menu
		/// <summary>
		/// Builds the context menu once before the first right-click; contextPeople_Opening reads
		/// neither sender nor e, so nulls are fine.
		/// </summary>
		void ProjectView_Shown(object sender, EventArgs e)
		{
			this.txtPITitle.Focus();
			this.contextPeople_Opening(null, null);
		}
		
		/// <summary>
		/// Rebuilt on every opening. "Add Member..." mirrors the Add button, so whoever can't see
		/// or use that button (non-creators, submitted projects) gets only that disabled item.
		/// Otherwise one selected row gets actions for its role, and several rows get bulk actions
		/// that skip the creator.
		/// </summary>
		void contextPeople_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.contextPeople.Items.Clear();
			
			//Available where the member buttons are: to the creator, until the project is submitted
			ToolStripMenuItem item1000 = new ToolStripMenuItem("Add Member...");
			item1000.Enabled = btnAddMember.Visible && btnAddMember.Enabled;
			item1000.Click += new EventHandler(this.btnAddMember_Click);
			this.contextPeople.Items.Add(item1000);
			contextPeople.Items.Add(new ToolStripSeparator());
			if(!item1000.Enabled)
				return;
			
			if(dgvMembers.SelectedRows.Count == 1)
			{
				//Single selection
				EventHandler memberHandler = null;
				EventHandler alsoSuperHandler = null;
				
				// Captured when the menu opens: the single-row actions act on this role even if
				// the selection changes before the click.
				RoleInfo role = (RoleInfo)this.dgvMembers.SelectedRows[0].Cells["object"].Value;
				
				ToolStripMenuItem removeItem = new ToolStripMenuItem("Remove");
				removeItem.Click += delegate
				{
					// Uses the project id stored in the role rather than projectinfo.id.
					accessHandler.UnassignUser(role.UserName, role.Project);
					this.UpdateRoleTable();
				};
				
				if(role.Type == RoleType.Member)
				{
					//Selected user is a member
					ToolStripMenuItem item1003 = new ToolStripMenuItem("Change to Supervisor");
					item1003.Enabled = true;
					// Re-assigning an existing user with a new RoleType is how the role is
					// changed.
					item1003.Click += alsoSuperHandler ?? (alsoSuperHandler = delegate
					                                      {
					                                      	accessHandler.AssignUser(role.UserName, role.Project, RoleType.Supervisor);
					                                      	this.UpdateRoleTable();
					                                      });
					this.contextPeople.Items.Add(item1003);
					this.contextPeople.Items.Add(removeItem);
				}
				else if(role.Type == RoleType.Supervisor)
				{
					//Selected user is a supervisor
					ToolStripMenuItem item1003 = new ToolStripMenuItem("Change to Member");
					item1003.Enabled = true;
					item1003.Click += memberHandler ?? (memberHandler = delegate
					                                     {
					                                     	accessHandler.AssignUser(role.UserName, role.Project, RoleType.Member);
					                                     	this.UpdateRoleTable();
					                                     });
					this.contextPeople.Items.Add(item1003);
					this.contextPeople.Items.Add(removeItem);
				}
				else
				{
					//Selected user is the creator
					ToolStripMenuItem item1003 = new ToolStripMenuItem("Creator cannot be changed...");
					item1003.Enabled = false;
					this.contextPeople.Items.Add(item1003);
				}
			}
			else if(dgvMembers.SelectedRows.Count > 1)
			{
				//Multiple selection
				EventHandler membersHandler = null;
				EventHandler superHandler = null;
				
				ToolStripMenuItem removeItem = new ToolStripMenuItem("Remove");
				// Reads SelectedRows when clicked, not when the menu opened, and skips the creator
				// row.
				removeItem.Click += membersHandler ?? (membersHandler = delegate
				                                           {
				                                           	RoleInfo role;
				                                           	foreach(DataGridViewRow row in this.dgvMembers.SelectedRows)
				                                           	{
				                                           		role = (RoleInfo)row.Cells["object"].Value;
				                                           		if(role.Type != RoleType.Creator)
				                                           		{
				                                           			accessHandler.UnassignUser(role.UserName, role.Project);
				                                           		}
				                                           	}
				                                           	this.UpdateRoleTable();
				                                           });
				// Any supervisor among the selected rows becomes a member; the creator is skipped.
				ToolStripMenuItem item1003 = new ToolStripMenuItem("Set to Members");
				item1003.Enabled = true;
				item1003.Click += superHandler ?? (superHandler = delegate
				                                     {
				                                     	RoleInfo role;
				                                     	foreach(DataGridViewRow row in this.dgvMembers.SelectedRows)
				                                     	{
				                                     		role = (RoleInfo)row.Cells["object"].Value;
				                                     		if(role.Type != RoleType.Creator)
				                                     		{
				                                     			accessHandler.AssignUser(role.UserName, role.Project, RoleType.Member);
				                                     		}
				                                     	}
				                                     	this.UpdateRoleTable();
				                                     });
				
				
				ToolStripMenuItem item1004 = new ToolStripMenuItem("Set to Supervisors");
				item1004.Enabled = true;
				// Mirrors the previous item with Supervisor, again leaving the creator unchanged.
				item1004.Click += delegate
				{
					RoleInfo role;
					foreach(DataGridViewRow row in this.dgvMembers.SelectedRows)
					{
						role = (RoleInfo)row.Cells["object"].Value;
						if(role.Type != RoleType.Creator)
						{
							accessHandler.AssignUser(role.UserName, role.Project, RoleType.Supervisor);
						}
					}
					this.UpdateRoleTable();
				};
				
				contextPeople.Items.Add(item1003);
				contextPeople.Items.Add(item1004);
				contextPeople.Items.Add(new ToolStripSeparator());
				contextPeople.Items.Add(removeItem);
			}
		}
		#endregion
	}
}
