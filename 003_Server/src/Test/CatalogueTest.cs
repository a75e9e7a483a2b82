/*
 * NUnit tests for Catalogue, each run against a fresh Catalogue built on DummyData. Init also
 * calls UniquelyIdentifiable.Reset, so id numbering starts over in every test. Most tests follow
 * the same pattern: register a user, create projects or literature, then call Catalogue's query,
 * update and delete methods and check the results. Several tests reuse CreateProjectTest,
 * CreateLiteratureTest or MakeData as setup helpers, and they read the shared id field those
 * helpers write. The tag tests depend on ids 0 to 3 belonging to the items MakeData creates.
 */
using System;
using NUnit;
using NUnit.Framework;
using System.Collections.Generic;

namespace Server.Test
{
    [TestFixture]
    public class CatalogueTest
    {
        /// <summary>
        /// Replaced in every Init, so nothing a test stores carries over into the next test.
        /// </summary>
        Server.Data.IPersistentData pd;
        /// <summary>
        /// Rebuilt per test around pd; all assertions go through this instance.
        /// </summary>
        Catalogue catalogue;
        /// <summary>
        /// The shared creator name is registered again every time CreateProjectTest or
        /// CreateLiteratureTest runs. Later calls get UserExists, which these
        /// helpers ignore.
        /// </summary>
        string creator = "someGuy";
        /// <summary>
        /// Set once per fixture instance, so every project created by the helpers shares this start
        /// date.
        /// </summary>
        DateTime start = DateTime.Now;
        string subject = "Something subject";
        string title = "some title";
        string department = "some department";
		string author = "SomeOne";
		string source = "somewhere";
		string summary = "yesyes";

        /// <summary>
        /// Never assigned, so every literature entry built with lt uses the enum's default value.
        /// </summary>
        Shared.LiteratureType lt;
        /// <summary>
        /// Written through the out parameter by CreateProjectTest and CreateLiteratureTest; tests
        /// that call those helpers read it afterwards to find the entry just created.
        /// </summary>
        int id;


        [SetUp]
        public void Init()
        {
            // DummyData stands in for Data.BinaryData from Startup, so these tests read and write
            // no data directory.
            pd = new Server.Data.DummyData();
            // The catalogue must exist before Reset runs; only the id counter is reset, not the
            // catalogue itself.
            catalogue = new Catalogue( pd );
			// Restarts id numbering, so the first item created in a test gets the same id every
			// run and the hard-coded ids in the tag tests stay valid.
			UniquelyIdentifiable.Reset();
        }


        [Test]
        public void CreateProjectTest()
        {
            catalogue.RegisterUser( creator, "", "", "", "" );

            // The -1 id is only a placeholder; CreateProject returns the real id through out. The
            // synopsis argument is null here, unlike the empty string in UpdateProjectTest.
            Shared.ProjectInfo info = new Shared.ProjectInfo( -1, start, DateTime.MinValue, subject, title, department, null, false);
			catalogue.CreateProject(info, creator, out id);
            // Copies the assigned id into the local info; otherwise the -1 would make the equality
            // check against the stored Info fail.
            info.id = id;
            Assert.AreEqual(catalogue.GetProject(id).Info, info,"Create Project Test 1");
        }

        [Test]
        public void DeleteProjectTest()
        {
            this.CreateProjectTest();
            // Deleting the project the helper just created should leave GetProject returning null,
            // not throwing.
            catalogue.DeleteProject(id);
            Assert.AreEqual(catalogue.GetProject(id),null, "Delete Project Test 2");
        }
        
        [Test]
        public void GetSpecificProjectTest()
        {
            this.CreateProjectTest();
            // Three calls, and each one overwrites id, so id ends up as the newest project.
            this.CreateProjectTest();
            this.CreateProjectTest();
            // Assumes consecutive ids, e.g. 0, 1, 2 after Reset, so id-1 and id-2 are the two
            // earlier projects.
            Project model2 = catalogue.GetProject(id-1);
            Assert.AreEqual( model2.Title, title, "Get Specific Project Test 1");
            Project model1 = catalogue.GetProject(id-2);
            Assert.AreEqual( model1.Title, title, "Get Specific Project Test 2");
        }

