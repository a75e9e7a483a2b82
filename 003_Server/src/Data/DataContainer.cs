/*
 * Bundles the server's in-memory data: dictionaries of projects, literature and comments keyed by
 * ID, people keyed by username, and a DataTable of tags. BinaryData builds one on load and reads
 * one on save.
 */
using System.Collections.Generic;
using System.Data;

namespace Server.Data
{
    public class DataContainer
    {
        private Dictionary<int, Project> projectTable;
        private Dictionary<int, Literature> literatureTable;
        private Dictionary<int, Comment> commentTable;
        private Dictionary<string, Person> personTable;
        private DataTable tags = new DataTable();

        public DataContainer()
        {
            this.projectTable = new Dictionary<int, Project>();
            this.literatureTable = new Dictionary<int, Literature>();
            this.personTable = new Dictionary<string, Person>();
            this.commentTable = new Dictionary<int, Comment>();
            tags = CreateEmptyTagTable();
        }

        /// <summary>
        /// Stores the given dictionaries and table as they are, so the container and the caller
        /// share the same instances.
        /// </summary>
        public DataContainer(Dictionary<int, Project> projectTable, Dictionary<int, Literature> literatureTable, Dictionary<int, Comment> commentTable, Dictionary<string, Person> personTable, DataTable tags)
        {
            this.projectTable = projectTable;
            this.literatureTable = literatureTable;
            this.personTable = personTable;
            this.commentTable = commentTable;
            this.tags = tags;
        }

        /// <summary>
        /// Builds the tag table schema, one row per tag name, target ID and username. The primary
        /// key spans all three columns, so a user can put the same tag on the same ID only once,
        /// and adding a duplicate row throws ConstraintException.
        /// </summary>
        public static DataTable CreateEmptyTagTable()
        {
            DataTable tags = new DataTable();
            tags.Columns.Add("Tag", typeof(string));
            tags.Columns.Add("ID", typeof(int));
            tags.Columns.Add("UserName", typeof(string));
            tags.PrimaryKey = new[] { tags.Columns[0], tags.Columns[1], tags.Columns[2] };
            return tags;
        }

        public Dictionary<int, Project> ProjectTable
        {
            get { return projectTable; }
        }

        public Dictionary<int, Literature> LiteratureTable
        {
            get { return literatureTable; }
        }

        public Dictionary<int, Comment> CommentTable
        {
            get { return commentTable; }
        }

        public Dictionary<string, Person> PersonTable
        {
            get { return personTable; }
        }
        
        public DataTable Tags
        {
            get { return tags; }
        }
        
    }
}
