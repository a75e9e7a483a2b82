using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Shared;
using System.Text.RegularExpressions;
using System.Data;

namespace Server
{
    public class Catalogue
    {
        private Data.IPersistentData database;
        private Data.DataContainer data;
        /// <summary>
        /// Cached number of distinct tag names, where -1 means it must be recalculated. Every
        /// change to Tags must reset it to -1, or GetStatistics reports a stale value.
        /// </summary>
        private int UniqueTagCount = -1;

        public Catalogue(Data.IPersistentData database)
        {
            this.database = database;
            // The whole data set is loaded once here. All reads and edits work on this in-memory
            // copy, and only methods that call SaveData write it back.
            data = database.LoadData();
        }

        public void SaveData()
        {
            database.SaveData(data);
        }

        #region Project Management

        /// <summary>
        /// Gets a project by its ID
        /// </summary>
        /// <param name="id">Unique Project ID</param>
        /// <returns>Returns null if no match is found</returns>
        public Project GetProject(int id)
        {
            if (data.ProjectTable.ContainsKey(id))
                return data.ProjectTable[id];
            else
                return null;
        }

        /// <summary>
        /// Gets information about the project with the specified ID
        /// </summary>
        /// <param name="id">Unique project ID</param>
        /// <returns></returns>
        public ProjectInfo GetProjectInfo(int id)
        {
            if (data.ProjectTable.ContainsKey(id))
                return data.ProjectTable[id].Info;
            else
                return new ProjectInfo();
        }

        /// <summary>
        /// Deletes a project from the data and saves it to disk
        /// </summary>
        /// <param name="id">Project ID</param>
        /// <returns>Returns OK, or Fail</returns>
        public Messages DeleteProject(int id)
        {
            if (!data.ProjectTable.ContainsKey(id))
                return Messages.Fail;

            // Removes tags assosiated with this project
            DataRow[] ret = data.Tags.Select("ID = '" + id.ToString() + "'");
            if (ret.Length > 0)
            {
                foreach (DataRow dr in ret)
                    data.Tags.Rows.Remove(dr);
                data.Tags.AcceptChanges();
                UniqueTagCount = -1;
            }

            //Removing project.
            List<Reference> temp = new List<Reference>();
            temp.AddRange(data.ProjectTable[id].References);
            // References must be detached before the project is removed from ProjectTable.
            // GetReference looks the project up there and would return null afterwards, leaving
            // the references in the literature's lists.
            foreach (Reference r in temp)
                DeleteReference(r.Project.ID, r.Literature.ID);

            data.ProjectTable.Remove(id);
            database.SaveData(data);
            return Messages.OK;
        }

        /// <summary>
        /// Creates a new project from a ProjectInfo, and the username of the creator.
        /// </summary>
        /// <param name="pi">The Information passed in</param>
        /// <param name="creator">The username of the creator</param>
        /// <param name="id">The id generated</param>
        /// <returns>Returns Fail or OK, depending on the success of the operation</returns>
        public Messages CreateProject(ProjectInfo pi, string creator, out int id)
        {
            // The out parameter must be assigned before any return, and -1 marks that no project
            // was created.
            id = -1;
            Person creatorPer = GetUser(creator);
            if (creatorPer == null)
                return Messages.Fail;

            // IDs are only taken once the creator is known to exist.
            id = UniquelyIdentifiable.NextID;
            Project p = new Project(id, pi.startDate, pi.endDate, pi.subject, pi.title, pi.department, pi.synopsis, pi.submitted);
            // The Creator role given here is the one UnassignUser refuses to remove.
            p.AddPerson(creatorPer, RoleType.Creator);

            data.ProjectTable.Add(p.ID, p);
            database.SaveData(data);
            return Messages.OK;
        }

        /// <summary>
        /// Updates the properties of a project with the values passed into a ProjectInfo
        /// </summary>
        /// <param name="info">The ProjectInfo with updated values</param>
        /// <returns>Fail or OK</returns>
        public Messages UpdateProject(ProjectInfo info)
        {
            // Every field is overwritten, so callers must send a complete ProjectInfo. The change
            // stays in memory until something calls SaveData.
            if (!data.ProjectTable.ContainsKey(info.id))
                return Messages.Fail;

            Project p = data.ProjectTable[info.id];
            p.IsSubmitted = info.submitted;
            p.StartDate = info.startDate;
            p.Subject = info.subject;
            p.Synopsis = info.synopsis;
            p.Title = info.title;
            p.EndDate = info.endDate;
            p.Department = info.department;

            return Messages.OK;
        }

        /// <summary>
        /// Gets all the projects in a list, converted into ProjectInfos
        /// </summary>
        /// <returns>The List of ProjectInfos</returns>
        public ProjectInfo[] ListProjects()
        {
            ProjectInfo[] ret = new ProjectInfo[data.ProjectTable.Count];
            int i = 0;
            foreach (Project p in data.ProjectTable.Values)
                ret[i++] = p.Info;
            return ret;
        }

        /// <summary>
        /// Gets all the projects that the user has been assigned to
        /// </summary>
        /// <param name="username">The username of the user</param>
        /// <returns>A list of projects, returns a blank list if the user username does not exist</returns>
        public ProjectInfo[] GetUsersProjects(string username)
        {
            // A user with several roles in one project gets that project once per role. An unknown
            // username gives an empty array.
            List<ProjectInfo> ret = new List<ProjectInfo>();
            foreach (KeyValuePair<int, Project> pkv in data.ProjectTable)
            {
                foreach (Role r in pkv.Value.Roles)
                {
                    if (r.Person.UserName == username)
                    {
                        ret.Add(new ProjectInfo(pkv.Value.ID,
                                                pkv.Value.StartDate,
                                                pkv.Value.EndDate,
                                                pkv.Value.Subject,
                                                pkv.Value.Title,
                                                pkv.Value.Department,
                                                pkv.Value.Synopsis,
                                                pkv.Value.IsSubmitted));
                    }
                }
            }
            return ret.ToArray();
        }

