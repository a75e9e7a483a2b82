/*
 * Drives LiteratureEntryView in each way it is opened, against an in-process catalogue that each
 * test starts fresh with one book created by alice. The view reaches the catalogue through the
 * handler from TestServer.LogIn, so every save is checked by reading the record back from the
 * catalogue as well as from the view. The tests cover creating an entry, the creator-only rule on
 * updates, a comment with its reply, and writing and then viewing a project review.
 */
using System;
using System.Windows.Forms;
using CommentControls;
using NUnit.Framework;
using Server;
using Shared;

namespace Client.Tests
{
    /// <summary>
    /// LiteratureEntryView in each of its uses, against a catalogue in this process.
    /// </summary>
    [TestFixture]
    public class LiteratureEntryViewTest : WindowTest
    {
        /// <summary>
        /// Rebuilt in Init before every test, so what one test saves cannot show up in another.
        /// </summary>
        Catalogue catalogue;
        /// <summary>
        /// Id the catalogue assigned to alice's book in Init, taken from CreateLiterature's out
        /// parameter.
        /// </summary>
        int literature;

        [SetUp]
        public void Init()
        {
            catalogue = TestServer.NewCatalogue();
            catalogue.CreateLiterature(new LiteratureInfo(0, "alice", "isbn", "Patterns", "Gamma", "", "", DateTime.Now, LiteratureType.Book), out literature);
        }

        [Test]
        public void CreateSavesANewEntry()
        {
            LiteratureEntryView view = new LiteratureEntryView(TestServer.LogIn(catalogue, "bob"));
            view.Show();
            // Tagging stays disabled on a new entry until the first successful save, as the last
            // assertion shows.
            Assert.IsFalse(Ui.Find<Control>(view, "tagContainer1").Enabled);
            Ui.Click(view, "btnSave");
            // Title and author are both blank here, yet only one message is recorded, so a save
            // stops at the first field it rejects.
            Assert.AreEqual(new string[] { "Please fill in the \"Title\" field" }, dialogs.Messages.ToArray());

            Ui.Find<TextBox>(view, "txtTitle").Text = "Refactoring";
            Ui.Find<TextBox>(view, "txtAuthor").Text = "Fowler";
            Ui.Find<ComboBox>(view, "cmbType").SelectedItem = LiteratureType.Article;
            Ui.Click(view, "btnSave");
            // The view's LiteratureInfo now holds the id the catalogue assigned. The stored
            // creator is the logged-in user, bob, since the form has no field for it.
            LiteratureInfo saved = catalogue.GetLiteratureInfo(view.LiteratureInfo.id);
            Assert.AreEqual(new object[] { "Refactoring", "Fowler", LiteratureType.Article, "bob" }, new object[] { saved.title, saved.author, saved.type, saved.creator });
            // After saving, the view's copy must equal the stored record.
            Assert.AreEqual(saved, view.LiteratureInfo);
            Assert.IsTrue(Ui.Find<Control>(view, "tagContainer1").Enabled);
        }

        [Test]
        public void OnlyTheCreatorUpdatesAnEntry()
        {
            // bob opens alice's entry to edit it.
            LiteratureEntryView view = new LiteratureEntryView(TestServer.LogIn(catalogue, "bob"), catalogue.GetLiteratureInfo(literature));
            view.Show();
            Ui.Find<TextBox>(view, "txtTitle").Text = "Changed";
            Ui.Click(view, "btnSave");
            // The save is refused with this message. Neither the catalogue nor the view's copy
            // changes, even though the text box still reads "Changed".
            Assert.AreEqual(new string[] { "Only the user who added this entry can change it." }, dialogs.Messages.ToArray());
            Assert.AreEqual("Patterns", catalogue.GetLiteratureInfo(literature).title);
            Assert.AreEqual("Patterns", view.LiteratureInfo.title);

            // The same edit by alice, who created the entry, is stored, and the view's copy
            // follows it.
            view = new LiteratureEntryView(TestServer.LogIn(catalogue, "alice"), catalogue.GetLiteratureInfo(literature));
            view.Show();
            Ui.Find<TextBox>(view, "txtTitle").Text = "Changed";
            Ui.Click(view, "btnSave");
            Assert.AreEqual("Changed", catalogue.GetLiteratureInfo(literature).title);
            Assert.AreEqual(catalogue.GetLiteratureInfo(literature), view.LiteratureInfo);
        }

