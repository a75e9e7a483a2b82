/*
 * Shows one comment as a user control: a header with title, poster and time, a read-only body, and
 * Edit, Delete and Reply links. The full constructor and each property setter store a value and
 * then refresh the control that shows it. Nesting depth becomes left padding, so replies are
 * indented. A link click raises that link's own event with an action type, and the subscribers do
 * the work.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CommentControls
{
    [DefaultEvent("ReplyToMe")]
    public partial class CommentControl : UserControl
    {
        
        string id;

        string poster;

        string title;

        string text;

        DateTime date;

        int commentLevel;

        /// <summary>
        /// Pixels of left padding per nesting level, shared by every instance; level 2 gives 30.
        /// </summary>
        private static int nestingIndentation = 15;

        /// <summary>
        /// When this constructor is used alone, the fields keep their defaults and the labels keep
        /// their designer text until properties are set.
        /// </summary>
        public CommentControl()
        {
            InitializeComponent();
            // Docking lays out the front control last, so the text fills only what the header and
            // the links leave instead of running under the header.
            txtComment.BringToFront();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the child controls exist before the
        /// labels and padding are set below.
        /// </summary>
        public CommentControl(string id, string poster, string title, string text, DateTime date, int commentLevel)
            :this()
        {
            this.id = id;
            this.poster = poster;
            this.title = title;
            this.text = text;
            this.date = date;
            this.commentLevel = commentLevel;

            // A null title or poster joins as empty text, so a title of "Hi" with a null poster
            // gives "Hi by ".
            lblInfo.Text = title + " by " + poster;
            lblTime.Text = Convert.ToString(date);
            txtComment.Text = text;

            // Padding on the inner panel moves the header, body and links right together; level 3
            // gives 45 pixels.
            this.panContainer.Padding = new System.Windows.Forms.Padding(commentLevel * nestingIndentation, 0,0,0);
            
        }

        [Category("Appearance")]
        [Description("Wether the user is allowed to reply to this comment")]
        [TypeConverter(typeof(CommentControl))]
        public bool CanReply
        {
            // This reads the link's Visible, which in Windows Forms is false while this control or
            // a parent is hidden. So it can return false before the control is shown, even after
            // being set true.
            get{return lnkReply.Visible;}
            set{ lnkReply.Visible = value;}
        }

        [Category("Appearance")]
        [Description("Wether the user is allowed to edit and delete this comment")]
        [TypeConverter(typeof(CommentControl))]
        public bool CanEdit
        {
            // Only the Edit link is read here, but the setter keeps Delete in step, so the two
            // links show or hide together.
            get{return lnkEdit.Visible;}
            set{
                    lnkEdit.Visible = value;
                    lnkDelete.Visible = value;
               }
        }

        [Category("Appearance")]
        [Description("The ID of the comment")]
        [TypeConverter(typeof(CommentControl))]
        public string ID
        {
            get{return id;}
            set{ id = value;}
        }

        [Category("Appearance")]
        [Description("The title of the comment")]
        [TypeConverter(typeof(CommentControl))]
        public string Title
        {
            get{return title;}
            set
            {
                title = value;
                // Rebuilt from the new title and the stored poster, in the same format as the
                // constructor.
                lblInfo.Text = value + " by " + poster;
            }
        }

        [Category("Appearance")]
        [Description("Who created the comment")]
        [TypeConverter(typeof(CommentControl))]
        public string Poster
        {
            get { return poster; }
            set 
            { 
                poster = value;
                lblInfo.Text = title + " by " + value; 
            }
        }

        [Category("Appearance")]
        [Description("The text of the comment")]
        [TypeConverter(typeof(CommentControl))]
        public string Comment
        {
            get { return text; }
            set 
            { 
                text = value;
                txtComment.Text = value; 
            }
        }

        [Category("Appearance")]
        [Description("When was the comment created?")]
        [TypeConverter(typeof(CommentControl))]
        public DateTime Date
        {
            get{return date;}
            set
            {
                date = value;
                lblTime.Text = Convert.ToString(value);
            }
        }

        [Category("Appearance")]
        [Description("How deeply is the comment nested?")]
        [TypeConverter(typeof(CommentControl))]
        public int CommentLevel
        {
            get{return commentLevel;}
            set
            {
                commentLevel = value;
                // Applies at once: changing the level from 1 to 4 moves the content from 15 to 60
                // pixels in.
                panContainer.Padding = new System.Windows.Forms.Padding(value * nestingIndentation, 0, 0 , 0);
            }
        }

        #region EventLogic

        public event CommentControlEventHandler ReplyToMe;

        private void lnkReply_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CommentControlEventArgs args = new CommentControlEventArgs(CommentControlEventArgs.CommentControlEventType.Reply);
            // With no subscriber the click does nothing. The sender is this control, so a handler
            // can read its ID and other properties.
            if (ReplyToMe != null)
                ReplyToMe.Invoke(this, args);
        }

        public event CommentControlEventHandler DeleteMe;

        private void lnkDelete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CommentControlEventArgs args = new CommentControlEventArgs(CommentControlEventArgs.CommentControlEventType.Delete);
            if (DeleteMe != null)
                DeleteMe.Invoke(this, args);
        }

        public event CommentControlEventHandler EditMe;

        private void lnkEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Follows the same pattern as Reply; the event type lets one handler serve all three
            // events.
            CommentControlEventArgs args = new CommentControlEventArgs(CommentControlEventArgs.CommentControlEventType.Edit);
            if (EditMe != null)
                EditMe.Invoke(this, args);
        }
        #endregion
    }
}
