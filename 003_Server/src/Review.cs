/*
 * A Reference that also carries a reviewer, title, text and numeric rating. Info flattens it into
 * a ReviewInfo that names the project and literature by ID and the reviewer by username, which is
 * the form BinaryData writes and later resolves back.
 */
using System;
using Shared;

namespace Server
{
    [Serializable]
    public class Review : Reference
    {
        private string title;
        private string text;
        private int rating;
        private Person person;

        public Review(Project project, Person person, Literature literature, DateTime date, bool used, string status, string title, string text, int rating)
            : base(project, literature, date, used, status)
        {
            this.title = title;
            this.person = person;
            this.text = text;
            this.rating = rating;
        }

        public Person Person
        {
            get { return person; }
        }

        public int Rating
        {
            get { return rating; }
            set { rating = value; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public ReviewInfo Info
        {
            // project, literature, date, used and status are fields inherited from Reference.
            get { return new ReviewInfo(project.ID, literature.ID, date, used, status, person.UserName, title, text, rating); }
        }
    }
    
}
