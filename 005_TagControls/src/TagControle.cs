using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Shared;

namespace TagControls
{
    /// <summary>
    /// Draws the tags of a TagContainer into its panel, one row per tag. The user's own tags get
    /// a "remove" link that takes the tag off again.
    /// </summary>
    public class TagControle
    {
        private Panel panel;
        private TagContainer container;
        private List<Control> drawn = new List<Control>();

        public TagControle(Panel panel, TagContainer container)
        {
            this.panel = panel;
            this.container = container;
        }

        /// <summary>
        /// Takes away the tags drawn before at or below (x, y).
        /// </summary>
        public void TagCleaner(int x, int y)
        {
            foreach (Control control in drawn.ToArray())
            {
                if (control.Left >= x && control.Top >= y)
                {
                    panel.Controls.Remove(control);
                    drawn.Remove(control);
                }
            }
        }

        /// <summary>
        /// Puts one tag at (x, y); the heavier the tag, the larger its text.
        /// </summary>
        public void draw(int x, int y, int weight, string name, bool mine)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y);
            label.Font = new Font(panel.Font.FontFamily, 8.25F + weight / 50F);
            label.Text = name;
            Add(label);

            if (mine)
            {
                LinkLabel remove = new LinkLabel();
                remove.AutoSize = true;
                remove.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                remove.Location = new Point(panel.Width - 50, y);
                remove.Text = "remove";
                remove.Tag = name;
                remove.LinkClicked += new LinkLabelLinkClickedEventHandler(remove_LinkClicked);
                Add(remove);
                remove.BringToFront();
            }
        }

        private void Add(Control control)
        {
            panel.Controls.Add(control);
            drawn.Add(control);
        }

        private void remove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string name = (string)((Control)sender).Tag;
            int index = container.Tags.FindIndex(delegate(TagInfo tag) { return tag.Name == name && tag.UserName == container.Username; });
            if (index < 0)
                return;
            container.RemovedTag = container.Tags[index];
            container.Tags.RemoveAt(index);
            container.FireRemoveTag();
        }
    }
}
