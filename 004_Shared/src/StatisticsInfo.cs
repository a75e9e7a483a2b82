using System;

namespace Shared
{
    /// <summary>
    /// Holds statistical information about the system.
    /// </summary>
    [Serializable]
    public struct StatisticsInfo
    {
        /// <summary>
        /// The number of projects
        /// </summary>
        public int ProjectCount;
        /// <summary>
        /// The total number of tags ever created
        /// </summary>
        public int TagCount;
        /// <summary>
        /// The total number of tag assignments
        /// </summary>
        public int TagAssignments; 
        /// <summary>
        /// The numebr of literature entries
        /// </summary>
        public int LiteratureCount;
        /// <summary>
        /// The number of registered users
        /// </summary>
        public int UserCount;

        /// <summary>
        /// The parameter order differs from the field order: tagClicks goes to TagAssignments and
        /// tags goes to TagCount.
        /// </summary>
        public StatisticsInfo(int projects, int tags, int tagClicks, int literature, int users)
        {
            this.ProjectCount = projects;
            this.TagAssignments = tagClicks;
            this.TagCount = tags;
            this.LiteratureCount = literature;
            this.UserCount = users;
        }

    }
}
