using System;
using System.Collections.Generic;
using Shared;

namespace Server
{
	/*****************************************************
	 * Class	: Literature
	 * 
	 * Purpose	: An article or book in the system
	 * 
	 * Inherits	: UniquelyIdentifiable
	 * *************************************************/

	[Serializable]
	public class Literature : UniquelyIdentifiable
	{ // Private class variables
		/// <summary>
		/// A Literature is created with a creator and empty comment and reference lists; the ID
		/// goes to the base class, which moves the shared counter past it.
		/// </summary>
		private string author;
		private string title;

		private LiteratureType type; // Book, Article or Conference paper

		private string summary;
		private string source;
		private string isbn;
		private DateTime date;

		private List<Comment> comments;

		private Person creator;

		private List<Reference> references;

		// Constructor
		// Fetch id
		public Literature(int id, Person creator, string title,
			string author, string summary, string source, string isbn, DateTime date,LiteratureType type) : base(id)
		{
			this.title = title;
			this.author = author;
			this.summary = summary;
			this.source = source;
			this.type = type;
			this.creator = creator;
			this.date = date;
			this.isbn = isbn;
			
			// The getters below hand out these same lists, so callers add and remove comments and
			// references on them directly.
			comments = new List<Comment>();
			references = new List<Reference>();
		}

		//Gets all the comments
		public List<Comment> Comments
		{
			get{return comments;}
		}

		//Gets all the references
		public List<Reference> References
		{
			get{return references;}
		}

		//This gets and sets the ISBN
		public string ISBN
		{
			get { return isbn; }
			set { isbn = value; }
		}

		//This gets and sets the source
		public string Source
		{
			get { return source; }
			set { source = value; }
		}

		//Gets and sets the summary
		public string Summary
		{
			get { return summary; }
			set { summary = value; }
		}

		//Gets and sests the Literature type
		public LiteratureType Type
		{
			get { return type; }
			set { type = value; }
		}

		//Gets and sets the title
		public string Title
		{
			get { return title; }
			set { title = value; }
		}

		//Gets and sets the author
		public string Author
		{
			get { return author; }
			set { author = value; }
		}

		//Gets and sets the creator
		public Person Creator
		{
			get { return creator; }
			set { creator = value; }
		}

		//Gets and sets the date
		public DateTime Date
		{
			get { return date; }
			set { date = value; }
		}

		//Gets the LiteratureInfo
		public LiteratureInfo Info
		{
			get
			{
				// Info carries the creator's user name, not the Person, so creator must be
				// non-null here or this throws a NullReferenceException.
				return new LiteratureInfo(ID, creator.UserName, isbn, title, author,
					summary, source, date, type);
			}
		}

		//Takes an info object and makes a LiteratureObj
		public static Literature FromInfo(LiteratureInfo pi, Person p)
		{
			// The stored id goes through the base constructor, so rebuilding saved items keeps
			// later NextID values above them; the creator Person comes from the caller, not from
			// the info.
			Literature art = new Literature(pi.id, p,pi.title,
				pi.author, pi.summary, pi.source,pi.isbn,
				pi.date,pi.type);
			art.isbn = pi.isbn;
			art.summary = pi.summary;
			
			return art;
		}
	}
}
