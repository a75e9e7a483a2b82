/*
 * Models one comment in a threaded discussion: a poster, title, text, timestamp and type, plus a
 * list of replies that are themselves Comment objects, so comments form a tree under whatever
 * literature item or reference holds the top one.
 */
using System;
using System.Collections.Generic;
using Shared;

namespace Server
{
    [Serializable]
    public class Comment : UniquelyIdentifiable
    {
        private Person poster;
        private string title;
        private string text;
        private DateTime date;
        private List<Comment> comments;
        private CommentType type;

        /// <summary>
        /// Stamps the comment with DateTime.Now, in local time, at the moment of construction.
        /// </summary>
        public Comment(int id, Person poster, string title, string text, CommentType type)
            : base(id)
        {
            this.title = title;
            this.text = text;
            this.poster = poster;
            this.date = DateTime.Now;
            this.type = type;
            comments = new List<Comment>();
        }

        /// <summary>
        /// Takes the timestamp from the caller instead, which lets BinaryData.LoadData restore the
        /// stored date.
        /// </summary>
        public Comment(int id, Person poster, string title, string text, CommentType type, DateTime time) : base(id)
        {
            this.title = title;
            this.text = text;
            this.poster = poster;
            this.date = time;
            this.type = type;
            comments = new List<Comment>();
        }

        public Person Poster
        {
            get { return poster; }
        }

        /// <summary>
        /// Replies to this comment; the list itself is returned, so callers add replies to it
        /// directly.
        /// </summary>
        public List<Comment> Comments
        {
            get { return comments; }
        }

        public DateTime Date
        {
            get { return date; }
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

        public CommentType CommentType
        {
            get { return type; }
            set { type = value; }
        }
    }
}