        [Test]
        public void ListAllProjectsTest()
        {
            this.CreateProjectTest();
            this.CreateProjectTest();
            this.CreateProjectTest();
            this.CreateProjectTest();
            // Five helper calls each create exactly one project even though the creator is
            // registered again each time.
            this.CreateProjectTest();

            // 5 ModelProject in the model
            Shared.ProjectInfo[] modelList = catalogue.ListProjects();
            Assert.AreEqual(modelList.Length, 5,"List Projects Test 1");
            // Redundant given the equality check above, but it reads as a guard against one extra
            // project.
            Assert.AreNotEqual(modelList.Length, 6,"List Projects Test 2");
        }

        [Test]
        public void UpdateProjectTest()
        {
            catalogue.RegisterUser (creator, "","","","");
            int id1;
            int id2;
            // One info object is passed to both CreateProject calls; each call gets its own id
            // through out.
            Shared.ProjectInfo info = new Shared.ProjectInfo( -1,start, DateTime.MinValue, subject, title, department, "", false);
			catalogue.CreateProject( info, creator, out id1 );
			catalogue.CreateProject( info, creator, out id2 );

            // Uses the real id from creation. Subject "test1" is the field checked below; the
            // other text fields are blanked.
            catalogue.UpdateProject(new Shared.ProjectInfo( id1, DateTime.Now, DateTime.Now, "test1", "", "", "", false));
            // The seventh argument is the synopsis, as the Synopsis assertion below shows.
            catalogue.UpdateProject(new Shared.ProjectInfo( id2, DateTime.Now, DateTime.Now, "", "", "", "test2", false));
            Assert.AreEqual(catalogue.GetProject(id1).Subject,"test1", "Project Update Test 1");
            Assert.AreEqual(catalogue.GetProject(id2).Synopsis, "test2", "Project Update Test 2");
        }

        [Test]
        public void CreateLiteratureTest()
        {
            catalogue.RegisterUser(creator,"","","","");
            // The leading 0 is not the final id; the catalogue returns the assigned one through
            // out into the shared id field. The third argument is the ISBN, left empty.
            catalogue.CreateLiterature(new Shared.LiteratureInfo(0, creator, "", title, author, summary, source, DateTime.Now, lt), out id);
            Shared.LiteratureInfo l = catalogue.GetLiteratureInfo(id);
            // Only checks that something came back, not its field values.
            Assert.AreNotEqual(l, null, "Create Literature Test 1");
         }

        [Test]
        public void GetLiteratureTest()
        {
            catalogue.RegisterUser(creator,"","","","");
            int id2;
            int id3;

            catalogue.CreateLiterature(new Shared.LiteratureInfo(0, creator, "", title, author, summary, source, DateTime.Now, lt), out id2);
            catalogue.CreateLiterature(new Shared.LiteratureInfo(0, creator, "", title, author, summary, source, DateTime.Now, lt), out id3);
            
            Shared.LiteratureInfo info1 = catalogue.GetLiteratureInfo(id2);
            // The first and second entries are checked on different fields, summary and source.
            Assert.AreEqual(info1.summary , summary, "Get Literature Test 1");
            Shared.LiteratureInfo info2 = catalogue.GetLiteratureInfo(id3);
            Assert.AreEqual(info2.source , source, "Get Literature Test 2");
        }

        [Test]
        public void ListLiteratureTest()
        {
            // 1000 helper calls stress the store; every call after the first re-registers the same
            // creator, and that result is ignored.
            for( int i = 0; i < 1000; ++i )
                this.CreateLiteratureTest();

            Shared.LiteratureInfo[] literatuerArr = catalogue.ListLiterature();
            // Each helper call must add exactly one entry, even though all 1000 entries have
            // identical content.
            Assert.AreEqual(literatuerArr.Length, 1000, "List Literature Test 1");
        }

