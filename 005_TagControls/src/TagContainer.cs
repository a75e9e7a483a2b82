/*
 * Shows a sorted list of tags as a WinForms user control, with the current user's tags above the
 * new-tag panel and everyone else's below it. The raw Tags list is run through Sorter into
 * updatedTagList, and only that derived list is read when drawing. AddTagsToControl lays out both
 * groups through the TagControle helper, each capped at NumberOfTagsToPaint, and scrollbarupdater
 * then sizes the scroll bar to match. Adding a tag (typed in the textbox, or via FireAddTag) and
 * removing one via FireRemoveTag follow the same order: raise the event, re-sort, redraw, update
 * the scroll bar. Username must be set before Tags or any re-sort, because grouping reads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Shared;

namespace TagControls
{
    public partial class TagContainer : UserControl
    {
        private int id;
        private string username;

        /// <summary>
        /// Raw tags as supplied or typed in; new tags are appended here, never to updatedTagList
        /// directly.
        /// </summary>
        private List<TagInfo> tags = new List<TagInfo>();
        /// <summary>
        /// Filled by sortTags from tags and username; each entry's myTag flag decides which group
        /// it is drawn in.
        /// </summary>
        private List<TagsInfo> updatedTagList = new List<TagsInfo>();

        private TagInfo addedTag = default(TagInfo);
        private TagInfo removedTag = default(TagInfo);

        /// <summary>
        /// Vertical pixel step between drawn tags, also used as the row height in tagsToPaint.
        /// </summary>
        private int tagSpace = 20;
        /// <summary>
        /// Per-group cap on drawn tags: derived from the control height at construction, and raised
        /// to 1000 by the show-all link.
        /// </summary>
        private int NumberOfTagsToPaint;

        private TagControle MyTags;

        public TagContainer()
        {
            InitializeComponent();
            // Runs after InitializeComponent so it reads the designer sizes: (437 - 14 - 14) / 20
            // = 20, then / 2 = 10 tags per group.
            tagsToPaint();
            MyTags = new TagControle(panContainer, this);
        }

        // Hack to draw all the tags initially, before FireAddTag() and company are called
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Redraws on every paint, so the tags appear even if neither Fire method has run yet.
            AddTagsToControl(NumberOfTagsToPaint);
        }

        #region Properties

        /// <summary>
        /// Gets or sets the libaray tags.
        /// </summary>
        [TypeConverter(typeof(TagContainer))]
        [Category("Appearance")]
        [Description("The library tags to work from")]
        public List<TagInfo> Tags
        {
            get
            {
                return tags;
            }
            set
            {
                // Replaces the list reference and re-sorts, but does not redraw; the tags show on
                // the next paint or Fire call.
                tags = value;
                sortTags();
            }
        }

        public int ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public string Username
        {
            get
            {
                return username;
            }
            set
            {
                username = value;
            }
        }

        [TypeConverter(typeof(TagContainer))]
        [Category("Appearance")]
        [Description("The tag which was added")]
        public TagInfo AddedTag
        {
            get
            {
                return addedTag;
            }
            set
            {
                addedTag = value;
            }
        }

        [TypeConverter(typeof(TagContainer))]
        [Category("Appearance")]
        [Description("The tag which was removed")]
        public TagInfo RemovedTag
        {
            get
            {
                return removedTag;
            }
            set
            {
                removedTag = value;
            }
        }

        #endregion Properties

        private void sortTags()
        {
            // Order matters: alphabetical sort of the raw list, then grouping into updatedTagList
            // by username, then a weight sort of that result.
            Sorter.AlphabeticalSortTags(tags);
            Sorter.WeightAndGroupTags(tags, updatedTagList, username);
            Sorter.WeightSortTags(updatedTagList);
        }

        /// <summary>
        /// Trace with 3 own tags, 12 other tags and a cap of 10: counts become 3 and 10 and
        /// moreTagsToSee is true; panNewTag.Y = 18 + 60 + 3 = 81, altYCoord = 81 + 37 = 118,
        /// panContainer.Height = 118 + 200 = 318, and the link goes at Y 319.
        /// </summary>
        private void AddTagsToControl(int numberOfTagsToAdd)
        {
            int i = 0;
            int countMyTags = 0, countOtherTags = 0, shortestColumn = 0;
            int tagXCoord = 8; // used to offset while drawing
            int tagYCoord = 9 + 9; // used to offset while drawing
            int altYCoord = 0;
            bool moreTagsToSee = false;

            this.SuspendLayout();

            MyTags.TagCleaner(tagXCoord, tagYCoord); 

            // With an empty list the help text stays visible and nothing is repositioned or drawn.
            if (updatedTagList.Count > 0) // if false, we do nothing
            {
                txtFirstHelp.Hide();

                foreach (TagsInfo tag in updatedTagList)
                {
                    if (tag.myTag)
                    {
                        countMyTags++;
                    }
                    else
                    {
                        countOtherTags++;
                    }
                }

                if (countMyTags > numberOfTagsToAdd)
                {
                    countMyTags = numberOfTagsToAdd;
                    moreTagsToSee = true;
                }

                if (countOtherTags > numberOfTagsToAdd)
                {
                    countOtherTags = numberOfTagsToAdd;
                    moreTagsToSee = true;
                }

                // The X offset of -5 puts the panel at 3, matching its designer position; the +3
                // leaves a gap below the last own tag.
                panNewTag.Location = new Point(tagXCoord - 5, tagYCoord + (countMyTags * tagSpace) + 3);
                altYCoord = panNewTag.Location.Y + (panNewTag.Height); 

                panContainer.Height = altYCoord + (countOtherTags * 20);

                if (moreTagsToSee == true)
                {
                    linShowAllTags.Top = panContainer.Height + 1;
                    linShowAllTags.Left = 5;
                }

                foreach (TagsInfo tag in updatedTagList)
                {
                    if (tag.myTag)
                    {
                        MyTags.draw(tagXCoord, tagYCoord, tag.Weight, tag.Name, true);
                        i++;

                        // The break comes before the Y step, so at most numberOfTagsToAdd own tags
                        // are drawn.
                        if (i >= numberOfTagsToAdd) { break; }

                        tagYCoord += tagSpace;
                    }
                }

                // Starting at 1 and breaking on i > n also caps the other group at n tags: with n
                // = 10 the break fires after the 10th draw.
                i = 1;

                foreach (TagsInfo tag in updatedTagList)
                {
                    if (!tag.myTag)
                    {
                        MyTags.draw(tagXCoord, altYCoord, tag.Weight, tag.Name, false);
                        i++;

                        if (i > numberOfTagsToAdd) {break; }

                        altYCoord += tagSpace;
                    }
                }
            }
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void scrollbarupdater()
        {
            vScrollBar.Maximum = 1;
            vScrollBar.Enabled = false;
            if (this.Height < panContainer.Height)
            {
                // Example: Height 437 and panContainer 600 give Maximum 208; scrolling sets
                // panContainer.Top to the negated value.
                vScrollBar.Maximum = panContainer.Height + 45 - (this.Height);
                vScrollBar.LargeChange = 40;
                vScrollBar.SmallChange = 20;
                vScrollBar.Enabled = true;
            }
            else
            {
                // Nothing to scroll: the container goes back to the top.
                vScrollBar.Value = 0;
                panContainer.Top = 0;
            }
            vScrollBar.Minimum = 0;
        }

        public void FireRemoveTag()
        {
            TagContainerEventArgs e = new TagContainerEventArgs(TagContainerEventArgs.TagContainerEventType.TagRemoved);

            if (TagRemoved != null)
            {
                TagRemoved(this, e);
            }

            // Sorting runs after the handlers, so changes they make to the Tags list show up in
            // this redraw.
            sortTags();
            AddTagsToControl(NumberOfTagsToPaint);
            scrollbarupdater();
        }

        public void FireAddTag()
        {
            TagContainerEventArgs e = new TagContainerEventArgs(TagContainerEventArgs.TagContainerEventType.TagAdded);

            if (TagAdded != null)
            {
                TagAdded(this, e);
            }

            sortTags();
            AddTagsToControl(NumberOfTagsToPaint);
            scrollbarupdater();
        }

        private void txtNewTag_Enter(object sender, EventArgs e)
        {
            // Only the exact placeholder text is cleared, so text the user typed is kept when the
            // box is re-entered.
            if (txtNewTag.Text == "(click here to create a new tag)")
            {
                txtNewTag.Text = "";
                txtNewTag.ForeColor = SystemColors.WindowText;
            }
        }

        private void txtNewTag_Leave(object sender, EventArgs e)
        {
            AddTagViaTextbox();
        }

        private void txtNewTag_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                AddTagViaTextbox();
                // Moving focus to the button fires Leave, which calls AddTagViaTextbox again; by
                // then the text is the placeholder, so nothing is added twice.
                button1.Select();
            }
        }

        private void AddTagViaTextbox()
        {
            bool found = false;
            // Blank input and the placeholder add nothing, but the reset, re-sort and redraw below
            // still run.
            if (txtNewTag.Text.Trim().Length != 0 && txtNewTag.Text != "(click here to create a new tag)")
            {
                foreach (TagsInfo tag in updatedTagList)
                {
                    // Duplicate check is exact and case-sensitive on the untrimmed text, and only
                    // against the user's own tags; another user's identical tag can still be
                    // added.
                    if ((tag.Name == txtNewTag.Text) && (tag.myTag == true))
                    {
                        found = true;
                    }
                }

                if (found == false)
                {
                    // The new tag is built from the untrimmed text plus the current id and
                    // username, so ID and Username must be set first.
                    addedTag = new TagInfo(txtNewTag.Text, id, username);
                    tags.Add(addedTag);

                    TagContainerEventArgs e = new TagContainerEventArgs(TagContainerEventArgs.TagContainerEventType.TagAdded);

                    if (TagAdded != null)
                    {
                        TagAdded(this, e);
                    }
                }
            }
            
            txtNewTag.Text = "(click here to create a new tag)";
            txtNewTag.ForeColor = SystemColors.GrayText;

            sortTags();
            AddTagsToControl(NumberOfTagsToPaint);
            scrollbarupdater();
        }
        private void tagsToPaint()
        {
            NumberOfTagsToPaint = (this.Height);
            NumberOfTagsToPaint -= panTitleOne.Height;
            NumberOfTagsToPaint -= panTitleTwo.Height;
            NumberOfTagsToPaint /= tagSpace;
            NumberOfTagsToPaint /= 2;
        }

        private void linShowAllTags_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Lifts the cap for every later redraw; nothing in this class lowers it again.
            NumberOfTagsToPaint = 1000;
            linShowAllTags.Hide();
            AddTagsToControl(NumberOfTagsToPaint);
            scrollbarupdater();
        }

        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            panContainer.Top = e.NewValue * -1;
        }

        private void vScrollBar_MouseCaptureChanged(object sender, EventArgs e)
        {
            // Redraws when the scroll bar gains or loses mouse capture, such as at the start and
            // end of a drag.
            AddTagsToControl(NumberOfTagsToPaint);
        }
    }
}
