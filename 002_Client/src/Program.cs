using System;
using System.Windows.Forms;

namespace Client
{
	static class Program
	{
		/// <summary>
		/// The client starts with the login dialog. Once logged in, MainWindow runs over a
		/// ReconnectHandler, which connects again through the same RMIClient when a call fails.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			LoginForm login = new LoginForm();
			if (login.ShowDialog() != DialogResult.OK)
				return;
			Application.Run(new MainWindow(new ReconnectHandler(login.Client, login.AccessHandler)));
		}
	}
}
