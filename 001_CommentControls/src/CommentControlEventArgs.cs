/*
 * Tells which link of a CommentControl was clicked, so one handler type serves the Reply, Edit and
 * Delete events.
 */
using System;

namespace CommentControls
{
    public delegate void CommentControlEventHandler(object sender, CommentControlEventArgs e);

    public class CommentControlEventArgs : EventArgs
    {
        public enum CommentControlEventType
        { 
            Reply,
            Edit,
            Delete
        }

        CommentControlEventType eventType;

        public CommentControlEventType EventType
        {
            get { return eventType; }
            set { eventType = value; }
        }

        /// <summary>
        /// The type is set at creation, but the public setter lets a handler change it.
        /// </summary>
        public CommentControlEventArgs(CommentControlEventType et)
        {
            eventType = et;
        }

    }
}