        #endregion


        #region Literature Management

        /// <summary>
        /// Creates a new Literature Entry from the LiteratureInfo
        /// </summary>
        /// <param name="info">The information of the Literature Entry</param>
        /// <param name="id">The unique ID generated</param>
        /// <returns>Fail or OK</returns>
        public Messages CreateLiterature(LiteratureInfo info, out int id)
        {
            // The out parameter must be assigned before any return, and -1 marks that no entry was
            // created.
            id = -1;
            // The creator must be a registered username, because PersonTable is keyed by username.
            if (!data.PersonTable.ContainsKey(info.creator))
                return Messages.Fail;

            id = UniquelyIdentifiable.NextID;

            Literature l = new Literature(id, data.PersonTable[info.creator], info.title, info.author, info.summary, info.source, info.isbn, info.date, info.type);
            data.LiteratureTable.Add(l.ID, l);
            database.SaveData(data);
            return Messages.OK;
        }

        /// <summary>
        /// Lists all Literature entries
        /// </summary>
        /// <returns>An array of LiteratureInfos</returns>
        public LiteratureInfo[] ListLiterature()
        {
            LiteratureInfo[] ret = new LiteratureInfo[data.LiteratureTable.Count];
            int i = 0;
            foreach (Literature l in data.LiteratureTable.Values)
                ret[i++] = l.Info;
            return ret;
        }

        /// <summary>
        /// Deletes a Literature entry.
        /// </summary>
        /// <param name="id">Unique ID</param>
        public Messages DeleteLiterature(int id)
        {
            if (!data.LiteratureTable.ContainsKey(id))
                return Messages.Fail;

            // Removes tags assosiated with this Literature Entry
            DataRow[] ret = data.Tags.Select("ID = '" + id.ToString() + "'");
            if (ret.Length > 0)
            {
                foreach (DataRow dr in ret)
                    data.Tags.Rows.Remove(dr);
                data.Tags.AcceptChanges();
                UniqueTagCount = -1;
            }

            List<Reference> temp = new List<Reference>();
            temp.AddRange(data.LiteratureTable[id].References);
            foreach (Reference r in temp)
                DeleteReference(r.Project.ID, r.Literature.ID);

            data.LiteratureTable.Remove(id);
            database.SaveData(data);
            return Messages.OK;
        }

        /// <summary>
        /// Returns a LiteratureInfo object from the given id.
        /// </summary>
        /// <param name="id">Unique ID of Literature entry</param>
        /// <returns></returns>
        public LiteratureInfo GetLiteratureInfo(int id)
        {
            if (data.LiteratureTable.ContainsKey(id))
                return data.LiteratureTable[id].Info;
            else
                return new LiteratureInfo();
        }

        /// <summary>
        /// Updates the properties of a Literature Entry
        /// </summary>
        /// <param name="info">The new updated information</param>
        /// <returns></returns>
        public Messages UpdateLiterature(LiteratureInfo info)
        {
            if (!data.LiteratureTable.ContainsKey(info.id))
                return Messages.Fail;

            // Creator and date are left as they were at creation.
            Literature l = data.LiteratureTable[info.id];

            l.Author = info.author;
            l.ISBN = info.isbn;
            l.Source = info.source;
            l.Summary = info.summary;
            l.Title = info.title;
            l.Type = info.type;

            return Messages.OK;
        }

        #endregion


        #region Comment Management

        /// <summary>
        /// ci.parent means a literature ID for Literature comments, a literature ID together with
        /// ci.project for Reference comments, and a comment ID for replies. Each comment goes into
        /// its parent's list and also into the flat CommentTable, so any comment, including
        /// reference comments, can later be replied to by ID.
        /// </summary>
        public Messages CreateComment(CommentInfo ci, out int id)
        {
            id = -1;
            // This poster check is why the PersonTable lookups in every branch below cannot fail.
            if (!data.PersonTable.ContainsKey(ci.poster))
                return Messages.Fail;

            // Comments from litrature
            if (ci.type == CommentType.Literature)
            {
                //Literature has comments from Person(identified by username)
                //Title and Text are the comment contents.
                if (!data.LiteratureTable.ContainsKey(ci.parent))
                    return Messages.Fail;

                // Assigning ci.id as well lets the Comment constructor below use the new ID.
                id = ci.id = UniquelyIdentifiable.NextID;

                Comment c = new Comment(ci.id, data.PersonTable[ci.poster], ci.title, ci.text, ci.type, ci.date);
                data.LiteratureTable[ci.parent].Comments.Add(c);
                data.CommentTable.Add(ci.id, c);
            }

            //Reference type comments
            if (ci.type == CommentType.Reference)
            {
                //Project has Literature that has references with comments
                Reference r = GetReference(ci.project, ci.parent);

                if (r != null)
                {
                    id = ci.id = UniquelyIdentifiable.NextID;

                    Comment c = new Comment(ci.id, data.PersonTable[ci.poster], ci.title, ci.text, ci.type, ci.date);
                    r.Comments.Add(c);
                    data.CommentTable.Add(ci.id, c);

                    return Messages.OK;
                }
                else
                    return Messages.Fail;
            }

            //Comments from comment Type
            if (ci.type == CommentType.Comment)
            {
                //Previous comment has been commented from new comment.
                if (!data.CommentTable.ContainsKey(ci.parent))
                    return Messages.Fail;

                id = ci.id = UniquelyIdentifiable.NextID;

                Comment c = new Comment(ci.id, data.PersonTable[ci.poster], ci.title, ci.text, ci.type, ci.date);
                data.CommentTable[ci.parent].Comments.Add(c);
                data.CommentTable.Add(ci.id, c);
            }

            return Messages.OK;
        }

