using System;
using System.Collections.Generic;
using Shared;
using Server;


namespace Server.Net
{
	/// <summary>
	/// A class representing the services available on the server.
	/// </summary>
	public class RMIAccessHandler : MarshalByRefObject, IAccessHandler
	{
		#region Vars
		// The logged in user and the underlying catalogue.
		private Person user;
		/// <summary>
		/// One handler holds one login: user stays null until Login succeeds, and most methods
		/// check it first.
		/// </summary>
		private Catalogue catalogue;
		#endregion

		/// <summary>
		/// Constructs a new handler with the given underlying catalogue.
		/// </summary>
		/// <param name="catalogue"></param>
		public RMIAccessHandler(Catalogue catalogue)
		{
			this.catalogue = catalogue;
		}

		/// <summary>
		/// Null until a login has succeeded.
		/// </summary>
		public string WhoAmI
		{
			get
			{
				if (user == null) return null;
				return user.UserName;
			}
		}
		
		#region ProjectHandling
		public ProjectInfo GetProjectInfo(int id)
		{
			// Calls made before login get an empty object, an empty array or null depending on the
			// method, so callers must handle all three.
			if (user == null) return new ProjectInfo();

			return catalogue.GetProjectInfo(id);
		}

		public ProjectInfo[] ListProjects()
		{
			if (user == null) return null;
			return catalogue.ListProjects();
		}

		

		public Messages CreateProject(ProjectInfo pi, out int id)
		{
			// The out parameter has to be assigned on every path; callers see -1 when the create
			// is refused.
			id = -1;
			if (user == null) return Messages.OperationNotAllowed;

			// pi.creator is only set at the server
			// so it cannot be spoofed from a client.

			return catalogue.CreateProject(pi, user.UserName, out id);
		}

		public Messages UpdateProject(ProjectInfo info)
		{
			if (user == null) return Messages.OperationNotAllowed;

			Project project = catalogue.GetProject(info.id);
			if (project == null) return Messages.Fail;

			// A role of any type is enough to update the project; a null role means the caller is
			// not a member.
			Role role = project.GetPerson(user.UserName);
			
			if(role == null)
				return Messages.OperationNotAllowed;
			
			return catalogue.UpdateProject(info);
		}

		/// <summary>
		/// Deletes the project if the project belongs to the user or
		/// if the user is a moderator
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public Messages DeleteProject(int id)
		{
			if (user == null) return Messages.OperationNotAllowed;

			// Moderators skip the lookup below, so for them a missing project is reported by the
			// catalogue rather than as Fail here.
			if (user.Moderator)
				return catalogue.DeleteProject(id);


			Project p = catalogue.GetProject(id); //finds project
			if (p == null) return Messages.Fail;
			// Besides the Creator type, the role's Person must be the very object Login stored,
			// since == compares references here.
			Role r = p.GetPerson(user.UserName); //finds user in list of roll

		    //if user exists, user is the the correct one and user is admin
			if ( r != null && r.Person == user &&
				r.Type == RoleType.Creator)
			{
				 return catalogue.DeleteProject(id);
			}
			
			return Messages.OperationNotAllowed;
		}

		public ProjectInfo[] GetUsersProjects(string username)
		{
			if (user == null) return new ProjectInfo[0];
			// Any logged-in caller may list another user's projects.
			return catalogue.GetUsersProjects(username);
		}
		#endregion
		
		#region LiteratureHandling
		public LiteratureInfo[] ListLiterature()
		{
			// Literature listing and lookup need a login but no role.
			if (user == null) return new LiteratureInfo[0];
			return catalogue.ListLiterature();
		}

		public LiteratureInfo GetLiteratureInfo(int id)
		{
			if (user == null) return new LiteratureInfo();
			return catalogue.GetLiteratureInfo(id);
		}

		public Messages CreateLiterature(out int id,LiteratureInfo info)
		{
			id = -1;
			if (user == null) return Messages.OperationNotAllowed;

			// This is not user suppliable, but set by the server!
			info.creator = user.UserName;

			return catalogue.CreateLiterature(info, out id);
		}