        [Test]
        public void DeleteLiteratureTest()
        {
            catalogue.RegisterUser(creator,"","","","");
            int id2;
            int id3;

            catalogue.CreateLiterature(new Shared.LiteratureInfo(0, creator, "", title, author, summary, source, DateTime.Now, lt), out id2);
            catalogue.CreateLiterature(new Shared.LiteratureInfo(0, creator, "", title, author, summary, source, DateTime.Now, lt), out id3);

            Shared.LiteratureInfo[] literatuerArr = catalogue.ListLiterature();
            // Two entries with identical content are still two distinct entries.
            Assert.AreEqual(literatuerArr.Length, 2, "Delete Literature Test 1");

            // Removes only the second entry; the count check below expects the first to remain.
            catalogue.DeleteLiterature( id3 );
            literatuerArr = catalogue.ListLiterature();
            Assert.AreEqual(literatuerArr.Length, 1, "Delete Literature Test 2");
        }

        [Test]
        public void UpdateLiteratureTest()
        {
            catalogue.RegisterUser(creator,"","","","");
            int id2;
            int id3;

            catalogue.CreateLiterature(new Shared.LiteratureInfo(0, creator, "", title, author, summary, source, DateTime.Now, lt), out id2);
            catalogue.CreateLiterature(new Shared.LiteratureInfo(0, creator, "", title, author, summary, source, DateTime.Now, lt), out id3);

            // The id passed in selects which entry to update; the ISBN becomes "test1" and the
            // type becomes Conference, while the other text fields are blanked.
            catalogue.UpdateLiterature(new Shared.LiteratureInfo(id2, creator, "test1", "", "", "", "", DateTime.Now, Shared.LiteratureType.Conference));
            Shared.LiteratureInfo info = catalogue.GetLiteratureInfo(id2);
            Assert.AreEqual(info.isbn, "test1", "Update Literature Test 1");
            Assert.AreEqual(info.type, Shared.LiteratureType.Conference, "Update Literature Test 2");
        }

		[Test]
		public void RegisterAndGetUserTest()
		{
			// Registration takes username, password, name, department and email, in that order, as
			// the later GetUser and GetPersonInfo checks show.
			catalogue.RegisterUser("BigBoy", "testpassw", "Henning", "CS", "Email");
			Assert.AreNotEqual(catalogue.GetUser ("BigBoy"), null, "RegisterAndGetUserTest 1");
			// Same username with a different email; the catalogue is expected to refuse it rather
			// than overwrite.
			Shared.Messages msg = catalogue.RegisterUser("BigBoy", "testpassw", "Henning", "CS", "email");
			Assert.AreEqual( msg, Shared.Messages.UserExists, "RegisterAndGetUserTest 2" );
			// The stored name stays the one from the first registration, so the rejected call
			// changed nothing.
			Assert.AreEqual(catalogue.GetUser("BigBoy").Name, "Henning", "RegisterAndGetUserTest 3");
		}

