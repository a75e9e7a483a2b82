/*
 * Builds a synthetic dataset of people, literature, projects with role, reference, suggestion and
 * review links, nested comments and tag rows. It saves the dataset through an IPersistentData
 * implementation, loads it back and asserts that the loaded container matches. TestDatabase
 * generates the data, calls SaveData once and LoadData once, then compares table counts and each
 * entity's Info. References are matched by Info and comments by ID. CreateShitloadOfComments
 * builds comment trees recursively and TestComments walks them the same way; generated IDs come
 * from UniquelyIdentifiable.NextID, and people are looked up by rebuilding the "user" plus index
 * name.
 */
using System;
using System.Collections.Generic;
using NUnit;
using NUnit.Framework;
using Server.Data;
using System.Data;
using Shared;

namespace Server.Test
{
    /// <summary>
    /// Static helpers only; the caller passes in the IPersistentData implementation, so the same
    /// round-trip checks can run against any storage backend.
    /// </summary>
    public class PersistentDataTest
    {

        #region TestMethods

        /// <summary>
        /// Saves created test dataset and compares it with the originaly created data.
        /// </summary>
        /// <param name="database">Database implementation</param>
        public static void TestDatabase(IPersistentData database)
        {
            // Defaults give 10 literature, 10 projects and 10 people, two comment levels of 10
            // comments each (110 comments per subject), and 10 tag names per subject.
            TestDatabase(database, 10, 10, 10, 2, 10, 10);
        }

