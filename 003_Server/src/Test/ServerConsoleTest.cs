/*
 * Runs ServerConsole.StartConsole against a fresh Catalogue that holds a single user, alice,
 * reading commands from a string in place of Console.In and collecting Console.Out. Each Run
 * builds a new ServerConsole on the same catalogue, so moderator changes made by one script are in
 * place for the next.
 */
using System;
using System.IO;
using NUnit.Framework;

namespace Server.Test
{
    /// <summary>
    /// Feeds the operator console a script of lines, the way an operator types them after Startup.
    /// </summary>
    [TestFixture]
    public class ServerConsoleTest
    {
        Catalogue catalogue;

        [SetUp]
        public void Init()
        {
            catalogue = new Catalogue(new Data.DummyData());
            catalogue.RegisterUser("alice", "", "Alice", "", "");
        }

        string Run(string script)
        {
            // The real console streams are restored in finally, so a failing run does not leave
            // later tests reading from the script.
            TextReader oldIn = Console.In;
            TextWriter oldOut = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetIn(new StringReader(script));
            Console.SetOut(output);
            try
            {
                new ServerConsole(catalogue).StartConsole();
            }
            finally
            {
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
            return output.ToString();
        }

        [Test]
        public void ListAddAndRemoveModerators()
        {
            // Expected: LIST names alice, ADDMOD of an unknown name fails, and ADDMOD alice makes
            // her a moderator.
            string text = Run("LIST\nADDMOD nobody\nADDMOD alice\nQUIT\n");
            StringAssert.Contains("Username: alice", text);
            StringAssert.Contains("Username was not found.", text);
            StringAssert.Contains("Alice was succesfully made a moderator.", text);
            Assert.IsTrue(catalogue.GetUser("alice").Moderator);

            // The first REMOVEMOD alice takes the flag away; the second finds her already not a
            // moderator.
            text = Run("REMOVEMOD nobody\nREMOVEMOD alice\nREMOVEMOD alice\nHELP\nquit\n");
            StringAssert.Contains("Username was not found.", text);
            StringAssert.Contains("Alice is not a moderator anymore.", text);
            // The trailing newline makes this match only "not a moderator." and not "not a
            // moderator anymore.".
            StringAssert.Contains("Alice is not a moderator.\n", text);
            Assert.IsFalse(catalogue.GetUser("alice").Moderator);
            // The list of commands comes once at the start and once more for HELP.
            Assert.AreEqual(3, text.Split(new string[] { "'LIST' - List all users." }, StringSplitOptions.None).Length);
        }
    }
}
