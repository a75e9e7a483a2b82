using System;
using System.Windows.Forms;
using Shared;

namespace Client
{
	/// <summary>
	/// Lets a supervisor suggest a literature entry with a reason. Literature is the entry's id,
	/// or -1 when the dialog is cancelled.
	/// </summary>
	public partial class CreateSuggestion : Form
	{
		private int literature = -1;

		public int Literature
		{
			get { return literature; }
		}

		public string Reason
		{
			get { return txtReason.Text; }
		}

		public CreateSuggestion(LiteratureInfo[] literature)
		{
			InitializeComponent();
			foreach (LiteratureInfo item in literature)
				lstLiterature.Items.Add(item);
		}

		private void btnSuggest_Click(object sender, EventArgs e)
		{
			if (lstLiterature.SelectedItem == null)
			{
				MessageBox.Show("Please select a literature entry", "Missing information", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (txtReason.Text.Trim().Length < 1)
			{
				MessageBox.Show("Please fill in the \"Reason\" field", "Missing information", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			literature = ((LiteratureInfo)lstLiterature.SelectedItem).id;
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
