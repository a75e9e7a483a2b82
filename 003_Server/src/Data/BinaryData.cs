/*
 * Persists the server's DataContainer as a set of .bin files in one directory, each holding
 * BinaryFormatter records written back to back. SaveData flattens the object graph into Info
 * records that refer to each other by ID or username. LoadData reads the files in dependency order
 * (people, projects, literature, roles, references, comments, tags) and rebuilds the links by
 * dictionary lookups. Roles, references, comments and tags whose targets are missing are skipped,
 * so the rest still loads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using Shared;

namespace Server.Data
{
    public class BinaryData : IPersistentData
    {
        private string directory = "";

        /// <summary>
        /// Creates the directory if it is absent, so later File.Open calls do not fail on a missing
        /// folder.
        /// </summary>
        public BinaryData(string directory)
        {
            this.directory = directory;
            if(!Directory.Exists(directory)) Directory.CreateDirectory(directory);
        }

        /// <summary>
        /// The order of the sections matters because each one looks up objects built by earlier
        /// ones. People must load before literature and projects, and comments must load after
        /// references, because a reference comment attaches to a reference found in a project.
        /// </summary>
        public DataContainer LoadData()
        {
            BinaryFormatter bf = new BinaryFormatter();

            //Load people
            Dictionary<string, Person> people = new Dictionary<string, Person>();
            // OpenOrCreate turns a missing file into an empty one, and the loop then reads nothing
            // because Length is 0. Records are read one Deserialize call at a time until the
            // position reaches the end. A repeated username makes Dictionary.Add throw.
            using (FileStream stream = File.Open(Path.Combine(directory, "people.bin"), FileMode.OpenOrCreate))
                while(stream.Length != 0 && stream.Position < stream.Length)
                {
                    PersonInfo info = (PersonInfo)bf.Deserialize(stream);
                    people.Add(info.username, Person.FromInfo(info));
                }

            //Load projects
            Dictionary<int, Project> projects = new Dictionary<int, Project>();
            using (FileStream stream = File.Open(Path.Combine(directory, "projects.bin"), FileMode.OpenOrCreate))
                while (stream.Length != 0 && stream.Position < stream.Length)
                {
                    ProjectInfo info = (ProjectInfo)bf.Deserialize(stream);
                    projects.Add(info.id, Project.FromInfo(info));
                }

            //Load literature
            Dictionary<int, Literature> literature = new Dictionary<int, Literature>();
            using (FileStream stream = File.Open(Path.Combine(directory, "literature.bin"), FileMode.OpenOrCreate))
                while (stream.Length != 0 && stream.Position < stream.Length)
                {
                    LiteratureInfo info = (LiteratureInfo)bf.Deserialize(stream);
                    // The creator must already be in people; an unknown creator makes the indexer
                    // throw KeyNotFoundException and stops the whole load.
                    literature.Add(info.id, Literature.FromInfo(info, people[info.creator]));
                }

            //Load roles
            using (FileStream stream = File.Open(Path.Combine(directory, "roles.bin"), FileMode.OpenOrCreate))
                while (stream.Length != 0 && stream.Position < stream.Length)
                {
                    RoleInfo info = (RoleInfo)bf.Deserialize(stream);
                    // Roles naming an unknown project or user are dropped without error; AddPerson
                    // also merges repeated entries for the same user.
                    if(projects.ContainsKey(info.Project) && people.ContainsKey(info.UserName))
                        projects[info.Project].AddPerson(people[info.UserName], info.Type);
                }

            //Load references
            using (FileStream stream = File.Open(Path.Combine(directory, "references.bin"), FileMode.OpenOrCreate))
                while (stream.Length != 0 && stream.Position < stream.Length)
                {
                    // references.bin mixes three record types, so each is read as object and
                    // dispatched on its runtime type. Each rebuilt reference is added to both the
                    // literature's and the project's References list, so both hold the same
                    // object.
                    object o = bf.Deserialize(stream);
                    if(o is ReferenceInfo) {
                        ReferenceInfo info = (ReferenceInfo)o;
                        if (projects.ContainsKey(info.project) && literature.ContainsKey(info.literature))
                        {
                            Reference reference = new Reference(projects[info.project], literature[info.literature], info.date, info.used, info.status);
                            literature[info.literature].References.Add(reference);
                            projects[info.project].References.Add(reference);
                        }
                    }
                    if(o is SuggestionInfo) {
                        SuggestionInfo info = (SuggestionInfo)o;
                        if (projects.ContainsKey(info.project) && literature.ContainsKey(info.literature) && people.ContainsKey(info.person))
                        {
                            Suggestion suggestion = new Suggestion(projects[info.project], people[info.person], literature[info.literature], info.date, info.used, info.status, info.reason);
                            literature[info.literature].References.Add(suggestion);
                            projects[info.project].References.Add(suggestion);
                        }
                    }
                    if(o is ReviewInfo) {
                        ReviewInfo info = (ReviewInfo)o;
                        if (projects.ContainsKey(info.project) && literature.ContainsKey(info.literature) && people.ContainsKey(info.person))
                        {
                            Review review = new Review(projects[info.project], people[info.person], literature[info.literature], info.date, info.used, info.status, info.title, info.text, info.rating);
                            literature[info.literature].References.Add(review);
                            projects[info.project].References.Add(review);
                        }
                    }
                }

            //Load comments
            Dictionary<int, Comment> comments = new Dictionary<int, Comment>();
            using (FileStream stream = File.Open(Path.Combine(directory, "comments.bin"), FileMode.OpenOrCreate))
                while (stream.Length != 0 && stream.Position < stream.Length)
                {
                    CommentInfo info = (CommentInfo)bf.Deserialize(stream);
                    // Comments from unknown posters are skipped; the continue statements inside
                    // the switch move on to the next record of the while loop.
                    if (!people.ContainsKey(info.poster)) continue;
                    switch (info.type)
                    {
                        case CommentType.Reference:
                            // A reference comment stores the literature ID as its parent along
                            // with the project ID, and together they identify the reference. The
                            // comment attaches to the first reference in that project with
                            // matching literature and is dropped if none matches.
                            if (!projects.ContainsKey(info.project) || !literature.ContainsKey(info.parent)) continue;
                            foreach (Reference reference in projects[info.project].References)
                                if (reference.Literature.ID == info.parent) {
                                    Comment comment = new Comment(info.id, people[info.poster], info.title, info.text, info.type, info.date);
                                    reference.Comments.Add(comment);
                                    comments.Add(comment.ID, comment);
                                    break;
                                }
                            break;
                        case CommentType.Literature:
                            if (!literature.ContainsKey(info.parent)) continue;
                            Comment comment1 = new Comment(info.id, people[info.poster], info.title, info.text, info.type, info.date);
                            literature[info.parent].Comments.Add(comment1);
                            comments.Add(comment1.ID, comment1);
                            break;
                        case CommentType.Comment:
                            // A reply finds its parent only if the parent was read earlier in the
                            // file. SaveData writes each comment before its replies, so a thread
                            // rebuilds in one pass; orphans are skipped.
                            if (comments.ContainsKey(info.parent))
                            {
                                Comment comment2 = new Comment(info.id, people[info.poster], info.title, info.text, info.type, info.date);
                                comments[info.parent].Comments.Add(comment2);
                                comments.Add(comment2.ID, comment2);
                            }
                            break;
                    }
                }

            //Load tags
            DataTable tags = DataContainer.CreateEmptyTagTable();
            using (FileStream stream = File.Open(Path.Combine(directory, "tags.bin"), FileMode.OpenOrCreate))
                while (stream.Length != 0 && stream.Position < stream.Length)
                {
                    TagInfo info = (TagInfo)bf.Deserialize(stream);
                    // A tag's ID may name either a project or a literature item, so both tables
                    // are checked, and the tagging user must exist too.
                    if (projects.ContainsKey(info.ID) || literature.ContainsKey(info.ID))
                        if (people.ContainsKey(info.UserName))
                            tags.Rows.Add(info.Name, info.ID, info.UserName);
                }
            // Marks the loaded rows as Unchanged so they do not show up as pending additions in
            // the table's row state.
            tags.AcceptChanges();
            return new DataContainer(projects, literature, comments, people, tags);
        }

        /// <summary>
        /// Writes a reply and then, depth first, all of its replies, each as a Comment-type record
        /// pointing at its parent's ID with project -1. Writing parents first is what lets LoadData
        /// resolve parent IDs in a single pass.
        /// </summary>
        void SerializeComment(Comment c, Comment parent, BinaryFormatter bf, Stream stream)
        {
            bf.Serialize(stream, new CommentInfo(c.ID, parent.ID, -1, c.Poster.UserName, c.Title, c.Text, c.Date, CommentType.Comment));
            foreach (Comment comment in c.Comments)
                SerializeComment(comment, c, bf, stream);
        }

        /// <summary>
        /// FileMode.Create truncates every file, so each save replaces the whole store.
        /// comments.bin stays open across the project and literature sections because both kinds of
        /// comment go into it.
        /// </summary>
        public void SaveData(DataContainer data)
        {
            BinaryFormatter bf = new BinaryFormatter();
            using(FileStream comments = File.Open(Path.Combine(directory, "comments.bin"), FileMode.Create))
            {
                //Save projects, references, roles and their comments
                using (FileStream references = File.Open(Path.Combine(directory, "references.bin"), FileMode.Create))
                using (FileStream roles = File.Open(Path.Combine(directory, "roles.bin"), FileMode.Create))
                using (FileStream projects = File.Open(Path.Combine(directory, "projects.bin"), FileMode.Create))
                {
                    foreach (Project project in data.ProjectTable.Values)
                    {
                        bf.Serialize(projects, project.Info);
                        foreach (Role role in project.Roles) bf.Serialize(roles, role.Info);
                        foreach (Reference reference in project.References)
                        {
                            // Suggestion and Review are tested first and cast, so that their own
                            // Info record, with the person and extra fields, is written. LoadData
                            // tells the three kinds apart by the record type.
                            if (reference is Suggestion) bf.Serialize(references, ((Suggestion)reference).Info);
                            else if (reference is Review) bf.Serialize(references, ((Review)reference).Info);
                            else bf.Serialize(references, reference.Info);
                            foreach (Comment comment in reference.Comments)
                            {
                                // Top-level reference comments record the literature ID as the
                                // parent plus the project ID, the pair LoadData uses to find the
                                // owning reference.
                                bf.Serialize(comments, new CommentInfo(comment.ID, reference.Literature.ID, project.ID, comment.Poster.UserName, comment.Title, comment.Text, comment.Date, CommentType.Reference));
                                foreach(Comment thread in comment.Comments)
                                    SerializeComment(thread, comment, bf, comments);
                            }
                        }
                    }
                }

                //Save people
                using (FileStream stream = File.Open(Path.Combine(directory, "people.bin"), FileMode.Create))
                    foreach (Person person in data.PersonTable.Values)
                    {
                        PersonInfo info = person.Info;
                        // The stored record carries the password taken from Person.Password.
                        info.password = person.Password;
                        bf.Serialize(stream, info);
                    }

                //Save literature and comments
                using (FileStream literature = File.Open(Path.Combine(directory, "literature.bin"), FileMode.Create))
                    foreach (Literature lit in data.LiteratureTable.Values)
                    {
                        bf.Serialize(literature, lit.Info);
                        foreach (Comment comment in lit.Comments)
                        {
                            // Literature comments use project -1 because their parent ID, the
                            // literature ID, is enough to place them.
                            bf.Serialize(comments, new CommentInfo(comment.ID, lit.ID, -1, comment.Poster.UserName, comment.Title, comment.Text, comment.Date, CommentType.Literature));
                            foreach (Comment thread in comment.Comments)
                                SerializeComment(thread, comment, bf, comments);
                        }
                    }

                //Save tags
                using (FileStream tags = File.Open(Path.Combine(directory, "tags.bin"), FileMode.Create))
                    foreach (DataRow tag in data.Tags.Rows)
                        bf.Serialize(tags, new TagInfo((string)tag["Tag"], (int)tag["ID"], (string)tag["UserName"]));
            }
        }
    }
}
