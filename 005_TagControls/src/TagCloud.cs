using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Shared;

namespace TagControls
{
    [DefaultEvent("TagSelected")]
    public partial class TagCloud : UserControl
    {
        #region globals 
        private string selectedTag ;                                                    //Currently selected tag
        private string username;                                                        //The needed user name
        private List<TagsInfo> tagslist = new List<TagsInfo>();                         //List with all the wheights added and the tags sorted for those its for 
        private List<Shared.TagInfo> tags = new List<Shared.TagInfo>();                 //List with all the tags
        private bool showMyTagsOnly = false;                                    //Control if the mine-only tags are shown or not
        /// <summary>
        /// Defaults to Alphabetical, the enum's zero value, which matches the designer's checked
        /// radio button.
        /// </summary>
        private SortOrder sortBy;                                                       //Alphabetically og according to size

        /// <summary>
        /// Sizes are in points, the unit used by the Font(string, float) constructor.
        /// </summary>
        private float mintagsize = 5;                                                   //Minimum tag size
        private float maxsize = 20;                                                     //Maximum tag size

        public event TagCloudEventHandler TagSelected;                         //Raised when a tag is clicked
        #endregion

        #region Constructor
        public TagCloud()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties

        [Category("Appearance"),
        Description("The current user's username"),
        TypeConverter(typeof(TagCloud))]
        public string Username
        {
            get { return username; }
            set { username = value; }

        }
        /// <summary>
        /// Get og set the minimum tag size
        /// </summary>
        public float minTagSize
        {
            get { return mintagsize; }
            set { mintagsize = value; }
        }

        /// <summary>
        /// Get og set the maximum tag size
        /// </summary>
        public float maxTagSize
        {
            get { return maxsize; }
            set { maxsize = value;}
        }

        /// <summary>
        /// Get the tags in the library
        /// </summary>
        [Category("Appearance"),
        TypeConverter(typeof(TagCloud)),
        Description("The library tags to work from")]
        public List<Shared.TagInfo> Tags // Get og set the tags avaliable
        {
            get { return tags; }
            set 
            { tags = value;
              // Assigning the list re-sorts and redraws at once. The control keeps this list
              // object and sorts it in place.
              Updater();
            }
        }

        /// <summary>
        /// Get og set the selected tag
        /// </summary>
        [Category("Appearance"),
       TypeConverter(typeof(TagCloud)),
        Description("The currently selected tag")]
        public string SelectedTag
        {
            get { return selectedTag; }
            set { selectedTag = value; }
        }

        /// <summary>
        /// Indication wheter only the owners tags should be shown or not
        /// </summary>
        [Category("Appearance"),
        TypeConverter(typeof(TagCloud)),
        Description("Wether to show only the current user's tags")]
        public bool ShowMyTagsOnly
        {
            get { return showMyTagsOnly; }
            set { showMyTagsOnly = value;
            // CheckedChanged fires only when the value actually changes. Assigning the current
            // value therefore leaves the cloud as it was drawn.
            chkOnlyMine.Checked = value;
            }
        }

