using System;

namespace TagControls
{
    public delegate void TagCloudEventHandler(object sender, TagCloudEventArgs e);

    public class TagCloudEventArgs : EventArgs
    {
        /// <summary>
        /// The cloud raises only TagSelected; the tag itself is read from TagCloud.SelectedTag.
        /// </summary>
        public enum TagCloudEventType
        {
            TagSelected
        }

        TagCloudEventType eventType;

        public TagCloudEventType EventType
        {
            get { return eventType; }
            set { eventType = value; }
        }

        public TagCloudEventArgs(TagCloudEventType et)
        {
            eventType = et;
        }
    }
}
