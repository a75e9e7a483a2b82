using System;
using Shared;
namespace Server
{
	/*****************************************************
	 * Class	:	Role
	 * 
	 * Purpose	:	Role contains and individual
	 *				permission level of a certain person
	 *				in a given project.
	 * 
	 * *************************************************/
	/// <summary>
	/// This class represent a roll in the system.
	/// It is a person in a given project and
	/// has a certain type of access in this project.
	/// </summary>
	public class Role
	{
		private RoleType type;
		private Person person;
		private Project project;

		// constructor: sets the properties
		public Role(Person person, RoleType type, Project project)
		{
			this.type = type;
			this.person = person;
			this.project = project;
		}

		// Gets or sets the project that the person should be in.
		public Project Project
		{ 
			get{return project;}
			// The project can be reassigned, and Info then reports the new project's ID.
			set{project=value;}
		}

		// Gets the person
		public Person Person
		{ 
			// The person cannot be changed; giving a role to someone else means making a new Role.
			get{return person;}
		}

		// Gets or sets the roletype
		public RoleType Type
		{ 
			get{return type;}
			set{type=value;}
		}

		// Gets a roleinfo object.
		public RoleInfo Info
		{ 
			get{
				   // Both person and project must be non-null here.
				   return new RoleInfo(person.UserName,
					project.ID,type);
			   }
		}
	}
}