        public CommentInfo[] GetComments(int literatureID)
        {
            List<CommentInfo> infos = new List<CommentInfo>();
            Literature l;
            try
            {
                data.LiteratureTable.TryGetValue(literatureID, out l);
            }
            catch (System.Collections.Generic.KeyNotFoundException)
            {
                return null;
            }

            // An unknown literature ID gives null here, whereas the project overload returns an
            // empty array.
            if (l == null)
                return null;

            //Gets and sets all comments
            GetAllComments(l.Comments, infos, l.ID, -1);

            return infos.ToArray();
        }

        /// <summary>
        /// Get all comments from a particular literature for a particular project.
        /// </summary>
        public CommentInfo[] GetComments(int literatureID, int projectID)
        {
            List<CommentInfo> infos = new List<CommentInfo>();

            Reference r = GetReference(projectID, literatureID);
            if (r == null)
                return infos.ToArray();
            GetAllComments(r.Comments, infos, literatureID, projectID);

            return infos.ToArray();
        }

        /// <summary>
        /// Flattens the comment tree depth first, each comment before its replies. Top-level
        /// comments get the given parent ID, and each reply gets the ID of the comment it answers.
        /// The project is -1 for literature comments.
        /// </summary>
        private void GetAllComments(List<Comment> root, List<CommentInfo> output, int parent, int project)
        {
            foreach (Comment c in root)
            {
                output.Add(new CommentInfo(c.ID,parent,project,c.Poster.UserName, c.Title, c.Text,c.Date,c.CommentType));
                GetAllComments(c.Comments, output, c.ID,project);
            }
        }

        #endregion


        #region References
        /// <summary>
        /// Gets information about the review of a literature in a project
        /// </summary>
        /// <param name="project">The project ID</param>
        /// <param name="literature">The literature ID</param>
        /// <returns>Returns an empty ReviewInfo if there is no review</returns>
        public ReviewInfo GetReviewInfo(int project, int literature)
        {
            Reference r = GetReference(project, literature);
            if (r == null)
                return new ReviewInfo();

            if(r is Review)
                return (r as Review).Info;

            return new ReviewInfo();
        }

        /// <summary>
        /// Returns all Reviews for a specified project or literature ID
        /// </summary>
        public ReviewInfo[] ListReviews(int project)
        {
            List<ReviewInfo> temp = new List<ReviewInfo>();
            // The ID may name a project or a literature entry, and the project table is checked
            // first. This relies on the two tables never sharing an ID.
            if (!data.ProjectTable.ContainsKey(project) && !data.LiteratureTable.ContainsKey(project))
                return null;

            List<Reference> references = (data.ProjectTable.ContainsKey(project)) ? data.ProjectTable[project].References : data.LiteratureTable[project].References;
            foreach (Reference r in references)
                if (r is Review)
                    temp.Add((r as Review).Info);

            return temp.ToArray();
        }

        /// <summary>
        /// Creates a review from a ReviewInfo object
        /// </summary>
        /// <param name="ri">The ReviewInfo containing the data</param>
        /// <returns>Returns OK on success, Fail on failure</returns>
        public Messages CreateReview(ReviewInfo ri)
        {
            // At most one reference object exists per project and literature pair. A plain
            // reference or suggestion there is replaced by the review, and an existing review
            // makes this fail.
            if (!data.ProjectTable.ContainsKey(ri.project) || !data.LiteratureTable.ContainsKey(ri.literature)) return Messages.Fail;

            Reference r = GetReference(ri.project,ri.literature);
            if (r != null && r is Review)
                return Messages.Fail;

            // The person check comes before any deletion, so a failed call leaves the existing
            // plain reference or suggestion in place.
            if (!data.PersonTable.ContainsKey(ri.person))
                return Messages.Fail;

            // Capture the old comment list before DeleteReference drops the old reference from
            // both sides, so the replies survive on the new review.
            List<Comment> comments = null;

            if (r != null)
            {
                comments = r.Comments;
                DeleteReference(ri.project, ri.literature);
            }

            Review rev = new Review(data.ProjectTable[ri.project],
                                      data.PersonTable[ri.person],
                                      data.LiteratureTable[ri.literature],
                                      ri.date,
                                      ri.used,
                                      ri.status,
                                      ri.title,
                                      ri.text,
                                      ri.rating);

            if (comments != null)
                rev.Comments.AddRange(comments);

            // Every reference is held in both the project's and the literature's lists.
            // DeleteReference removes it from both, so adding to only one side would leave it
            // unreachable or undeletable.
            data.ProjectTable[ri.project].References.Add(rev);
            data.LiteratureTable[ri.literature].References.Add(rev);

            return Messages.OK;
        }

        /// <summary>
        /// Updates the properties of a Review
        /// </summary>
        /// <param name="ri">The ReviewInfo to use for the new properties of the review</param>
        /// <returns>Fail or OK</returns>
        public Messages UpdateReview(ReviewInfo ri)
        {
            Reference r = GetReference(ri.project, ri.literature);
            if (r == null || !(r is Review)) return Messages.Fail;
            Review rev = r as Review;

            rev.Date = ri.date;
            rev.Status = ri.status;
            rev.Used = ri.used;
            rev.Title = ri.title;
            rev.Text = ri.text;
            rev.Rating = ri.rating;
            return Messages.OK;
        }

