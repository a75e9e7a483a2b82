using System;

namespace Shared
{
    /// <summary>
    /// Meta-information about a User.
    /// </summary>
    [Serializable]
    public struct PersonInfo : ISearchable
    {
        /// <summary>
        /// The department the user belongs to
        /// </summary>
        public string department;
        /// <summary>
        /// The users full name
        /// </summary>
        public string name;
        /// <summary>
        /// The account username.
        /// </summary>
        public string username;
        /// <summary>
        /// True if the user has moderation (administration) privileges.
        /// </summary>
        public bool moderator;
        /// <summary>
        /// The users password (probably a MD5 hash of the actual password).
        /// </summary>
        public string password;
        /// <summary>
        /// The users email address.
        /// </summary>
        public string email;
        /// <summary>
        /// Create a new structure holding information about a user
        /// </summary>
        /// <param name="username">The account username</param>
        /// <param name="password">The users password (probably a MD5 hash of the actual password)</param>
        /// <param name="name">The users full name</param>
        /// <param name="department">The department the user belongs to</param>
        /// <param name="email">The users email address</param>
        /// <param name="moderator">True if the user has moderator privileges</param>
        public PersonInfo(string username, string password, string name, string department, string email, bool moderator)
        {
            // All six fields must be assigned before a struct constructor returns.
            this.username = username;
            // Stored exactly as passed; no hashing happens in this constructor.
            this.password = password;
            this.name = name;
            this.department = department;
            this.moderator = moderator;
            this.email = email;
        }

        #region ISearchable Members
        /// <summary>
        /// Returns the users name.
        /// </summary>
        public string Title
        {
            get
            {
                // The title is the full name, not the username.
                return name;
            }
        }

        /// <summary>
        /// Returns information about the user such as username.
        /// </summary>
        public string Description
        {
            get
            {
                string ret = "";
                // Only username and department are used, so password, email and moderator never
                // reach search output. Username "u1" and department "D" give "Username: u1;
                // Department: D; ".
                ret += !string.IsNullOrEmpty(username) ? "Username: " + username + "; " : "";
                ret += !string.IsNullOrEmpty(department) ? "Department: " + department + "; " : "";
                return ret;
            }
        }

        /// <summary>
        /// Returns ResultType.Person
        /// </summary>
        public ResultType SearchType
        {
            get { return ResultType.Person; }
        }

        /// <summary>
        /// Returns the string 'Person'
        /// </summary>
        public string Type
        {
            get { return "Person"; }
        }

        /// <summary>
        /// Returns System.DateTime.MinValue
        /// </summary>
        public DateTime Date
        {
            // A person has no date field, so every person reports DateTime.MinValue and sorts
            // before all dated items in ascending order.
            get { return DateTime.MinValue; }
        }

        #endregion
    }
}
