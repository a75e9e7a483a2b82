/*
 * Runs MainWindow as alice over a catalogue built fresh for each test. It checks what the main
 * grid lists as the sidebar, the search box, the tag cloud, the related-items menu and the delete
 * button change it. The grid's Title column is the usual evidence: Titles reads it for whatever
 * list is showing, and Search types a query into the toolbar and clicks the search button. Setup
 * gives alice and bob one project and one entry each, puts the energy tag on three of the four
 * items and adds wind to bob's entry.
 */
using System;
using System.Windows.Forms;
using NUnit.Framework;
using Server;
using Shared;

namespace Client.Tests
{
    /// <summary>
    /// MainWindow over a ReconnectHandler, as Program runs it, logged in as alice. Alice has the
    /// project "Solar Panels" and the entry "Solar Cells"; bob has "Wind Farm" and "Wind Power".
    /// </summary>
    [TestFixture]
    public class MainWindowTest : WindowTest
    {
        Catalogue catalogue;
        MainWindow window;
        DataGridView grid;
        /// <summary>
        /// Ids the catalogue assigned in Init, used to tag items directly and to check what
        /// survives a delete.
        /// </summary>
        int aliceProject, bobProject, aliceEntry, bobEntry;

        [SetUp]
        public void Init()
        {
            catalogue = TestServer.NewCatalogue();
            catalogue.CreateProject(new ProjectInfo(0, DateTime.Now, DateTime.MinValue, "Energy", "Solar Panels", "Physics", "", false), "alice", out aliceProject);
            catalogue.CreateProject(new ProjectInfo(0, DateTime.Now, DateTime.MinValue, "Energy", "Wind Farm", "Physics", "", false), "bob", out bobProject);
            catalogue.CreateLiterature(new LiteratureInfo(0, "alice", "", "Solar Cells", "Green", "", "", DateTime.Now, LiteratureType.Book), out aliceEntry);
            catalogue.CreateLiterature(new LiteratureInfo(0, "bob", "", "Wind Power", "Hau", "", "", DateTime.Now, LiteratureType.Book), out bobEntry);
            catalogue.AddTag("energy", aliceProject, "alice");
            catalogue.AddTag("energy", aliceEntry, "alice");
            catalogue.AddTag("energy", bobEntry, "bob");
            catalogue.AddTag("wind", bobEntry, "bob");
            // The window gets its handler from TestServer.LogIn, so alice is already logged in
            // when it opens.
            window = new MainWindow(TestServer.LogIn(catalogue, "alice"));
            window.Show();
            grid = Ui.Find<DataGridView>(window, "mainGridView");
        }

        ListView Sidebar
        {
            get { return Ui.Find<ListView>(window, "sidebarTree"); }
        }

        ToolStrip Toolbar
        {
            get { return Ui.Find<ToolStrip>(window, "toolStrip2"); }
        }

        /// <summary>
        /// Copies the column into an object array, so that Assert.AreEqual compares it element by
        /// element with the expected arrays.
        /// </summary>
        object[] Titles()
        {
            return Ui.Column(grid, "Title").ConvertAll(delegate(object item) { return item; }).ToArray();
        }

        /// <summary>
        /// Sets the query and then clicks cmdSearch, the way a user would run a search.
        /// </summary>
        void Search(string query)
        {
            Ui.Item<ToolStripTextBox>(Toolbar, "searchBox").Text = query;
            Ui.Item<ToolStripButton>(Toolbar, "cmdSearch").PerformClick();
        }

        [Test]
        public void SidebarListsAndCounts()
        {
            string[] texts = new string[6];
            for (int i = 0; i < 6; i++)
                texts[i] = Sidebar.Items[i].Text;
            // The counts follow from Init. alice has one project and one entry, there are two of
            // each in all, four users are registered, and two distinct tags are in use.
            Assert.AreEqual(new string[] { "My Projects (1)", "All Projects (2)", "My Literature (1)", "All Literature (2)", "All Users (4)", "All Tags (2)" }, texts);
            Assert.AreEqual(new object[] { "Solar Panels" }, Titles());
            // Selecting a sidebar item is enough to replace what the grid lists.
            Sidebar.Items[1].Selected = true;
            CollectionAssert.AreEquivalent(new object[] { "Solar Panels", "Wind Farm" }, Titles());
            Sidebar.Items[2].Selected = true;
            Assert.AreEqual(new object[] { "Solar Cells" }, Titles());
            Sidebar.Items[3].Selected = true;
            CollectionAssert.AreEquivalent(new object[] { "Solar Cells", "Wind Power" }, Titles());
            Sidebar.Items[4].Selected = true;
            // The user list has a UserName column, not a Title column.
            CollectionAssert.AreEquivalent(new object[] { "alice", "bob", "carol", "dave" }, Ui.Column(grid, "UserName"));
            // Three users tag three items with wind, which adds nine uses to the one from Init.
            // That makes wind 10 against energy's 3, and the tag list is expected with wind first.
            foreach (string user in new string[] { "alice", "bob", "carol" })
                foreach (int id in new int[] { aliceProject, bobProject, aliceEntry })
                    catalogue.AddTag("wind", id, user);
            Sidebar.Items[5].Selected = true;
            Assert.AreEqual(new object[] { "wind", "energy" }, Ui.Column(grid, "Tag Name"));
            Assert.AreEqual(new object[] { 10, 3 }, Ui.Column(grid, "Tag Usage"));
        }