        [Test]
        public void CommentAndReplyShowOneLevelApart()
        {
            LiteratureEntryView view = new LiteratureEntryView(TestServer.LogIn(catalogue, "bob"), catalogue.GetLiteratureInfo(literature));
            view.Show();
            // The comment fields and the panel of comments are on the tab at index 1.
            Ui.Find<TabControl>(view, "tabControl1").SelectedIndex = 1;
            Ui.Find<TextBox>(view, "txtCommentTitle").Text = "Good";
            Ui.Find<TextBox>(view, "txtCommentText").Text = "Worth reading.";
            Ui.Click(view, "btnComment");
            Control comments = Ui.Find<Control>(view, "panComments");
            // Raising the first comment's reply link makes the next post a reply to it. The second
            // post is made with only its text filled in.
            LinkLabel reply = Ui.Find<LinkLabel>(comments.Controls[0], "lnkReply");
            Ui.Raise(reply, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(reply.Links[0]));
            Ui.Find<TextBox>(view, "txtCommentText").Text = "Agreed.";
            Ui.Click(view, "btnComment");

            CommentInfo[] saved = catalogue.GetComments(literature);
            Assert.AreEqual(2, saved.Length);
            // The reply is stored with its title set to "Re: " followed by the parent's title and
            // with the first comment's id as its parent. The first comment is stored as a comment
            // on a literature entry.
            Assert.AreEqual(new object[] { CommentType.Literature, "bob", "Re: Good", "Agreed.", saved[0].id },
                new object[] { saved[0].type, saved[1].poster, saved[1].title, saved[1].text, saved[1].parent });
            // The reply is shown one level deeper than the comment it answers, and its CanEdit is
            // false.
            Assert.AreEqual(new int[] { 0, 1 }, new int[] { ((CommentControl)comments.Controls[0]).CommentLevel, ((CommentControl)comments.Controls[1]).CommentLevel });
            Assert.IsFalse(((CommentControl)comments.Controls[1]).CanEdit);
        }

        [Test]
        public void ReviewIsWrittenOnTheProjectsReference()
        {
            int project;
            // alice's project references the entry, with the reference's flag set to true. The
            // review written through that reference is expected to report used as true.
            catalogue.CreateProject(new ProjectInfo(0, DateTime.Now, DateTime.MinValue, "s", "t", "d", "", false), "alice", out project);
            catalogue.CreateReference(new ReferenceInfo(project, literature, DateTime.Now, true, "status"));
            IAccessHandler alice = TestServer.LogIn(catalogue, "alice");
            // With true as the last argument, the review can be written while the entry's own
            // fields are read-only. With false, below, the review is shown read-only and Save is
            // hidden.
            LiteratureEntryView view = new LiteratureEntryView(alice, literature, project, true);
            view.Show();
            Assert.IsTrue(Ui.Find<TextBox>(view, "txtTitle").ReadOnly);
            Ui.Find<TextBox>(view, "txtReviewTitle").Text = "Classic";
            Ui.Find<NumericUpDown>(view, "numRating").Value = 8;
            Ui.Find<TextBox>(view, "txtReviewText").Text = "Still useful.";
            Ui.Click(view, "btnSave");
            ReviewInfo review = catalogue.GetReviewInfo(project, literature);
            Assert.AreEqual(new object[] { "Classic", 8, "Still useful.", "alice", true }, new object[] { review.title, review.rating, review.text, review.person, review.used });

            // Reopened with false, the view loads the review saved above.
            view = new LiteratureEntryView(alice, literature, project, false);
            view.Show();
            TextBox text = Ui.Find<TextBox>(view, "txtReviewText");
            Assert.AreEqual(new object[] { "Still useful.", true, false }, new object[] { text.Text, text.ReadOnly, Ui.Find<Button>(view, "btnSave").Visible });
        }
    }
}
