/*
 * Main browsing window. The sidebar picks a view, and each view rebuilds `currentData`, the
 * DataTable bound to `mainGridView`, from `accessHandler` calls. Each Set*Grid method builds a
 * fresh table, binds it and records `gridFormat`; each Show* method rebuilds only when the format
 * differs, then clears and refills the rows. The hidden "object" column keeps the item behind each
 * row, and the edit, delete, show and context-menu handlers read it back. Searches are kept in
 * `previousSearches` and re-listed under "Recent Searches" by `UpdateStats`, with `IsSearching`
 * stopping the selection events this raises from starting a nested search.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Shared;

namespace Client
{
	public partial class MainWindow : Form
	{
		/// <summary>
		/// Every data read and write in this window goes through this handler, which is set once in
		/// the constructor.
		/// </summary>
		IAccessHandler accessHandler;
		/// <summary>
		/// The table currently bound to the grid, replaced by each Set*Grid call. Column 0,
		/// "object", holds the item for its row. Removing or editing rows here updates the grid
		/// through the binding.
		/// </summary>
		DataTable currentData;
		/// <summary>
		/// Starts as None, so the first Show* call always builds its grid. After an edit, it also
		/// decides which columns are written back.
		/// </summary>
		GridFormats gridFormat = GridFormats.None;
		/// <summary>
		/// True while ShowSearch or ShowRelated runs. Selecting sidebar entries inside ShowSearch
		/// raises SelectedIndexChanged, and this flag stops that handler from re-running a stored
		/// search.
		/// </summary>
		private bool IsSearching = false;
		/// <summary>
		/// Sidebar items for past searches, newest first because ShowSearch inserts at index 0.
		/// UpdateStats keeps at most 15 and appends them to the sidebar.
		/// </summary>
		private List<ListViewItem> previousSearches = new List<ListViewItem>();
		/// <summary>
		/// Stored boxed in a sidebar item's Tag. The fixed sidebar entries carry string tags, so
		/// `is PreviousSearch` tells the two kinds apart.
		/// </summary>
		struct PreviousSearch
		{
			public string query;
			public ResultType types;
			/// <summary>
			/// Holds the search mode (free text, by tag or relevance), not a flag.
			/// </summary>
			public SearchTypes byTag;
			/// <summary>
			/// For relevance searches this is the item id, which ShowSearch casts back to int.
			/// </summary>
			public object Tag;
			public int resultCount;
			/// <summary>
			/// Used for searches that need no extra argument; Tag is left null.
			/// </summary>
			public PreviousSearch(string query, ResultType type, SearchTypes byTag, int resultCount) {
				this.byTag = byTag;
				this.query = query;
				this.types = type;
				this.resultCount = resultCount;
				this.Tag = null;
			}
			public PreviousSearch(string query, ResultType type, SearchTypes byTag, int resultCount, object tag) {
				this.byTag = byTag;
				this.query = query;
				this.types = type;
				this.resultCount = resultCount;
				this.Tag = tag;
			}
		}

		/// <summary>
		/// InitializeComponent must run first because it creates the profile button and sidebar
		/// used below. The profile button shows the current user's name followed by "...".
		/// </summary>
		public MainWindow(IAccessHandler accessHandler)
		{
			InitializeComponent();
			this.accessHandler = accessHandler;
			PersonInfo myPerson = accessHandler.GetPersonInfo(accessHandler.WhoAmI);
			toolStripButton1.Text = myPerson.name+"...";
			UpdateStats();
		}

		/// <summary>
		/// Selecting the first sidebar item (My Projects in designer order) raises
		/// SelectedIndexChanged, which fills the grid with the user's own projects.
		/// </summary>
		private void   MainWindow_Shown(object sender, EventArgs e)
		{
			UpdateStats();
			sidebarTree.Items[0].Selected = true;
		}

		/// <summary>
		/// Clears the "Search..." placeholder on focus. The Leave handler puts it back when only
		/// whitespace is left.
		/// </summary>
		private void searhBox_Enter(object sender, EventArgs e)
		{
			searchBox.SelectAll();
			if (searchBox.Text == "Search...")
				searchBox.Text = "";
		}
		private void searchBox_Leave   (object sender, EventArgs e)
		{
			if (searchBox.Text.Trim().Length == 0)
				searchBox.Text = "Search...";
		}
		/// <summary>
		/// Keys.Return is the Enter key, so pressing Enter runs the same search as the toolbar
		/// button.
		/// </summary>
		private void searchBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return) return;
			Search(sender, e);
		}
		/// <summary>
		/// Prefixes are matched case-insensitively and cut off by length. For example,
		/// "Project:solar" becomes Substring(8) = "solar", a free-text search limited to projects,
		/// while "tag:" gives a tag search. The rest is not trimmed, so "tag: x" searches " x".
		/// Text with no prefix searches every type.
		/// </summary>
		private void Search(object sender, EventArgs ea)
		{
			if (searchBox.Text.ToLower().StartsWith("tag:"))
				ShowSearch(searchBox.Text.Substring(4), ResultType.Tag, SearchTypes.ByTag);
			else if (searchBox.Text.ToLower().StartsWith("project:"))
				ShowSearch(searchBox.Text.Substring(8), ResultType.Project, SearchTypes.FreeText);
			else if (searchBox.Text.ToLower().StartsWith("literature:"))
				ShowSearch(searchBox.Text.Substring(11), ResultType.Literature, SearchTypes.FreeText);
			else if (searchBox.Text.ToLower().StartsWith("user:"))
				ShowSearch(searchBox.Text.Substring(5), ResultType.Person, SearchTypes.FreeText);
			else
				ShowSearch(searchBox.Text, ResultType.All, SearchTypes.FreeText);
			// Selecting the text lets the next typing replace the query.
			searchBox.SelectAll();
		}
		/// <summary>
		/// The tag cloud sits over the grid in the right panel. Its tags are reloaded from the
		/// server each time it is shown.
		/// </summary>
		private void cmdTagCloud_Click(object sender, EventArgs e)
		{
			if (tagCloud1.Visible)
			{
				tagCloud1.Hide();
			}
			else
			{
				tagCloud1.Visible = true;
				tagCloud1.Focus();
				tagUpdater();
			}
		}
		/// <summary>
		/// Hiding on Leave dismisses the cloud as soon as focus moves elsewhere, such as a click on
		/// the grid.
		/// </summary>
		private void tagCloud1_Leave(object sender, EventArgs e)
		{
			tagCloud1.Visible = false;
		}
		/// <summary>
		/// Runs a tag search over all types for the clicked tag. Focusing the grid takes focus from
		/// the cloud, so its Leave handler hides it.
		/// </summary>
		private void tagCloud1_TagSelected(object sender, TagControls.TagCloudEventArgs e)
		{
			ShowSearch(tagCloud1.SelectedTag, ResultType.All, SearchTypes.ByTag);
			mainGridView.Focus();
		}
		/// <summary>
		/// Fills the cloud's Tags list in place with a fresh server result and sets the username,
		/// then calls Updater to redraw.
		/// </summary>
		private void tagUpdater()
		{
			TagInfo[] tags = accessHandler.GetTags(null, -1, null);
			tagCloud1.Username = accessHandler.WhoAmI;
			tagCloud1.Tags.Clear();
			tagCloud1.Tags.AddRange(tags);
			tagCloud1.Updater();
		}
		/// <summary>
		/// Reuses the double-click handler, which never reads its event argument, so passing null
		/// is allowed.
		/// </summary>
		private void toolStripButton3_Click(object sender, EventArgs e)
		{
			mainGridView_CellMouseDoubleClick(sender, null);
		}
		/// <summary>
		/// Shared by the Delete key, the toolbar button and the context menu. The confirmation
		/// defaults to No. Only project and literature rows are deleted; other item types are
		/// passed over. A row leaves the table only after the server answers OK. The first failure
		/// shows an error and stops the loop, and deletions already done stay done.
		/// </summary>
		private void deletePressed(object sender, EventArgs e)
		{
			if (mainGridView.SelectedRows.Count > 0) {
				if (MessageBox.Show("Are you sure you want to delete the selected items?", "Content Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
					return;
				DataRow dr;
				ISearchable info;
				Messages msg;
				foreach (DataGridViewRow row in mainGridView.SelectedRows) {
					dr = ((DataRowView)row.DataBoundItem).Row;
					info = (ISearchable)dr["object"];
					if (info is ProjectInfo) {
						msg = accessHandler.DeleteProject(((ProjectInfo)info).id);
						if (msg != Messages.OK) {
							MessageBox.Show("The requested operation faild.\nCheck that you are allowed to preform the requested operation and try again.", "Operation Failed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
							break;
						}
						currentData.Rows.Remove(dr);
					}
					else if (info is LiteratureInfo) {
						msg = accessHandler.DeleteLiterature(((LiteratureInfo)info).id);
						if (msg != Messages.OK) {
							MessageBox.Show("The requested operation faild.\nCheck that you are allowed to preform the requested operation and try again.", "Operation Failed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
							break;
						}
						currentData.Rows.Remove(dr);
					}
				}
			}
		}
		/// <summary>
		/// The "Log out" menu item just closes this window.
		/// </summary>
		private void exitToolStripMenuItem_Click	(object sender, EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// Re-shows the profile form until an update succeeds; cancelling the form returns at once.
		/// Each retry starts from the values last entered. The password goes through
		/// Utils.HashedValue before UpdatePerson is called. `res` is never reassigned, so only a
		/// successful update ends the loop.
		/// </summary>
		private void profileToolStripMenuItem_Click (object sender, EventArgs e)
		{
			Messages err = Messages.Fail;
			DialogResult res = DialogResult.Ignore;
			PersonInfo person = accessHandler.GetPersonInfo(accessHandler.WhoAmI);
			while (err != Messages.OK && res != DialogResult.OK) {
				UserForm uf = new UserForm(person);
				uf.ShowDialog();
				if (uf.DialogResult != DialogResult.OK) return;
				person = uf.PersonInfo;
				person.password = Utils.HashedValue(person.password);
				err = accessHandler.UpdatePerson(person);
				if (err != Messages.OK)
					MessageBox.Show("An error occured!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				else
					MessageBox.Show("Profile was updated!", "Success!", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		/// <summary>
		/// Shows the About dialog modally.
		/// </summary>
		private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			About a = new About();
			a.ShowDialog();
		}
		/// <summary>
		/// Refreshes the sidebar counts from one statistics call plus two ListItems calls for the
		/// current user's own projects and literature. It also rebuilds the Recent Searches part of
		/// the sidebar.
		/// </summary>
		public void UpdateStats()
		{
			int U=0, P=0, L=0, T=0;	/// Numbers of each item
			int MP=0, ML=0;	/// My projects, My literature
			StatisticsInfo stats = accessHandler.GetStatistics();

			ISearchable[] items = accessHandler.ListItems(ResultType.Project, accessHandler.WhoAmI);
			MP = items.Length;
			items = accessHandler.ListItems(ResultType.Literature, accessHandler.WhoAmI);
			ML = items.Length;
			T = stats.TagCount;
			L = stats.LiteratureCount;
			P = stats.ProjectCount;
			U = stats.UserCount;

			// Fixed entries are matched by their string tag and get counts in their text, for
			// example "All Tags (42)". Past-search entries are removed. The `i--` keeps the loop
			// from skipping the item that slides into the freed index.
			for (int i = 0; i < sidebarTree.Items.Count; i++) {
				ListViewItem item = sidebarTree.Items[i];
				if (!(item.Tag is PreviousSearch)) {
				switch (item.Tag.ToString()) {
					case "AllProjects":
							item.Text = "All Projects ("+P+")";
							break;
						case "AllLiterature":
							item.Text = "All Literature ("+L+")";
							break;
					case "MyProjects":
							item.Text = "My Projects ("+MP+")";
							break;
						case "MyLiterature":
							item.Text = "My Literature ("+ML+")";
							break;
					case "AllUsers":
							item.Text = "All Users ("+U+")";
							break;
						case "AllTags":
							item.Text = "All Tags ("+T+")";
							break;
					}

				} else
					sidebarTree.Items.RemoveAt(i--);
			}
			// Drops the oldest entries beyond 15. With 17 searches, indexes 16 and 15 go. The rest
			// are then appended after the fixed entries, which therefore keep their designer
			// positions 0 to 5.
			sidebarTree.BeginUpdate();
			while (previousSearches.Count > 15)
				previousSearches.RemoveAt(15);
			foreach (ListViewItem item in previousSearches) {
				// Groups[2] is "Recent Searches" by the designer's group order.
				item.Group = sidebarTree.Groups[2];
				sidebarTree.Items.Add(item);
			}
			sidebarTree.EndUpdate();

		}

		/// <summary>
		/// The event also fires on deselection, so it acts only when exactly one item is selected.
		/// The "My" entries pass the current user with userSearch true, which lists items by owner.
		/// Past-search entries re-run their stored query unless a search is already in progress.
		/// </summary>
		private void sidebarTree_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (sidebarTree.SelectedItems.Count==1) {
				if (!(sidebarTree.SelectedItems[0].Tag is PreviousSearch)) {
					switch (sidebarTree.SelectedItems[0].Tag.ToString()) {
					case "MyProjects":
						ShowProjects(accessHandler.WhoAmI, true);
						break;
					case "MyLiterature":
						ShowLiterature(accessHandler.WhoAmI, true);
						break;
					case "AllProjects":
						ShowProjects();
						break;
					case "AllLiterature":
						ShowLiterature();
						break;
					case "AllUsers":
						ShowUsers();
						break;
					case "AllTags":
						ShowTags();
						break;
					}
				}else {
						if (!IsSearching)
						{
							PreviousSearch ps = (PreviousSearch)sidebarTree.SelectedItems[0].Tag;
							ShowSearch(ps.query, ps.types, ps.byTag, ps.Tag);
						}
			}
		}
		}
		/// <summary>
		/// Lets the Delete key in the grid run the same deletion as the button.
		/// </summary>
		private void mainGridView_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
				deletePressed(sender, e);
		}
		/// <summary>
		/// Acts only when exactly one row is selected. Projects and literature open modally.
		/// Afterwards, the row is refreshed from the view's info using the column set of the
		/// current grid: the Project or Literature grid, or the Search grid. Other formats write
		/// nothing back. A missing date (MinValue) shows as "" in list grids and "N/A" in search
		/// grids. A person row searches for its username, a tag row runs a tag search, and a review
		/// opens the literature view for its literature and project.
		/// </summary>
		private void mainGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (mainGridView.SelectedRows.Count == 1) {
				foreach (DataGridViewRow row in mainGridView.SelectedRows) {
					DataRow dr = ((DataRowView)row.DataBoundItem).Row;
					object item = dr["object"];
					if (item is ProjectInfo) {
						ProjectView proview = new ProjectView(accessHandler, (ProjectInfo)item);
						proview.ShowDialog();
						if (gridFormat == GridFormats.Project)
						{
							dr["Title"] = proview.Projectinfo.Title;
							dr["Subject"] = proview.Projectinfo.subject;
							dr["object"] = proview.Projectinfo;
							dr["Department"] = proview.Projectinfo.department;
							dr["Year"] = proview.Projectinfo.Date == DateTime.MinValue ? "" : proview.Projectinfo.Date.Year.ToString();
						}
						else if (gridFormat == GridFormats.Search)
						{
							dr["Type"] = proview.Projectinfo.Type;
							dr["Title"] = proview.Projectinfo.Title;
							dr["Description"] = proview.Projectinfo.Description;
							dr["object"] = proview.Projectinfo;
							dr["Date"] = proview.Projectinfo.Date == DateTime.MinValue ? "N/A" : proview.Projectinfo.Date.Year.ToString();
						}
					}
					if (item is LiteratureInfo) {
						LiteratureEntryView literatureView = new LiteratureEntryView(accessHandler, (LiteratureInfo)item);
						literatureView.ShowDialog();
						if (gridFormat == GridFormats.Literature)
						{
							dr["Title"] = literatureView.LiteratureInfo.Title;
							dr["Author(s)"] = literatureView.LiteratureInfo.author;
							dr["object"] = literatureView.LiteratureInfo;
							dr["ISBN"] = literatureView.LiteratureInfo.isbn;
							dr["Year"] = literatureView.LiteratureInfo.Date == DateTime.MinValue ? "" : literatureView.LiteratureInfo.Date.Year.ToString();
						}
						else if (gridFormat == GridFormats.Search)
						{
							dr["Type"] = literatureView.LiteratureInfo.Type;
							dr["Title"] = literatureView.LiteratureInfo.title;
							dr["Description"] = literatureView.LiteratureInfo.Description;
							dr["object"] = literatureView.LiteratureInfo;
							dr["Date"] = literatureView.LiteratureInfo.Date == DateTime.MinValue ? "N/A" : literatureView.LiteratureInfo.Date.Year.ToString();
						}
					}
					if (item is PersonInfo)
						ShowSearch(((PersonInfo)item).username, ResultType.All, SearchTypes.FreeText);
					if (item is TagInfo)
						ShowSearch(((TagInfo)item).Name, ResultType.All, SearchTypes.ByTag);
					if (item is ReviewInfo) {
						ReviewInfo review = (ReviewInfo)item;
						LiteratureEntryView reviewView = new LiteratureEntryView(accessHandler, review.literature, review.project, false);
						reviewView.ShowDialog();
					}
				}
			}
		}
		/// <summary>
		/// A right click on a data row selects only that row before the context menu opens, so the
		/// menu acts on the row under the pointer. RowIndex -1 is the header row.
		/// </summary>
		private void mainGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right &&
				e.RowIndex > -1 && e.RowIndex < mainGridView.RowCount)
			{
				mainGridView.ClearSelection();
				mainGridView.Rows[e.RowIndex].Selected = true;
			}
		}
		/// <summary>
		/// With no selection, every item is disabled. With one row, Show is always enabled, and
		/// Edit and Delete are enabled only for literature or projects. With several rows, Edit and
		/// Show are off, and Delete is on only in the Literature or Project grid.
		/// </summary>
		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			if (mainGridView.SelectedRows.Count == 0)
			{
				showToolStripMenuItem.Enabled = false;
				editToolStripMenuItem.Enabled = false;
				deleteToolStripMenuItem.Enabled = false;
			}
			else if (mainGridView.SelectedRows.Count == 1)
			{
				DataRow dr = ((DataRowView)mainGridView.SelectedRows[0].DataBoundItem).Row;
				object x = dr["object"];

				showToolStripMenuItem.Enabled = true;
				if (x is LiteratureInfo || x is ProjectInfo)
					deleteToolStripMenuItem.Enabled =
					editToolStripMenuItem.Enabled = true;
				else
					deleteToolStripMenuItem.Enabled =
					editToolStripMenuItem.Enabled = false;

			}
			else {
				editToolStripMenuItem.Enabled = false;
				showToolStripMenuItem.Enabled = false;
				if (gridFormat == GridFormats.Literature ||
					gridFormat == GridFormats.Project)
					deleteToolStripMenuItem.Enabled = true;
				else
					deleteToolStripMenuItem.Enabled = false;
			}
		}

		#region ContextMenu
		private void literaturToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AddNewLiterature();
		}
		private void projectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AddNewProject();
		}
		private void editToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mainGridView_CellMouseDoubleClick(sender, null);
		}
		/// <summary>
		/// For a project or literature row, runs a relevance search with the item's title as the
		/// query and its id as the tag. A title under three characters gives an empty grid, because
		/// of ShowSearch's minimum length. Other item types behave like a double-click.
		/// </summary>
		private void showToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int id = -1;
			string query="";
			if (mainGridView.SelectedRows.Count == 1)
			{
				DataRow dr = ((DataRowView)mainGridView.SelectedRows[0].DataBoundItem).Row;
				object x = dr["object"];
				if (x is ProjectInfo)
				{
					id = ((ProjectInfo)x).id;
					query = ((ProjectInfo)x).Title;
				}
				else if (x is LiteratureInfo)
				{
					id = ((LiteratureInfo)x).id;
					query = ((LiteratureInfo)x).Title;
				}
				else
					mainGridView_CellMouseDoubleClick(null, null);
			}
			if (id >= 0)
				ShowSearch(query, ResultType.All, SearchTypes.Relevance, id);

		}
		#endregion
		#region other
		/// <summary>
		/// Opens a modal new-project view, then switches to My Projects. Index 0 is valid because
		/// UpdateStats moves search entries after the fixed ones. If the project was saved, the row
		/// with the new project's id is selected and the counts are refreshed.
		/// </summary>
		private void AddNewProject()
		{
			ProjectView pw = new ProjectView(accessHandler);
			pw.ShowDialog();
			ProjectInfo info = pw.Projectinfo;
			sidebarTree.Items[0].Selected = true;
			sidebarTree.Select();
			ShowProjects(accessHandler.WhoAmI, true);
			if (!pw.Saved) return;
			foreach (DataGridViewRow row in mainGridView.Rows)
			{
				DataRow dr = ((DataRowView)row.DataBoundItem).Row;
				ISearchable item = (ISearchable)dr["object"];
				if (item.SearchType == ResultType.Project && ((ProjectInfo)item).id == info.id)
					row.Selected = true;
				else
					row.Selected = false;
			}
			UpdateStats();
		}
		/// <summary>
		/// Same flow as AddNewProject, for literature. Index 2 is "My Literature" in designer
		/// order. The row whose literature id matches the view's info is selected.
		/// </summary>
		private void AddNewLiterature()
		{
			LiteratureEntryView lw = new LiteratureEntryView(accessHandler);
			lw.ShowDialog();
			LiteratureInfo info = lw.LiteratureInfo;
			sidebarTree.Items[2].Selected = true;
			sidebarTree.Select();
			ShowLiterature(accessHandler.WhoAmI, true);
			foreach (DataGridViewRow row in mainGridView.Rows)
			{
				DataRow dr = ((DataRowView)row.DataBoundItem).Row;
				ISearchable item = (ISearchable)dr["object"];
				if (item.SearchType == ResultType.Literature && ((LiteratureInfo)item).id == info.id)
					row.Selected = true;
				else
					row.Selected = false;
			}
			UpdateStats();
		}
		#endregion
		#region GridSetup
		/// <summary>
		/// Setting DataSource to null before rebinding makes the grid regenerate its columns for
		/// the new schema. Grid column indexes then follow the table's column order: 0 is the
		/// hidden item, 1 is a fixed 20px icon, and Title fills the spare width.
		/// </summary>
		private void SetProjectGrid()
		{
			currentData = new DataTable();
			currentData.Columns.Add("object", typeof(ISearchable));
			currentData.Columns.Add(" ", typeof(Image));
			currentData.Columns.Add("Title", typeof(string));
			currentData.Columns.Add("Subject", typeof(string));
			currentData.Columns.Add("Department", typeof(string));
			currentData.Columns.Add("Year", typeof(string));
			mainGridView.DataSource = null;
			mainGridView.DataSource = currentData;
			gridFormat = GridFormats.Project;

			mainGridView.Columns[0].Visible = false;
			mainGridView.Columns[1].Width = 20;
			mainGridView.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			mainGridView.Columns[1].Resizable = DataGridViewTriState.False;
			mainGridView.Columns[1].ReadOnly = true;
			mainGridView.Columns[2].Width = 245;
			mainGridView.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			mainGridView.Columns[2].ReadOnly = true;
			mainGridView.Columns[3].Width = 150;
			mainGridView.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			mainGridView.Columns[3].ReadOnly = true;
			mainGridView.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			mainGridView.Columns[4].Width = 150;
			mainGridView.Columns[4].ReadOnly = true;
			mainGridView.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			mainGridView.Columns[5].Width = 40;
			mainGridView.Columns[5].ReadOnly = true;
		}
		/// <summary>
		/// Lists every project.
		/// </summary>
		public void ShowProjects()
		{ ShowProjects(null,false); }
		/// <summary>
		/// There are three sources. A null query lists all projects. With userSearch false, the
		/// query is a full-text search, and the array is sized here and filled from quickList
		/// inside the loop. With userSearch true, the query is a username whose items are listed.
		/// The year is left blank when Date is MinValue.
		/// </summary>
		public void ShowProjects(string query, bool userSearch)
		{
			if (gridFormat != GridFormats.Project)
				SetProjectGrid();
			currentData.Rows.Clear();
			ProjectInfo[] items;
			List<SearchResult> quickList = null;
			if (query== null)
				items = accessHandler.ListProjects();
			else if (!userSearch)
			{
				quickList = accessHandler.Search(query, ResultType.Project);
				items = new ProjectInfo[quickList.Count];
			}
			else
			{
				ISearchable[] x = accessHandler.ListItems(ResultType.Project, query);
				items = new ProjectInfo[x.Length];
				for (int i = 0; i < x.Length; i++)
					items[i] = (ProjectInfo)x[i];
			}
			for (int i = 0; i < items.Length; i++) {
				if (query != null && !userSearch)
					items[i] = (ProjectInfo)quickList[i].Item;
				currentData.Rows.Add(items[i], Client.Properties.Resources.project, items[i].Title, items[i].subject, items[i].department, items[i].Date == DateTime.MinValue ? "" : items[i].Date.Year.ToString());
			}
		}
		/// <summary>
		/// Same layout as the project grid, with Author(s) and ISBN in place of Subject and
		/// Department.
		/// </summary>
		private void SetLiteratureGrid()
		{
			currentData = new DataTable();
			currentData.Columns.Add("object", typeof(ISearchable));
			currentData.Columns.Add(" ", typeof(Image));
			currentData.Columns.Add("Title", typeof(string));
			currentData.Columns.Add("Author(s)", typeof(string));
			currentData.Columns.Add("ISBN", typeof(string));
			currentData.Columns.Add("Year", typeof(string));
			mainGridView.DataSource = null;
			mainGridView.DataSource = currentData;
			gridFormat = GridFormats.Literature;

			mainGridView.Columns[0].Visible = false;
			mainGridView.Columns[1].Width = 20;
			mainGridView.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			mainGridView.Columns[1].Resizable = DataGridViewTriState.False;
			mainGridView.Columns[1].ReadOnly = true;
			mainGridView.Columns[2].Width = 245;
			mainGridView.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			mainGridView.Columns[2].ReadOnly = true;
			mainGridView.Columns[3].Width = 150;
			mainGridView.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			mainGridView.Columns[3].ReadOnly = true;
			mainGridView.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			mainGridView.Columns[4].Width = 150;
			mainGridView.Columns[4].ReadOnly = true;
			mainGridView.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			mainGridView.Columns[5].Width = 40;
			mainGridView.Columns[5].ReadOnly = true;
		}
		/// <summary>
		/// Lists every literature entry.
		/// </summary>
		public void ShowLiterature()
		{ ShowLiterature(null,false); }
		/// <summary>
		/// Same three sources as ShowProjects, for literature.
		/// </summary>
		public void ShowLiterature(string query, bool userSearch)
		{
			if (gridFormat != GridFormats.Literature)
				SetLiteratureGrid();
			currentData.Rows.Clear();
			LiteratureInfo[] items;
			List<SearchResult> quickList = null;
			if (query== null)
				items = accessHandler.ListLiterature();
			else if (!userSearch)
			{
				quickList = accessHandler.Search(query, ResultType.Literature);
				items = new LiteratureInfo[quickList.Count];
			}
			else
			{
				ISearchable[] x = accessHandler.ListItems(ResultType.Literature, query);
				items = new LiteratureInfo[x.Length];
				for (int i = 0; i < x.Length; i++)
					items[i] = (LiteratureInfo)x[i];
			}
			for (int i = 0; i < items.Length; i++) {
				if (query != null && !userSearch)
					items[i] = (LiteratureInfo)quickList[i].Item;

				currentData.Rows.Add(items[i], Client.Properties.Resources.literature, items[i].Title, items[i].author, items[i].isbn, items[i].Date == DateTime.MinValue ? "" : items[i].Date.Year.ToString());
			}
		}

		/// <summary>
		/// The user grid has five columns: hidden item, icon, name, department and username.
		/// </summary>
		private void SetUsersGrid()
		{
			currentData = new DataTable();
			currentData.Columns.Add("object", typeof(ISearchable));
			currentData.Columns.Add(" ", typeof(Image));
			currentData.Columns.Add("Name", typeof(string));
			currentData.Columns.Add("Department", typeof(string));
			currentData.Columns.Add("UserName", typeof(string));
			mainGridView.DataSource = null;
			mainGridView.DataSource = currentData;
			gridFormat = GridFormats.User;

			mainGridView.Columns[0].Visible = false;
			mainGridView.Columns[1].Width = 20;
			mainGridView.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			mainGridView.Columns[1].Resizable = DataGridViewTriState.False;
			mainGridView.Columns[1].ReadOnly = true;
			mainGridView.Columns[2].Width = 245;
			mainGridView.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			mainGridView.Columns[2].ReadOnly = true;
			mainGridView.Columns[3].Width = 190;
			mainGridView.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			mainGridView.Columns[3].ReadOnly = true;
			mainGridView.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			mainGridView.Columns[4].Width = 150;
			mainGridView.Columns[4].ReadOnly = true;
		}
		/// <summary>
		/// Lists every user.
		/// </summary>
		public void ShowUsers()
		{ ShowUsers(null); }
		/// <summary>
		/// A null query lists all persons. Otherwise the results of a person search are unwrapped
		/// from their SearchResult entries.
		/// </summary>
		public void ShowUsers(string query)
		{
			if (gridFormat != GridFormats.User)
				SetUsersGrid();
			currentData.Rows.Clear();
			PersonInfo[] items;
			ISearchable[] quickList = null;
			List<SearchResult> quickList2 = null;
			if (query == null)
			{
				quickList = accessHandler.ListItems(ResultType.Person);
				items = new PersonInfo[quickList.Length];
			}
			else
			{
				quickList2 = accessHandler.Search(query, ResultType.Person);
				items = new PersonInfo[quickList2.Count];
			}
			for (int i = 0; i < items.Length; i++)
			{
				if (query != null)
					items[i] = (PersonInfo)quickList2[i].Item;
				else
					items[i] = (PersonInfo)quickList[i];
				currentData.Rows.Add(items[i], Client.Properties.Resources.user, items[i].name, items[i].department, items[i].username);
			}

		}

		/// <summary>
		/// The usage column is typed int, so sorting on it is numeric rather than textual.
		/// </summary>
		private void SetTagGrid()
		{
			currentData = new DataTable();
			currentData.Columns.Add("object", typeof(TagInfo));
			currentData.Columns.Add(" ", typeof(Image));
			currentData.Columns.Add("Tag Name", typeof(string));
			currentData.Columns.Add("Tag Usage", typeof(int));
			mainGridView.DataSource = null;
			mainGridView.DataSource = currentData;
			gridFormat = GridFormats.Tag;

			mainGridView.Columns[0].Visible = false;
			mainGridView.Columns[1].Width = 20;
			mainGridView.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			mainGridView.Columns[1].Resizable = DataGridViewTriState.False;
			mainGridView.Columns[1].ReadOnly = true;
			mainGridView.Columns[2].Width = 245;
			mainGridView.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			mainGridView.Columns[2].ReadOnly = true;
			mainGridView.Columns[3].Width = 100;
			mainGridView.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			mainGridView.Columns[3].ReadOnly = true;
			mainGridView.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		}
		/// <summary>
		/// Lists every tag with its usage count.
		/// </summary>
		public void ShowTags()
		{ ShowTags(null); }
		/// <summary>
		/// The query argument is not read. GetAllTags yields one entry per use, and entries are
		/// counted by exact, case-sensitive name. For example, three "physics" entries and one
		/// "math" give the rows physics 3 and math 1. Each row carries a new TagInfo built with the
		/// name and count.
		/// </summary>
		public void ShowTags(string query)
		{
			if (gridFormat != GridFormats.Tag)
				SetTagGrid();
			currentData.Rows.Clear();
			TagInfo[] items = accessHandler.GetAllTags();
			///Merge Tags
			{
				Dictionary<string, int> dict = new Dictionary<string, int>();
				foreach(TagInfo item in items)
					if (dict.ContainsKey(item.Name))
						dict[item.Name]++;
					else
						dict.Add(item.Name, 1);
                foreach (KeyValuePair<string, int> pair in dict)
					currentData.Rows.Add(new TagInfo(pair.Key, -1, "", pair.Value), Client.Properties.Resources.tag, pair.Key, pair.Value);
			}
			// Sorts the bound view by usage, highest first, after all rows are added.
			mainGridView.Sort(mainGridView.Columns["Tag Usage"], ListSortDirection.Descending);
		}

		/// <summary>
		/// Score is a float column showing relevance. Date holds only the year, or "N/A".
		/// </summary>
		private void SetSearchGrid()
		{
			currentData = new DataTable();
			currentData.Columns.Add("object", typeof(ISearchable));
			currentData.Columns.Add(" ", typeof(Image));
			currentData.Columns.Add("Type", typeof(string));
			currentData.Columns.Add("Title", typeof(string));
			currentData.Columns.Add("Description", typeof(string));
			currentData.Columns.Add("Date", typeof(string));
			currentData.Columns.Add("Score", typeof(float));
			mainGridView.DataSource = null;
			mainGridView.DataSource = currentData;
			gridFormat = GridFormats.Search;

			mainGridView.Columns[0].Visible = false;
			mainGridView.Columns[1].Width = 20;
			mainGridView.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			mainGridView.Columns[1].Resizable = DataGridViewTriState.False;
			mainGridView.Columns[1].ReadOnly = true;
			mainGridView.Columns[2].ReadOnly = true;
			mainGridView.Columns[2].Width = 75;
			mainGridView.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			mainGridView.Columns[3].Width = 150;
			mainGridView.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			mainGridView.Columns[3].ReadOnly = true;
			mainGridView.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			mainGridView.Columns[4].ReadOnly = true;
			mainGridView.Columns[5].Width = 40;
			mainGridView.Columns[5].ReadOnly = true;
			mainGridView.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			mainGridView.Columns[6].Width = 40;
			mainGridView.Columns[6].ReadOnly = true;
			mainGridView.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
		}
		/// <summary>
		/// A null query clears the grid and returns, because of the length check in ShowSearch.
		/// </summary>
		public void ShowSearch()
		{ ShowSearch(null, ResultType.All,SearchTypes.FreeText); }
		public void ShowSearch(string query, ResultType type, SearchTypes searchType)
		{ ShowSearch(query, type, searchType, null); }
		/// <summary>
		/// Rebuilds the search grid if needed and clears it. A null query or one under three
		/// characters (for example "ab") returns there, with no server call and no history entry.
		/// Relevance mode casts `tag` to int, so it needs a boxed int id. History is updated before
		/// the rows are added, and UpdateStats then moves the search entries back below the fixed
		/// ones.
		/// </summary>
		public void ShowSearch(string query, ResultType type, SearchTypes searchType, object tag)
		{
			if (gridFormat != GridFormats.Search)
				SetSearchGrid();
			currentData.Rows.Clear();
			if (String.IsNullOrEmpty(query) || query.Length < 3) return; /// Minimum search length
			IsSearching = true;
			ISearchable[] items = null;
			if (query== null)
				items = accessHandler.ListItems(type);
			else
				switch (searchType)
				{
					case SearchTypes.FreeText:
				{
						items = accessHandler.Search(query, type).ToArray();
						break;
				}
					case SearchTypes.ByTag:
				{
						items = accessHandler.SearchByTag(query).ToArray();
						break;
				}
					case SearchTypes.Relevance:
				{
						items = accessHandler.ShowRelated((int)tag).ToArray();
						break;
				}
				}
			/// Iterate previous searches
			ListViewItem li;
			string legend = "find.png";
			bool knownQuery = false;
			// Recent searches match case-insensitively, of the same type and mode. A repeated
			// query reselects its existing sidebar entry and refreshes the count in its text
			// instead of adding a duplicate.
			foreach (ListViewItem pvsLi in previousSearches)
			{
				PreviousSearch ps = (PreviousSearch)pvsLi.Tag;
				if (ps.query.ToLower() == query.ToLower() && ps.types == type && ps.byTag == searchType)
				{
					knownQuery=true;
					pvsLi.Selected = true;
					ps.resultCount = items.Length;
					pvsLi.Text = query + " (" + items.Length + ")";
				}
			}
			if (!knownQuery)
			{
				// A new entry shows the "find.png" icon from the sidebar image list and the result
				// count, for example "solar (4)". Selecting it raises SelectedIndexChanged, which
				// does nothing while IsSearching is set.
				li = new ListViewItem(query + " (" + items.Length + ")", legend, sidebarTree.Groups[2]);
				li.Tag = new PreviousSearch(query, type, searchType, items.Length, tag);
				previousSearches.Insert(0,li);
				sidebarTree.Items.Insert(0,li);
				li.Selected = true;
			}

			for (int i = 0; i < items.Length; i++)
			{
				// Results may arrive wrapped in SearchResult. The wrapped item goes into the
				// hidden column and picks the icon, and anything not literature, project or person
				// gets the edit icon.
				ISearchable item = items[i] is SearchResult ? ((SearchResult)items[i]).Item : items[i];
				object icon;
				if (item is LiteratureInfo)
					icon = Client.Properties.Resources.literature;
				else if (item is ProjectInfo)
					icon = Client.Properties.Resources.project;
				else if (item is PersonInfo)
					icon = Client.Properties.Resources.user;
				else
					icon = Client.Properties.Resources.edit;
				// Only wrapped results carry a relevance, and the rest score 0. The score is
				// rounded to one decimal, so 0.4567 shows as 0.5.
				float score = items[i] is SearchResult ? ((SearchResult)items[i]).Relevance : 0;
				string date = items[i].Date == DateTime.MinValue ? "N/A" : items[i].Date.Year.ToString();
				currentData.Rows.Add(item, icon, items[i].Type, items[i].Title, items[i].Description, date, Math.Round(score, 1));
			}
			UpdateStats();
			IsSearching = false;
		}
		/// <summary>
		/// Fills the search grid with items related to the given id, in the same row format as
		/// ShowSearch. There is no minimum query length and no Recent Searches entry.
		/// </summary>
		public void ShowRelated(int id)
		{
			if (gridFormat != GridFormats.Search)
				SetSearchGrid();
			currentData.Rows.Clear();
			IsSearching = true;
			ISearchable[] items = accessHandler.ShowRelated(id).ToArray();

			for (int i = 0; i < items.Length; i++)
			{
				ISearchable item = items[i] is SearchResult ? ((SearchResult)items[i]).Item : items[i];
				object icon;
				if (item is LiteratureInfo)
					icon = Client.Properties.Resources.literature;
				else if (item is ProjectInfo)
					icon = Client.Properties.Resources.project;
				else if (item is PersonInfo)
					icon = Client.Properties.Resources.user;
				else
					icon = Client.Properties.Resources.edit;
				float score = items[i] is SearchResult ? ((SearchResult)items[i]).Relevance : 0;
				string date = items[i].Date == DateTime.MinValue ? "N/A" : items[i].Date.Year.ToString();
				currentData.Rows.Add(item, icon, items[i].Type, items[i].Title, items[i].Description, date, Math.Round(score, 1));
			}
			UpdateStats();
			IsSearching = false;
		}
		#endregion
	}
}
