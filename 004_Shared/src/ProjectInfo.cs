using System;

namespace Shared
{
    /// <summary>
    /// Serializable so the struct can be copied by value across a remoting boundary.
    /// </summary>
    [Serializable]
    public struct ProjectInfo : ISearchable
    {
        /// <summary>
        /// The unique identifier for the project
        /// </summary>
        public int id;
        /// <summary>
        /// The date the project work was started
        /// </summary>
        public DateTime startDate; 
        /// <summary>
        /// The date the project work was submitted.
        /// </summary>
        public DateTime endDate;
        /// <summary>
        /// The subject of the project.
        /// </summary>
        public string subject;
        /// <summary>
        /// The title of the project.
        /// </summary>
        public string title;
        /// <summary>
        /// The department in which the project was developed.
        /// </summary>
        public string department;
        /// <summary>
        /// The synopsis of the project.
        /// </summary>
        public string synopsis;
        /// <summary>
        /// True if the project has been formally submitted
        /// </summary>
        public bool submitted;
        
        /// <summary>
        /// Create a new structure for carrying information about a project
        /// </summary>
        /// <param name="id">Unique identifier for the project</param>
        /// <param name="start">Date the project work was started</param>
        /// <param name="endDate">Date the project work was submitted</param>
        /// <param name="subject">The subject of the project</param>
        /// <param name="title">The title of the project</param>
        /// <param name="department">The department in which the project was developed</param>
        /// <param name="synopsis">The synopsis of the project</param>
        /// <param name="submitted">True if the project has been formally submitted</param>
        public ProjectInfo(int id, DateTime start, DateTime endDate, string subject, string title, string department, string synopsis, bool submitted)
        {
            // A struct constructor must assign all eight fields before returning.
            this.id = id;
            // The parameter is named start, so this field needs no "this." prefix.
            startDate = start;
            this.endDate = endDate;
            this.subject = subject;
            this.title = title;
            this.department = department;
            this.synopsis = synopsis;
            this.submitted = submitted;
        }

        #region ISearchable Members
        /// <summary>
        /// The title of the project
        /// </summary>
        public string Title
        {
            get
            {
                return this.title;
            }
        }

        /// <summary>
        /// Show the title and the details.
        /// </summary>
        public string Description
        {
            get
            {
                string ret = "";
                // Only department and subject are used; title and synopsis never appear.
                // Department "D" with an empty subject gives "Department: D; ", and both empty
                // give "".
                ret += !string.IsNullOrEmpty(department) ? "Department: " + department + "; " : "";
                ret += !string.IsNullOrEmpty(subject) ? "Subject: " + subject + "; " : "";
                return ret;
            }
        }

        /// <summary>
        /// Return ResultType.Project
        /// </summary>
        public ResultType SearchType
        {
            get { return ResultType.Project; }
        }

        /// <summary>
        /// Returns 'Project'.
        /// </summary>
        public string Type
        {
            get { return "Project"; }
        }

        /// <summary>
        /// Returns either the date when the work was started, or the date the project was submitted.
        /// </summary>
        public DateTime Date
        {
            // endDate counts only once submitted is true. Before that the start date is reported,
            // whatever endDate holds.
            get { return submitted ? endDate : startDate; }
        }

        #endregion
    }
}
