using Shared;

namespace Server
{
	/*****************************************************
	 * Class	:	Person
	 * 
	 * Purpose	:	A person in the system
	 * 
	 * ***************************************************/
	
	public class Person 
	{
		private string department;
		private string name;

		private string username; 
		private string password;

		private bool moderator;

		private string email;

		
		//Constructor
		public Person(string username, string password,
			string name, string department,string email)
		{
			this.department=department;
			this.name=name;
			this.password=password;
			this.username=username;
			this.email=email;
		}

		// Gets and sets the moderator status
		public bool Moderator
		{ 
			get{return moderator;}
			set{moderator = value;}
		}

		// Gets or sets the person's name
		public string Name
		{ 
			get{return name;}
			set{name = value;}
		}

		// Gets or sets the individual's department
		public string Department
		{ 
			get{return department;}
			set{department = value;}
		}

		// Gets or sets the person's username
		public string UserName
		{ 
			get{return username;}
			set{username = value;}
		}

		// Gets or sets the person's password
		public string Password
		{ 
			get{return password;}
			set{password = value;}
		}

		// Gets or sets the person's email
		public string Email
		{
			get{return email;}
			set{email=value;}
		}

		// Gets the Persons info object.
		public PersonInfo Info
		{
			get
			{
				// Info always sends an empty password, so profile data sent out never carries it.
				return new PersonInfo(username,"",name,department,email,moderator);
			}
		}

		// Generates a person info object based upon the data member variables
		public static Person FromInfo(PersonInfo pi)
		{
			Person p = new Person(pi.username,pi.password,pi.name,pi.department,pi.email);
			// Moderator is not a constructor parameter, so it is copied separately; a Person built
			// only by the constructor starts as a non-moderator.
			p.moderator=pi.moderator;
			return p;
		}
	}
}