		public Messages UpdateLiterature(LiteratureInfo info)
		{
			// Ownership is judged by the stored record for info.id, so the creator name sent in
			// info plays no part in the check.
			if (user == null) return Messages.OperationNotAllowed;

			// Only allow the creator of the article to update it.
			if(GetLiteratureInfo(info.id).creator == user.UserName)
				return catalogue.UpdateLiterature(info);

			return Messages.OperationNotAllowed;
		}

		/// <summary>
		/// Deletes the literature if the literature belongs to the user or
		/// if the user is a moderator
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public Messages DeleteLiterature(int id)
		{
			if (user == null) return Messages.OperationNotAllowed;

			// Moderators may delete any literature; everyone else only what they created.
			if(user.Moderator)
				return catalogue.DeleteLiterature(id);

			//only allow owner
			if (catalogue.GetLiteratureInfo(id).creator == user.UserName)
				return catalogue.DeleteLiterature(id);

			return Messages.OperationNotAllowed;
		}
		#endregion
		
		#region ReferenceHandling
		
		public ReferenceInfo[] ListReferences(int project)
		{
			if (user == null) return null;
			return catalogue.ListReferences(project);
		}

		public ReferenceInfo GetReferenceInfo(int project, int literature)
		{
			if (user == null) return new ReferenceInfo();
			return catalogue.GetReferenceInfo(project, literature);
		}

		public Messages CreateReference(ReferenceInfo ri)
		{
			if (user == null) return Messages.OperationNotAllowed;

			// The user cannot spoof his name, 
            // and has to be a reviewer or administator
			Role tmpRole= catalogue.GetRole( ri.project,user.UserName);
			// Any project member except a Supervisor may create references; non-members are
			// refused.
			if(tmpRole==null || tmpRole.Type == RoleType.Supervisor)
				return Messages.OperationNotAllowed;

			return catalogue.CreateReference(ri);
		}

		public Messages UpdateReference(ReferenceInfo ri)
		{
			if (user == null) return Messages.OperationNotAllowed;

			// The user cannot spoof his name, 
            // and has to be a reviewer
			Role tmpRole= catalogue.GetRole( ri.project,user.UserName);
			// Same role rule as CreateReference.
			if(tmpRole==null || tmpRole.Type==RoleType.Supervisor)
				return Messages.OperationNotAllowed;

			return catalogue.UpdateReference(ri);
		}

		public Messages DeleteReference(int project, int literature)
		{
			if (user == null) return Messages.OperationNotAllowed;
			
			// The user cannot spoof his name, 
            // and has to be a reviewer or administator
			Role tmpRole = catalogue.GetRole( project,user.UserName);
			// Same role rule as CreateReference.
			if(tmpRole==null || tmpRole.Type==RoleType.Supervisor)
				return Messages.OperationNotAllowed;

			return catalogue.DeleteReference(project, literature);
		}
		#endregion
		
		#region Search, TagHandling
		public List<SearchResult> Search(string query)
		{
			if (user == null) return null;
			// Without a type, the search covers ResultType.All.
			return catalogue.Search(query, ResultType.All);
		}

		public List<SearchResult> Search(string query,
				ResultType searchTypes)
		{
			if (user == null) return null;
			return catalogue.Search(query, searchTypes);
		}

		public List<SearchResult> SearchByTag(string tag)
		{
			if (user == null) return null;
			return catalogue.SearchByTag(tag);
		}

		public ISearchable[] ListItems(ResultType type)
		{
			if (user == null) return new ISearchable[0];
			return catalogue.ListItems(type);
		}

		public ISearchable[] ListItems(ResultType type, string creator)
		{
			if (user == null) return new ISearchable[0];
			return catalogue.ListItems(type, creator);
		}
		#endregion
		
		#region Suggestion
		public SuggestionInfo[] ListSuggestions(int project)
		{
			if (user == null) return null;
			return catalogue.ListSuggestions(project);
		}

		public SuggestionInfo GetSuggestionInfo(int project, int literature)
		{
			if (user == null) return new SuggestionInfo();
			return catalogue.GetSuggestionInfo(project, literature);
		}

