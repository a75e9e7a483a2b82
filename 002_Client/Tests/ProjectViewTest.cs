/*
 * Drives ProjectView for alice, the creator of a fresh project, against an in-process catalogue,
 * and checks each action by reading the catalogue back. Open builds the view from the stored
 * project and switches tabs before the test acts. Dialogs the view will open are answered in
 * advance through dialogs.Then, in the order they appear: a DialogResult answers a message box,
 * and a delegate fills in and closes a picker form. The tests cover creating a project, details
 * and tags, members, references and submitting.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NUnit.Framework;
using Server;
using Shared;

namespace Client.Tests
{
    /// <summary>
    /// ProjectView as MainWindow opens it, for alice, the creator of "Solar Panels".
    /// </summary>
    [TestFixture]
    public class ProjectViewTest : WindowTest
    {
        Catalogue catalogue;
        IAccessHandler alice;
        /// <summary>
        /// project belongs to alice; entry is bob's book, which alice can reference but did not
        /// create.
        /// </summary>
        int project, entry;

        [SetUp]
        public void Init()
        {
            catalogue = TestServer.NewCatalogue();
            catalogue.CreateProject(new ProjectInfo(0, DateTime.Now, DateTime.MinValue, "Energy", "Solar Panels", "Physics", "", false), "alice", out project);
            catalogue.CreateLiterature(new LiteratureInfo(0, "bob", "", "Solar Cells", "Green", "", "", DateTime.Now, LiteratureType.Book), out entry);
            alice = TestServer.LogIn(catalogue, "alice");
        }

        /// <summary>
        /// Builds the view from the stored ProjectInfo and then selects a tab by index. The tests
        /// use 0 for details and tags, 1 for members and 2 for literature.
        /// </summary>
        ProjectView Open(int tab)
        {
            ProjectView view = new ProjectView(alice, catalogue.GetProjectInfo(project));
            view.Show();
            Ui.Find<TabControl>(view, "tabControl1").SelectedIndex = tab;
            return view;
        }

        [Test]
        public void CreateRefusesBlankTitleSubjectAndDepartment()
        {
            // The constructor that takes only the handler opens an empty form for a new project.
            ProjectView view = new ProjectView(alice);
            view.Show();
            string[] fields = { "txtPITitle", "txtPISubject", "txtPIDepartment" };
            // Each pass sets one field to a single space and saves. The fields before it are
            // already filled, so the message names that field, which shows that whitespace counts
            // as blank. Each field is then filled with its own name, so the final save succeeds
            // and stores those names.
            foreach (string field in fields)
            {
                Ui.Find<TextBox>(view, field).Text = " ";
                Ui.Click(view, "btnSave");
                Ui.Find<TextBox>(view, field).Text = field;
            }
            Ui.Click(view, "btnSave");
            Assert.AreEqual(new string[] { "Please fill in the \"Title\" field", "Please fill in the \"Subject\" field", "Please fill in the \"Department\" field" }, dialogs.Messages.ToArray());
            // Projectinfo carries the new id, and the logged-in user, alice, becomes the creator.
            Project created = catalogue.GetProject(view.Projectinfo.id);
            Assert.IsTrue(view.Saved);
            Assert.AreEqual(new object[] { "txtPITitle", "txtPISubject", "txtPIDepartment", RoleType.Creator },
                new object[] { created.Title, created.Subject, created.Department, created.GetPerson("alice").Type });
        }

        [Test]
        public void DetailsAndTagsAreSaved()
        {
            ProjectView view = Open(0);
            Ui.Find<TextBox>(view, "txtPISynopsis").Text = "Cheaper cells";
            Ui.Click(view, "btnSave");
            Assert.AreEqual("Cheaper cells", catalogue.GetProject(project).Synopsis);

            TextBox newTag = Ui.Find<TextBox>(view, "txtNewTag");
            newTag.Text = "energy";
            // Pressing Return in the new-tag box stores the tag straight away, leaving one energy
            // tag by alice on the project.
            Ui.Raise(newTag, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Assert.AreEqual(1, catalogue.GetTags("energy", project, "alice").Length);
            // The tag's link is found by a Tag property holding the tag's name, and clicking it
            // removes the tag from the catalogue.
            foreach (Control control in Ui.Find<Control>(view, "panContainer").Controls)
                if (control is LinkLabel && "energy".Equals(control.Tag))
                    Ui.Raise(control, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(((LinkLabel)control).Links[0]));
            Assert.IsEmpty(catalogue.GetTags("energy", project, "alice"));
        }

        [Test]
        public void MembersAreAddedChangedAndRemoved()
        {
            ProjectView view = Open(1);
            DataGridView members = Ui.Find<DataGridView>(view, "dgvMembers");
            // The two delegates answer the two user pickers in turn. The first picker lists bob,
            // carol and dave, so index 0 adds bob as a member. After bob joins, the second lists
            // carol and dave, so index 1 adds dave as a supervisor.
            dialogs.Then(delegate(Form form)
            {
                Ui.Find<ListView>(form, "lvUsers").Items[0].Selected = true;
                Ui.Click(form, "btnAdd");
            }).Then(delegate(Form form)
            {
                Ui.Find<ListView>(form, "lvUsers").Items[1].Selected = true;
                Ui.Find<CheckBox>(form, "chkSupervisor").Checked = true;
                Ui.Click(form, "btnAdd");
            });
            Ui.Click(view, "btnAddMember");
            Ui.Click(view, "btnAddMember");
            Project saved = catalogue.GetProject(project);
            Assert.AreEqual(new object[] { RoleType.Member, RoleType.Supervisor }, new object[] { saved.GetPerson("bob").Type, saved.GetPerson("dave").Type });

            Ui.SelectRow(members, "Username", "bob");
            ContextMenuStrip menu = Ui.Field<ContextMenuStrip>(view, "contextPeople");
            // The menu's items are searched only after its opening event has run for the selected
            // row.
            Ui.Raise(menu, "OnOpening", new CancelEventArgs());
            foreach (ToolStripItem item in menu.Items)
                if (item.Text == "Change to Supervisor")
                    item.PerformClick();
            Assert.AreEqual(RoleType.Supervisor, saved.GetPerson("bob").Type);

            Ui.SelectRow(members, "Username", "dave");
            // Removing asks for confirmation. After Yes, dave leaves both the project and the
            // grid, leaving alice and bob in that order.
            dialogs.Then(DialogResult.Yes);
            Ui.Click(view, "btnRemoveMember");
            Assert.IsNull(saved.GetPerson("dave"));
            Assert.AreEqual(new object[] { "alice", "bob" }, Ui.Column(members, "Username").ToArray());
        }

        [Test]
        public void ReferenceIsAddedMarkedUsedAndRemoved()
        {
            ProjectView view = Open(2);
            DataGridView literature = Ui.Find<DataGridView>(view, "dgvLiterature");
            // The picker's first entry is bob's book, the only literature in the catalogue.
            dialogs.Then(delegate(Form form)
            {
                Ui.Find<ListBox>(form, "lstLiterature").SelectedIndex = 0;
                Ui.Click(form, "btnAdd");
            });
            Ui.Click(view, "btnAddReference");
            Assert.AreEqual(new object[] { "Solar Cells" }, Ui.Column(literature, "Title").ToArray());
            // A member row is selected on tab 1 before a reference row is selected on tab 2.
            // Remove member must still be disabled, so a selection on one tab does not keep the
            // other tab's buttons enabled.
            TabControl tabs = Ui.Find<TabControl>(view, "tabControl1");
            tabs.SelectedIndex = 1;
            Ui.SelectRow(Ui.Find<DataGridView>(view, "dgvMembers"), "Username", "alice");
            tabs.SelectedIndex = 2;
            Ui.SelectRow(literature, "Title", "Solar Cells");
            Assert.IsFalse(Ui.Find<Button>(view, "btnRemoveMember").Enabled);

            Ui.SelectRow(literature, "Title", "Solar Cells");
            // A content click on column 0 of row 0 marks the reference as used in the catalogue.
            Ui.Raise(literature, "OnCellContentClick", new DataGridViewCellEventArgs(0, 0));
            Assert.IsTrue(catalogue.GetReferenceInfo(project, entry).used);

            // After Yes to the confirmation, the reference is gone from both the catalogue and the
            // grid.
            dialogs.Then(DialogResult.Yes);
            Ui.Click(view, "btnRemoveSelectedBib");
            Assert.IsEmpty(catalogue.ListReferences(project));
            Assert.AreEqual(0, literature.Rows.Count);
        }

        [Test]
        public void SubmitLocksTheDetails()
        {
            // bob is added first, so that the members grid has a row whose context menu can be
            // checked after submitting.
            catalogue.AssignUser("bob", project, RoleType.Member);
            ProjectView view = Open(1);
            Ui.Find<TextBox>(view, "txtPISynopsis").Text = "Cheaper cells";
            // Yes answers the submit confirmation, while the synopsis edit is still unsaved in the
            // form.
            dialogs.Then(DialogResult.Yes);
            LinkLabel submit = Ui.Find<LinkLabel>(view, "lnkSubmit");
            Ui.Raise(submit, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(submit.Links[0]));
            // Once the project is submitted, the detail fields and the add-member button are
            // disabled.
            Assert.IsTrue(catalogue.GetProject(project).IsSubmitted);
            Assert.IsFalse(Ui.Find<TextBox>(view, "txtPITitle").Enabled);
            Assert.IsFalse(Ui.Find<Button>(view, "btnAddMember").Enabled);

            Ui.SelectRow(Ui.Find<DataGridView>(view, "dgvMembers"), "Username", "bob");
            ContextMenuStrip menu = Ui.Field<ContextMenuStrip>(view, "contextPeople");
            Ui.Raise(menu, "OnOpening", new CancelEventArgs());
            // On a submitted project, bob's menu has two items and the first one is disabled.
            Assert.AreEqual(new object[] { 2, false }, new object[] { menu.Items.Count, menu.Items[0].Enabled });

            // Closing saves the edited synopsis and keeps the project submitted.
            dialogs.Then(DialogResult.Yes);
            view.Close();
            Assert.AreEqual(new object[] { "Cheaper cells", true }, new object[] { catalogue.GetProject(project).Synopsis, catalogue.GetProject(project).IsSubmitted });
        }
    }
}
