using System;
using System.Collections.Generic;
using System.Linq;

namespace Shared
{
    /// <summary>
    /// Holds information about a Tag
    /// </summary>
    [Serializable]
    public struct TagInfo
    {
        /// <summary>
        /// The name of the tag
        /// </summary>
        public string Name;
        /// <summary>
        /// The ID of the item that the tag is applied to.
        /// </summary>
        public int ID;
        /// <summary>
        /// The username of the person tagging it.
        /// </summary>
        public string UserName;
        /// <summary>
        /// The number of times the tag has been applied to the item.
        /// </summary>
        public int Count;

        /// <summary>
        /// Create a new TagInfo.
        /// </summary>
        public TagInfo(string name, int id, string username)
        {
            this.Name = name;
            this.ID = id;
            this.UserName = username;
            // A single application counts as one.
            this.Count = 1; 
        }

        /// <summary>
        /// Create a new TagInfo.
        /// </summary>
        public TagInfo(string name, int id, string username, int count)
        {
            this.Name = name;
            this.ID = id;
            this.UserName = username;
            this.Count = count;
        }

        /// <summary>
        /// Aggregate tag information into a single collection with counts of the number of times each tag was applied to each item.
        /// </summary>
        public static TagInfo[] Group(TagInfo[] infos)
        {
            // Maps tag name to item ID to count.
            Dictionary<string, Dictionary<int, int>> tagDict = new Dictionary<string, Dictionary<int, int>>();

            foreach (TagInfo ti in infos)
            {
                // A null Name makes the dictionary throw ArgumentNullException.
                if (!tagDict.ContainsKey(ti.Name))
                {
                    tagDict.Add(ti.Name, new Dictionary<int, int>());
                }

                if (!tagDict[ti.Name].ContainsKey(ti.ID))
                {
                    tagDict[ti.Name].Add(ti.ID, 0);
                }

                // The Count of each input is ignored and each entry adds one. Input ("a",1),
                // ("a",1), ("a",2) yields ("a",1) with count 2 and ("a",2) with count 1.
                tagDict[ti.Name][ti.ID]++;
            }

            List<TagInfo> items = new List<TagInfo>();
            foreach (KeyValuePair<string, Dictionary<int, int>> tag in tagDict)
            {
                foreach (KeyValuePair<int, int> item in tag.Value)
                {
                    // UserName is dropped and set to "", since one output entry merges many users.
                    items.Add(new TagInfo(tag.Key, item.Key, "", item.Value));
                }
            }

            // An empty input gives an empty array; the output order follows dictionary
            // enumeration, not sorting.
            return items.ToArray();
        }
    }
}
