using System;

namespace Shared
{
	/// <summary>
	/// Flags indicating the types of things searchable.
	/// </summary>
	[Flags]
		public enum ResultType { Project = 1, Literature = 2, Review = 4, Tag = 8, Comment = 16, Person = 32, All = Project|Literature|Review|Tag|Comment|Person }

	/// <summary>
	/// An interface for items that can be returned from an item search; returns title, description, and the type of result.
	/// </summary>
	public interface ISearchable
	{
		string Title { get; }
		string Description { get; }
		/// <summary>
		/// Each implementation shown returns a single flag; Type is a display string.
		/// </summary>
		ResultType SearchType { get; }
		string Type { get; }
		DateTime Date { get; }
	}

    
}
