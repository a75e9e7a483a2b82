/*
 * Runs Catalogue.Search against a Catalogue built over DummyData, with one test for each path
 * through the search by result type. SetUp runs before every test, so each test starts from a
 * fresh catalogue that holds one registered user. Tests that expect zero results check that a
 * query finds nothing of that type. The tests that expect hits first create a literature item, a
 * project or a review, then search for text taken from it.
 */
using System;
using System.Collections.Generic;
using Server.Data;
using NUnit.Framework;
using Shared;

namespace Server.Test
{
    [TestFixture]
    public class WhiteBoxTesting
    {
        /// <summary>
        /// Storage behind the catalogue; it is replaced in each SetUp so no test sees another
        /// test's data.
        /// </summary>
        IPersistentData pd;
        Catalogue catalogue;
        
        [SetUp]
        public void Init()
        {
            pd = new DummyData();
            catalogue = new Catalogue(pd);

            // The person searches in IndependentPathTest5 and IndependentPathTest6 match against
            // this user, and "username" is also the creator name passed to the created literature,
            // project and review.
            catalogue.RegisterUser("username", "123", "name", "department", "my email");
        }

        [Test]
        public void IndependentPathTest1()
        {
            List<SearchResult> srs = catalogue.Search("tv", ResultType.Literature);
            Assert.AreEqual(0, srs.Count, "Results count");
        }

        [Test]
        public void IndependentPathTest2()
        {
            List<SearchResult> srs = catalogue.Search("something", ResultType.Comment);
            Assert.AreEqual(0, srs.Count, "Results count");
        }

        [Test]
        public void IndependentPathTest3()
        {
            List<SearchResult> srs = catalogue.Search("something", ResultType.Literature);
            Assert.AreEqual(0, srs.Count, "Results count");
        }

        [Test]
        public void IndependentPathTest4()
        {
            int id;
            // The id of -1 is passed in as a placeholder, and the id the catalogue assigns comes
            // back in id; the return message is not checked.
            catalogue.CreateLiterature(new LiteratureInfo(-1, "username", "isbn", "title", "author", "testsummary", "source", DateTime.Now, LiteratureType.Book), out id);

            List<SearchResult> srs = catalogue.Search("title", ResultType.Literature);
            // One hit is expected, so the catalogue search must be able to find the title of the
            // item just created.
            Assert.AreEqual(1, srs.Count, "Results count");

            LiteratureInfo item = (LiteratureInfo)srs[0].Item;
            Assert.AreEqual("testsummary", item.summary, "Summary compare");
        }

        [Test]
        public void IndependentPathTest5()
        {
            List<SearchResult> srs = catalogue.Search("notme", ResultType.Person);
            Assert.AreEqual(0, srs.Count, "Results count");
        }

        [Test]
        public void IndependentPathTest6()
        {
            List<SearchResult> srs = catalogue.Search("name", ResultType.Person);
            // "name" occurs in both the name and the username of the one user, yet one result is
            // expected, so a person counts once however many fields match.
            Assert.AreEqual(1, srs.Count, "Results count 1");

            srs = catalogue.Search("username", ResultType.Person);
            Assert.AreEqual(1, srs.Count, "Results count 2");

            PersonInfo item = (PersonInfo)srs[0].Item;
            Assert.AreEqual("my email", item.email, "Email compare");
        }
           
        [Test]
        public void IndependentPathTest7()
        {
            List<SearchResult> srs = catalogue.Search("a project", ResultType.Project);
            Assert.AreEqual(0, srs.Count, "Results count");
        }

        [Test]
        public void IndependentPathTest8()
        {
            int id;
            // Registering "username" as creator exercises the project path with an existing
            // person.
            catalogue.CreateProject(new ProjectInfo(-1, DateTime.Now, DateTime.Now, "",
                "test title", "", "test synopsis", false), "username", out id);

            List<SearchResult> srs = catalogue.Search("test title", ResultType.Project);
            Assert.AreEqual(1, srs.Count, "Results count");
            Assert.IsTrue(srs[0].Item is ProjectInfo, "Type test");

            ProjectInfo item = (ProjectInfo)srs[0].Item;
            Assert.AreEqual("test synopsis", item.synopsis, "Synopsis compare");
        }

        [Test]
        public void IndependentPathTest9()
        {
            List<SearchResult> srs = catalogue.Search("a review", ResultType.Review);
            Assert.AreEqual(0, srs.Count, "Results count");
        }
        
        [Test]
        public void IndependentPathTest10()
        {
            int idL;
            catalogue.CreateLiterature(new LiteratureInfo(-1, "username", "isbn", "title", "author", "testsummary", "source", DateTime.Now, LiteratureType.Book), out idL);

            int idP;
            catalogue.CreateProject(new ProjectInfo(-1, DateTime.Now, DateTime.Now, "",
                "test title", "", "test synopsis", false), "username", out idP);

            // The review ties together the project and literature created above through idP and
            // idL; "test text" is its text field, and the search below finds it through that text.
            catalogue.CreateReview(new ReviewInfo(idP, idL, DateTime.Now, false, "", "username", "test title", "test text", 0));

            List<SearchResult> srs = catalogue.Search("test text", ResultType.Review);
            Assert.AreEqual(1, srs.Count, "Results count");
        }
        
    }
}
