using System.IO;
using System.Reflection;
using NUnit.Framework;

namespace Server.Test
{
    /// <summary>
    /// Tests to make sure the data storage system is working
    /// </summary>
    [TestFixture]
    public class BinaryDataTest
    {
        Data.IPersistentData database;

        [SetUp]
        public void Init()
        {
            // Init runs before each test, so every test gets a new BinaryData using a "test" file
            // beside the test assembly.
            database = new Data.BinaryData(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "test"));
        }

        [Test]
        public void TestDatabase()
        {
            // Shared checks let each IPersistentData implementation run the same test.
            PersistentDataTest.TestDatabase(database);
        }
    }
}