        /// <summary>
        /// Creates a plain reference to a project and literature.
        /// </summary>
        /// <param name="ri">The ReferenceInfo containing the data</param>
        /// <returns>OK or Fail</returns>
        public Messages CreateReference(ReferenceInfo ri)
        {
            if (!data.ProjectTable.ContainsKey(ri.project) || !data.LiteratureTable.ContainsKey(ri.literature)) return Messages.Fail;

            Reference r = GetReference(ri.project, ri.literature);
            if (r != null) return Messages.Fail;

            r = new Reference(data.ProjectTable[ri.project],
                              data.LiteratureTable[ri.literature],
                              ri.date,
                              ri.used,
                              ri.status);

            data.ProjectTable[ri.project].References.Add(r);
            data.LiteratureTable[ri.literature].References.Add(r);

            return Messages.OK;
        }

        /// <summary>
        /// Updates the properties of a Reference
        /// </summary>
        /// <param name="ri">The ReferenceInfo to use for the new properties of the Reference</param>
        /// <returns>Fail or OK</returns>
        public Messages UpdateReference(ReferenceInfo ri)
        {
            Reference r = GetReference(ri.project, ri.literature);
            if (r == null) return Messages.Fail;

            r.Date = ri.date;
            r.Status = ri.status;
            r.Used = ri.used;
            return Messages.OK;
        }

        /// <summary>
        /// Returns the reference details of a reference given the project id and literature ID
        /// </summary>
        /// <param name="project">The ID of the Project.</param>
        /// <param name="literature">The ID of the Literature.</param>
        /// <returns></returns>
        private Reference GetReference(int project, int literature)
        {
            // Only the project side is searched. The first reference whose literature matches is
            // returned, which is fine because create methods keep one per pair.
            if (!data.ProjectTable.ContainsKey(project)) return null;
            foreach (Reference r in data.ProjectTable[project].References)
            {
                if (r.Literature.ID == literature) return r;
            }
            return null;
        }

        /// <summary>
        /// Deletes a reference from the project and literature objects
        /// </summary>
        /// <param name="project">The projects ID</param>
        /// <param name="literature">The literatures ID</param>
        public Messages DeleteReference(int project, int literature)
        {
            Reference r = GetReference(project, literature);
            if (r == null) return Messages.Fail;
            data.ProjectTable[project].References.Remove(r);
            data.LiteratureTable[literature].References.Remove(r);
            return Messages.OK;
        }

        /// <summary>
        /// Gets information about the reference
        /// </summary>
        /// <param name="project">The project ID</param>
        /// <param name="literature">The literatures ID</param>
        /// <returns>Returns an empty ReferenceInfo if the reference cannot be found</returns>
        public ReferenceInfo GetReferenceInfo(int project, int literature)
        {
            Reference r = GetReference(project, literature);
            if (r == null)
                return new ReferenceInfo();

            if (r != null)
                return r.Info;

            return new ReferenceInfo();
        }

        /// <summary>
        /// Returns all references for a specified project or literature id
        /// </summary>
        /// <param name="project">The project or literature ID</param>
        /// <returns>Returns null if there is no such project or literature</returns>
        public ReferenceInfo[] ListReferences(int project)
        {
            List<ReferenceInfo> temp = new List<ReferenceInfo>();
            if (!data.ProjectTable.ContainsKey(project) && !data.LiteratureTable.ContainsKey(project))
                return null;

            List<Reference> references = (data.ProjectTable.ContainsKey(project)) ? data.ProjectTable[project].References : data.LiteratureTable[project].References;
            // Only plain references are listed. Reviews and Suggestions are subtypes of Reference
            // and have their own list methods.
            foreach (Reference r in references)
                if (r != null && !(r is Review) && !(r is Suggestion))
                    temp.Add(r.Info);

            return temp.ToArray();
        }

        /// <summary>
        /// Creates a suggestion from a SuggestionInfo object
        /// </summary>
        /// <param name="si">The SuggestionInfo containing the data</param>
        /// <returns>Returns OK on success, Fail on failure</returns>
        public Messages CreateSuggestion(SuggestionInfo si)
        {
            if (!data.ProjectTable.ContainsKey(si.project) || !data.LiteratureTable.ContainsKey(si.literature)) return Messages.Fail;

            Reference r = GetReference(si.project, si.literature);
            // Only an existing Suggestion blocks this. A plain reference or a Review at the same
            // pair is deleted and replaced, and only its comments are carried over.
            if (r != null && r is Suggestion) return Messages.Fail;

            if (!data.PersonTable.ContainsKey(si.person)) return Messages.Fail;

            List<Comment> comments = null;

            if (r != null)
            {
                comments = r.Comments;
                DeleteReference(si.project, si.literature);
            }

            Suggestion s = new Suggestion(data.ProjectTable[si.project],
                                          data.PersonTable[si.person],
                                          data.LiteratureTable[si.literature],
                                          si.date,
                                          si.used,
                                          si.status,
                                          si.reason);

            if (comments != null)
                s.Comments.AddRange(comments);

            data.ProjectTable[si.project].References.Add(s);
            data.LiteratureTable[si.literature].References.Add(s);

            return Messages.OK;
        }

        /// <summary>
        /// Updates the properties of a Suggestion
        /// </summary>
        /// <param name="si">The SuggestionInfo to use for the new properties of the suggestion</param>
        /// <returns>Fail or OK</returns>
        public Messages UpdateSuggestion(SuggestionInfo si)
        {
            Reference r = GetReference(si.project, si.literature);
            if (r == null || !(r is Suggestion))
                return Messages.Fail;

            Suggestion s = r as Suggestion;
            s.Date = si.date;
            s.Status = si.status;
            s.Used = si.used;
            s.Reason = si.reason;
            return Messages.OK;
        }

