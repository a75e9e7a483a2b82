/*
 * Starts one RMIServer over a Catalogue on dummy data for the whole fixture, registers four users
 * and makes carol a moderator. Each test runs its client calls inside AsClient, reaches the server
 * through Connect, logs in, and compares the Messages the remote handler returns. Some tests then
 * read the catalogue directly to see the effect on the server side. Server, users and catalogue
 * are shared by every test, so projects one test leaves behind stay in the catalogue for the next.
 */
using System;
using System.Threading;
using NUnit.Framework;
using Server.Net;
using Shared;

namespace Server.Test
{
    /// <summary>
    /// Reaches the server's rules over a real TCP channel on loopback, as RMIClient does.
    /// </summary>
    [TestFixture]
    public class RemoteAccessTest
    {
        Catalogue catalogue;
        RMIServer server;

        [OneTimeSetUp]
        public void StartServer()
        {
            // The fixture keeps this catalogue so tests can check results on the server side
            // without going through remoting.
            catalogue = new Catalogue(new Data.DummyData());
            server = new RMIServer(catalogue);
            server.Start();
            // Each password is Utils.HashedValue of the user name, the same value LogIn sends, so
            // every user logs in with its own name.
            foreach (string user in new string[] { "alice", "bob", "carol", "dave" })
                catalogue.RegisterUser(user, Utils.HashedValue(user), user, "", "");
            // Carol's moderator flag is what lets her delete a project that alice created.
            catalogue.GetUser("carol").Moderator = true;
        }

        [OneTimeTearDown]
        public void StopServer()
        {
            server.Stop();
        }

        /// <summary>
        /// Runs the client's side on a thread of its own. NUnit keeps its context in the logical
        /// call context, which remoting would send along with every call, and the server refuses it.
        /// </summary>
        static T AsClient<T>(Func<T> calls)
        {
            T result = default(T);
            Exception error = null;
            Thread thread = new Thread(delegate()
            {
                // An exception cannot cross threads by itself, so it is caught here and rethrown
                // on the test thread, where NUnit reports it as a test failure.
                try { result = calls(); }
                catch (Exception e) { error = e; }
            });
            using (ExecutionContext.SuppressFlow())
                thread.Start();
            // Join blocks until the thread is done, so result and error are read only after the
            // thread has finished writing them.
            thread.Join();
            if (error != null)
                throw error;
            return result;
        }

        static IAccessHandler Connect()
        {
            // The test reaches the server only when this port and object name match where
            // RMIServer publishes PublicObject.
            PublicObject po = (PublicObject)Activator.GetObject(typeof(PublicObject), "tcp://localhost:8080/ArticleCatalogue");
            return po.GetAccessHandler();
        }

        static IAccessHandler LogIn(string user)
        {
            IAccessHandler handler = Connect();
            handler.Login(user, Utils.HashedValue(user));
            return handler;
        }

        static int NewProject(IAccessHandler handler)
        {
            int id;
            // Only the out id is used; the Messages result of CreateProject is ignored here.
            handler.CreateProject(new ProjectInfo(0, DateTime.Now, DateTime.MinValue, "s", "t", "d", "", false), out id);
            return id;
        }

        [Test]
        public void LoginIsRequiredAndChecksThePassword()
        {
            object[] got = AsClient(delegate()
            {
                // This handler never logs in successfully before the first calls, while the
                // project is made through a separate handler logged in as alice.
                IAccessHandler handler = Connect();
                int id = NewProject(LogIn("alice"));
                // Array elements are evaluated left to right, so each WhoAmI read sees the outcome
                // of the Login calls before it.
                return new object[] { handler.CreateProject(new ProjectInfo(), out id), handler.ListProjects(), handler.GetUsersProjects("alice").Length,
                    handler.Login("alice", Utils.HashedValue("wrong")), handler.Login("nobody", Utils.HashedValue("nobody")), handler.WhoAmI,
                    handler.Login("alice", Utils.HashedValue("alice")), handler.WhoAmI };
            });
            // An anonymous handler sees no projects: ListProjects gives null and GetUsersProjects
            // an empty array, even though alice owns one; the two failed logins leave WhoAmI null.
            Assert.AreEqual(new object[] { Messages.OperationNotAllowed, null, 0, Messages.LoginFailed, Messages.LoginFailed, null, Messages.OK, "alice" }, got);
        }

        [Test]
        public void OnlyTheCreatorOrAModeratorDeletesAProject()
        {
            // These ids are written on the client thread and read after AsClient returns, once
            // Join has finished.
            int first = -1, second = -1;
            Messages[] got = AsClient(delegate()
            {
                IAccessHandler alice = LogIn("alice");
                first = NewProject(alice);
                second = NewProject(alice);
                // Bob is a member of the first project but not its creator, so his delete is
                // refused; carol, as moderator, may delete it.
                return new Messages[] { alice.AssignUser("bob", first, RoleType.Member), LogIn("bob").DeleteProject(first),
                    LogIn("carol").DeleteProject(first), alice.DeleteProject(second) };
            });
            Assert.AreEqual(new Messages[] { Messages.OK, Messages.OperationNotAllowed, Messages.OK, Messages.OK }, got);
            // GetProject gives null for a project that has been deleted.
            Assert.IsNull(catalogue.GetProject(first));
            Assert.IsNull(catalogue.GetProject(second));
        }

        [Test]
        public void SupervisorSuggestsButDoesNotReference()
        {
            int project = -1, literature = -1;
            Messages[] got = AsClient(delegate()
            {
                IAccessHandler alice = LogIn("alice");
                project = NewProject(alice);
                alice.CreateLiterature(out literature, new LiteratureInfo(0, "", "", "title", "author", "", "", DateTime.Now, LiteratureType.Book));
                Messages assigned = alice.AssignUser("dave", project, RoleType.Supervisor);
                IAccessHandler dave = LogIn("dave");
                // Dave as supervisor may add a suggestion but not a reference, and alice cannot
                // give bob the creator role.
                return new Messages[] { assigned, alice.AssignUser("bob", project, RoleType.Creator),
                    dave.CreateReference(new ReferenceInfo(project, literature, DateTime.Now, false, "")),
                    dave.CreateSuggestion(new SuggestionInfo(project, literature, DateTime.Now, false, "", "dave", "read it")) };
            });
            Assert.AreEqual(new Messages[] { Messages.OK, Messages.OperationNotAllowed, Messages.OperationNotAllowed, Messages.OK }, got);
            Assert.AreEqual("read it", catalogue.GetSuggestionInfo(project, literature).reason);
        }
    }
}
