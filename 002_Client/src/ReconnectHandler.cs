/*
 * Forwards every IAccessHandler call to an inner handler, adding one reconnect-and-retry step when
 * a call throws. Each member first calls the current inner handler. On any exception it asks the
 * RMIClient for a fresh handler through Connect, stores it in the shared accessHandler field, and
 * repeats the same call once on it. If Connect yields null, the user sees a blocking "Unable to
 * Reconnect" message box and the original exception is rethrown. Because the field is replaced on
 * reconnect, every later call to any member goes to the newest handler, so all members share one
 * connection state.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Shared;

namespace Client
{
    /// <summary>
    /// Implements the same interface as the handler it wraps, with identical signatures, so it can
    /// stand wherever an IAccessHandler is expected while adding only the retry behaviour.
    /// </summary>
    class ReconnectHandler : IAccessHandler
    {
        /// <summary>
        /// Supplies replacement handlers; its Connect method is called only from the catch blocks
        /// below, after a forwarded call has already failed.
        /// </summary>
        private RMIClient client;
        /// <summary>
        /// The handler every member currently forwards to. Each reconnect overwrites it, even with
        /// null when Connect returns null; the next call's first attempt then throws a
        /// NullReferenceException, which the catch handles like any other failure, so Connect is
        /// tried again.
        /// </summary>
        private IAccessHandler accessHandler;
        /// <summary>
        /// Both arguments are stored as given with no null check; a null accesshandler simply sends
        /// the first call of any member straight into the reconnect path.
        /// </summary>
        public ReconnectHandler(RMIClient client, IAccessHandler accesshandler)
        {
            this.client = client;
            this.accessHandler = accesshandler;
        }

        /// <summary>
        /// Get person information associated with a username
        /// </summary>
        /// <param name="username"></param>
        /// <returns>A PersonInfo object with the users details.</returns>
        public PersonInfo GetPersonInfo(string username)
        {
            // The catch below has no exception type, so it handles every exception from the first
            // attempt, including errors the inner handler raises for reasons other than a lost
            // connection, and all of them lead to a reconnect and one retry.
            try
            {
                return accessHandler.GetPersonInfo(username);
            }
            catch
            {
                // Connect runs inside the catch block, so if Connect itself throws, that exception
                // replaces the original one and goes to the caller without the message box.
                accessHandler = client.Connect();
                // The retry is a single attempt outside any try, so if the new handler also
                // throws, that second exception reaches the caller directly, with no dialog and no
                // further reconnect.
                if (accessHandler != null) return accessHandler.GetPersonInfo(username);
                // MessageBox.Show blocks the calling thread until the user dismisses the dialog,
                // so the rethrow below waits on the user.
                MessageBox.Show("Unable to Reconnect");
                // A bare throw rethrows the exception from the first attempt with its stack trace
                // intact; nothing about the failed Connect is added to it.
                throw;
            }
        }

        /// <summary>
        /// On reconnect the same user and password are sent again, this time through the new
        /// handler.
        /// </summary>
        public Messages Login(string user, string password)
        {
            try
            {
                return accessHandler.Login(user, password);
            }
            catch
            {
                // Only the Login that failed is repeated here; a Login that succeeded earlier on
                // the old handler is never replayed by this class.
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.Login(user, password);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }


        /// <summary>
        /// If the first attempt threw after the inner handler had already acted, the registration
        /// is sent again on the new handler; this class neither checks nor undoes anything the
        /// first attempt did.
        /// </summary>
        public Messages Register(string user, string password, string name, string department, string email)
        {
            try
            {
                return accessHandler.Register(user, password, name, department, email);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.Register(user, password, name, department, email);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// The getter follows the same path as the methods, so even reading this property can open
        /// a new connection and show a dialog.
        /// </summary>
        public string WhoAmI
        {
            get
            {
                try
                {
                    return accessHandler.WhoAmI;
                }
                catch
                {
                    // A reconnect from any member replaces the handler without repeating an
                    // earlier Login, so the value read after this point is whatever the new
                    // handler reports.
                    accessHandler = client.Connect();
                    if (accessHandler != null) return accessHandler.WhoAmI;
                    MessageBox.Show("Unable to Reconnect");
                    throw;
                }
            }
        }

        /// <summary>
        /// The PersonInfo object is passed to both attempts unchanged; this wrapper keeps no copy
        /// and makes no edits between them.
        /// </summary>
        public Messages UpdatePerson(PersonInfo info)
        {
            try
            {
                return accessHandler.UpdatePerson(info);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.UpdatePerson(info);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }
        /// <summary>
        /// Whatever array the inner handler returns, including null or an empty one, is passed back
        /// as is; this wrapper adds no filtering.
        /// </summary>
        public LiteratureInfo[] ListLiterature()
        {
            try
            {
                return accessHandler.ListLiterature();
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.ListLiterature();
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        public LiteratureInfo GetLiteratureInfo(int id)
        {
            try
            {
                return accessHandler.GetLiteratureInfo(id);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.GetLiteratureInfo(id);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// The out id is assigned only by the inner call. On the retry path the new handler sets
        /// it. On the rethrow path C# does not require it to be set, because the method exits by
        /// exception.
        /// </summary>
        public Messages CreateLiterature(out int id, LiteratureInfo info)
        {
            try
            {
                return accessHandler.CreateLiterature(out id, info);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.CreateLiterature(out id, info);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// A second attempt sends the same LiteratureInfo again, so the update reaches the new
        /// handler even if the first attempt partly ran.
        /// </summary>
        public Messages UpdateLiterature(LiteratureInfo info)
        {
            try
            {
                return accessHandler.UpdateLiterature(info);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.UpdateLiterature(info);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// Deleting is retried like any other call; the caller gets the Messages value from the
        /// retry, not from the failed first attempt.
        /// </summary>
        public Messages DeleteLiterature(int id)
        {
            try
            {
                return accessHandler.DeleteLiterature(id);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.DeleteLiterature(id);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// The id is forwarded unchanged to both attempts; no range check is made here.
        /// </summary>
        public RoleInfo[] GetRoles(int id)
        {
            try
            {
                return accessHandler.GetRoles(id);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.GetRoles(id);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }
        /// <summary>
        /// The username goes to both attempts as given; a null or empty name is not checked by this
        /// wrapper.
        /// </summary>
        public ProjectInfo[] GetUsersProjects(string username)
        {
            try
            {
                return accessHandler.GetUsersProjects(username);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.GetUsersProjects(username);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// Project id and role are forwarded together on each attempt, so the retry repeats exactly
        /// the assignment that failed.
        /// </summary>
        public Messages AssignUser(string username, int project, RoleType role)
        {
            try
            {
                return accessHandler.AssignUser(username, project, role);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.AssignUser(username, project, role);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }
        /// <summary>
        /// Same single-retry rule: at most two calls reach inner handlers, one on the old handler
        /// and one on the new.
        /// </summary>
        public Messages UnassignUser(string username, int project)
        {
            try
            {
                return accessHandler.UnassignUser(username, project);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.UnassignUser(username, project);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// Returns the inner handler's array unchanged; any reconnect here also switches every
        /// later member call to the new handler.
        /// </summary>
        public ReferenceInfo[] ListReferences(int project)
        {
            try
            {
                return accessHandler.ListReferences(project);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.ListReferences(project);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// The project and literature ids are forwarded in the same order on both attempts.
        /// </summary>
        public ReferenceInfo GetReferenceInfo(int project, int literature)
        {
            try
            {
                return accessHandler.GetReferenceInfo(project, literature);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.GetReferenceInfo(project, literature);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }
        /// <summary>
        /// Sends the same ReferenceInfo object on the retry; this wrapper does not copy it.
        /// </summary>
        public Messages CreateReference(ReferenceInfo ri)
        {
            try
            {
                return accessHandler.CreateReference(ri);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.CreateReference(ri);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// Follows the shared pattern: a null from Connect shows the dialog and rethrows the first
        /// attempt's exception.
        /// </summary>
        public Messages UpdateReference(ReferenceInfo ri)
        {
            try
            {
                return accessHandler.UpdateReference(ri);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.UpdateReference(ri);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// Deletion by project and literature id, retried once after a reconnect.
        /// </summary>
        public Messages DeleteReference(int project, int literature)
        {
            try
            {
                return accessHandler.DeleteReference(project, literature);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.DeleteReference(project, literature);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// Lookup by the same pair of ids as references; both attempts use identical arguments.
        /// </summary>
        public ReviewInfo GetReviewInfo(int project, int literature)
        {
            try
            {
                return accessHandler.GetReviewInfo(project, literature);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.GetReviewInfo(project, literature);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// Returns the inner handler's array unchanged.
        /// </summary>
        public ReviewInfo[] ListReviews(int project)
        {
            try
            {
                return accessHandler.ListReviews(project);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.ListReviews(project);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// The ReviewInfo passed in is sent to both attempts unchanged.
        /// </summary>
        public Messages CreateReview(ReviewInfo ri)
        {
            try
            {
                return accessHandler.CreateReview(ri);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.CreateReview(ri);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// Retried once on the new handler, like every other member.
        /// </summary>
        public Messages UpdateReview(ReviewInfo ri)
        {
            try
            {
                return accessHandler.UpdateReview(ri);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.UpdateReview(ri);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// Returns the inner handler's array unchanged, empty or not.
        /// </summary>
        public SuggestionInfo[] ListSuggestions(int project)
        {
            try
            {
                return accessHandler.ListSuggestions(project);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.ListSuggestions(project);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// Forwarded with the project and literature ids in the same order on both attempts.
        /// </summary>
        public SuggestionInfo GetSuggestionInfo(int project, int literature)
        {
            try
            {
                return accessHandler.GetSuggestionInfo(project, literature);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.GetSuggestionInfo(project, literature);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// A first attempt that threw is followed by a full second call with the same
        /// SuggestionInfo.
        /// </summary>
        public Messages CreateSuggestion(SuggestionInfo si)
        {
            try
            {
                return accessHandler.CreateSuggestion(si);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.CreateSuggestion(si);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// Same reconnect path; the Messages value returned is always the one from the last attempt
        /// that completed.
        /// </summary>
        public Messages UpdateSuggestion(SuggestionInfo si)
        {
            try
            {
                return accessHandler.UpdateSuggestion(si);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.UpdateSuggestion(si);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }
        /// <summary>
        /// Takes no arguments, so the retry differs from the first attempt only in which handler
        /// receives it.
        /// </summary>
        public ProjectInfo[] ListProjects()
        {
            try
            {
                return accessHandler.ListProjects();
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.ListProjects();
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// Lookup by id, forwarded unchanged to both attempts.
        /// </summary>
        public ProjectInfo GetProjectInfo(int id)
        {
            try
            {
                return accessHandler.GetProjectInfo(id);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.GetProjectInfo(id);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }



        /// <summary>
        /// Here the out id comes after the ProjectInfo, unlike CreateLiterature; as there, only the
        /// inner call assigns it, and the rethrow path leaves it unset.
        /// </summary>
        public Messages CreateProject(ProjectInfo pi, out int id)
        {
            try
            {
                return accessHandler.CreateProject(pi, out id);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.CreateProject(pi, out id);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// Retried once with the same ProjectInfo object.
        /// </summary>
        public Messages UpdateProject(ProjectInfo info)
        {
            try
            {
                return accessHandler.UpdateProject(info);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.UpdateProject(info);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// Deletion by id, retried once on the new handler after a reconnect.
        /// </summary>
        public Messages DeleteProject(int id)
        {
            try
            {
                return accessHandler.DeleteProject(id);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.DeleteProject(id);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// Returns the full array from whichever handler answered.
        /// </summary>
        public TagInfo[] GetAllTags()
        {
            try
            {
                return accessHandler.GetAllTags();
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.GetAllTags();
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// All three arguments go to both attempts unchanged; this wrapper does not interpret which
        /// of them may be empty.
        /// </summary>
        public TagInfo[] GetTags(string tag, int id, string username)
        {
            try
            {
                return accessHandler.GetTags(tag, id, username);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.GetTags(tag, id, username);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// Tag and id are forwarded together; the retry adds the same tag again if the first
        /// attempt failed.
        /// </summary>
        public Messages AddTag(string tag, int id)
        {
            try
            {
                return accessHandler.AddTag(tag, id);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.AddTag(tag, id);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// Mirror of AddTag with the same single retry.
        /// </summary>
        public Messages RemoveTag(string tag, int id)
        {
            try
            {
                return accessHandler.RemoveTag(tag, id);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.RemoveTag(tag, id);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// Each Search overload carries its own try and catch and calls the matching overload on
        /// the inner handler; neither routes through the other wrapper.
        /// </summary>
        public List<SearchResult> Search(string query)
        {
            try
            {
                return accessHandler.Search(query);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.Search(query);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// The searchTypes value is forwarded as is on both attempts; this wrapper does not inspect
        /// which result types it selects.
        /// </summary>
        public List<SearchResult> Search(string query, ResultType searchTypes)
        {
            try
            {
                return accessHandler.Search(query, searchTypes);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.Search(query, searchTypes);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// Returns ISearchable items exactly as the inner handler gives them.
        /// </summary>
        public ISearchable[] ListItems(ResultType type)
        {
            try
            {
                return accessHandler.ListItems(type);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.ListItems(type);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// Adds the creator argument to the forwarded call; otherwise identical to the one-argument
        /// overload.
        /// </summary>
        public ISearchable[] ListItems(ResultType type, string creator)
        {
            try
            {
                return accessHandler.ListItems(type, creator);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.ListItems(type, creator);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// Comments for one literature id, forwarded unchanged.
        /// </summary>
        public CommentInfo[] GetComments(int literatureID)
        {
            try
            {
                return accessHandler.GetComments(literatureID);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.GetComments(literatureID);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// The two-id overload forwards both ids in order and handles its own reconnect, separately
        /// from the one-argument overload.
        /// </summary>
        public CommentInfo[] GetComments(int literatureID, int projectID)
        {
            try
            {
                return accessHandler.GetComments(literatureID, projectID);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.GetComments(literatureID, projectID);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// The out id is set only by the inner call that succeeds; if Connect returns null, the
        /// exception leaves it unset for the caller.
        /// </summary>
        public Messages CreateComment(CommentInfo ci, out int id)
        {
            try
            {
                return accessHandler.CreateComment(ci, out id);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.CreateComment(ci, out id);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// The tag string is sent unchanged to both attempts.
        /// </summary>
        public List<SearchResult> SearchByTag(string tag)
        {
            try
            {
                return accessHandler.SearchByTag(tag);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.SearchByTag(tag);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// Takes no arguments; the StatisticsInfo returned comes from whichever handler answered
        /// last.
        /// </summary>
        public StatisticsInfo GetStatistics()
        {
            try
            {
                return accessHandler.GetStatistics();
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.GetStatistics();
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }

        /// <summary>
        /// Forwards the id unchanged; a failure here also leaves the new handler in place for every
        /// later call on this object.
        /// </summary>
        public List<SearchResult> ShowRelated(int id)
        {
            try
            {
                return accessHandler.ShowRelated(id);
            }
            catch
            {
                accessHandler = client.Connect();
                if (accessHandler != null) return accessHandler.ShowRelated(id);
                MessageBox.Show("Unable to Reconnect");
                throw;
            }
        }
    }
}
