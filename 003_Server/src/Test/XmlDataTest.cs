using Server.Data;
using NUnit.Framework;
using Shared;

namespace Server.Test
{
    /// <summary>
    /// This is a test class for XmlData and is intended
    /// to contain all XmlData Unit Tests
    /// </summary>
    public class XmlDataTest
    {
        private IPersistentData database;

        /// <summary>
        /// Implements the init, which is called before each test
        /// </summary>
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
    }
}
