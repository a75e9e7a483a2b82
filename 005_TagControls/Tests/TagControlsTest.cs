/*
 * Tests Sorter directly and drives TagCloud and TagContainer through their child controls, found
 * by name and fired by reflection. SomeTags holds seven uses of three names: wii four times
 * (alice, bob, carol, dave), xbox twice (bob, carol), ps once (alice). The tests check what the
 * controls draw: label text, font size, links, scroll state and panel position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using Shared;

namespace TagControls.Tests
{
    /// <summary>
    /// Drives TagCloud and TagContainer the way MainWindow and ProjectView use them. Needs an X
    /// display (xvfb-run).
    /// </summary>
    [TestFixture]
    public class TagControlsTest
    {
        static List<TagInfo> SomeTags()
        {
            List<TagInfo> tags = new List<TagInfo>();
            tags.Add(new TagInfo("xbox", 1, "bob"));
            tags.Add(new TagInfo("wii", 1, "alice"));
            tags.Add(new TagInfo("ps", 2, "alice"));
            tags.Add(new TagInfo("wii", 2, "bob"));
            tags.Add(new TagInfo("xbox", 2, "carol"));
            tags.Add(new TagInfo("wii", 3, "carol"));
            tags.Add(new TagInfo("wii", 3, "dave"));
            return tags;
        }

        /// <summary>
        /// Raises a control's event through its protected On... method, as a user's action does.
        /// </summary>
        static void Raise(Control control, string method, EventArgs e)
        {
            // GetMethod picks the overload whose single parameter is e's runtime type, such as
            // OnKeyDown(KeyEventArgs); when no such method exists it gives null and the Invoke
            // throws.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        static Control Find(Control parent, string name)
        {
            // Controls.Find searches all descendants and the first match is taken; with no match
            // the index throws.
            return parent.Controls.Find(name, true)[0];
        }

        static List<string> Drawn(TagCloud cloud)
        {
            List<string> names = new List<string>();
            // The labels are read in the panel's Controls order, which is the order they were
            // added.
            foreach (Control label in Find(cloud, "flowLayoutPanel").Controls)
                names.Add(label.Text);
            return names;
        }

        [Test]
        public void SorterGroupsAndWeighsByUse()
        {
            List<TagInfo> tags = SomeTags();
            List<TagsInfo> grouped = new List<TagsInfo>();
            grouped.Add(new TagsInfo());
            // After sorting by name the four wii entries sit between ps at index 0 and the two
            // xbox entries at 5 and 6.
            Sorter.AlphabeticalSortTags(tags);
            Assert.AreEqual("ps", tags[0].Name);
            Assert.AreEqual("xbox", tags[6].Name);

            // The dummy entry in grouped is cleared. wii has the most uses, 4, so it weighs 100;
            // xbox 2*100/4 = 50; ps 1*100/4 = 25; ps and wii are alice's.
            Sorter.WeightAndGroupTags(tags, grouped, "alice");
            Assert.AreEqual(3, grouped.Count);
            Assert.AreEqual(new object[] { "ps", 25, true }, new object[] { grouped[0].Name, grouped[0].Weight, grouped[0].myTag });
            Assert.AreEqual(new object[] { "wii", 100, true }, new object[] { grouped[1].Name, grouped[1].Weight, grouped[1].myTag });
            Assert.AreEqual(new object[] { "xbox", 50, false }, new object[] { grouped[2].Name, grouped[2].Weight, grouped[2].myTag });

            // Sorting by weight 100, 50, 25 gives wii, xbox, ps.
            Sorter.WeightSortTags(grouped);
            Assert.AreEqual(new string[] { "wii", "xbox", "ps" }, grouped.ConvertAll(delegate(TagsInfo t) { return t.Name; }).ToArray());
        }

        [Test]
        public void CloudSortsFiltersAndSelects()
        {
            TagCloud cloud = new TagCloud();
            cloud.Username = "alice";
            cloud.Tags = SomeTags();
            // Names are drawn alphabetically by default.
            Assert.AreEqual(new string[] { "ps", "wii", "xbox" }, Drawn(cloud).ToArray());
            // Label 1 is wii, the heaviest tag, so its font is maxTagSize.
            Assert.AreEqual(cloud.maxTagSize, Find(cloud, "flowLayoutPanel").Controls[1].Font.Size, 0.01);

            cloud.SortBy = TagCloud.SortOrder.Size;
            Assert.AreEqual(new string[] { "wii", "xbox", "ps" }, Drawn(cloud).ToArray());

            cloud.ShowMyTagsOnly = true;
            // Only alice's tags stay, xbox drops out, and the size order is kept.
            Assert.AreEqual(new string[] { "wii", "ps" }, Drawn(cloud).ToArray());

            string selected = null;
            cloud.TagSelected += delegate(object sender, TagCloudEventArgs e) { selected = cloud.SelectedTag; };
            // Clicking the second label, ps, raises TagSelected after SelectedTag has been set.
            Raise(Find(cloud, "flowLayoutPanel").Controls[1], "OnClick", EventArgs.Empty);
            Assert.AreEqual("ps", selected);
        }

        [Test]
        public void ContainerAddsAndRemovesTheUsersTags()
        {
            TagContainer container = new TagContainer();
            container.Username = "alice";
            container.ID = 7;
            container.Tags = new List<TagInfo>(new TagInfo[] { new TagInfo("old", 7, "alice"), new TagInfo("other", 7, "bob") });
            List<TagContainerEventArgs.TagContainerEventType> raised = new List<TagContainerEventArgs.TagContainerEventType>();
            container.TagAdded += delegate(object sender, TagContainerEventArgs e) { raised.Add(e.EventType); };
            container.TagRemoved += delegate(object sender, TagContainerEventArgs e) { raised.Add(e.EventType); };

            Control textBox = Find(container, "txtNewTag");
            textBox.Text = "fresh";
            // Return in the text box adds the typed name as a tag of alice on ID 7.
            Raise(textBox, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Assert.AreEqual(new TagInfo("fresh", 7, "alice"), container.AddedTag);
            textBox.Text = "old";
            // alice already has "old" on this ID, so it is not added again and the count stays 3:
            // old, other and fresh.
            Raise(textBox, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Assert.AreEqual(3, container.Tags.Count);

            LinkLabel remove = null;
            // Remove links carry the tag name in Tag, and only alice's tags have one.
            foreach (Control control in Find(container, "panContainer").Controls)
                if (control is LinkLabel && "old".Equals(control.Tag))
                    remove = (LinkLabel)control;
            Raise(remove, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(remove.Links[0]));
            Assert.AreEqual(new TagInfo("old", 7, "alice"), container.RemovedTag);
            Assert.IsFalse(container.Tags.Contains(new TagInfo("old", 7, "alice")));
            // The repeated "old" raised no event, so exactly one add and one remove were seen.
            Assert.AreEqual(new object[] { TagContainerEventArgs.TagContainerEventType.TagAdded, TagContainerEventArgs.TagContainerEventType.TagRemoved }, raised.ToArray());
        }

        [Test]
        public void ContainerScrollsBackToTheTopWhenTheTagsFitAgain()
        {
            TagContainer container = new TagContainer();
            container.Username = "alice";
            List<TagInfo> tags = new List<TagInfo>();
            // Forty tags do not fit in the panel, so after Show all the scroll bar is enabled.
            for (int i = 0; i < 40; i++)
                tags.Add(new TagInfo("tag" + i, 7, "alice"));
            container.Tags = tags;
            LinkLabel showAll = (LinkLabel)Find(container, "linShowAllTags");
            Raise(showAll, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(showAll.Links[0]));
            Control scrollBar = Find(container, "vScrollBar");
            Assert.IsTrue(scrollBar.Enabled);
            // Scrolling to 100 moves the panel up by 100.
            Raise(scrollBar, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 100));
            Control panel = Find(container, "panContainer");
            Assert.AreEqual(-100, panel.Top);

            // Removing tag0 to tag37 leaves two tags, which fit again, so the scroll bar is
            // disabled and the panel is back at the top.
            for (int i = 0; i < 38; i++)
                foreach (Control control in panel.Controls)
                    if (control is LinkLabel && ("tag" + i).Equals(control.Tag))
                    {
                        Raise(control, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(((LinkLabel)control).Links[0]));
                        break;
                    }
            Assert.AreEqual(new object[] { 2, false, 0 }, new object[] { container.Tags.Count, scrollBar.Enabled, panel.Top });
        }
    }
}
