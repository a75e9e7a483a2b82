using System.Collections.Generic;
using System.Linq;
using Shared;

namespace TagControls
{
    /// <summary>
    /// Sorts and groups the tags that TagCloud and TagContainer draw.
    /// </summary>
    public static class Sorter
    {
        /// <summary>
        /// Sorts the tags by name, in place.
        /// </summary>
        public static void AlphabeticalSortTags(List<TagInfo> tags)
        {
            tags.Sort(delegate(TagInfo x, TagInfo y) { return string.Compare(x.Name, y.Name); });
        }

        /// <summary>
        /// Refills grouped with one entry per tag name, in the order the names first appear in
        /// tags. Each TagInfo counts as one use of its name, and the most used name weighs 100.
        /// </summary>
        public static void WeightAndGroupTags(List<TagInfo> tags, List<TagsInfo> grouped, string username)
        {
            List<string> names = new List<string>();
            Dictionary<string, int> uses = new Dictionary<string, int>();
            Dictionary<string, bool> mine = new Dictionary<string, bool>();
            foreach (TagInfo tag in tags)
            {
                if (!uses.ContainsKey(tag.Name))
                {
                    names.Add(tag.Name);
                    uses.Add(tag.Name, 0);
                    mine.Add(tag.Name, false);
                }
                uses[tag.Name]++;
                if (tag.UserName == username)
                    mine[tag.Name] = true;
            }

            int mostUses = uses.Count > 0 ? uses.Values.Max() : 1;
            grouped.Clear();
            foreach (string name in names)
            {
                TagsInfo info = new TagsInfo();
                info.Name = name;
                info.Weight = uses[name] * 100 / mostUses;
                info.myTag = mine[name];
                grouped.Add(info);
            }
        }

        /// <summary>
        /// Puts the heaviest tags first; tags of equal weight keep their order.
        /// </summary>
        public static void WeightSortTags(List<TagsInfo> tags)
        {
            List<TagsInfo> sorted = tags.OrderByDescending(tag => tag.Weight).ToList();
            tags.Clear();
            tags.AddRange(sorted);
        }
    }
}
