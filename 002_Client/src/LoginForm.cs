using System;
using System.Windows.Forms;
using Shared;

namespace Client
{
	/// <summary>
	/// Connects to the server and logs in. The user name, server, port and remember-me choice are
	/// kept in LocalSettings; the password's hash only when "Remember me" is ticked, and an unchanged
	/// remembered password is sent as that hash.
	/// </summary>
	public partial class LoginForm : Form
	{
		private LocalSettings settings = new LocalSettings();
		private RMIClient client = new RMIClient();
		private IAccessHandler accessHandler;

		public LoginForm()
		{
			InitializeComponent();
			txtUsername.Text = settings.Username;
			txtPassword.Text = settings.Password;
			chkRememberMe.Checked = settings.RememberMe;
			txtServer.Text = settings.Server;
			numPort.Value = settings.Port;
		}

		/// <summary>
		/// The connection that AccessHandler came from.
		/// </summary>
		internal RMIClient Client
		{
			get { return client; }
		}

		/// <summary>
		/// The logged-in handler once the dialog closes with OK.
		/// </summary>
		public IAccessHandler AccessHandler
		{
			get { return accessHandler; }
		}

		/// <summary>
		/// RMIClient reads the server and port from the settings file, so they are saved first.
		/// </summary>
		private bool Connect()
		{
			if (txtServer.Text.Trim().Length < 1)
			{
				MessageBox.Show("Please fill in the \"Server\" field", "Missing information", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			settings.Server = txtServer.Text.Trim();
			settings.Port = (int)numPort.Value;
			accessHandler = client.Connect();
			if (accessHandler == null)
			{
				MessageBox.Show("Could not connect to the server.\r\n" + client.ErrorMessage, "Connection failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		private void btnLogin_Click(object sender, EventArgs e)
		{
			if (txtUsername.Text.Trim().Length < 1)
			{
				MessageBox.Show("Please fill in the \"User name\" field", "Missing information", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (!Connect())
				return;
			string password = txtPassword.Text == settings.Password ? settings.Password : Utils.HashedValue(txtPassword.Text);
			if (accessHandler.Login(txtUsername.Text, password) != Messages.OK)
			{
				MessageBox.Show("Wrong user name or password.", "Login failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			settings.Username = txtUsername.Text;
			settings.RememberMe = chkRememberMe.Checked;
			settings.Password = chkRememberMe.Checked ? password : "";
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnRegister_Click(object sender, EventArgs e)
		{
			UserForm uf = new UserForm(new PersonInfo());
			uf.ShowDialog();
			if (uf.DialogResult != DialogResult.OK || !Connect())
				return;
			PersonInfo person = uf.PersonInfo;
			Messages err = accessHandler.Register(person.username, Utils.HashedValue(person.password), person.name, person.department, person.email);
			if (err == Messages.OK)
			{
				txtUsername.Text = person.username;
				txtPassword.Text = "";
				MessageBox.Show("The user was registered. You can log in now.", "Success!", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else if (err == Messages.UserExists)
				MessageBox.Show("The user name \"" + person.username + "\" is taken.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			else
				MessageBox.Show("An error occured!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
