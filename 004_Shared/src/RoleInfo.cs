using System;

namespace Shared
{
    /// <summary>
    /// Holds information about a role.
    /// </summary>
    [Serializable]
    public struct RoleInfo
    {
        /// <summary>
        /// The username of the user who has been assigned a role
        /// </summary>
        public string UserName;
        /// <summary>
        /// The project the user has been assigned a role for.
        /// </summary>
        public int Project;
        /// <summary>
        /// The type of role the user has been assigned.
        /// </summary>
        public RoleType Type;

        /// <summary>
        /// Create a new RoleInfo object with the specified values.
        /// </summary>
        /// <param name="username">The username of the user to create the role for.</param>
        /// <param name="project">The project to describe the role for.</param>
        /// <param name="type">The type of role to return.</param>
        public RoleInfo(string username, int project, RoleType type)
        {
            // All three fields must be assigned before a struct constructor returns.
            UserName = username;
            Project = project;
            // Type here is a RoleType field, not the string Type of ISearchable; RoleInfo is not
            // searchable.
            Type = type;
        }
    }
}