		public Messages CreateSuggestion(SuggestionInfo si)
		{
			if (user == null) return Messages.OperationNotAllowed;
			// The user cannot spoof his name, 
			// and has to be a researcher to create a suggestion
			Role tmpRole= catalogue.GetRole( si.project,user.UserName);
			// The reverse of the reference rule: only Supervisors may create suggestions.
			if(tmpRole==null || tmpRole.Type!=RoleType.Supervisor)
				return Messages.OperationNotAllowed;

			return catalogue.CreateSuggestion(si);
		}

		public Messages UpdateSuggestion(SuggestionInfo si)
		{
			if (user == null) return Messages.OperationNotAllowed;
			// The user cannot spoof his name, 
			// and has to be in the project to update the suggestion
			Role tmpRole = catalogue.GetRole( si.project,user.UserName);
			// Any project member, whatever the role, may update a suggestion.
			if(tmpRole==null)
				return Messages.OperationNotAllowed;

			return catalogue.UpdateSuggestion(si);
		}
		#endregion
		
		#region ReviewHandling

		public ReviewInfo GetReviewInfo(int project, int literature)
		{
			if (user == null) return new ReviewInfo();

			return catalogue.GetReviewInfo(project, literature);
		}

		public ReviewInfo[] ListReviews(int project)
		{
			if (user == null) return null;
			return catalogue.ListReviews(project);
		}

		public Messages CreateReview(ReviewInfo ri)
		{
			if (user == null) return Messages.OperationNotAllowed;
			// The server sets the reviewer.
			ri.person = user.UserName;
			// The user cannot spoof his name, 
            // and has to be reviewer to create a review
			Role tmpRole= catalogue.GetRole( ri.project,user.UserName);
			// The reviewer name is already overwritten with the caller's; Supervisors and
			// non-members are then refused.
			if(tmpRole==null || tmpRole.Type==RoleType.Supervisor)
				return Messages.OperationNotAllowed;

			return catalogue.CreateReview(ri);
		}

		public Messages UpdateReview(ReviewInfo ri)
		{
			if (user == null) return Messages.OperationNotAllowed;
			// The user cannot spoof his name
            // and has to be reviewer to create a review
			Role tmpRole= catalogue.GetRole( ri.project,user.UserName);
			if(tmpRole==null || tmpRole.Type==RoleType.Supervisor)
				return Messages.OperationNotAllowed;

			return catalogue.UpdateReview(ri);
		}
		#endregion
		
		#region Tag

		public TagInfo[] GetAllTags()
		{
				// Goes through GetTags, so the login check there applies here too.
				return GetTags(null,-1,null);
		}

		public TagInfo[] GetTags(string tag, int id, string username)
		{
			if (user == null) return new TagInfo[0];

			return catalogue.GetTags(tag, id, username);
		}

		public Messages AddTag(string tag, int id)
		{
			if (user != null)
			{
				// OK is returned to every logged-in caller; the tag is recorded under the caller's
				// user name.
				catalogue.AddTag(tag, id,user.UserName);
				return Messages.OK;
			}
			else
				return Messages.OperationNotAllowed;
		}

		public Messages RemoveTag(string tag, int id)
		{
			if (user != null)
			{
				catalogue.RemoveTag(tag, id, user.UserName);
				return Messages.OK;
			}
			else
				return Messages.OperationNotAllowed;
		}
		
		#endregion
		
		#region Person, login, register
		public PersonInfo GetPersonInfo(string username)
		{
			if (user == null) return new PersonInfo();

			return catalogue.GetPersonInfo(username);
		}

		public Messages Register(string user, string password,
			string name, string department, string email)
		{
			// No login is needed to register.
			return catalogue.RegisterUser(user, password, name, department, email);
		}

		public Messages Login(string user, string password)
		{
			// The parameter user hides the field, so the logged-in Person is stored through
			// this.user.
			Person p = catalogue.GetUser(user);
			if (p == null) return Messages.LoginFailed;
			// An unknown name and a wrong password give the same LoginFailed, and a failed attempt
			// leaves any earlier login in place.
			if (p.Password == password)
			{
				this.user = p;
				return Messages.OK;
			}
			else
			{
				return Messages.LoginFailed;
			}
		}

		public Messages UpdatePerson(PersonInfo pi)
		{
			if (user == null) return Messages.OperationNotAllowed;
			// Users can only update their profile themselves.
			if(pi.username != user.UserName) return Messages.OperationNotAllowed;
			return catalogue.UpdatePerson(pi);
		}
		#endregion
		
