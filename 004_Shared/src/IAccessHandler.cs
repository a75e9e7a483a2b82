using System.Collections.Generic;

namespace Shared
{
    /// <summary>
    /// OK is the first member and so the value of default(Messages).
    /// </summary>
    public enum Messages { OK, LoginFailed, UserExists, OperationNotAllowed, Fail, UserHasAlreadyTagged}

    /// <summary>
    /// Handler methods for web-based access to the system.
    /// </summary>
    public interface IAccessHandler
    {

        //login, password
        PersonInfo GetPersonInfo(string username);
        Messages Login(string user, string password);
        Messages Register(string user, string password, string name, string department, string email);
        /// <summary>
        /// Read-only for callers; the interface offers no setter.
        /// </summary>
        string WhoAmI
        {
            get;
        }
        Messages UpdatePerson(PersonInfo info);

        // Literature resource management.
        LiteratureInfo[] ListLiterature();
        LiteratureInfo GetLiteratureInfo(int id);
        /// <summary>
        /// CreateLiterature puts the out id first, while CreateProject and CreateComment put it
        /// last, so callers must match each order.
        /// </summary>
        Messages CreateLiterature(out int id, LiteratureInfo info);
        Messages UpdateLiterature(LiteratureInfo info);
        Messages DeleteLiterature(int id);

        //role management
        RoleInfo[] GetRoles(int id);
        ProjectInfo[] GetUsersProjects(string username);
        //only supervisors can do these things
        Messages AssignUser(string username, int project, RoleType role);
        Messages UnassignUser(string username, int project);
        
        //reference management
        ReferenceInfo[] ListReferences(int project);
        /// <summary>
        /// A reference has no ID of its own; the pair of project and literature IDs identifies it,
        /// as in DeleteReference.
        /// </summary>
        ReferenceInfo GetReferenceInfo(int project, int literature);
        Messages CreateReference(ReferenceInfo ri);
        Messages UpdateReference(ReferenceInfo ri);
        Messages DeleteReference(int project, int literature);

        //reviews (a subtype of reference that might contain text, title and a rating)
        ReviewInfo[] ListReviews(int project);
        /// <summary>
        /// Reviews are keyed by the same project and literature pair as references.
        /// </summary>
        ReviewInfo GetReviewInfo(int project, int literature);
        Messages CreateReview(ReviewInfo ri);
        Messages UpdateReview(ReviewInfo ri);

        //suggestions (maybe used for recommending more literature)
        SuggestionInfo[] ListSuggestions(int project);
        /// <summary>
        /// Suggestions use the same project and literature key.
        /// </summary>
        SuggestionInfo GetSuggestionInfo(int project, int literature);
        Messages CreateSuggestion(SuggestionInfo si);
        Messages UpdateSuggestion(SuggestionInfo si);

        //project management
        ProjectInfo[] ListProjects();
        ProjectInfo GetProjectInfo(int id);
        Messages CreateProject(ProjectInfo pi, out int id);
        Messages UpdateProject(ProjectInfo info);
        Messages DeleteProject(int id);

        //tagging
        TagInfo[] GetAllTags();
        TagInfo[] GetTags(string tag, int id, string username);
        Messages AddTag(string tag, int id);
        Messages RemoveTag(string tag, int id);

        //free text search in all parts of the system, regardless of type.
        System.Collections.Generic.List<SearchResult> Search(string query);
        /// <summary>
        /// searchTypes is a flag set, so types combine: Literature|Review is 6 and ResultType.All
        /// is 63.
        /// </summary>
        System.Collections.Generic.List<SearchResult> Search(string query, ResultType searchTypes);       
        ISearchable[] ListItems(ResultType type);
        ISearchable[] ListItems(ResultType type, string creator);

        //search by tag name.
        System.Collections.Generic.List<SearchResult> SearchByTag(string tag);

        System.Collections.Generic.List<SearchResult> ShowRelated(int id);

        //comment management on literature and reviews 
        CommentInfo[] GetComments(int literatureID);
        /// <summary>
        /// This overload narrows the comments to one project.
        /// </summary>
        CommentInfo[] GetComments(int literatureID, int projectID);
        Messages CreateComment(CommentInfo ci, out int id);
        //other, anonymous info
        StatisticsInfo GetStatistics();
    }
}