        /// <summary>
        /// Returns a suggestion from the given information.
        /// </summary>
        /// <param name="project">The project referred to</param>
        /// <param name="literature">The literature referred to</param>
        /// <returns></returns>
        public SuggestionInfo GetSuggestionInfo(int project, int literature)
        {
            Reference r = GetReference(project, literature);
            if (r == null)
                return new SuggestionInfo();

            if (r is Suggestion)
                return (r as Suggestion).Info;

            return new SuggestionInfo();
        }

        /// <summary>
        /// Returns all Suggestions for a specified project or literature id
        /// </summary>
        /// <param name="project">The project or literature ID</param>
        public SuggestionInfo[] ListSuggestions(int project)
        {
            List<SuggestionInfo> temp = new List<SuggestionInfo>();
            if (!data.ProjectTable.ContainsKey(project) && !data.LiteratureTable.ContainsKey(project))
                return null;

            List<Reference> references = (data.ProjectTable.ContainsKey(project)) ? data.ProjectTable[project].References : data.LiteratureTable[project].References;
            foreach (Reference r in references)
                if (r is Suggestion)
                    temp.Add((r as Suggestion).Info);

            return temp.ToArray();
        }
        #endregion


        #region Search Management

        /// <summary>
        /// Counts how many times the search term occurs in the text.
        /// </summary>
        /// <param name="input">The text to frequency count on</param>
        /// <param name="query">The search term</param>
        /// <returns>The Text Frequency</returns>
        private float TermFrequency(string input, string query)
        {
            // Get rid of capital letters
            input = input.ToLower();

            // Magic! We generate a list of "words" for the input in an array, split by our search term. Throw hands (-1)
            string[] split = input.Split(new string[] { query.ToLower() }, StringSplitOptions.None);

            // Ta-da! This tells us how many times our search term (or iteration thereof) exists in the string
            return split.Length - 1;
        }

        /// <summary>
        /// Does a char aware "word" count on a piece of text
        /// </summary>
        /// <param name="input">The text to count the words on</param>
        /// <returns>The word count</returns>
        private float WordCount(string input)
        {
            // Replace any runs of symbols with a single space
            string modified = Regex.Replace(input, @"[^\w]+", " ");

            // Crazy hacky way of counting words. Feel free to rewrite.
            string[] words = modified.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

            return words.Length;
        }

        /// <summary>
        /// Sums the TF value of two pieces of text for a provided query.
        /// </summary>
        /// <param name="title">The title or smaller piece of text</param>
        /// <param name="text">The main body of text or larger piece of text</param>
        /// <param name="query">The query string</param>
        /// <returns>The TF sum</returns>
        private float TermFreq(string title, string text, string query)
        {
            // The result we will return
            float result = 0;

            // Count the query instances in the title
            float subset = TermFrequency(title, query);

            if (subset > 0)
            {
                // Add the TF value multipled by the weighting (2)
                subset *= 2;
                result += subset;
            }

            // Count the query instances in the body text
            subset = TermFrequency(text, query);

            if (subset > 0)
            {
                // Add the TF value divided by the word count of the body text
                result += subset / WordCount(text);
            }

            return result;
        }

        /// <summary>
        /// Performs a search of the Literature, People, Projects, and Reviews in the system. Returns
        /// them as SearchResult objects; containing the relevance and the object it self.
        /// </summary>
        /// <param name="query">The query to search against</param>
        /// <param name="searchTypes">The search types.</param>
        /// <returns>List of SearchResult items</returns>
        public List<SearchResult> Search(string query, ResultType searchTypes)
        {
            // Lowercase and trim - reduce unsearchable characters and improve search results.
            query = query.ToLower().Trim();

            // Our list to return.
            List<SearchResult> searchResult = new List<SearchResult>();

            // We won't waste our time searching small amounts of text; 
            // we don't want to search single characters as this is a waste of time.
            if (query.Length < 3) return searchResult;

            // The count of search items
            int count = 0;

            // Do we search the literature?
            if ((searchTypes & ResultType.Literature) == ResultType.Literature)
            {
                // Search each piece of literature
                foreach (Literature v in data.LiteratureTable.Values)
                {
                    // Generate a string of names for the people involved in the literature.
                    StringBuilder projSB = new StringBuilder();
                    // Names of everyone on every project referencing this literature go into the
                    // title-weighted text. People on several projects are repeated, which raises
                    // the score for name matches.
                    foreach (Reference r in v.References)
                    {
                        foreach (Role p in r.Project.Roles)
                        {
                            projSB.AppendLine(p.Person.Name + " " + p.Person.UserName);
                        }
                    }

                    // Concatenate all of our "relevent" data about the Literature
                    string searchString = string.Join(" ", new string[] { v.Author, v.ISBN, v.Title, v.Creator.UserName, v.Creator.Name, projSB.ToString() });

                    // Calculate the Text frequency of the text
                    float freq = TermFreq(searchString, v.Summary, query);

                    // Check if the LI frequency is positive (matches found)
                    if (freq > 0)
                    {
                        // Add this data to our search result list
                        searchResult.Add(new SearchResult(freq, v.Info));
                    }
                    count++;
                }
            }

            // Do we search the people?
            if ((searchTypes & ResultType.Person) == ResultType.Person)
            {
                // Search on all people
                foreach (Person p in data.PersonTable.Values)
                {
                    // Build the search string
                    string searchString = string.Join(" ", new string[] { p.Name, p.UserName });

                    // Calculate the Text frequency of the text
                    float freq = TermFreq(searchString, p.Department, query);
                    if (freq > 0)
                    {
                        // Add this data to our search result list
                        searchResult.Add(new SearchResult(freq, p.Info));
                    }
                    count++;
                }
            }

            // Do we search all projects or reviews?
            if ((searchTypes & ResultType.Project) == ResultType.Project || (searchTypes & ResultType.Review) == ResultType.Review)
            {
                // Search on all projects
                foreach (Project p in data.ProjectTable.Values)
                {
                    // Do we search this project?
                    if ((searchTypes & ResultType.Project) == ResultType.Project)
                    {
                        // Generate a string of names for the people involved in this project
                        StringBuilder projSB = new StringBuilder();
                        // Project member names go into the body text, so they are diluted by word
                        // count rather than weighted double.
                        foreach (Role r in p.Roles)
                        {
                            projSB.Append(r.Person.UserName + " " + r.Person.Name + " ");
                        }

                        // Concatenate all our projects data
                        string title = string.Join(" ", new string[] { p.Title, p.Subject });

                        // Calculate the Text frequency of the text
                        float freq = TermFreq(title, p.Department + " " + p.Synopsis + " " + projSB.ToString(), query);
                        if (freq > 0)
                        {
                            // Add this data to our search result list
                            searchResult.Add(new SearchResult(freq, p.Info));
                        }
                        count++;
                    }

                    // Do we search the project reviews?
                    if ((searchTypes & ResultType.Review) == ResultType.Review)
                    {
                        // Reviews are reached only through projects. Each review is in both a
                        // project's and a literature's list, so walking projects scores it once.
                        foreach (Reference r in p.References)
                        {
                            if (r is Review)
                            {
                                // Collect reference data
                                Review review = r as Review;

                                // Calculate the Text frequency of the text
                                float freq = TermFreq(review.Title, review.Text, query);
                                if (freq > 0)
                                {
                                    // Add this data to our search result list
                                    searchResult.Add(new SearchResult(freq, review.Info));
                                }
                                count++;
                            }
                        }
                    }
                }
            }

            for (int i = 0; i < searchResult.Count; i++)
            {
                // Relevance is divided by matches/scanned, which multiplies it by scanned/matches.
                // For example, 40 items scanned with 4 matches multiplies every score by 10. All
                // results share the same factor, so ordering within one search is unchanged. count
                // is at least 1 whenever there is a result, so this never divides by zero.
                searchResult[i].Relevance /= (((float)searchResult.Count) / ((float)count));
            }

            // Return our search match list
            return searchResult;
        }

