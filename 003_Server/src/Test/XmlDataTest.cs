/*
 * Saves a hand-built DataContainer through XmlData, loads it back and checks that projects,
 * literature and the three kinds of reference compare equal through their Info objects. Because
 * references are attached only to project lists before saving, the test also expects loading to
 * rebuild each literature item's reference list.
 */
using System;
using Server.Data;
using NUnit.Framework;
using Shared;

namespace Server.Test
{
    /// <summary>
    /// This is a test class for XmlData and is intended
    /// to contain all XmlData Unit Tests
    /// </summary>
    [TestFixture]
    public class XmlDataTest
    {
        private IPersistentData database;

        /// <summary>
        /// Implements the init, which is called before each test
        /// </summary>
        [SetUp]
        public void Init()
        {
            database = new XmlData();
        }

        /// <summary>
        /// A test for completing the Test Database for XmlData
        /// </summary>
        public void TestDatabase()
        {
            PersistentDataTest.TestDatabase(database);
        }

        /// <summary>
        /// Projects and literature keep their IDs and dates, and each kind of reference comes back.
        /// </summary>
        [Test]
        public void ProjectsLiteratureAndReferencesReload()
        {
            DataContainer data = new DataContainer();
            Person ann = new Person("ann", "hash", "Ann", "CS", "ann@example.org");
            data.PersonTable.Add(ann.UserName, ann);
            DateTime date = new DateTime(2020, 5, 1, 10, 30, 0);
            Project[] projects = new Project[2];
            for (int i = 0; i < 2; i++)
            {
                // NextID reads the counter, and the constructor's Next then raises it past that
                // id. If NextID is 5, this project gets id 5, the counter becomes 6, and the next
                // object gets 6, so the five objects here have distinct ids.
                projects[i] = new Project(UniquelyIdentifiable.NextID, date, date.AddDays(i), "Subject " + i, "Project " + i, "CS", "Synopsis " + i, false);
                data.ProjectTable.Add(projects[i].ID, projects[i]);
            }
            Literature[] literature = new Literature[3];
            for (int i = 0; i < 3; i++)
            {
                // Each item gets date.AddYears(-i), so its date differs from the others and a
                // mixed-up reload would fail the Info comparison.
                literature[i] = new Literature(UniquelyIdentifiable.NextID, ann, "Title " + i, "Author " + i, "Summary " + i, "Source " + i, "ISBN " + i, date.AddYears(-i), LiteratureType.Book);
                data.LiteratureTable.Add(literature[i].ID, literature[i]);
            }
            Reference[] references = { new Reference(projects[0], literature[0], date, true, "read"),
                new Review(projects[0], ann, literature[1], date, false, "open", "Good", "Well written", 4),
                new Suggestion(projects[1], ann, literature[2], date, false, "new", "Covers the method") };
            // References are added only to their project's list, so project 0 holds the plain
            // Reference and the Review, and project 1 holds the Suggestion.
            foreach (Reference r in references)
                r.Project.References.Add(r);
            database.SaveData(data);

            DataContainer loaded = database.LoadData();

            foreach (Project p in projects)
                Assert.AreEqual(p.Info, loaded.ProjectTable[p.ID].Info);
            foreach (Literature l in literature)
                Assert.AreEqual(l.Info, loaded.LiteratureTable[l.ID].Info);
            // The count and the indexes 0 and 1 below rely on the loader keeping the saved order
            // of a project's references.
            Assert.AreEqual(2, loaded.ProjectTable[projects[0].ID].References.Count);
            Assert.AreEqual(references[0].Info, loaded.ProjectTable[projects[0].ID].References[0].Info);
            Assert.AreEqual(((Review)references[1]).Info, ((Review)loaded.ProjectTable[projects[0].ID].References[1]).Info);
            // The Suggestion is read from the literature's list, not the project's.
            Assert.AreEqual(((Suggestion)references[2]).Info, ((Suggestion)loaded.LiteratureTable[literature[2].ID].References[0]).Info);
        }
    }
}