        /// <summary>
        /// Saves created test dataset and compares it with the originaly created data.
        /// The size of the dataset is supplied as input.
        /// </summary>
        /// <param name="database">Database implementation</param>
        /// <param name="literatureCount">Amount of literature entries</param>
        /// <param name="projectCount">Amount of projects</param>
        /// <param name="peopleCount">Amount of people</param>
        /// <param name="commentLevel">Comments in Comments amount</param>
        /// <param name="commentCount">Amount of comments added to subjects, 
        ///                                  each comment at level having same amount</param>
        /// <param name="tagCount">Amount of tags on each subject</param>
        public static void TestDatabase(IPersistentData database, int literatureCount,
                int projectCount, int peopleCount, int commentLevel, int commentCount, 
                int tagCount)
        {
            Random random = new Random();
            DataContainer data = new DataContainer();

            // Every generated comment at any depth is registered here by ID, and Dictionary.Add
            // throws on a repeated key, so a repeated ID from NextID would stop the test with an
            // exception.
            Dictionary<int, Comment> allComments = new Dictionary<int, Comment>();
            for (int i = 0; i < peopleCount; i++)
            {
                // User names are "user" followed by the index, which later lookups rebuild by
                // concatenation; departments cycle through ten values via i % 10, so user 13 gets
                // "Department 3".
                Person p = new Person("user" + i, Utils.HashedValue(i + "ads"),
                    "Person " + i, "Department " + i % 10, "Email " + i);

                data.PersonTable.Add(p.UserName, p);
            }
            // Requires peopleCount of at least 6, because indexing a missing key such as "user5"
            // throws; with 10 people, user5 and user9 become moderators.
            data.PersonTable["user" + 5].Moderator = true;
            data.PersonTable["user" + (peopleCount - 1)].Moderator = true;

            for (int i = 0; i < literatureCount; i++)
            {
                // The ID also serves as the LiteratureTable key, and it comes from the same NextID
                // source used for projects and comments.
                int id = UniquelyIdentifiable.NextID;
                Literature l = new Literature(id, 
                    data.PersonTable["user" + 5], "Literature " + id, "Author " + id, "Summary " + id, "Source " + id,
                    "ISBN " + id, DateTime.Now, LiteratureType.Misc);
                l.ISBN = "ISBN " + id;
                data.LiteratureTable.Add(l.ID, l);
                // Top-level comments on literature carry CommentType.Literature, while their
                // replies are created as CommentType.Comment.
                CreateShitloadOfComments(commentLevel, commentCount, data, l.Comments, allComments, CommentType.Literature);

            }

            for (int i = 0; i < projectCount; i++)
            {
                int id = UniquelyIdentifiable.NextID;
                Project p = new Project(id, DateTime.Now, DateTime.Now, "Test Project " + id,
                    "Project " + id, "Department " + id, "Test Synopsis " + id, false);
                data.ProjectTable.Add(p.ID, p);

                // Every person is added as a member first, so Roles gets one entry per person; the
                // steps below then change role types by position in that list.
                foreach (Person per in data.PersonTable.Values)
                {
                    p.AddPerson(per, RoleType.Member);
                }

                // The first role becomes supervisor, and positions 1 to peopleCount/2 - 1 stay
                // members (1 to 4 with 10 people); suggestion and review posters are picked from
                // these position ranges below.
                p.Roles[0].Type = RoleType.Supervisor;
                for (int j = 1; j < peopleCount / 2; j++)
                {
                    p.Roles[j].Type = RoleType.Member;                
                }

                // Literature is split into thirds by enumeration order: plain references, then
                // suggestions, then reviews. With 10 entries temp is 3, so 9 are linked and the
                // tenth is left out; each project starts a new enumerator, so all projects link
                // the same entries.
                int temp = data.LiteratureTable.Count / 3;
                System.Collections.Generic.IEnumerator<Literature> e = data.LiteratureTable.Values.GetEnumerator();

                for (int j = 0; j < temp; j++)
                {
                    if (!e.MoveNext())
                        break;
                    
                    // The status string concatenates the IDs as text, so project 12 with
                    // literature 3 gives "status 123".
                    Reference r = new Reference(p, e.Current, DateTime.Now, true,
                        "status " + p.ID + e.Current.ID);
                    CreateShitloadOfComments(commentLevel, commentCount, data, r.Comments, allComments,
                        CommentType.Reference);
                    p.References.Add(r);
                }
                for (int j = temp; j < temp * 2; j++)
                {
                    if (!e.MoveNext())
                        break;

                    // The suggesting person comes from role positions 1 to peopleCount/2 - 1 (1 to
                    // 4 with 10 people), so the role at position 0, the supervisor, is never
                    // chosen. Comments on suggestions use CommentType.Reference.
                    Suggestion s = new Suggestion(p, 
                        p.Roles[random.Next(peopleCount / 2 - 1) + 1].Person, 
                        e.Current, DateTime.Now, true, 
                        "status " + p.ID + e.Current.ID, 
                        "reason " + p.ID + e.Current.ID);
                    CreateShitloadOfComments(commentLevel, commentCount, data, s.Comments, allComments, CommentType.Reference);
                    p.References.Add(s);
                }

                for (int j = temp * 2; j < temp * 3; j++)
                {
                    if (!e.MoveNext())
                        break;

                    // Reviewers come from role positions peopleCount/2 to peopleCount - 1 (5 to 9
                    // with 10 people). The last argument adds the two IDs as integers, unlike the
                    // status strings, so project 12 and literature 3 give 15.
                    Review r = new Review(p, p.Roles[random.Next(peopleCount/2) + peopleCount/2].Person,
                        e.Current, DateTime.Now, true,
                        "status " + p.ID + e.Current.ID,
                        "title " + p.ID + e.Current.ID,
                        "text " + p.ID + e.Current.ID, p.ID + e.Current.ID);
                    CreateShitloadOfComments(commentLevel, commentCount, data, r.Comments, allComments, CommentType.Reference);
                    p.References.Add(r);
                }
            }

            // For each tag index, rows are added for the first 1 to peopleCount people in
            // PersonTable enumeration order. That gives each subject between tagCount and tagCount
            // * peopleCount rows of (tag name, subject ID, user name).
            foreach (Literature l in data.LiteratureTable.Values)
            {
                for (int i = 0; i < tagCount; i++)
                {
                    int peopleAmount = random.Next(peopleCount) + 1;
                    int a = 0;
                    foreach (Person p in data.PersonTable.Values)
                    {
                        if (a++ >= peopleAmount)
                            break;
                        data.Tags.Rows.Add("Tag" + i, l.ID, p.UserName);    
                    }     
                }
                
            }

            // Project tags are built the same way and keyed by project ID, so the subject ID
            // column holds both literature and project IDs, both drawn from NextID.
            foreach(Project p in data.ProjectTable.Values)
            {
                for (int i = 0; i < tagCount; i++)
                {
                    int peopleAmount = random.Next(peopleCount) + 1;
                    int a = 0;
                    foreach (Person person in data.PersonTable.Values)
                    {
                        if (a++ >= peopleAmount)
                            break;
                        data.Tags.Rows.Add("Tag" + i, p.ID, person.UserName);
                    }
                   
                }
              
            }
            // AcceptChanges commits the added rows, so the original table holds unchanged rows
            // when it is compared against the loaded one.
            data.Tags.AcceptChanges();
            // SaveData is documented to replace all stored data, so the load below should return
            // exactly this dataset rather than a merge with earlier runs.
            database.SaveData(data);

            {
                DataContainer loadData = null;
                // The consistency checks below run from the original data to the loaded data, so
                // extra entries in the loaded container only surface through the count assertions.
                loadData = database.LoadData();

                #region Test Count

                Assert.AreEqual(data.ProjectTable.Count, loadData.ProjectTable.Count,
                    "Project Table Count Test");
                Assert.AreEqual(data.LiteratureTable.Count, loadData.LiteratureTable.Count,
                    "Literature Table Count Test");
                Assert.AreEqual(data.PersonTable.Count, loadData.PersonTable.Count,
                    "People Table Count Test");
                Assert.AreEqual(data.Tags.Rows.Count, loadData.Tags.Rows.Count, "Tag Table Count Test");

                #endregion Test Count

                #region Test Consistency

                foreach (Project p in data.ProjectTable.Values)
                {
                    Console.WriteLine(p.Info.ToString());
                    bool b = loadData.ProjectTable.ContainsKey(p.ID);
                    Assert.IsTrue(b, "Project Table Consistency Test");
                    if (b)
                    {
                        Console.Write(p.Info.ToString());
                        Project loaded = loadData.ProjectTable[p.ID];
                        Assert.AreEqual(p.Info, loaded.Info, "Project Attribute Test");

                        foreach (Role r in p.Roles)
                        {
                            // Roles are matched by the person's user name through GetPerson, so
                            // the order of roles after loading does not matter.
                            Role loadedRole = loaded.GetPerson(r.Person.UserName);
                            Assert.IsNotNull(loadedRole);
                            if (loadedRole != null)
                                Assert.AreEqual(loadedRole.Info, r.Info, "Role Attribute Test");
                        }

                        foreach (Reference r in p.References)
                        {
                            Reference loadedRefence = null;
                            foreach (Reference r2 in loaded.References)
                            {
                                // No ID is compared for references, so the loaded counterpart is
                                // the first reference whose Info equals the original's.
                                if (r2.Info.Equals(r.Info))
                                {
                                    loadedRefence = r2;
                                    break;
                                }
                            }
                            Assert.IsNotNull(loadedRefence, "Reference Exists Test");
                            // An exact type check separates plain references from the reviews and
                            // suggestions held in the same list; the casts read Info through the
                            // Review or Suggestion type.
                            if(r.GetType() == typeof(Reference))
                                Assert.AreEqual(r.Info, loadedRefence.Info, "Reference Consistency Test");
                            else if (r is Review)
                                Assert.AreEqual(((Review)r).Info, ((Review)loadedRefence).Info, 
                                    "Review Consistency Test");
                            else if (r is Suggestion)
                                Assert.AreEqual(((Suggestion)r).Info, ((Suggestion)loadedRefence).Info,
                                    "Suggestion Consistency Test");
                            // The comment trees on each reference are compared recursively,
                            // including replies.
                            TestComments(r.Comments, loadedRefence.Comments);
                                            
                        }
                    }
                }

                foreach (Literature l in data.LiteratureTable.Values)
                {
                    bool b = loadData.LiteratureTable.ContainsKey(l.ID);
                    Assert.IsTrue(b, "Literature Table Consistency Test");
                    if (b)
                    {
                        Literature loaded = loadData.LiteratureTable[l.ID];
                        Assert.AreEqual(l.Info, loaded.Info, "Literature Attribute Test");
                        TestComments(l.Comments, loaded.Comments);
                    }
                }

                foreach (Person p in data.PersonTable.Values)
                {
                    bool b = loadData.PersonTable.ContainsKey(p.UserName);
                    Assert.IsTrue(b, "Person Table Consistency Test");
                    if (b)
                    {
                        Person loaded = loadData.PersonTable[p.UserName];
                        Assert.AreEqual(p.Info, loaded.Info, "Person Attribute Test");
                    }
                }

                foreach (DataRow r in data.Tags.Rows)
                {
                    // DataRowCollection.Contains with an object array searches by primary key, so
                    // the loaded Tags table needs a primary key over the three columns filled
                    // above.
                    Assert.IsTrue(loadData.Tags.Rows.Contains(new object[] { r[0], r[1], r[2] }));
                }

                #endregion Test Consistency
            }
        }
        /// <summary>
        /// Assert that two lists of comments are equal
        /// </summary>
        /// <param name="list">Original list of comments</param>
        /// <param name="list_2">Loaded list of comments</param>
        protected static void TestComments(List<Comment> list, List<Comment> list_2)
        {
            // Counts are compared first, so a loaded list with extra comments fails even though
            // the loop below only looks up the originals.
            Assert.AreEqual(list.Count, list_2.Count, "Comment list amount test");

            foreach (Comment c in list)
            {
                Comment c2 = null;
                foreach (Comment c3 in list_2)
                {
                    // Comments are matched by ID rather than by position, so the stored order may
                    // differ.
                    if (c3.ID == c.ID)
                    {
                        c2 = c3;
                        break;
                    }
                }
                Assert.IsNotNull(c2, "Comment Exists Test");
                // DateTime equality compares ticks, so the storage layer must keep comment dates
                // at full precision for this to pass.
                Assert.AreEqual(c.Date, c2.Date, "Comment Date Test");
                // The poster is compared by user name only, not as the same object.
                Assert.AreEqual(c.Poster.UserName, c2.Poster.UserName, "Comment Poster Test");
                Assert.AreEqual(c.Text, c2.Text, "Comment Text Test");
                Assert.AreEqual(c.Title, c2.Title, "Comment Title Test");

                // Recursion descends into the replies; at the deepest level both reply lists are
                // expected to be empty, and the count check ends the comparison there.
                if(c2 != null)
                    TestComments(c.Comments, c2.Comments);
            }

        }