		[Test]
		public void GetPersonInfoTest()
		{
			catalogue.RegisterUser("BigBoy", "testpassw", "Henning", "CS", "dsadsa");
			// The department comes back as the fourth RegisterUser argument.
			Shared.PersonInfo p = catalogue.GetPersonInfo ("BigBoy");
			Assert.AreEqual (p.department, "CS", "GetPersonTest 1");
			// An unknown user is expected to return a PersonInfo whose department is null, not a
			// null value or an exception.
			Assert.AreEqual (catalogue.GetPersonInfo ("GroovyGirl").department, null, "GetPersonTest 2");
		}
        [Test]
        public void AddRemoveTagsTest()
        {
            // Runs before MakeData, so no item with id 234 exists yet.
            Shared.Messages msg = catalogue.AddTag("Usability", 234, "Berg");

            // Tests that tags cannot be added on an id that do not exist
            Assert.AreEqual(Shared.Messages.Fail, msg, "Add tag to non-existing id-test");

            // Make initial information for tests
            this.MakeData();
            // Id 0 exists only after MakeData; with ids reset it is one of the items MakeData just
            // created.
            msg = catalogue.AddTag("GUI", 0, "Bruno");
            Assert.AreEqual(Shared.Messages.OK, msg, "Add tag to existing id-test");
            // GetTags with all three filters set should match exactly the tag just added.
            Assert.AreEqual(catalogue.GetTags("GUI", 0, "Bruno").Length, 1, "Add tag to existing id-test");

            // Add the same tag twice
            msg = catalogue.AddTag("GUI", 0, "Bruno");
            // Adding an identical tag again is expected to report Fail and to leave the count
            // at 1, with no duplicate stored.
            Assert.AreEqual(Shared.Messages.Fail, msg, "Add the same tag once more-test");
            Assert.AreEqual(catalogue.GetTags("GUI", 0, "Bruno").Length, 1, "Add tag to existing id-test");

            // Remove
            msg = catalogue.RemoveTag("GUI", 0, "Bruno");
            // Removal takes the same name, id and user triple that was used to add the tag.
            Assert.AreEqual(Shared.Messages.OK, msg, "Remove tag-test");
            Assert.AreEqual(catalogue.GetTags("GUI", 0, "Bruno").Length, 0, "Add tag to existing id-test");
        }

        /// <summary>
        /// Not marked as a test: a shared setup helper that registers seven users, then creates
        /// five projects and one literature entry. After Reset in Init these are the items with the
        /// lowest ids.
        /// </summary>
        public void MakeData()
        {
            // Add users
            catalogue.RegisterUser("mholm", "test", "Martin Holm", "Computer Science", "email");
            // Each user must be registered before any CreateProject names them as creator.
            catalogue.RegisterUser("tlarsen", "test", "Tove Larsen", "Humanistisk Informatik", "email");
            catalogue.RegisterUser("bkrogh", "test", "Bo Krogh", "Angry Mob", "email");
            catalogue.RegisterUser("rlund", "test", "Rita Lund", "Hospis for Demente Kodere", "email");
            catalogue.RegisterUser("kp", "test", "Karl Something", "Usability Lab", "email");
            catalogue.RegisterUser("ebak", "test", "Erik Bak", "100-meter Skoven", "email");
            catalogue.RegisterUser("ohald", "test", "Ole Hald", "China Motherland", "email");

            // Overwritten by every CreateProject below; only the items' existence matters to
            // callers, not this value.
            int id;

            // Add 5 projects
            catalogue.CreateProject(new Shared.ProjectInfo(-1, DateTime.Now, DateTime.MinValue, "Object Oriented Programming", "Article Catalogue", "Datalogi 1", "", false), "mholm", out id);
            catalogue.CreateProject(new Shared.ProjectInfo(-1, DateTime.Now, DateTime.MinValue, "System Design and Analysis", "Wallpaper Randomizer", "Datamatiker", "", false), "tlarsen", out id);
            catalogue.CreateProject(new Shared.ProjectInfo(-1, DateTime.Now, DateTime.MinValue, "DirectX of Evil Doom", "Computer Science", "Humanistisk Informatik 1", "", false), "mholm", out id);
            catalogue.CreateProject(new Shared.ProjectInfo(-1, DateTime.Now, DateTime.MinValue, "Bogholdnings System", "Ordering books using PropertyGrids", "Al-Queda", "", false), "bkrogh", out id);
            catalogue.CreateProject(new Shared.ProjectInfo(-1, DateTime.Now, DateTime.MinValue, "Ældgamle Ødelagte Spil", "Kalaha for people who dont know the rules", "Seniltropperne A33", "", false), "rlund", out id);

            // Add Literature
            int id2;
            // Gives the catalogue one literature entry alongside the projects.
            catalogue.CreateLiterature(new Shared.LiteratureInfo(0, "mholm", "Real-Time Rendering", title, "Craig Larman", "A book about UML and DirectX, projects Martin Martin  Martin  Martin Martin", "The Internet", System.DateTime.Now, Shared.LiteratureType.Book), out id2);

        }

