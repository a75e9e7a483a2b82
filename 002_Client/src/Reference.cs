using System;
using System.Windows.Forms;
using Shared;

namespace Client
{
	/// <summary>
	/// Lets the user pick a literature entry that the project does not hold yet. ID is the picked
	/// entry's id, -1 when the dialog is cancelled and -2 when the user asks for a new entry.
	/// </summary>
	public partial class Reference : Form
	{
		private int id = -1;

		public int ID
		{
			get { return id; }
		}

		/// <summary>
		/// Picks literature for a new reference; entries the project already references are left out.
		/// </summary>
		public Reference(ISearchable[] literature, ReferenceInfo[] existing, int project)
			: this(literature, Array.ConvertAll(existing, delegate(ReferenceInfo r) { return r.literature; }))
		{
		}

		/// <summary>
		/// Picks literature to review; entries the project already has reviews of are left out.
		/// </summary>
		public Reference(ISearchable[] literature, ReviewInfo[] existing, int project)
			: this(literature, Array.ConvertAll(existing, delegate(ReviewInfo r) { return r.literature; }))
		{
			this.Text = "Review literature";
			btnNew.Hide();
		}

		private Reference(ISearchable[] literature, int[] existing)
		{
			InitializeComponent();
			foreach (ISearchable item in literature)
				if (item is LiteratureInfo && Array.IndexOf(existing, ((LiteratureInfo)item).id) < 0)
					lstLiterature.Items.Add(item);
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			if (lstLiterature.SelectedItem == null)
			{
				MessageBox.Show("Please select a literature entry", "Missing information", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			id = ((LiteratureInfo)lstLiterature.SelectedItem).id;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnNew_Click(object sender, EventArgs e)
		{
			id = -2;
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