        #endregion TestMethods

        #region Helpers

        /// <summary>
        /// Method uses recursion to create Comments of levels (in and comments).
        /// </summary>
        /// <param name="level">Remaining levels of recursion.</param>
        /// <param name="commentCount">Amount of comments on each
        ///                                    comments at each level.</param>
        /// <param name="data">Datacollection from which people are used.</param>
        /// <param name="comments">Comments to iterate over</param>
        /// <param name="type">Comment type</param>
        protected static void CreateShitloadOfComments(int level, int commentCount,
            DataContainer data, List<Comment> comments, 
            System.Collections.Generic.Dictionary<int, Comment> allComments, 
            CommentType type)
        {
            // Level is the remaining depth, so zero or a negative value adds nothing and ends the
            // recursion.
            if (level <= 0)
                return;

            Random r = new Random();
            for (int i = 0; i < commentCount; i++)
            {
                int id = UniquelyIdentifiable.NextID;
                // The poster index runs from 0 to PersonTable.Count - 1, so this depends on user
                // names running from "user0" upward with no gaps.
                Comment c = new Comment(id, data.PersonTable["user" + 
                    r.Next(data.PersonTable.Count)],
                    "Comment " + id, "Text " + id, type);
                // Nested comments are added to the new comment's own list, so each call with
                // level L adds commentCount + commentCount^2 + ... + commentCount^L comments; with
                // 10 and 2 that is 110 per subject.
                comments.Add(c);
                // Registration throws on a duplicate ID, so every comment in every generated tree
                // needs a distinct NextID value.
                allComments.Add(c.ID, c);
                // Replies use CommentType.Comment whatever the parent's type, and each level down
                // passes one less level.
                CreateShitloadOfComments(level - 1, commentCount, data, c.Comments, allComments,
                    CommentType.Comment);
            }

        }

        #endregion Helpers
    }
}