        [Test]
        public void SearchByPrefixPlainTextAndAgainFromTheSidebar()
        {
            // A "Tag:" search lists every kind of item carrying the tag: alice's project and both
            // entries, but not bob's untagged project.
            Search("Tag:energy");
            CollectionAssert.AreEquivalent(new object[] { "Solar Panels", "Solar Cells", "Wind Power" }, Titles());
            Search("project:solar");
            Assert.AreEqual(new object[] { "Solar Panels" }, Titles());
            Search("literature:wind");
            Assert.AreEqual(new object[] { "Wind Power" }, Titles());
            // A user search lists the user's display name, which TestServer registers as the user
            // name in capitals.
            Search("user:bob");
            Assert.AreEqual(new object[] { "BOB" }, Titles());
            // Plain text with no prefix finds "Solar Cells" from "cells".
            Search("cells");
            Assert.AreEqual(new object[] { "Solar Cells" }, Titles());
            // The search for "so" finds nothing, and after it the sidebar still has the same
            // number of items.
            int entries = Sidebar.Items.Count;
            Search("so");
            Assert.IsEmpty(Titles());
            Assert.AreEqual(entries, Sidebar.Items.Count);

            // By now the sidebar holds an item reading "wind (1)". Selecting it brings back Wind
            // Power, the single result of the earlier literature:wind search.
            Sidebar.Items[4].Selected = true;
            foreach (ListViewItem item in Sidebar.Items)
                if (item.Text == "wind (1)")
                    item.Selected = true;
            Assert.AreEqual(new object[] { "Wind Power" }, Titles());
        }

        [Test]
        public void TagCloudSearchesTheClickedTag()
        {
            // After the tag cloud opens, clicking the label reading wind lists only bob's entry,
            // the one item tagged wind.
            Ui.Item<ToolStripButton>(Toolbar, "cmdTagCloud").PerformClick();
            foreach (Control label in Ui.Find<Control>(window, "flowLayoutPanel").Controls)
                if (label.Text == "wind")
                    Ui.Raise(label, "OnClick", EventArgs.Empty);
            Assert.AreEqual(new object[] { "Wind Power" }, Titles());
        }

        [Test]
        public void ShowRelatedListsWhatSharesTags()
        {
            // Show related on alice's entry lists the items that share a tag with it: her project
            // and bob's entry through energy. bob's project, which has no tags, is left out.
            Sidebar.Items[2].Selected = true;
            Ui.SelectRow(grid, "Title", "Solar Cells");
            Ui.Field<ToolStripMenuItem>(window, "showToolStripMenuItem").PerformClick();
            CollectionAssert.AreEquivalent(new object[] { "Solar Panels", "Wind Power" }, Titles());
        }

        [Test]
        public void DeleteRemovesOnlyWhatTheUserMayDelete()
        {
            // alice tries to delete bob's project. The first queued answer confirms the delete and
            // the second dismisses a failure message, so two messages are recorded, the project
            // stays in the catalogue and the grid still has both rows.
            Sidebar.Items[1].Selected = true;
            Ui.SelectRow(grid, "Title", "Wind Farm");
            dialogs.Then(DialogResult.Yes).Then(DialogResult.OK);
            Ui.Item<ToolStripButton>(Toolbar, "toolStripButton4").PerformClick();
            Assert.AreEqual(2, dialogs.Messages.Count);
            StringAssert.StartsWith("The requested operation faild.", dialogs.Messages[1]);
            Assert.IsNotNull(catalogue.GetProject(bobProject));
            Assert.AreEqual(2, grid.Rows.Count);

            // alice's own entry goes after a single confirmation, from the grid and from the
            // catalogue, leaving only bob's entry.
            Sidebar.Items[3].Selected = true;
            Ui.SelectRow(grid, "Title", "Solar Cells");
            dialogs.Then(DialogResult.Yes);
            Ui.Item<ToolStripButton>(Toolbar, "toolStripButton4").PerformClick();
            Assert.AreEqual(new object[] { "Wind Power" }, Titles());
            Assert.AreEqual(1, catalogue.ListLiterature().Length);
        }
    }
}
