using System;

namespace Shared
{
    /// <summary>
    /// Stored in CommentInfo.type.
    /// </summary>
    public enum CommentType { Reference, Literature, Comment }
    /// <summary>
    /// Holds information about a Comment.
    /// </summary>
    [Serializable]
    public struct CommentInfo : ISearchable
    {
        public int id;
        public int parent;
        public int project;
        public string poster;
        public string title;
        public string text;
        public DateTime date;
        public CommentType type;
        /// <summary>
        /// Create a new comment info type.
        /// </summary>
        /// <param name="id">The ID of the comment.</param>
        /// <param name="literature">The ID of the item the comment belongs to.</param>
        /// <param name="project">The ID of the project.</param>
        /// <param name="poster">The person who posted the comment.</param>
        /// <param name="title">The title of the comment.</param>
        /// <param name="text">The text of the comment.</param>
        /// <param name="date">The date the comment was posted.</param>
        /// <param name="type">The type of comment.</param>
        public CommentInfo(int id, int literature, int project, string poster, string title, string text, DateTime date, CommentType type)
        {
            // A struct constructor must assign every field before returning, so a new field needs
            // a line here.
            this.id = id;
            this.project = project;
            // The literature argument is stored in parent, since there is no literature field, so
            // readers of the struct must use parent.
            this.parent = literature;
            this.poster = poster;
            this.title = title;
            this.text = text;
            this.date = date;
            this.type = type;
        }

        #region ISearchable Members

        public string Title
        {
            get { return title; }
        }

        public string Description
        {
            // Returns the raw text unchanged, which may be null.
            get { return text; }
        }

        public ResultType SearchType
        {
            get { return ResultType.Comment; }
        }

        public string Type
        {
            // A fixed display string; SearchType gives the flag for filtering.
            get { return "Comment"; }
        }

        public DateTime Date
        {
            get { return date; }
        }

        #endregion
    }
}