        [Test]
        public void GetTags()
        {
            // Create tags
            List<Shared.TagInfo> tags = CreateTags();

            // Create the initial persons, projects and literature for these tests
            this.MakeData();

            // Checks that MakeData produced five projects before any tags are added.
            Assert.AreEqual(catalogue.GetStatistics().ProjectCount, 5, "Amount of saved tags are the same 15! ");

            // Add tags onto existing projects, literature and persons
            foreach (Shared.TagInfo tag in tags)
                catalogue.AddTag(tag.Name, tag.ID, tag.UserName);

            // Test some tags
            Shared.TagInfo[] list = catalogue.GetTags(null, -1, null);
            // Confirms the fixture list itself: eight Wii tags and eight Xbox tags.
            Assert.AreEqual(tags.Count, 16, "Amount of saved tags are the same! ");
            // Null name, id -1 and null user act as wildcards here, so every stored tag is
            // returned.
            Assert.AreEqual(list.Length, 16, "Amount of saved tags are the same 2! ");

            foreach (Shared.TagInfo tag in tags)
            {
                // With all three fields given, each triple must match exactly one stored tag equal
                // to the one added.
                Shared.TagInfo[] arr = catalogue.GetTags(tag.Name, tag.ID, tag.UserName);
                Assert.AreEqual(arr.Length, 1, "Tags in catalogue same as those saved test");
                Assert.AreEqual(arr[0], tag, "Tags in catalogue same as those saved test");
            }

            list = catalogue.GetTags("GameCube", 15,"hat");
            // None of these three values appears in the fixture tags, so no tag should match.
            Assert.AreEqual(list.Length, 0, "Find nothing when nothing is supposed to be found");

            list = catalogue.GetTags(null, -1, "mholm");
            // The first user in CreateTags holds four Wii and four Xbox tags, on ids 0 to 3,
            // giving 8.
            Assert.AreEqual(list.Length, 8, "Find correct amount when searching on username");

            list = catalogue.GetTags(null, -1, "tlarsen");
            // The second user has one Wii and one Xbox tag, both on id 0, giving 2.
            Assert.AreEqual(list.Length, 2, "Find correct amount when searching on username");

            list = catalogue.GetTags(null, 0, null);
            // Id 0 carries Wii and Xbox from two users each, giving 4.
            Assert.AreEqual(list.Length, 4, "Find correct amount when searching on ID");
            
            list = catalogue.GetTags("Wii", -1, null);
            // The Wii tags are four by the first user plus four by four other users, giving 8.
            Assert.AreEqual(list.Length, 8, "Find correct amount when searching on Tag Name");
        }

        /// <summary>
        /// Builds 16 distinct name, id and user triples over ids 0 to 3; every user in it is
        /// registered by MakeData.
        /// </summary>
        private List<Shared.TagInfo> CreateTags()
        {
            List<Shared.TagInfo> list = new List<Shared.TagInfo>();
            list.Add(new Shared.TagInfo("Wii", 0, "mholm"));
            list.Add(new Shared.TagInfo("Wii", 1, "mholm"));
            list.Add(new Shared.TagInfo("Wii", 2, "mholm"));
            list.Add(new Shared.TagInfo("Wii", 3, "mholm"));

            list.Add(new Shared.TagInfo("Wii", 0, "tlarsen"));
            list.Add(new Shared.TagInfo("Wii", 1, "rlund"));
            list.Add(new Shared.TagInfo("Wii", 2, "kp"));
            list.Add(new Shared.TagInfo("Wii", 3, "bkrogh"));

            list.Add(new Shared.TagInfo("Xbox", 0, "tlarsen"));
            list.Add(new Shared.TagInfo("Xbox", 1, "rlund"));
            list.Add(new Shared.TagInfo("Xbox", 2, "kp"));
            list.Add(new Shared.TagInfo("Xbox", 3, "bkrogh"));

            list.Add(new Shared.TagInfo("Xbox", 0, "mholm"));
            list.Add(new Shared.TagInfo("Xbox", 1, "mholm"));
            list.Add(new Shared.TagInfo("Xbox", 2, "mholm"));
            list.Add(new Shared.TagInfo("Xbox", 3, "mholm"));

            return list;
        }
       