        /// <summary>
        /// Indication wheter to sort alphabetically or according to size
        /// </summary>
        public SortOrder SortBy
        {
            get { return sortBy; }
            set
            { sortBy = value;
            // Checking either radio button unchecks the other, which fires
            // chkAlphabetical_CheckedChanged. That handler then re-sorts and redraws, so this
            // setter needs no explicit Updater call.
            if (value == SortOrder.Alphabetical)
            { chkAlphabetical.Checked = true;}
            else { this.chkBySize.Checked = true; }
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// This functions sorts all the tags
        /// </summary>
        private void SortTags()
        {
            // tags is put in alphabetical order before the grouping builds tagslist. The size sort
            // only reorders tagslist afterwards, so Alphabetical mode keeps the grouped order.
            Sorter.AlphabeticalSortTags(tags);
            Sorter.WeightAndGroupTags(tags, tagslist, username);

            if (sortBy == SortOrder.Size)
                Sorter.WeightSortTags(tagslist);
        }

        /// <summary>
        /// This function draws the actual tag cloud
        /// </summary>
        private void RenderCloud()
        {
            this.SuspendLayout();
            // The old labels and their fonts are released before a new set is drawn.
            while (flowLayoutPanel.Controls.Count > 0)
            {
                Control old = flowLayoutPanel.Controls[0];
                Font font = old.Font;
                old.Dispose();
                font.Dispose();
            }
            flowLayoutPanel.Controls.Clear();
            if (tagslist.Count == 0)
            {
                System.Windows.Forms.Label Notags = new System.Windows.Forms.Label();
                Notags.Location = new System.Drawing.Point(0, 0);
                Notags.Name = "NoTags";
                Notags.Text = "No tags.";
                Notags.AutoSize = true;
                Notags.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                Notags.ForeColor = System.Drawing.SystemColors.GrayText;
                // The placeholder uses the maximum size and ignores the minimum.
                Notags.Font = new System.Drawing.Font("Microsoft Sans Serif", this.maxsize);
                flowLayoutPanel.Controls.Add(Notags);
            }

            else
            {
                float calcfontsize;
                foreach (TagsInfo ti in tagslist)
                {
                    // Both branches build the same label. The only-mine filter decides only
                    // whether a tag gets a label at all.
                    if (showMyTagsOnly == false)
                    {
                        System.Windows.Forms.LinkLabel lilTagCloud = new System.Windows.Forms.LinkLabel();
                        lilTagCloud.AutoSize = true;
                        // Weight is scaled as a percentage of the range from mintagsize to
                        // maxsize. For example, weight 50 with the defaults gives 50 / 100 * 15
                        // + 5 = 12.5 points, weight 0 gives 5 and weight 100 gives 20.
                        calcfontsize = Convert.ToSingle(ti.Weight) / 100 * (this.maxsize - this.mintagsize) + this.mintagsize;
                        lilTagCloud.Font = new System.Drawing.Font("Microsoft Sans Serif", calcfontsize);
                        lilTagCloud.Location = new System.Drawing.Point(0, 0);
                        lilTagCloud.Name = "linkLabel1";
                        lilTagCloud.TabStop = true;
                        lilTagCloud.Text = Convert.ToString(ti.Name);
                        lilTagCloud.Click += new EventHandler(this.lilTagCloud_Click);
                        flowLayoutPanel.Controls.Add(lilTagCloud);
                    }

                    else
                    {
                        if (ti.myTag)
                        {
                            System.Windows.Forms.LinkLabel lilTagCloud = new System.Windows.Forms.LinkLabel();
                            lilTagCloud.AutoSize = true;
                            calcfontsize = Convert.ToSingle(ti.Weight) / 100 * (this.maxsize - this.mintagsize) + this.mintagsize;
                            lilTagCloud.Font = new System.Drawing.Font("Microsoft Sans Serif", calcfontsize);
                            lilTagCloud.Location = new System.Drawing.Point(0, 0);
                            lilTagCloud.Name = "linkLabel1";
                            lilTagCloud.TabStop = true;
                            lilTagCloud.Text = Convert.ToString(ti.Name);
                            lilTagCloud.Click += new EventHandler(this.lilTagCloud_Click);
                            flowLayoutPanel.Controls.Add(lilTagCloud);
                        }
                    }

                }
            }
            this.ResumeLayout(false);

        }

        /// <summary>
        /// This function links the sorting and the rendering together
        /// </summary>
        public void Updater()
        {
            SortTags();
            RenderCloud();
        }

        /// <summary>
        /// This function is the event called when a tag is clicked om the cloud. 
        /// But it also updates the parent form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lilTagCloud_Click(object sender, EventArgs e)
        {
            LinkLabel currLabel = (LinkLabel)(sender);
            // The event args carry only the event type, so handlers must read SelectedTag to learn
            // which tag was clicked. The label text is the tag name set in RenderCloud.
            selectedTag = currLabel.Text;
            TagCloudEventArgs ea = new TagCloudEventArgs(TagCloudEventArgs.TagCloudEventType.TagSelected);
            // With no subscribers the event is null, so the click only updates SelectedTag.
            if (TagSelected != null)
            {
                TagSelected(this, ea);
            }
           
        }

        #endregion

        #region Klik pĺ elementer

        private void lnkWhatsThis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("This is a tag cloud\n A list of keywords where size reflects popularity.", "What is a Tag Cloud?", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Only this radio button has a handler. It also fires when chkBySize is picked, because
        /// this button becomes unchecked, so it covers both sort choices.
        /// </summary>
        private void chkAlphabetical_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkAlphabetical.Checked)
            {
                this.sortBy = SortOrder.Alphabetical;
            }
            else
            {
                this.sortBy = SortOrder.Size;
            }
            SortTags();
            RenderCloud();
        }

        private void chkOnlyMine_CheckedChanged(object sender, EventArgs e)
        {
            // The filter is applied in RenderCloud, but the full sort is redone so tagslist
            // matches the current tags.
            showMyTagsOnly = chkOnlyMine.Checked;
            SortTags();
            RenderCloud();

        }

        #endregion

        #region enums
        /// <summary>
        /// Alphabetical must stay first, since the sortBy default depends on it being zero.
        /// </summary>
        public enum SortOrder {
            Alphabetical,
            Size}
        #endregion
    }
}
