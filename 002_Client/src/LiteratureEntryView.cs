using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Shared;
using TagControls;
using CommentControls;

namespace Client
{
	/// <summary>
	/// One literature entry: a new one, an existing one to edit, tag and comment on, or the entry as
	/// a project holds it, read-only, with its review or suggestion and the comments on that
	/// reference.
	/// </summary>
	public partial class LiteratureEntryView : Form
	{
		private IAccessHandler accessHandler;

		private LiteratureInfo literatureInfo;
		/// <summary>
		/// The entry as last saved; its id is -1 until a new entry is created.
		/// </summary>
		public LiteratureInfo LiteratureInfo
		{
			get { return literatureInfo; }
		}

		/// <summary>
		/// The project whose reference is shown, or -1 when the entry is shown on its own.
		/// </summary>
		private int project = -1;

		/// <summary>
		/// The comment that the next comment replies to, or -1.
		/// </summary>
		private int replyTo = -1;

		#region Constructors
		/// <summary>
		/// A new entry. Tags and comments open once it is saved, since they are kept by its id.
		/// </summary>
		public LiteratureEntryView(IAccessHandler accessHandler)
		{
			this.accessHandler = accessHandler;
			InitializeComponent();
			foreach (LiteratureType type in Enum.GetValues(typeof(LiteratureType)))
				cmbType.Items.Add(type);
			cmbType.SelectedIndex = 0;
			literatureInfo.id = -1;
			grpReview.Hide();
			tagContainer1.Enabled = false;
			panNewComment.Enabled = false;
			btnSave.Text = "Create entry";
		}

		/// <summary>
		/// An existing entry. Only the user who added it may save changes.
		/// </summary>
		public LiteratureEntryView(IAccessHandler accessHandler, LiteratureInfo literatureInfo)
			: this(accessHandler)
		{
			ShowEntry(literatureInfo);
		}

		/// <summary>
		/// The entry as the project holds it, read-only, with its review or the reason it was
		/// suggested. With writeReview the review fields are for writing, and saving creates the
		/// review.
		/// </summary>
		public LiteratureEntryView(IAccessHandler accessHandler, int literature, int project, bool writeReview)
			: this(accessHandler)
		{
			this.project = project;
			ShowEntry(accessHandler.GetLiteratureInfo(literature));
			txtTitle.ReadOnly = txtAuthor.ReadOnly = txtISBN.ReadOnly = txtSource.ReadOnly = txtSummary.ReadOnly = true;
			cmbType.Enabled = false;
			tagContainer1.Enabled = false;
			btnSave.Text = "Save review";
			btnSave.Visible = writeReview;

			ReviewInfo review = accessHandler.GetReviewInfo(project, literature);
			SuggestionInfo suggestion = accessHandler.GetSuggestionInfo(project, literature);
			grpReview.Visible = true;
			if (!string.IsNullOrEmpty(review.person))
			{
				txtReviewTitle.Text = review.title;
				numRating.Value = review.rating;
				txtReviewText.Text = review.text;
				lblReviewer.Text = "Reviewed by " + review.person;
			}
			else if (!string.IsNullOrEmpty(suggestion.person))
			{
				grpReview.Text = "Suggestion";
				lblReviewTitle.Hide();
				txtReviewTitle.Hide();
				lblRating.Hide();
				numRating.Hide();
				txtReviewText.Text = suggestion.reason;
				lblReviewer.Text = "Suggested by " + suggestion.person;
			}
			else
				grpReview.Visible = writeReview;
			txtReviewTitle.ReadOnly = txtReviewText.ReadOnly = !writeReview;
			numRating.Enabled = writeReview;
		}
		#endregion

