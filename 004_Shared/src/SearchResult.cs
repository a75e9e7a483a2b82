/*
 * Pairs a search hit with a relevance score and forwards each ISearchable member to the wrapped
 * item, so a result can be listed like the item itself.
 */
using System;

namespace Shared
{
    [Serializable]
    public class SearchResult : ISearchable
    {
        /// <summary>
        /// Stored exactly as passed in; nothing here bounds or normalizes the score.
        /// </summary>
        private float relevance;
        /// <summary>
        /// Must be set before any ISearchable member is read, since each of them dereferences it.
        /// </summary>
        private ISearchable item;

        public float Relevance
        {
            get { return relevance; }
            set { relevance = value; }
        }
        public ISearchable Item
        {
            get { return item; }
            set { item = value; }
        }

        #region ISearchable Members
        public SearchResult (float relevance, ISearchable searchable)
        {
            this.relevance = relevance;
            this.item = searchable;
        }

        public string Title
        {
            get { return this.item.Title; }
        }

        public string Description
        {
            get { return this.item.Description; }
        }

        #endregion

        #region ISearchable Members


        public ResultType SearchType
        {
            get { return this.item.SearchType; }
        }

        public string Type
        {
            get { return this.item.Type; }
        }

        public DateTime Date
        {
            get { return this.item.Date; }
        }

        #endregion
    }
}