        [Test]
        public void ReferenceTest()
        {
            // A project and a literature entry must both exist before a reference can link them.
            catalogue.RegisterUser("mholm", "test", "Martin Holm", "Computer Science", "email");
            int pro;
            catalogue.CreateProject(new Shared.ProjectInfo(-1, DateTime.Now, DateTime.MinValue, "Object Oriented Programming", "Article Catalogue", "Datalogi 1", "", false), "mholm", out pro);
            int lit;
            catalogue.CreateLiterature(new Shared.LiteratureInfo(0, "mholm", "Real-Time Rendering", title, "Craig Larman", "A book about UML and DirectX, projects Martin Martin  Martin  Martin Martin", "The Internet", System.DateTime.Now, Shared.LiteratureType.Book), out lit);

            // Create and get created
            Shared.ReferenceInfo createRef = new Shared.ReferenceInfo(pro, lit, DateTime.Now, true, "status");
            // The ReferenceInfo is keyed by the project and literature pair, as GetReferenceInfo
            // below shows.
            catalogue.CreateReference(createRef);

            Shared.ReferenceInfo[] refList = catalogue.ListReferences(pro);

            Assert.AreEqual(refList.Length, 1, "ListReferences Test");
            // The listed reference must equal the one passed in, field by field.
            Assert.AreEqual(refList[0], createRef, "ListReferences Test");

            // Get spec ref
            Shared.ReferenceInfo getRef = catalogue.GetReferenceInfo(pro, lit);
            // A default ReferenceInfo is used as the not-found value, so inequality shows a real
            // match.
            Assert.AreNotEqual(getRef, new Shared.ReferenceInfo(), "GetReferenceInfo Test 1");
            Assert.AreEqual(getRef, createRef, "GetReferenceInfo Test 2");

            // Alter and evaluate
            catalogue.UpdateReference(new Shared.ReferenceInfo(createRef.project, createRef.literature, createRef.date, createRef.used, createRef.status + " askdj aæskdj aæsdlj aæsldk "));

            // Reread after the update, so the comparison below sees stored data, not the local
            // copy.
            createRef = catalogue.GetReferenceInfo( createRef.project, createRef.literature );
            Assert.AreNotEqual(createRef, getRef, "UpdateReference Test 1");
            // Copying the old status back makes the two values equal, which shows that status was
            // the only field changed.
            createRef.status = getRef.status;
            Assert.AreEqual(createRef, getRef, "UpdateReference Test 2");

            // A pair with no reference has no comments, and deleting referenced literature takes
            // the reference along, so the project still deletes.
            Assert.AreEqual(0, catalogue.GetComments(lit + 1, pro).Length, "GetComments Test");
            // Deletes the only literature the reference points to.
            catalogue.DeleteLiterature(lit);
            Assert.AreEqual(0, catalogue.ListReferences(pro).Length, "DeleteLiterature Test");
            // Success here relies on the reference having gone with the literature.
            Assert.AreEqual(Shared.Messages.OK, catalogue.DeleteProject(pro), "DeleteProject Test");
        }

