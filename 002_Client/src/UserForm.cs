using System;
using System.Windows.Forms;
using Shared;

namespace Client
{
	/// <summary>
	/// A user's details, for registering a new user or editing one's profile. The user name can be
	/// typed only for a new user; when editing, an empty password keeps the old one.
	/// </summary>
	public partial class UserForm : Form
	{
		private PersonInfo personInfo;

		public UserForm(PersonInfo personInfo)
		{
			this.personInfo = personInfo;
			InitializeComponent();
			txtUsername.Text = personInfo.username;
			txtName.Text = personInfo.name;
			txtDepartment.Text = personInfo.department;
			txtEmail.Text = personInfo.email;
			if (!string.IsNullOrEmpty(personInfo.username))
			{
				txtUsername.ReadOnly = true;
				lblPasswordHint.Visible = true;
				this.Text = "Profile";
			}
		}

		/// <summary>
		/// What was typed; the password is as typed, not hashed.
		/// </summary>
		public PersonInfo PersonInfo
		{
			get { return new PersonInfo(txtUsername.Text.Trim(), txtPassword.Text, txtName.Text, txtDepartment.Text, txtEmail.Text, personInfo.moderator); }
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (txtUsername.Text.Trim().Length < 1)
			{
				MessageBox.Show("Please fill in the \"User name\" field", "Missing information", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (!txtUsername.ReadOnly && txtPassword.Text.Length < 1)
			{
				MessageBox.Show("Please fill in the \"Password\" field", "Missing information", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
