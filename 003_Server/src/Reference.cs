using System;
using System.Collections.Generic;
using Shared;

namespace Server
{

	/*****************************************************
	 * Class	:	Reference
	 * 
	 * Purpose	:	A reference to a Literature in a project
	 *				If the comment status is denied, the
	 *				reference is considered deleted
	 *				RIP Reference
    
	 * *************************************************/
	public class Reference
	{

		/// <summary>
		/// Fields are protected so that subclasses such as Review and Suggestion can reach them.
		/// </summary>
		protected Project project;
		protected Literature literature;
		protected DateTime date;
		protected bool used;
		protected string status;      //status of the Reference
		protected List<Comment> comments;


		//constructor of the reference class
		// Takes a given date.
		public Reference(Project project, Literature literature, DateTime date, bool used,
			string status)
		{
			this.project = project;
			this.literature = literature;
			this.used = used;
			this.status = status;
			this.date = date;
			
			this.comments = new List<Comment>();
		}

		// Gets or sets the list of comments on the reference.
		public List<Comment> Comments
		{ 
			get{return comments;}
			// The setter replaces the whole list, so anything holding the old list no longer sees
			// later changes.
			set{comments=value;}
		}
		
		// Gets or sets the status of the reference
		public string Status
		{ 
			get{return status;}
			set{status=value;}
		}

		// Gets or sets whether this reference is used.
		public bool Used
		{ 
			get{return used;}
			set{used=value;}
		}

		// Gets or sets the date.
		public DateTime Date
		{ 
			get{return date;}
			set{date=value;}
		}

		// Gets the literature in question
		public Literature Literature
		{ 
			get{return literature;}
		}

		/// <summary>
		/// Gets the project in question
		/// </summary>
		public Project Project
		{ 
			get{return project;}

		}

		// Gets a reference info object.
		public ReferenceInfo Info
		{ 
			// A reference is identified by its project and literature IDs, so both must be
			// non-null; comments are not part of Info.
			get{return new ReferenceInfo(project.ID, literature.ID,
				     date,  used,  status);}
		}

	}
}
