using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Server;
using Server.Data;
using Server.Net;
using Shared;

namespace Client.Tests
{
    /// <summary>
    /// The real server classes for the client's tests: a catalogue in this process, or Server.exe
    /// itself for what goes through RMIClient. Every user's password is the user name.
    /// </summary>
    static class TestServer
    {
        public static Catalogue NewCatalogue()
        {
            Catalogue catalogue = new Catalogue(new DummyData());
            foreach (string user in new string[] { "alice", "bob", "carol", "dave" })
                catalogue.RegisterUser(user, Utils.HashedValue(user), user.ToUpper(), "CS", user + "@example.org");
            catalogue.GetUser("carol").Moderator = true;
            return catalogue;
        }

        /// <summary>
        /// A handler logged in as the user, wrapped as Program wraps the one LoginForm gives it.
        /// </summary>
        public static IAccessHandler LogIn(Catalogue catalogue, string user)
        {
            RMIAccessHandler handler = new RMIAccessHandler(catalogue);
            handler.Login(user, Utils.HashedValue(user));
            return new ReconnectHandler(new RMIClient(), handler);
        }

        /// <summary>
        /// Runs the client's side on a thread of its own. NUnit keeps a context in the logical call
        /// context of any thread that writes to the console, and remoting would send it along with
        /// every call, which the server refuses; so the thread starts without it and writes nowhere.
        /// </summary>
        public static T OnClientThread<T>(Func<T> body)
        {
            T result = default(T);
            Exception error = null;
            Thread thread = new Thread(delegate()
            {
                try { result = body(); }
                catch (Exception e) { error = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            TextWriter output = Console.Out, errors = Console.Error;
            Console.SetOut(TextWriter.Null);
            Console.SetError(TextWriter.Null);
            try
            {
                using (ExecutionContext.SuppressFlow())
                    thread.Start();
                thread.Join();
            }
            finally
            {
                Console.SetOut(output);
                Console.SetError(errors);
            }
            if (error != null)
                throw error;
            return result;
        }
    }

    /// <summary>
    /// Server.exe under Mono, started from a folder of its own so that its store starts empty.
    /// </summary>
    class ServerProcess : IDisposable
    {
        private Process process;
        private string folder = Path.Combine(Path.GetTempPath(), "catalogue-" + Guid.NewGuid());

        public ServerProcess()
        {
            Directory.CreateDirectory(folder);
            string built = Path.GetDirectoryName(typeof(Catalogue).Assembly.Location);
            foreach (string file in new string[] { "Server.exe", "Shared.dll" })
                File.Copy(Path.Combine(built, file), Path.Combine(folder, file));
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "Server.exe") + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            process = Process.Start(start);
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("localhost", 8080).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            process.StandardInput.WriteLine("QUIT");
            if (!process.WaitForExit(10000))
                process.Kill();
            Directory.Delete(folder, true);
        }
    }
}