		#region Role
		/// <summary>
		/// Gets a listing of users and their roles in a specific project
		/// </summary>
		/// <param name="id">The ID of the project to retrieve roles for</param>
		/// <returns></returns>
		public RoleInfo[] GetRoles(int id)
		{
			if (user == null) return null;
			return catalogue.GetRoles(id);
		}

		/// <summary>
		/// Attempts to assign a user to a specific project with a specific role.
		/// Note that role 2 is ROLE_ADMIN, so we do not allow this to be assigned.
		/// </summary>
		/// <param name="username">The username to assign</param>
		/// <param name="project">The project to assign the user to</param>
		/// <param name="role">The role to assign the user</param>
		/// <returns></returns>
		public Messages AssignUser(string username, int project, RoleType role)
		{
			// Input and project are checked before the login, so an unknown project gives Fail
			// even to a caller not logged in.
			if(username==null)
				return Messages.Fail;

			//disallow creation of admins
			if(role==RoleType.Creator)
				return Messages.OperationNotAllowed;

			Project p=catalogue.GetProject(project);
			if(p==null)
				return Messages.Fail;

			if (user == null) return Messages.OperationNotAllowed;

			//Only admins are allowed to make new users.
			Role tmpRole=p.GetPerson(user.UserName);
			// Only the project's Creator may assign members.
			if(tmpRole==null || tmpRole.Type!=RoleType.Creator)
				return Messages.OperationNotAllowed;



			//if we get this far, we can make assignments
			return catalogue.AssignUser(username,project,role);
		}

		/// <summary>
		/// Attempts to unassign a user from a specific project
		/// </summary>
		/// <param name="username">The username</param>
		/// <param name="project">The project to unassign the user from</param>
		/// <returns></returns>
		public Messages UnassignUser(string username, int project)
		{
			//validate input
			if (username == null)
				return Messages.Fail;

			Project P = catalogue.GetProject(project);
			if (P == null)
				return Messages.Fail;
			
			if (user == null) return Messages.OperationNotAllowed;

			//Only admins are allowed to make new users.
			Role t = P.GetPerson(user.UserName);
			if (t == null || t.Type != RoleType.Creator)
				return Messages.OperationNotAllowed;

			//remove the roll
			Role r = P.GetPerson(username);
			if (r == null)
				return Messages.Fail;
			// The role is removed straight from the project's Roles list; the Creator can remove
			// any member, their own role included.
			P.Roles.Remove(r);

			//all fine
			return Messages.OK;
		}

		#endregion
		
		#region Comment Handling

		// This is intentionally not checked for authorization,
		// since all users are allowed to look at comments, 
		// but only some are allowed to create them.
		public CommentInfo[] GetComments(int literatureID, int projectID)
		{
			return catalogue.GetComments(literatureID, projectID);
		}

		// This is intentionally not checked for authorization,
		// since all users are allowed to look at comments, 
		// but only some are allowed to create them.
		public CommentInfo[] GetComments(int literatureID)
		{
			return catalogue.GetComments(literatureID);
		}

		public Messages CreateComment(CommentInfo ci, out int id)
		{
			id = -1;
			if (user == null) return Messages.OperationNotAllowed;

			// Any logged-in user may comment; ci is passed on as given.
			return catalogue.CreateComment(ci, out id);
		}

		#endregion

		#region Statistics

		/// <summary>
		/// Gets statistics about the system
		/// </summary>
		/// <returns></returns>
		public StatisticsInfo GetStatistics()
		{
			// This function is only avaliable to logged in users
			if (user == null)
				return new StatisticsInfo();

			return catalogue.GetStatistics();
		}

		#endregion

		#region Related

		/// <summary>
		/// Gets all the suggested articles that are related to those
		/// that has been finally approved and used in the specified project.
		/// </summary>
		/// <param name="id"> The project ID </param>
		/// <returns></returns>
		public List<SearchResult> ShowRelated(int id)
		{
			if (user == null)
				return null;

			// The login check is the only gate; any logged-in user may ask about any project.
			return catalogue.ShowRelated(id);
		}
		#endregion
	}
}