		#region Details
		/// <summary>
		/// Shows a saved entry and opens its tags and comments.
		/// </summary>
		private void ShowEntry(LiteratureInfo info)
		{
			literatureInfo = info;
			txtTitle.Text = info.title;
			txtAuthor.Text = info.author;
			cmbType.SelectedItem = info.type;
			txtISBN.Text = info.isbn;
			txtSource.Text = info.source;
			txtSummary.Text = info.summary;
			// DateTime.MinValue, an entry without a date, is before what the picker can show.
			if (info.date > dateDate.MinDate)
				dateDate.Value = info.date;
			// The server keeps the date an entry was added with.
			dateDate.Enabled = false;
			btnSave.Text = "Save details";
			tagContainer1.Enabled = true;
			panNewComment.Enabled = true;
			UpdateTags();
			UpdateComments();
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			if (project >= 0)
			{
				SaveReview();
				return;
			}
			if (txtTitle.Text.Trim().Length < 1)
			{
				MessageBox.Show("Please fill in the \"Title\" field", "Missing information", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			LiteratureInfo info = new LiteratureInfo(literatureInfo.id, literatureInfo.creator, txtISBN.Text, txtTitle.Text, txtAuthor.Text, txtSummary.Text, txtSource.Text, dateDate.Value, (LiteratureType)cmbType.SelectedItem);
			Messages message;
			if (literatureInfo.id < 0)
			{
				int id;
				message = accessHandler.CreateLiterature(out id, info);
				if (message == Messages.OK)
					ShowEntry(accessHandler.GetLiteratureInfo(id));
			}
			else
			{
				info.date = literatureInfo.date;
				message = accessHandler.UpdateLiterature(info);
				if (message == Messages.OK)
					literatureInfo = info;
			}
			if (message == Messages.OperationNotAllowed)
				MessageBox.Show("Only the user who added this entry can change it.", "Not allowed", MessageBoxButtons.OK, MessageBoxIcon.Error);
			else if (message != Messages.OK)
				MessageBox.Show("Something went wrong.\r\n" + message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Turns the project's reference to this entry into a review, keeping its used flag and
		/// status.
		/// </summary>
		private void SaveReview()
		{
			if (txtReviewTitle.Text.Trim().Length < 1)
			{
				MessageBox.Show("Please fill in the \"Title\" field of the review", "Missing information", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			ReferenceInfo reference = accessHandler.GetReferenceInfo(project, literatureInfo.id);
			ReviewInfo review = new ReviewInfo(project, literatureInfo.id, DateTime.Now, reference.used, reference.status, accessHandler.WhoAmI, txtReviewTitle.Text, txtReviewText.Text, (int)numRating.Value);
			Messages message = accessHandler.CreateReview(review);
			if (message != Messages.OK)
			{
				MessageBox.Show("Something went wrong.\r\n" + message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			lblReviewer.Text = "Reviewed by " + review.person;
			txtReviewTitle.ReadOnly = txtReviewText.ReadOnly = true;
			numRating.Enabled = false;
			btnSave.Hide();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
		#endregion

		#region Tags
		private void UpdateTags()
		{
			tagContainer1.ID = literatureInfo.id;
			tagContainer1.Username = accessHandler.WhoAmI;
			tagContainer1.Tags = new List<TagInfo>(accessHandler.GetTags(null, literatureInfo.id, null));
		}

		private void tagContainer1_TagAdded(object sender, TagContainerEventArgs e)
		{
			accessHandler.AddTag(tagContainer1.AddedTag.Name, literatureInfo.id);
		}

		private void tagContainer1_TagRemoved(object sender, TagContainerEventArgs e)
		{
			accessHandler.RemoveTag(tagContainer1.RemovedTag.Name, literatureInfo.id);
		}
		#endregion

		#region Comments
		/// <summary>
		/// The server lists each comment followed by its replies; a reply's parent is the comment
		/// it answers, which puts it one level further in.
		/// </summary>
		private void UpdateComments()
		{
			CommentInfo[] comments = project < 0 ? accessHandler.GetComments(literatureInfo.id) : accessHandler.GetComments(literatureInfo.id, project);
			Dictionary<int, int> levels = new Dictionary<int, int>();
			panComments.Controls.Clear();
			foreach (CommentInfo comment in comments)
			{
				int level = levels.ContainsKey(comment.parent) ? levels[comment.parent] + 1 : 0;
				levels[comment.id] = level;
				CommentControl control = new CommentControl(comment.id.ToString(), comment.poster, comment.title, comment.text, comment.date, level);
				control.CanEdit = false;
				control.Size = new Size(panComments.ClientSize.Width - 25, 80);
				control.ReplyToMe += new CommentControlEventHandler(comment_ReplyToMe);
				panComments.Controls.Add(control);
			}
		}

		private void comment_ReplyToMe(object sender, CommentControlEventArgs e)
		{
			CommentControl comment = (CommentControl)sender;
			replyTo = int.Parse(comment.ID);
			lblNewComment.Text = "Reply to \"" + comment.Title + "\":";
			txtCommentTitle.Text = "Re: " + comment.Title;
			txtCommentText.Focus();
		}

		private void btnComment_Click(object sender, EventArgs e)
		{
			if (txtCommentText.Text.Trim().Length < 1)
			{
				MessageBox.Show("Please fill in the \"Comment\" field", "Missing information", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			CommentType type = replyTo >= 0 ? CommentType.Comment : project >= 0 ? CommentType.Reference : CommentType.Literature;
			int parent = replyTo >= 0 ? replyTo : literatureInfo.id;
			int id;
			Messages message = accessHandler.CreateComment(new CommentInfo(0, parent, project, accessHandler.WhoAmI, txtCommentTitle.Text, txtCommentText.Text, DateTime.Now, type), out id);
			if (message != Messages.OK)
			{
				MessageBox.Show("Something went wrong.\r\n" + message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			replyTo = -1;
			lblNewComment.Text = "New comment:";
			txtCommentTitle.Text = "";
			txtCommentText.Text = "";
			UpdateComments();
		}
		#endregion
	}
}
