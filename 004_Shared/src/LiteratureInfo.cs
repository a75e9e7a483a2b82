using System;

namespace Shared
{
    /// <summary>
    /// The type of literature resource.
    /// </summary>
    public enum LiteratureType { Book, Website, Article, Journal, Movie, Booklet, Conference, Inbook, Ebook, Manual, BachelorThesis, MasterThesis, PhDThesis, Proceedings, TechReport, Misc, Unpublished, Incollection, Inproceedings }

    /// <summary>
    /// Holds meta-information about Literature.
    /// </summary>
    [Serializable]
    public struct LiteratureInfo : ISearchable
    {
        /// <summary>
        /// The unique identifier for the literature resource.
        /// </summary>
        public int id;
        /// <summary>
        /// The author of the literature resource.
        /// </summary>
        public string author;
        /// <summary>
        /// The title of the literature resource.
        /// </summary>
        public string title;
        /// <summary>
        /// The type of literature resource.
        /// </summary>
        public LiteratureType type;
        /// <summary>
        /// The summary text.
        /// </summary>
        public string summary;
        /// <summary>
        /// The literature source URL or other string.
        /// </summary>
        public string source;
        /// <summary>
        /// The ISBN of the resource (may be empty).
        /// </summary>
        public string isbn;
        /// <summary>
        /// The user who added the resource.
        /// </summary>
        public string creator;
        /// <summary>
        /// The date the resource was added.
        /// </summary>
        public DateTime date;

        /// <summary>
        /// Create a new LiteratureInfo class.
        /// </summary>
        /// <param name="id">Unique identifier for the literature resource.</param>
        /// <param name="creator">The user who added the resource.</param>
        /// <param name="isbn">The ISBN of the resource (may be empty).</param>
        /// <param name="title">The title of the literature resource.</param>
        /// <param name="author">The author of the literature resource.</param>
        /// <param name="summary">The summary text.</param>
        /// <param name="source">The literature source URL or other string.</param>
        /// <param name="type">The type of literature resource.</param>
        public LiteratureInfo(int id, string creator, string isbn, string title, string author, string summary, string source, DateTime date, LiteratureType type)
        {
            // A struct constructor must assign all nine fields before returning.
            this.id = id;
            this.isbn = isbn;
            this.title = title;
            this.author = author;
            this.summary = summary;
            this.source = source;
            this.type = type;
            this.creator = creator;
            this.date = date;
        }

        #region ISearchable Members
        /// <summary>
        /// The resource title
        /// </summary>
        public string Title
        {
            get
            {
                return this.title;
            }
        }

        /// <summary>
        /// Returns a string describing the resource.
        /// </summary>
        public string Description
        {
            get
            {
                string ret = "";
                // Empty or null parts are skipped and each kept part ends in "; ". With author
                // "X", empty source and isbn "123" the result is "Author: X; ISBN: 123; ", and all
                // three empty gives "".
                ret += !string.IsNullOrEmpty(author) ? "Author: " + author + "; " : "";
                ret += !string.IsNullOrEmpty(source) ? "Source: " + source + "; " : "";
                // Title, summary and creator are never part of the description.
                ret += !string.IsNullOrEmpty(isbn) ? "ISBN: " + isbn + "; " : "";
                return ret;
            }
        }

        /// <summary>
        /// Returns ResultType.Literature
        /// </summary>
        public ResultType SearchType
        {
            get { return ResultType.Literature; }
        }

        /// <summary>
        /// Returns the type of literature resource as a string
        /// </summary>
        public string Type
        {
            // This is the enum member name, such as "PhDThesis", so renaming a LiteratureType
            // member changes the text shown.
            get { return this.type.ToString(); }
        }

        /// <summary>
        /// Returns the date the resource was created.
        /// </summary>
        public DateTime Date
        {
            get
            {
                return date;
            }
        }

        #endregion
    }
}
