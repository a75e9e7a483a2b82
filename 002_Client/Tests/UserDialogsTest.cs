/*
 * Runs the login, registration and profile windows end to end and checks what the user sees. One
 * server is shared by the whole fixture. Before each test the settings.xml beside the client
 * assembly is deleted, so no saved login carries over. The two login tests do their window work
 * inside TestServer.OnClientThread and hand back plain values, which are asserted afterwards; the
 * profile test acts on a Catalogue that it reads back itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;
using Server;
using Server.Net;
using Shared;

namespace Client.Tests
{
    /// <summary>
    /// Logging in and registering go through LoginForm and RMIClient to Server.exe; the profile
    /// goes through MainWindow and UserForm.
    /// </summary>
    [TestFixture]
    public class UserDialogsTest
    {
        ServerProcess server;

        [OneTimeSetUp]
        public void StartServer()
        {
            server = new ServerProcess();
        }

        [OneTimeTearDown]
        public void StopServer()
        {
            server.Dispose();
        }

        [SetUp]
        public void ForgetSettings()
        {
            // File.Delete does nothing when the file is absent, so the first test runs too.
            File.Delete(Path.Combine(Path.GetDirectoryName(typeof(LoginForm).Assembly.Location), "settings.xml"));
        }

        static Action<Form> FillUserForm(string user, string password, string name)
        {
            return delegate(Form form)
            {
                if (user != null)
                    Ui.Find<TextBox>(form, "txtUsername").Text = user;
                Ui.Find<TextBox>(form, "txtPassword").Text = password;
                Ui.Find<TextBox>(form, "txtName").Text = name;
                Ui.Find<TextBox>(form, "txtDepartment").Text = name + " department";
                Ui.Find<TextBox>(form, "txtEmail").Text = name + "@example.org";
                Ui.Click(form, "btnOK");
            };
        }

        [Test]
        public void RegisterANewAndATakenName()
        {
            List<string> messages = TestServer.OnClientThread(delegate()
            {
                LoginForm login = new LoginForm();
                login.Show();
                // Answers go in order: the first register form, its message box, the second
                // register form, then its message box.
                using (Dialogs dialogs = new Dialogs().Then(FillUserForm("erin", "pw", "Erin")).Then(DialogResult.OK).Then(FillUserForm("erin", "other", "Eve")).Then(DialogResult.OK))
                {
                    Ui.Click(login, "btnRegister");
                    Ui.Click(login, "btnRegister");
                    login.Client.Stop();
                    login.Close();
                    // Messages is still readable after Dispose, which only stops the timer.
                    return dialogs.Messages;
                }
            });
            // The second registration reuses "erin" with another password and name, and must be
            // refused.
            Assert.AreEqual(new string[] { "The user was registered. You can log in now.", "The user name \"erin\" is taken." }, messages.ToArray());
        }

        [Test]
        public void LogInRefusesAWrongPasswordAndRemembersTheUser()
        {
            object[] got = TestServer.OnClientThread(delegate()
            {
                RMIClient client = new RMIClient();
                // Registers the user directly, so only the login path goes through the form.
                client.Connect().Register("frank", Utils.HashedValue("pw"), "Frank", "", "");
                client.Stop();

                LoginForm login = new LoginForm();
                login.Show();
                Ui.Find<TextBox>(login, "txtUsername").Text = "frank";
                Ui.Find<TextBox>(login, "txtPassword").Text = "wrong";
                Ui.Find<CheckBox>(login, "chkRememberMe").Checked = true;
                List<string> messages;
                using (Dialogs dialogs = new Dialogs().Then(DialogResult.OK))
                {
                    Ui.Click(login, "btnLogin");
                    messages = dialogs.Messages;
                }
                // None means the form stayed open after the wrong password.
                DialogResult afterWrong = login.DialogResult;
                Ui.Find<TextBox>(login, "txtPassword").Text = "pw";
                Ui.Click(login, "btnLogin");
                string who = login.AccessHandler.WhoAmI;
                login.Client.Stop();

                LoginForm next = new LoginForm();
                next.Show();
                // A fresh form must come up filled from what was remembered; the expected password
                // is the hash of "pw", not the typed text.
                object[] remembered = { Ui.Find<TextBox>(next, "txtUsername").Text, Ui.Find<TextBox>(next, "txtPassword").Text, Ui.Find<CheckBox>(next, "chkRememberMe").Checked };
                Ui.Click(next, "btnLogin");
                next.Client.Stop();
                // A missing message yields null, so the assertion fails by value instead of
                // throwing.
                return new object[] { messages.Count > 0 ? messages[0] : null, afterWrong, login.DialogResult, who,
                    remembered[0], remembered[1], remembered[2], next.DialogResult };
            });
            Assert.AreEqual(new object[] { "Wrong user name or password.", DialogResult.None, DialogResult.OK, "frank", "frank", Utils.HashedValue("pw"), true, DialogResult.OK }, got);
        }

        [Test]
        public void ProfileUpdateChangesTheDetailsAndThePassword()
        {
            Catalogue catalogue = TestServer.NewCatalogue();
            MainWindow window = new MainWindow(TestServer.LogIn(catalogue, "alice"));
            window.Show();
            using (Dialogs dialogs = new Dialogs().Then(FillUserForm(null, "new", "Alice")).Then(DialogResult.OK))
            {
                // This toolbar button opens the profile form that the first answer fills.
                Ui.Item<ToolStripButton>(Ui.Find<ToolStrip>(window, "toolStrip2"), "toolStripButton1").PerformClick();
                Assert.AreEqual(new string[] { "Profile was updated!" }, dialogs.Messages.ToArray());
            }
            window.Close();
            Person alice = catalogue.GetUser("alice");
            Assert.AreEqual(new string[] { "Alice", "Alice department", "Alice@example.org" }, new string[] { alice.Name, alice.Department, alice.Email });
            // A successful login with the new hash shows the password changed too.
            Assert.AreEqual(Messages.OK, new RMIAccessHandler(catalogue).Login("alice", Utils.HashedValue("new")));
        }
    }
}
