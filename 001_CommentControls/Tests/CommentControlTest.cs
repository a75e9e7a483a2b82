/*
 * Checks that clicking a comment's reply link raises ReplyToMe with the comment itself as sender
 * and a Reply event type, and that the info label reads the title, then "by", then the poster.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace CommentControls.Tests
{
    /// <summary>
    /// Needs an X display (xvfb-run).
    /// </summary>
    [TestFixture]
    public class CommentControlTest
    {
        [Test]
        public void ReplyLinkRaisesReplyToMe()
        {
            CommentControl comment = new CommentControl("5", "alice", "Title", "Text", DateTime.Now, 2);
            object sender = null;
            CommentControlEventArgs args = null;
            comment.ReplyToMe += delegate(object s, CommentControlEventArgs e) { sender = s; args = e; };

            LinkLabel reply = (LinkLabel)comment.Controls.Find("lnkReply", true)[0];
            // OnLinkClicked is protected, so it is called through reflection to raise LinkClicked
            // as a real click would, using the label's first link.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(reply, new object[] { new LinkLabelLinkClickedEventArgs(reply.Links[0]) });
            Assert.AreSame(comment, sender);
            Assert.AreEqual(CommentControlEventArgs.CommentControlEventType.Reply, args.EventType);
            Assert.AreEqual("Title by alice", comment.Controls.Find("lblInfo", true)[0].Text);
        }
    }
}
