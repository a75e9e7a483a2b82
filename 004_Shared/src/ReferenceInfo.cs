using System;

namespace Shared
{
    /// <summary>
    /// Holds information about a Reference
    /// </summary>
    [Serializable]
    public struct ReferenceInfo
    {
        /// <summary>
        /// The ID of the referencing project.
        /// </summary>
        public int project;
        /// <summary>
        /// The ID of the referenced literature resource.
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
        /// Create a new ReferenceInfo
        /// </summary>
        /// <param name="project">The ID of the referencing project</param>
        /// <param name="literature">The ID of the referenced literature resource</param>
        /// <param name="date">The date the reference was issued</param>
        /// <param name="used">True if the project reference has been used in the project.</param>
        /// <param name="status">Status text for the reference</param>
        public ReferenceInfo(int project, int literature, DateTime date, bool used, string status)
        {
            // Together, project and literature identify a reference, as in
            // GetReferenceInfo(project, literature).
            this.project = project;
            this.literature = literature;
            this.date = date;
            // ReferenceInfo does not implement ISearchable, so references never appear as search
            // results themselves.
            this.used = used;
            this.status = status;
        }
    }
}