        [Test]
        public void ReviewTest()
        {
            catalogue.RegisterUser("mholm", "test", "Martin Holm", "Computer Science", "email");
            int pro;
            catalogue.CreateProject(new Shared.ProjectInfo(-1, DateTime.Now, DateTime.MinValue, "Object Oriented Programming", "Article Catalogue", "Datalogi 1", "", false), "mholm", out pro);
            int lit;
            catalogue.CreateLiterature(new Shared.LiteratureInfo(0, "mholm", "Real-Time Rendering", title, "Craig Larman", "A book about UML and DirectX, projects Martin Martin  Martin  Martin Martin", "The Internet", System.DateTime.Now, Shared.LiteratureType.Book), out lit);

            // Create and get created
            Shared.ReviewInfo createRef = new Shared.ReviewInfo(pro, lit, DateTime.Now, true, "status", "mholm", "test", "test", 10);
            catalogue.CreateReview(createRef);

            Shared.ReviewInfo[] refList = catalogue.ListReviews(pro);

            Assert.AreEqual(refList.Length, 1, "ListReviews Test");
            Assert.AreEqual(refList[0], createRef, "ListReviews Test");

            // Get spec ref
            Shared.ReviewInfo getRef = catalogue.GetReviewInfo(pro, lit);
            // As with references, a default ReviewInfo is the not-found value.
            Assert.AreNotEqual(getRef, new Shared.ReviewInfo(), "GetReviewInfo Test 1");
            Assert.AreEqual(getRef, createRef, "GetReviewInfo Test 2");

            // Alter and evaluate
            catalogue.UpdateReview(new Shared.ReviewInfo(createRef.project, createRef.literature, createRef.date, createRef.used, createRef.status, createRef.person, createRef.title + " askdj aæskdj aæsdlj aæsldk ", createRef.text, createRef.rating));

            // Reread from the catalogue after UpdateReview, which only lengthened the title.
            createRef = catalogue.GetReviewInfo(createRef.project, createRef.literature);
            Assert.AreNotEqual(createRef, getRef, "UpdateReview Test 1");
            // Restoring the title makes the records equal again, so nothing else changed.
            createRef.title = getRef.title;
            Assert.AreEqual(createRef, getRef, "UpdateReview Test 2");
        }

        [Test]
        public void SuggestionTest()
        {
            catalogue.RegisterUser("mholm", "test", "Martin Holm", "Computer Science", "email");
            int pro;
            catalogue.CreateProject(new Shared.ProjectInfo(-1, DateTime.Now, DateTime.MinValue, "Object Oriented Programming", "Article Catalogue", "Datalogi 1", "", false), "mholm", out pro);
            int lit;
            catalogue.CreateLiterature(new Shared.LiteratureInfo(0, "mholm", "Real-Time Rendering", title, "Craig Larman", "A book about UML and DirectX, projects Martin Martin  Martin  Martin Martin", "The Internet", System.DateTime.Now, Shared.LiteratureType.Book), out lit);

            // Create and get created
            Shared.SuggestionInfo createRef = new Shared.SuggestionInfo(pro, lit, DateTime.Now, true, "status", "mholm", "reason");
            catalogue.CreateSuggestion(createRef);

            Shared.SuggestionInfo[] refList = catalogue.ListSuggestions(pro);

            Assert.AreEqual(refList.Length, 1, "ListReviews Test");
            Assert.AreEqual(refList[0], createRef, "ListReviews Test");

            // Get spec ref
            Shared.SuggestionInfo getRef = catalogue.GetSuggestionInfo(pro, lit);
            // A default SuggestionInfo is the not-found value here too.
            Assert.AreNotEqual(getRef, new Shared.SuggestionInfo(), "GetReviewInfo Test 1");
            Assert.AreEqual(getRef, createRef, "GetReviewInfo Test 2");

            // Alter and evaluate
            catalogue.UpdateSuggestion(new Shared.SuggestionInfo(createRef.project, createRef.literature, createRef.date, createRef.used, createRef.status + " askdj aæskdj aæsdlj aæsldk ", createRef.person, createRef.reason ));

            // Reread from the catalogue after UpdateSuggestion, which only lengthened the status.
            createRef = catalogue.GetSuggestionInfo(createRef.project, createRef.literature);
            Assert.AreNotEqual(createRef, getRef, "UpdateReview Test 1");
            // Putting the old status back restores equality, so status was the only field updated.
            createRef.status = getRef.status;
            Assert.AreEqual(createRef, getRef, "UpdateReview Test 2");

        }

