/*
 * Event data for CommentsContainer, whose single event type records that the comment set was
 * replaced.
 */
using System;

namespace CommentControls
{
    public delegate void CommentsContainerEventHandler(object sender, CommentsContainerEventArgs e);

    public class CommentsContainerEventArgs : EventArgs
    {
        public enum CommentsContainerEventType
        {
            /// <summary>
            /// This is the only value, so every instance carries CommentsChanged.
            /// </summary>
            CommentsChanged
        }

        CommentsContainerEventType eventType;

        public CommentsContainerEventType EventType
        {
            get { return eventType; }
            set { eventType = value; }
        }

        public CommentsContainerEventArgs(CommentsContainerEventType et)
        {
            eventType = et;
        }
    }
}
