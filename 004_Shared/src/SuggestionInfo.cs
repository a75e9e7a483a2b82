using System;

namespace Shared
{
    /// <summary>
    /// Holds information about a suggestion.
    /// </summary>
    [Serializable]
    public struct SuggestionInfo
    {
        /// <summary>
        /// The ID of the referencing project.
        /// </summary>
        public int project;
        /// <summary>
        /// The ID of the referenced literature resource
        /// </summary>
        public int literature;
        /// <summary>
        /// The date the reference was issued.
        /// </summary>
        public DateTime date;
        /// <summary>
        /// True if the project reference has been used in the project.
        /// </summary>
        public bool used;
        /// <summary>
        /// Status text for the reference.
        /// </summary>
        public string status;
        /// <summary>
        /// The reason for the suggestion
        /// </summary>
        public string reason;
        /// <summary>
        /// The person who made the suggestion.
        /// </summary>
        public string person;
        /// <summary>
        /// Create a new suggestion info type.
        /// </summary>
        /// <param name="project">The ID of the referencing project.</param>
        /// <param name="literature">The ID of the referenced literature resource</param>
        /// <param name="date">The date the reference was issued.</param>
        /// <param name="used">True if the project reference has been used in the project.</param>
        /// <param name="status">Status text for the reference</param>
        /// <param name="person">The person who made the suggestion</param>
        /// <param name="reason">The reason for the suggestion.</param>
        public SuggestionInfo(int project, int literature, DateTime date, bool used, string status, string person, string reason)
        {
            // A struct constructor must assign all seven fields before returning.
            this.person = person;
            // The first five fields mirror ReferenceInfo, keyed by project and literature.
            this.project = project;
            this.literature = literature;
            this.date = date;
            this.used = used;
            this.status = status;
            // The constructor takes person before reason, the reverse of the field order.
            this.reason = reason;
        }
    }
}