        /// <summary>
        /// Lists all the searchable items in the system, of the specified type
        /// </summary>
        /// <param name="type">The type policy</param>
        /// <returns>An array of ISearchables</returns>
        public ISearchable[] ListItems(ResultType type)
        {
            List<ISearchable> ret = new List<ISearchable>();

            //Include all projects
            if ((type & ResultType.Project) == ResultType.Project)
            {
                foreach (Project p in data.ProjectTable.Values)
                    ret.Add(p.Info);
            }

            //Include all literature
            if ((type & ResultType.Literature) == ResultType.Literature)
            {
                foreach (Literature l in data.LiteratureTable.Values)
                    ret.Add(l.Info);
            }

            //Include all people
            if ((type & ResultType.Person) == ResultType.Person)
            {
                foreach (Person p in data.PersonTable.Values)
                    ret.Add(p.Info);
            }

            return ret.ToArray();
        }

        /// <summary>
        /// Get all items of the search type that the person created.
        /// </summary>
        public ISearchable[] ListItems(ResultType type, string creator)
        {
            List<ISearchable> ret = new List<ISearchable>();

            //Include all projects that have a role with that username
            if ((type & ResultType.Project) == ResultType.Project)
            {
                // A project is included when the user holds any role in it, not only Creator. The
                // Person flag has no effect in this overload.
                foreach (Project p in data.ProjectTable.Values)
                {
                    if (GetRole(p.ID, creator) != null)
                        ret.Add(p.Info);
                }
            }

            //Include all literatures that were created buy the user
            if ((type & ResultType.Literature) == ResultType.Literature)
            {
                foreach (Literature l in data.LiteratureTable.Values)
                {
                    if (l.Creator.UserName == creator)
                        ret.Add(l.Info);
                }
            }

            return ret.ToArray();
        }

        /// <summary>
        /// Tag search mechanism
        /// </summary>
        /// <param name="tag">The tag we are looking for</param>
        /// <returns>A list of search results for the items that match the tag</returns>
        public List<SearchResult> SearchByTag(string tag)
        {
            // Get tag info
            TagInfo[] infos = TagInfo.Group(GetTags(tag, -1, null));

            // Holding list for our output
            List<SearchResult> output = new List<SearchResult>();

            // Sort our tags
            Array.Sort(infos, new TagComparer());

            // Generate our search results
            foreach (TagInfo info in infos)
            {
                // An ID missing from ProjectTable is taken as literature. This relies on every tag
                // row naming an existing item: AddTag checks this and both delete methods remove
                // the item's tags. Otherwise the literature indexer throws KeyNotFoundException.
                ISearchable searchResult = ((data.ProjectTable.ContainsKey(info.ID)) ? (ISearchable)data.ProjectTable[info.ID].Info : (ISearchable)data.LiteratureTable[info.ID].Info);
                SearchResult sr = new SearchResult(info.Count, searchResult);
                output.Add(sr);
            }

            // Return our output
            return output;
        }

