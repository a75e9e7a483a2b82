/*
 * Holds a dictionary of comments keyed by int and raises CommentsChanged whenever the whole
 * dictionary is replaced.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace CommentControls
{
    public partial class CommentsContainer : UserControl
    {
        Dictionary<int, global::Shared.CommentInfo> comments = new Dictionary<int, global::Shared.CommentInfo>();

        public CommentsContainer()
        {
            InitializeComponent();
        }

        [Category("Appearance")]
        [Description("The handled set of comments")]
        [TypeConverter(typeof(System.Collections.Generic.Dictionary<int, global::Shared.CommentInfo>))]
        public Dictionary<int, global::Shared.CommentInfo> Comments
        {
            get { return comments; }
            set 
            { 
                // Only assigning a dictionary raises the event. Adding or removing entries through
                // the getter raises nothing, and assigning the same dictionary again still fires
                // it.
                comments = value;
                CommentsContainerEventArgs args = new CommentsContainerEventArgs(CommentsContainerEventArgs.CommentsContainerEventType.CommentsChanged);
                if(CommentsChanged != null)
                    CommentsChanged.Invoke(this, args);
            }
        }
    }
}
