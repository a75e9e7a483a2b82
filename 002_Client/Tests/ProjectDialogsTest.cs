/*
 * Opens the dialogs ProjectView uses on their own, with plain arrays in place of catalogue data.
 * Each test checks both what the dialog offers and what it hands back through its public fields
 * and properties. Reference and GetAUser leave out what the project already holds, and
 * CreateSuggestion will not finish without a reason.
 */
using System;
using System.Windows.Forms;
using NUnit.Framework;
using Shared;

namespace Client.Tests
{
    /// <summary>
    /// The dialogs ProjectView opens, each with what ProjectView hands it.
    /// </summary>
    [TestFixture]
    public class ProjectDialogsTest : WindowTest
    {
        /// <summary>
        /// Builds a book by alice with the given id and title; only these two vary between the
        /// tests.
        /// </summary>
        static LiteratureInfo Entry(int id, string title)
        {
            return new LiteratureInfo(id, "alice", "", title, "author", "", "", DateTime.Now, LiteratureType.Book);
        }

        [Test]
        public void ReferenceOffersOnlyWhatTheProjectLacks()
        {
            ISearchable[] literature = new ISearchable[] { Entry(1, "held"), Entry(2, "new") };
            // Entry 1 is already referenced by project 9, so only entry 2 is offered.
            Reference dialog = new Reference(literature, new ReferenceInfo[] { new ReferenceInfo(9, 1, DateTime.Now, false, "") }, 9);
            dialog.Show();
            ListBox list = Ui.Find<ListBox>(dialog, "lstLiterature");
            Assert.AreEqual(1, list.Items.Count);
            Ui.Click(dialog, "btnAdd");
            Assert.AreEqual(new string[] { "Please select a literature entry" }, dialogs.Messages.ToArray());
            // Adding with nothing selected shows a message and leaves ID at -1. After a selection,
            // ID holds the chosen entry's id, 2.
            Assert.AreEqual(-1, dialog.ID);
            list.SelectedIndex = 0;
            Ui.Click(dialog, "btnAdd");
            Assert.AreEqual(2, dialog.ID);

            // Given reviews instead of references, the dialog hides btnNew.
            Reference other = new Reference(literature, new ReviewInfo[0], 9);
            other.Show();
            Assert.IsFalse(Ui.Find<Button>(other, "btnNew").Visible);
            Reference fresh = new Reference(literature, new ReferenceInfo[0], 9);
            fresh.Show();
            Ui.Click(fresh, "btnNew");
            // btnNew sets ID to -2, which differs from both a chosen id and the -1 for nothing
            // chosen.
            Assert.AreEqual(-2, fresh.ID);
        }

        [Test]
        public void CreateSuggestionNeedsAnEntryAndAReason()
        {
            CreateSuggestion dialog = new CreateSuggestion(new LiteratureInfo[] { Entry(4, "first"), Entry(5, "second") });
            dialog.Show();
            Ui.Find<ListBox>(dialog, "lstLiterature").SelectedIndex = 1;
            Ui.Click(dialog, "btnSuggest");
            // With no reason typed, Literature stays -1 even though an entry is selected, and the
            // one message checked at the end is shown.
            Assert.AreEqual(-1, dialog.Literature);
            Ui.Find<TextBox>(dialog, "txtReason").Text = "read it";
            Ui.Click(dialog, "btnSuggest");
            // Index 1 is the second entry, so Literature is its id, 5, and Reason is the typed
            // text.
            Assert.AreEqual(new object[] { 5, "read it" }, new object[] { dialog.Literature, dialog.Reason });
            Assert.AreEqual(new string[] { "Please fill in the \"Reason\" field" }, dialogs.Messages.ToArray());
        }

        [Test]
        public void GetAUserOffersOnlyThoseOutsideTheProject()
        {
            ISearchable[] users = new ISearchable[] {
                new PersonInfo("alice", "", "Alice", "", "", false), new PersonInfo("bob", "", "Bob", "", "", false), new PersonInfo("carol", "", "Carol", "", "", false) };
            // alice already holds a role in the project, so only bob and carol are listed.
            GetAUser dialog = new GetAUser(users, new RoleInfo[] { new RoleInfo("alice", 9, RoleType.Creator) });
            dialog.Show();
            ListView list = Ui.Find<ListView>(dialog, "lvUsers");
            Assert.AreEqual(2, list.Items.Count);
            list.Items[0].Selected = true;
            list.Items[1].Selected = true;
            Ui.Find<CheckBox>(dialog, "chkSupervisor").Checked = true;
            Ui.Click(dialog, "btnAdd");
            // Both selected users come back in list order, and the checked box is reported as
            // addSupervisor.
            Assert.AreEqual(new string[] { "bob", "carol" }, dialog.selectedUsers.ToArray());
            Assert.IsTrue(dialog.addSupervisor);

            GetAUser cancelled = new GetAUser(users, new RoleInfo[0]);
            cancelled.Show();
            // Cancelling leaves selectedUsers empty.
            Ui.Click(cancelled, "btnCancel");
            Assert.IsEmpty(cancelled.selectedUsers);
        }
    }
}
