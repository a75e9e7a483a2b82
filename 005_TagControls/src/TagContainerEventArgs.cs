/*
 * Tells handlers of the TagContainerEventHandler delegate whether a TagContainer added or removed
 * a tag; the arguments hold only that kind, and handlers read the tag itself from the container.
 */
using System;

namespace TagControls
{
    public delegate void TagContainerEventHandler(object sender, TagContainerEventArgs e);

    public class TagContainerEventArgs : EventArgs
    {
        /// <summary>
        /// The tag itself is read from TagContainer.AddedTag or TagContainer.RemovedTag.
        /// </summary>
        public enum TagContainerEventType
        {
            TagAdded,
            TagRemoved
        }

        TagContainerEventType eventType;

        public TagContainerEventType EventType
        {
            get { return eventType; }
            set { eventType = value; }
        }

        public TagContainerEventArgs(TagContainerEventType et)
        {
            eventType = et;
        }
    }
}