        /// <summary>
        /// Generates an array of search results ordered by the tags they share
        /// </summary>
        /// <param name="id">The ID of the item to related</param>
        /// <returns></returns>
        public List<SearchResult> ShowRelated(int id)
        {
            List<SearchResult> result = new List<SearchResult>();

            // Dictionary for more efficient calculation
            Dictionary<int, SearchResult> lookup = new Dictionary<int, SearchResult>();

            // Grab all the tags
            TagInfo[] ownerTags = GetTags(null, id, null);
            // Counts from TagInfo.Group are used below as weights.
            ownerTags = TagInfo.Group(ownerTags);

            foreach (TagInfo ownerTag in ownerTags)
            {
                // Grab all the tags that look like our owner tags
                TagInfo[] inputTags = GetTags(ownerTag.Name, -1, null);
                inputTags = TagInfo.Group(inputTags);

                foreach (TagInfo inputTag in inputTags)
                {
                    ISearchable searchResult = null;

                    // The item is never listed as related to itself.
                    if (inputTag.ID == id) continue;

                    if (data.ProjectTable.ContainsKey(inputTag.ID)) 
                            searchResult = (ISearchable)data.ProjectTable[inputTag.ID].Info;

                    if (data.LiteratureTable.ContainsKey(inputTag.ID)) 
                            searchResult = (ISearchable)data.LiteratureTable[inputTag.ID].Info;

                    if (searchResult == null) continue;

                    // Score adds the product of both counts for every tag name shared with the
                    // item. For example, an owner count of 2 and a match count of 3 add 6.
                    if (lookup.ContainsKey(inputTag.ID))
                        lookup[inputTag.ID].Relevance += inputTag.Count * ownerTag.Count;
                    else
                        lookup.Add(inputTag.ID, new SearchResult(inputTag.Count * ownerTag.Count, searchResult));
                }
            }

            result.AddRange(lookup.Values);
            result.Sort(new SearchResultComparer());

            return result;
        }

        /// <summary>
        /// Grabs all the tags for the specified users input
        /// </summary>
        /// <returns>An array of tags</returns>
        public TagInfo[] GetTags(string tag, int id, string username)
        {
            List<string> filtering = new List<string>();
            // Every filter is optional, and the filters are joined with AND. Single quotes are
            // doubled so the value stays inside the quoted literal of the DataTable filter
            // expression. With no filters the expression is empty and Select returns every row.
            if (!string.IsNullOrEmpty(tag)) filtering.Add("Tag = '" + tag.Replace("'", "''") + "'");
            // An id of -1 or below means any item, and a null or empty tag or username means any
            // value.
            if (id >= 0) filtering.Add("ID = '" + id.ToString() + "'");
            if (!string.IsNullOrEmpty(username)) filtering.Add("UserName = '" + username.Replace("'", "''") + "'");

            DataRow[] dataRows = data.Tags.Select(string.Join(" AND ", filtering.ToArray()));
            TagInfo[] tagInfo = new TagInfo[dataRows.Length];
            for (int i = 0; i < dataRows.Length; i++)
            {
                tagInfo[i] = new TagInfo(dataRows[i]["Tag"].ToString(), (int)dataRows[i]["ID"], dataRows[i]["UserName"].ToString());
            }
            return tagInfo;
        }

        /// <summary>
        /// Adds the specified tag to the tags data table
        /// </summary>
        /// <param name="tag">The tag</param>
        /// <param name="id">The ID of the item to tag</param>
        /// <param name="username">The username adding the tag</param>
        /// <returns>Returns Fail if the item does not exist, or has already been tagged</returns>
        public Messages AddTag(string tag, int id, string username)
        {
            if (!data.LiteratureTable.ContainsKey(id) && !data.ProjectTable.ContainsKey(id))
                return Messages.Fail;

            DataRow[] result = data.Tags.Select("Tag = '" + tag.Replace("'", "''") + "' AND UserName = '" + username.Replace("'", "''") + "' AND ID = '" + id.ToString() + "'");
            // The same tag on the same item is allowed once per user. Tags from different users
            // are what give TagInfo counts above one.
            if (result.Length == 0)
            {
                // Values must follow the table's column order Tag, ID, UserName. Saving before
                // resetting the cache is harmless because the count is only recalculated on the
                // next GetStatistics.
                data.Tags.Rows.Add(tag, id.ToString(), username);
                data.Tags.AcceptChanges();
                SaveData();
                UniqueTagCount = -1;
                return Messages.OK;
            }

            return Messages.Fail;
        }

        /// <summary>
        /// Removes the specified tag from the tags data table
        /// </summary>
        /// <param name="tag">The tag</param>
        /// <param name="id">The ID of the item</param>
        /// <param name="username">The username which added the tag</param>
        /// <returns>Returns Fail if the tag does not exist</returns>
        public Messages RemoveTag(string tag, int id, string username)
        {
            if (!data.LiteratureTable.ContainsKey(id) && !data.ProjectTable.ContainsKey(id))
                return Messages.Fail;

            DataRow[] result = data.Tags.Select("Tag = '" + tag.Replace("'", "''") + "' AND UserName = '" + username.Replace("'", "''") + "' AND ID = '" + id.ToString() + "'");
            // AddTag never inserts a duplicate tag, item and user triple, so exactly one row is
            // expected here.
            if (result.Length == 1)
            {
                data.Tags.Rows.Remove(result[0]);
                data.Tags.AcceptChanges();
                SaveData();
                UniqueTagCount = -1;
                return Messages.OK;
            }
            else
                return Messages.Fail;
        }

        private int CalcUniqueTags()
        {
            // Cached value is reused until a tag change resets it to -1.
            if (UniqueTagCount > -1) return UniqueTagCount;

            // Only the number of distinct tag names is used. The per-tag counts are not read.
            // Names are compared exactly, so "AI" and "ai" count as two.
            Dictionary<string, int> toCount = new Dictionary<string, int>();
            foreach (DataRow row in data.Tags.Rows)
            {
                if (!toCount.ContainsKey(row["Tag"].ToString()))
                    toCount.Add(row["Tag"].ToString(), 1);
                else
                    toCount[row["Tag"].ToString()]++;
            }

            UniqueTagCount = toCount.Count;
            return toCount.Count;
        }

