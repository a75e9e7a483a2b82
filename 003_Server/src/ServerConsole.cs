using System;
using System.Collections.Generic;


namespace Server
{
    /// <summary>
    /// The operator console changes the Person objects the catalogue returns directly, with no
    /// login or role check.
    /// </summary>
    class ServerConsole
    {
        private Catalogue catalogue;

        public ServerConsole(Catalogue catalogue)
        {
            this.catalogue = catalogue;
        }

        private void PresentConsoleInterface()
        {
            Console.Write("\nThe following commands are supported:\n\n");
            Console.Write("'QUIT' - Stops the server\n");
            Console.Write("'ADDMOD username' - Give an existing user moderator privileges.\n");
            Console.Write("'REMOVEMOD username' - Remove moderator privileges from a user.\n");
            Console.Write("'LIST' - List all users.\n");
            Console.Write("'HELP' - Show this screen.\n");
            Console.Write("\n");
        }

        /// <summary>
        /// Offers choice to the server of adding/deleting moderators or exiting the program.
        /// </summary>
        public void StartConsole()
        {
            PresentConsoleInterface();

            string input;

            // Repeats the choice until exit is selected or the input ends
            while ((input = Console.ReadLine()) != null && input.ToLower() != "quit")
            {
                // Splitting on single spaces means "ADDMOD  ann" yields an empty parts[1] and the
                // lookup fails; words after the name are ignored.
                string[] parts = input.Split(' ');
                // Commands are matched in any case, but the user name keeps its case.
                string command = parts[0].ToLower();
                // A command without a name, or an unknown command, does nothing and prints
                // nothing.
                if (command == "addmod" && parts.Length > 1)
                    AddModerator(parts[1]);
                if (command == "removemod" && parts.Length > 1)
                    RemoveModerator(parts[1]);
                if (command == "help")
                    PresentConsoleInterface();
                if (command == "list")
                    ListAllUsers();
            }
        }

        /// <summary>
        /// Lists all the users in the system
        /// </summary>
        private void ListAllUsers()
        {
            Shared.ISearchable[] people = catalogue.ListItems(Shared.ResultType.Person);
            List<Shared.PersonInfo> foundPeople = new List<Shared.PersonInfo>();

            // The type test skips any returned item that is not a PersonInfo.
            for (int i = 0; i < people.Length; i++)
                if (people[i] is Shared.PersonInfo)
                    foundPeople.Add(((Shared.PersonInfo)people[i]));

            Console.Write("Users in the system:\n\n");

            for (int i = 0; i < foundPeople.Count; i++)
                Console.Write("Username: " + foundPeople[i].username.ToString() + "\n");
        }

        /// <summary>
        /// Adds a user as moderator
        /// </summary>
        /// <param name="username"></param>
        private void AddModerator(string username)
        {
            // Finds user
            Person newMod = catalogue.GetUser(username);
            if (newMod != null)
            {
                // Make him a proper moderator
                newMod.Moderator = true;
                // Making an existing moderator a moderator again still reports success.
                Console.Write("\n" + newMod.Name + " was succesfully made a moderator.\n");
            }
            else
                Console.Write("\nUsername was not found.\n");
        }

        /// <summary>
        /// Removes the moderation privileges from a user
        /// </summary>
        /// <param name="username"></param>
        private void RemoveModerator(string username)
        {
            // Finds the user.
            Person notMod = catalogue.GetUser(username);

            // Someone who is not a moderator is reported as such and left unchanged.
            if (notMod != null && !notMod.Moderator)
                Console.Write("\n" + notMod.Name + " is not a moderator.\n");
            else if (notMod != null)
            {
                // Sets the user to non-moderator
                notMod.Moderator = false;
                Console.Write("\n" + notMod.Name + " is not a moderator anymore.\n");
            }
            else
                Console.Write("\nUsername was not found.\n");
        }
    }
}
