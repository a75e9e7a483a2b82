namespace TagControls
{
    /// <summary>
    /// One tag name as the controls draw it, grouped from all the TagInfo entries of that name.
    /// </summary>
    public struct TagsInfo
    {
        /// <summary>
        /// The name of the tag
        /// </summary>
        public string Name;
        /// <summary>
        /// How often the name is applied, as a percentage (0 to 100) of the most applied name.
        /// </summary>
        public int Weight;
        /// <summary>
        /// True when the current user is one of those who applied it.
        /// </summary>
        public bool myTag;
    }
}