        #endregion


        #region User Management

        /// <summary>
        /// Registers a user with the specified data
        /// </summary>
        /// <param name="user">The user's username</param>
        /// <param name="password">The user's password</param>
        /// <param name="name">The user's name</param>
        /// <param name="department">The user's department</param>
        /// <param name="email">The user's email</param>
        /// <returns>Returns OK on success, UserExists if the username is taken</returns>
        public Messages RegisterUser(string user, string password, string name, string department, string email)
        {
            Person p = GetUser(user);
            if (p != null) return Messages.UserExists;

            p = new Person(user, password, name, department, email);
            data.PersonTable.Add(p.UserName, p);
            database.SaveData(data);
            return Messages.OK;
        }

        /// <summary>
        /// Gets the person object for the specified username
        /// </summary>
        /// <param name="user">The username</param>
        /// <returns>Returns null if the user doesn't exist</returns>
        public Person GetUser(string user)
        {
            if (data.PersonTable.ContainsKey(user))
                return data.PersonTable[user];
            else
                return null;
        }

        /// <summary>
        /// Gets a personInfo object relating to a person
        /// </summary>
        /// <param name="username">The person's username</param>
        /// <returns></returns>
        public PersonInfo GetPersonInfo(string username)
        {
            if (data.PersonTable.ContainsKey(username))
                return data.PersonTable[username].Info;
            else
                return new PersonInfo();
        }

        /// <summary>
        /// Updates the user's data using the specified update object
        /// </summary>
        /// <param name="pi">The PersonInfo containing the updated data</param>
        /// <returns>Returns Fail when the user is not found, otherwise OK</returns>
        public Messages UpdatePerson(PersonInfo pi)
        {
            if (!data.PersonTable.ContainsKey(pi.username))
                return Messages.Fail;

            Person p = data.PersonTable[pi.username];
            p.Department = pi.department;
            p.Email = pi.email;

            // A blank or whitespace-only password leaves the stored password unchanged. The
            // username cannot change because it is the table key.
            if (pi.password.Trim().Length > 0)
                p.Password = pi.password;

            p.Name = pi.name;

            return Messages.OK;
        }

        /// <summary>
        /// Gets an array of roleinfos on the roles in a project
        /// </summary>
        /// <param name="id">The project id</param>
        /// <returns></returns>
        public RoleInfo[] GetRoles(int id)
        {
            if (!data.ProjectTable.ContainsKey(id))
                return new RoleInfo[] { };

            RoleInfo[] ret = new RoleInfo[data.ProjectTable[id].Roles.Count];
            for (int i = 0; i < ret.Length; i++)
                ret[i] = data.ProjectTable[id].Roles[i].Info;
            return ret;
        }

        /// <summary>
        /// Assigns a user to a role in a project
        /// </summary>
        /// <param name="username">The username of the person</param>
        /// <param name="project">The project id</param>
        /// <param name="role">The role to assign</param>
        /// <returns>Fail or Ok</returns>
        public Messages AssignUser(string username, int project, RoleType role)
        {
            if (!data.PersonTable.ContainsKey(username) || !data.ProjectTable.ContainsKey(project))
                return Messages.Fail;

            data.ProjectTable[project].AddPerson(data.PersonTable[username], role);
            return Messages.OK;
        }

        /// <summary>
        /// Unassigns a user from a role in a project
        /// </summary>
        /// <param name="username">The username of the person</param>
        /// <param name="project">The project id</param>
        /// <returns>Fail or OK</returns>
        /// <remarks>Cannot unassign the owner</remarks>
        public Messages UnassignUser(string username, int project)
        {
            if (!data.PersonTable.ContainsKey(username) || !data.ProjectTable.ContainsKey(project))
                return Messages.Fail;

            Role r = data.ProjectTable[project].GetPerson(username);
            // OK is returned even when nothing is removed, either because the user has no role in
            // the project or because the role is Creator.
            if (r != null && r.Type != RoleType.Creator)
                data.ProjectTable[project].Roles.Remove(r);
            return Messages.OK;
        }

        /// <summary>
        /// Gets the role details of a person in a project
        /// </summary>
        /// <param name="project">The project ID</param>
        /// <param name="username">The username of the person</param>
        /// <returns>Null if note matching project or person</returns>
        public Role GetRole(int project, string username)
        {
            if (!data.ProjectTable.ContainsKey(project)) return null;
            return data.ProjectTable[project].GetPerson(username);
        }

        /// <summary>
        /// The second value counts distinct tag names and the third counts every tag row.
        /// </summary>
        public StatisticsInfo GetStatistics()
        {
            return new StatisticsInfo(data.ProjectTable.Count, CalcUniqueTags(), data.Tags.Rows.Count, data.LiteratureTable.Count, data.PersonTable.Count);
        }
 
        #endregion

        #region Comparers

        /// <summary>
        /// Sorts by Count in descending order. Array.Sort does not keep the original order of ties.
        /// </summary>
        class TagComparer : IComparer<TagInfo>
        {
            public int Compare(TagInfo x, TagInfo y)
            {
                if (x.Count < y.Count)
                    return 1;
                else if (x.Count > y.Count)
                    return -1;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Sorts by Relevance in descending order.
        /// </summary>
        class SearchResultComparer : IComparer<SearchResult>
        {
            public int Compare(SearchResult x, SearchResult y)
            {
                if (x.Relevance < y.Relevance)
                    return 1;
                else if (x.Relevance > y.Relevance)
                    return -1;
                else
                    return 0;
            }
        }

        #endregion
    }
}