        [Test]
        public void Search()
        {
            // Create projects
            catalogue.RegisterUser("mholm", "test", "Martin Holm", "Computer Science", "email");
            catalogue.RegisterUser("tlarsen", "test", "Tove Larsen", "Humanistisk Informatik", "email");
            catalogue.RegisterUser("bkrogh", "test", "Bo Krogh", "Angry Mob", "email");
            catalogue.RegisterUser("rlund", "test", "Rita Lund", "Hospis for Demente Kodere", "email");
            catalogue.RegisterUser("kp", "test", "Karl Something", "Usability Lab", "email");
            catalogue.RegisterUser("ebak", "test", "Erik Bak", "100-meter Skoven", "email");
            catalogue.RegisterUser("ohald", "test", "Ole Hald", "China Motherland", "email");

            // Holds the last created project's id after the five calls below.
            int id;

            // Add 5 projects
            catalogue.CreateProject(new Shared.ProjectInfo(-1, DateTime.Now, DateTime.MinValue, "Object Oriented Programming", "Article Catalogue", "Datalogi 1", "", false), "mholm", out id);
            catalogue.CreateProject(new Shared.ProjectInfo(-1, DateTime.Now, DateTime.MinValue, "System Design and Analysis", "Wallpaper Randomizer", "Datamatiker", "", false), "tlarsen", out id);
            catalogue.CreateProject(new Shared.ProjectInfo(-1, DateTime.Now, DateTime.MinValue, "DirectX of Evil Doom", "Computer Science", "Humanistisk Informatik 1", "", false), "mholm", out id);
            catalogue.CreateProject(new Shared.ProjectInfo(-1, DateTime.Now, DateTime.MinValue, "Bogholdnings System", "Ordering books using PropertyGrids", "Al-Queda", "", false), "bkrogh", out id);
            catalogue.CreateProject(new Shared.ProjectInfo(-1, DateTime.Now, DateTime.MinValue, "Ældgamle Ødelagte Spil", "Kalaha for people who dont know the rules", "Seniltropperne A33", "", false), "rlund", out id);

            // The fifth project is reread so its existing fields can be passed back unchanged.
            Shared.ProjectInfo info = catalogue.GetProjectInfo(id);
            // Only the synopsis and the final flag differ from the stored project; everything else
            // is copied from info.
            catalogue.UpdateProject(new Shared.ProjectInfo(info.id, info.startDate, info.endDate, info.subject, info.title, info.department, "A system that contains references between literature and projects", true));

            // Add Literature
            int id2;
            // One literature entry, so the ResultType.All searches also run over literature.
            catalogue.CreateLiterature(new Shared.LiteratureInfo(0, "mholm", "Real-Time Rendering", title, "Craig Larman", "A book about UML and DirectX, projects Martin Martin  Martin  Martin Martin", "The Internet", System.DateTime.Now, Shared.LiteratureType.Book), out id2);


            // Searches with ResultType.All; the results are printed for inspection before the
            // count is checked.
            List<Shared.SearchResult> list = catalogue.Search("Humanist", Shared.ResultType.All);
            foreach (Shared.SearchResult res in list)
                Console.WriteLine(res.Item.Title + " (" + res.Relevance + ") - " +res.Item.Title + ": " + res.Item.Description);
           
            // Expects exactly two matches for this partial word across all result types.
            Assert.AreEqual(list.Count, 2, "Humanist Test");

            list = catalogue.Search("Computer", Shared.ResultType.All);
            foreach (Shared.SearchResult res in list)
                Console.WriteLine(res.Item.Title + " (" + res.Relevance + ") - " + res.Item.Title + ": " + res.Item.Description);

            Assert.AreEqual(list.Count, 2, "Computer Test");

            Console.WriteLine();
            // A user's full name searched with ResultType.Project; that user created two of the
            // five projects, and two results are expected.
            list = catalogue.Search("Martin Holm", Shared.ResultType.Project);
            foreach (Shared.SearchResult res in list)
                Console.WriteLine(res.Item.Title + " (" + res.Relevance + ") - " + res.Item.Title + ": " + res.Item.Description);
            Assert.AreEqual(list.Count, 2, "Search Project using users Test");
        }
    }
}
