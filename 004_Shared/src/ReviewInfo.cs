using System;

namespace Shared
{
    /// <summary>
    /// Holds information about a Review.
    /// </summary>
    [Serializable]
    public struct ReviewInfo : ISearchable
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
        /// The title of the review
        /// </summary>
        public string title;
        /// <summary>
        /// The text of the review
        /// </summary>
        public string text;
        /// <summary>
        /// A rating between 0 and 10.
        /// </summary>
        public int rating;
        /// <summary>
        /// The person who made the review.
        /// </summary>
        public string person;
        /// <summary>
        /// Create a new ReviewInfo struct.
        /// </summary>
        /// <param name="project">The ID of the referencing project.</param>
        /// <param name="literature">The ID of the referenced literature resource</param>
        /// <param name="date">The date the reference was issued.</param>
        /// <param name="used">True if the project reference has been used in the project.</param>
        /// <param name="status">Status text for the reference</param>
        /// <param name="person">The person who made the review.</param>
        /// <param name="title">The title of the review</param>
        /// <param name="text">The text of the review</param>
        /// <param name="rating">A rating between 0 and 10.</param>
        public ReviewInfo(int project, int literature, DateTime date, bool used, string status, string person, string title, string text, int rating)
        {
            // All nine fields must be assigned before a struct constructor returns; the order here
            // has no effect.
            this.rating = rating;
            this.person = person;
            this.text = text;
            this.title = title;
            // The first five fields mirror ReferenceInfo and share its project and literature key.
            this.project = project;
            this.literature = literature;
            this.date = date;
            this.used = used;
            this.status = status;
        }

        #region ISearchable Members
        /// <summary>
        /// Returns the review title.
        /// </summary>
        public string Title
        {
            get
            {
                // May be null; SearchResult passes it on unchanged.
                return title;
            }
        }

        /// <summary>
        /// Returns a description of the review.
        /// </summary>
        public string Description
        {
            get
            {
                string ret = "";
                // A rating of zero or below is left out, so a review rated 0 looks the same as an
                // unrated one. Rating 7 with text "Good" gives "Rating: 7; Text: Good; ".
                ret += this.rating > 0 ? "Rating: " + rating + "; " : "";
                // Title, person and status are never part of the description.
                ret += !string.IsNullOrEmpty(text) ? "Text: " + text + "; " : "";
                return ret;
            }
        }

        #endregion

        #region ISearchable Members


        /// <summary>
        /// Returns ResultType.Review
        /// </summary>
        public ResultType SearchType
        {
            get { return ResultType.Review; }
        }

        /// <summary>
        /// Returns 'Review'
        /// </summary>
        public string Type
        {
            get { return "Review"; }
        }

        /// <summary>
        /// Returns the date of the review.
        /// </summary>
        public DateTime Date
        {
            get
            {
                // This is the date field documented as the reference issue date.
                return date;
            }
        }

        #endregion
    }
}
