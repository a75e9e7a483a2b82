using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Shared;

namespace Client
{
	/// <summary>
	/// Lets the project's creator pick users who are not in the project yet, as members or as
	/// supervisors.
	/// </summary>
	public partial class GetAUser : Form
	{
		/// <summary>
		/// The user names picked; empty when the dialog is cancelled.
		/// </summary>
		public List<string> selectedUsers = new List<string>();
		/// <summary>
		/// True when the picked users join as supervisors rather than members.
		/// </summary>
		public bool addSupervisor;

		public GetAUser(ISearchable[] users, RoleInfo[] roles)
		{
			InitializeComponent();
			List<string> inProject = new List<string>();
			foreach (RoleInfo role in roles)
				inProject.Add(role.UserName);
			foreach (ISearchable user in users)
			{
				if (!(user is PersonInfo) || inProject.Contains(((PersonInfo)user).username))
					continue;
				PersonInfo person = (PersonInfo)user;
				ListViewItem item = new ListViewItem(new string[] { person.name, person.username });
				item.Tag = person.username;
				lvUsers.Items.Add(item);
			}
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			if (lvUsers.SelectedItems.Count < 1)
			{
				MessageBox.Show("Please select one or more users", "Missing information", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			foreach (ListViewItem item in lvUsers.SelectedItems)
				selectedUsers.Add((string)item.Tag);
			addSupervisor = chkSupervisor.Checked;
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
