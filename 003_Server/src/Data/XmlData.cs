/*
 * Stores the server's data as XML files in the folder of the running assembly, with one file each
 * for persons, literature, projects, tags, roles and references. LoadData reads the files with
 * forward-only readers in a fixed order, because literature needs the persons and the tag, role
 * and reference passes look records up in the container built just before them. SaveData rewrites
 * the files from a container, using shared indented writer settings. Records refer to each other
 * by key: user names for persons and integer IDs for projects and literature. When a file is
 * absent its loader returns an empty result or adds nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Shared;
using System.Xml;

namespace Server.Data
{
    public class XmlData : IPersistentData
    {
        /// <summary>
        /// Indents output with four spaces. The constructor builds these settings once and every
        /// XmlWriter.Create call in the Save methods receives them.
        /// </summary>
        private XmlWriterSettings writerSettings;
        /// <summary>
        /// LoadData builds this container, and LoadTags, LoadRoles and LoadReferences read and fill
        /// it, so it must be assigned before they run. The Save methods use their own parameter of
        /// the same name instead.
        /// </summary>
        private DataContainer data;
        /// <summary>
        /// Reads no file and returns an empty dictionary, so a loaded container always starts with
        /// no comments.
        /// </summary>
        private Dictionary<int, Comment> LoadComments()
        {
            Dictionary<int, Comment> data = new Dictionary<int, Comment>();
            return data;
        }
        public XmlData()
        {
            writerSettings = new XmlWriterSettings();
            writerSettings.Indent = true;
            writerSettings.IndentChars = ("    ");
        }

        public DataContainer LoadData()
        {
            // Persons load first because LoadLiterature resolves each entry's Creator by user name
            // in this dictionary.
            Dictionary<string, Person> persons = LoadPersons();
            // Assigning the field here lets the passes below reach the person, project and
            // literature tables. The tag table starts empty and LoadTags adds its rows.
            data = (new DataContainer(LoadProjects(), LoadLiterature(persons), LoadComments(), persons, DataContainer.CreateEmptyTagTable()));
            // These passes run only after the field is set, because each one looks records up
            // through it.
            LoadTags();
            LoadRoles();
            LoadReferences();
            return data;
        }
       
        /// <summary>
        /// Overwrites each file from the given container. SaveProjects also writes References.XML
        /// and Roles.XML. Comments are not written.
        /// </summary>
        public void SaveData(DataContainer data)
        {
            SaveProjects(data);
            SaveLiterature(data);
            SavePersons(data);
            SaveTags(data);
           
        }

       

        /// <summary>
        /// Streams Projects.XML one node at a time and keeps one project under construction. That
        /// project is added to the result when the next Project element starts or the input ends.
        /// </summary>
        private Dictionary<int, Project> LoadProjects()
        {
            Dictionary<int, Project> projects = new Dictionary<int, Project>();
            // Every file here uses the same path rule: the directory of the executing assembly
            // plus a fixed file name.
            string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + System.IO.Path.DirectorySeparatorChar + "Projects.XML";

            if (!System.IO.File.Exists(path))
            {
                return projects;
            }
            using (XmlTextReader reader = new System.Xml.XmlTextReader(path))
            {
                
                // These are defaults for the Project constructor. Only ID is ever updated from the
                // file and the other fields are set on the project object, so each new project
                // starts with empty strings and the time the load began.
                int ID = 0;
                DateTime StartDate = DateTime.Now;
                string Title = "";
                string Subject = "";
                string Synopsis = "";
                Project currentProject = null;
                while (reader.Read())
                {
                    // MoveToContent skips whitespace, comments and declarations, so the checks
                    // below see elements and text.
                    reader.MoveToContent();

                    // A Project start tag stores the previous project and starts a placeholder
                    // that still carries the last ID read.
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Project")
                    {
                        if (currentProject != null) projects.Add(currentProject.ID, currentProject);
                        currentProject = new Project(ID, StartDate, DateTime.MinValue, Subject, Title, Synopsis, "", false);
                    }

                    // SaveProjects writes ID first, so this replacement discards the placeholder
                    // before any other field is set. Example: the second project's placeholder has
                    // ID 1 from the first; reading <ID>2</ID> swaps in a fresh project with ID 2.
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "ID")
                    {
                        // These two steps move from the start tag to its text node, whose Value
                        // holds the content. The same pair comes before every value read in the
                        // loaders below.
                        reader.Read();
                        reader.MoveToContent();
                        ID = Convert.ToInt32(reader.Value);
                        currentProject = new Project(ID, StartDate, DateTime.MinValue, Subject, Title, Synopsis, "", false);
                    }

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "StartDate")
                    {
                        reader.Read();
                        reader.MoveToContent();
                        // Dates are stored as Windows file times, written by ToFileTime in
                        // SaveProjects. FromFileTime returns them as local time.
                        currentProject.StartDate = DateTime.FromFileTime(Convert.ToInt64(reader.Value));
                    }

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Title")
                    {
                        reader.Read();
                        reader.MoveToContent();
                        currentProject.Title = reader.Value;
                    }

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Subject")
                    {
                        reader.Read();
                        reader.MoveToContent();
                        currentProject.Subject = reader.Value;
                    }

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Synopsis")
                    {
                        reader.Read();
                        reader.MoveToContent();
                        currentProject.Synopsis = reader.Value;
                    }

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "EndDate")
                    {
                        reader.Read();
                        reader.MoveToContent();
                        currentProject.EndDate = DateTime.FromFileTime(Convert.ToInt64(reader.Value));
                    }

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Department")
                    {
                        reader.Read();
                        reader.MoveToContent();
                        currentProject.Department = reader.Value;
                    }

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Submitted")
                    {
                        reader.Read();
                        reader.MoveToContent();
                        // Convert.ToBoolean accepts the "True" or "False" text that bool.ToString
                        // writes.
                        currentProject.IsSubmitted = Convert.ToBoolean(reader.Value);
                    }
                }
                // Adds the last project, which no following Project element would store. Two
                // projects with the same ID make Dictionary.Add throw.
                if (currentProject != null) projects.Add(currentProject.ID, currentProject);
            }

            return projects;
        }
        /// <summary>
        /// Reads Literature.XML with the same streaming pattern as LoadProjects and resolves each
        /// creator against the persons loaded first.
        /// </summary>
        private Dictionary<int, Literature> LoadLiterature(Dictionary<string, Person> persons)
        {
           Dictionary<int, Literature> data = new Dictionary<int, Literature>();
            string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + System.IO.Path.DirectorySeparatorChar + "Literature.XML";

            if (!System.IO.File.Exists(path))
            {
                return data;
            }
            using (XmlTextReader reader = new System.Xml.XmlTextReader(path))
            {
                int id = 0;
                string ISBN= "";
                string title = "";
                string author = "";
                string summary = "";
                Shared.LiteratureType type = default(Shared.LiteratureType);
                DateTime eDate = DateTime.Now;
                Literature currentLiterature = null;
                while (reader.Read())
                {
                    reader.MoveToContent();

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Literature")
                    {
                        // A new Literature start tag stores the entry built so far. Duplicate IDs
                        // make Dictionary.Add throw.
                        if (currentLiterature != null) data.Add(currentLiterature.ID, currentLiterature);
                        currentLiterature = new Literature(id, null, ISBN, title, author, summary, "",eDate, type);
                    }

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "ID")
                    {
                        reader.Read();
                        reader.MoveToContent();
                        id = Convert.ToInt32(reader.Value);
                        // As in LoadProjects, the ID element replaces the placeholder with a fresh
                        // entry that carries only the new ID and the initial defaults, with an
                        // empty Source and a null creator.
                        currentLiterature = new Literature(id, null, ISBN, title, author, summary, "",eDate, type);
                    }

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "ISBN")
                    {
                        reader.Read();
                        reader.MoveToContent();
                        currentLiterature.ISBN= reader.Value;
                    }

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Title")
                    {
                        reader.Read();
                        reader.MoveToContent();
                        currentLiterature.Title = reader.Value;
                    }

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Author")
                    {
                        reader.Read();
                        reader.MoveToContent();
                        currentLiterature.Author = reader.Value;
                    }

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Summary")
                    {
                        reader.Read();
                        reader.MoveToContent();
                        currentLiterature.Summary = reader.Value;
                    }

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Source")
                    {
                        reader.Read();
                        reader.MoveToContent();
                        currentLiterature.Source = reader.Value;
                    }

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Date")
                    {
                        reader.Read();
                        reader.MoveToContent();
                        // The date is a file time, matching ToFileTime in SaveLiterature.
                        currentLiterature.Date= DateTime.FromFileTime(Convert.ToInt64(reader.Value));
                    }

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Creator")
                    {
                        reader.Read();
                        reader.MoveToContent();
                        // Looks up the saved user name. A creator missing from Persons.XML makes
                        // the dictionary indexer throw KeyNotFoundException.
                        currentLiterature.Creator= (persons[reader.Value]);
                    }

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Type")
                    {
                        reader.Read();
                        reader.MoveToContent();
                        // Parses the enum name written by Type.ToString in SaveLiterature. An
                        // unknown name makes Enum.Parse throw.
                        currentLiterature.Type = (LiteratureType)Enum.Parse(typeof(LiteratureType), reader.Value.ToString());
                    }
                }
                // Adds the final entry, since no later start tag stores it.
                if (currentLiterature != null) data.Add(currentLiterature.ID, currentLiterature);
            }

            return data;
        }

        /// <summary>
        /// Reads Persons.XML into a table keyed by user name, the key every other file uses to
        /// refer to a person.
        /// </summary>
        private Dictionary<string, Person> LoadPersons()
            {
           Dictionary<string, Person> data = new Dictionary<string, Person>();
            string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + System.IO.Path.DirectorySeparatorChar + "Persons.XML";

            if (!System.IO.File.Exists(path))
            {
                return data;
            }
            using (XmlTextReader reader = new System.Xml.XmlTextReader(path))
            {
                Person currentPerson = null;
                while (reader.Read())
                {
                    reader.MoveToContent();

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Person")
                    {
                        // Adds the previous person only now, because its key is known only after
                        // its UserName child has been read.
                        if (currentPerson != null) data.Add(currentPerson.UserName, currentPerson);
                        // Starts a blank person whose fields are filled by whichever child
                        // elements follow, in any order.
                        currentPerson = new Person("", "", "", "", "");
                    }

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "UserName")
                    {
                        reader.Read();
                        reader.MoveToContent();
                        currentPerson.UserName = reader.Value;
                    }

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Moderator")
                    {
                        reader.Read();
                        reader.MoveToContent();
                        currentPerson.Moderator = Convert.ToBoolean(reader.Value);
                    }

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Password")
                    {
                        reader.Read();
                        reader.MoveToContent();
                        currentPerson.Password = reader.Value;
                    }

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Name")
                    {
                        reader.Read();
                        reader.MoveToContent();
                        currentPerson.Name = reader.Value;
                    }

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Department")
                    {
                        reader.Read();
                        reader.MoveToContent();
                        currentPerson.Department = reader.Value;
                    }
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Email")
                    {
                        reader.Read();
                        reader.MoveToContent();
                        currentPerson.Email = reader.Value;
                    }
                }
                // Adds the last person. Two persons with the same user name, including two left
                // with an empty one, make Dictionary.Add throw.
                if (currentPerson != null) data.Add(currentPerson.UserName, currentPerson);
            }

            return data;
        }
         /// <summary>
         /// Rebuilds project membership from Roles.XML by calling AddPerson on the project for each
         /// Role element. Persons and projects are looked up in the tables already loaded into the
         /// container.
         /// </summary>
         private void LoadRoles()
        {
            string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + System.IO.Path.DirectorySeparatorChar + "Roles.XML";

            if (!System.IO.File.Exists(path))
            {
                return;
            }
            using (XmlTextReader reader = new System.Xml.XmlTextReader(path))
            {
                Person person = null;
                Project prj = null;
                Shared.RoleType type = default(Shared.RoleType);
                // Becomes true at the first Role element. A role's values are known only after its
                // children are read, so each Role start tag commits the previous role and the
                // check after the loop commits the last one. Example: for two roles, the second
                // start tag adds role one and the final check adds role two; with no Role elements
                // nothing is added.
                bool b=false;
                while (reader.Read())
                {
                    reader.MoveToContent();

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Role")
                    {
                        if (b) prj.AddPerson(person, type);
                        b = true;
                    }
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Person")
                    {
                        reader.Read();
                        reader.MoveToContent();
                        // Values persist between roles, so a role that lacks a child element
                        // reuses the previous role's value.
                        person = this.data.PersonTable[Convert.ToString(reader.Value)];
                    }

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Type")
                    {
                        reader.Read();
                        reader.MoveToContent();
                        // Parses the enum name that SaveProjects wrote with Type.ToString.
                        type = (RoleType)Enum.Parse(typeof(RoleType), reader.Value.ToString());
                    }
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Project")
                    {
                        reader.Read();
                        reader.MoveToContent();
                        // The integer ID selects the project from the loaded table; an ID not in
                        // the table makes the indexer throw.
                        prj = this.data.ProjectTable[Convert.ToInt32(reader.Value)];
                    }
                }
                if (b) prj.AddPerson(person, type); 
            }

             
        }
        /// <summary>
        /// Refills the container's tag table from Tags.XML. Each Tag element sets the current tag
        /// name, and each ID element after it adds one row.
        /// </summary>
        private void LoadTags()
        {
            

            string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + System.IO.Path.DirectorySeparatorChar + "Tags.XML";

            if (!System.IO.File.Exists(path))
            {
                return;
            }
            using (XmlTextReader reader = new System.Xml.XmlTextReader(path))
            {
                string LiteratureType=null;
                string person = null;
                int literatureID = -1;

                while (reader.Read())
                {
                    reader.MoveToContent();

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Tag")
                    {
                        // The name stays current for every following ID element until the next Tag
                        // element.
                        LiteratureType = reader.GetAttribute("name");
                    }
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "ID")
                    {
                        // The user name is read from the attribute before ReadString moves the
                        // reader into the element's content.
                        person = reader.GetAttribute("UserName");
                        // ReadString returns the element text. Converting it to int and back turns
                        // it into plain integer text before it goes into the row.
                        literatureID = Convert.ToInt32(reader.ReadString());
                        // Values are added by position: tag name, literature ID as text, then user
                        // name.
                        data.Tags.Rows.Add(LiteratureType, literatureID.ToString(), person);
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds the Reference, Review and Suggestion objects from References.XML. Each one is
        /// linked into both its project's and its literature's References lists.
        /// </summary>
        private void LoadReferences()
        {
            string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + System.IO.Path.DirectorySeparatorChar + "References.XML";

            if (!System.IO.File.Exists(path))
            {
                return;
            }
            using (XmlTextReader reader = new System.Xml.XmlTextReader(path))
            {
                Person person = null;
                Project prj = null;
                Literature lit = null;
                // Values carry over from one reference to the next, so a later reference that
                // lacks an element keeps the earlier value. A plain Reference uses none of the
                // person, title, text, rating or reason values.
                DateTime date = DateTime.Now;
                bool used = false;
                string status = "", title = "", text = "", reason = "";
                int rating = 0;
                while (reader.Read())
                {
                    reader.MoveToContent();

                    // SaveProjects names each element after the reference's class and writes its
                    // fields inside it, so the reference is built when the element closes.
                    if (reader.NodeType == XmlNodeType.EndElement && (reader.Name == "Reference" || reader.Name == "Review" || reader.Name == "Suggestion"))
                    {
                        Reference r;
                        if (reader.Name == "Review")
                            r = new Review(prj, person, lit, date, used, status, title, text, rating);
                        else if (reader.Name == "Suggestion")
                            r = new Suggestion(prj, person, lit, date, used, status, reason);
                        else
                            r = new Reference(prj, lit, date, used, status);
                        // Both lists receive the same object, so the project and the literature
                        // share each reference.
                        prj.References.Add(r);
                        lit.References.Add(r);
                    }
                    // Only start tags carry field values, and the end-tag check above has to run
                    // before this skip.
                    if (reader.NodeType != XmlNodeType.Element)
                        continue;
                    if (reader.Name == "Project")
                        prj = this.data.ProjectTable[Convert.ToInt32(reader.ReadString())];
                    if (reader.Name == "Literature")
                        lit = this.data.LiteratureTable[Convert.ToInt32(reader.ReadString())];
                    // Dates in this file are written with DateTime.ToString and read back with
                    // DateTime.Parse, both in the current culture, unlike the file-time numbers in
                    // the other files.
                    if (reader.Name == "Date")
                        date = DateTime.Parse(reader.ReadString());
                    if (reader.Name == "Used")
                        used = Convert.ToBoolean(reader.ReadString());
                    if (reader.Name == "Status")
                        status = reader.ReadString();
                    if (reader.Name == "Title")
                        title = reader.ReadString();
                    if (reader.Name == "Text")
                        text = reader.ReadString();
                    if (reader.Name == "Rating")
                        rating = Convert.ToInt32(reader.ReadString());
                    // A Review stores its person as Member and a Suggestion stores it as
                    // Supervisor; both resolve into the same variable by user name.
                    if (reader.Name == "Member" || reader.Name == "Supervisor")
                        person = this.data.PersonTable[reader.ReadString()];
                    if (reader.Name == "Reason")
                        reason = reader.ReadString();
                }
            }
        }
        /// <summary>
        /// Writes Tags.XML with the table's rows grouped by tag, so each Tag element holds its name
        /// once for all of its IDs.
        /// </summary>
        private void SaveTags(DataContainer data)
        {
            using (XmlWriter writer = XmlWriter.Create(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + System.IO.Path.DirectorySeparatorChar + "Tags.XML", writerSettings))
            {


                writer.WriteStartElement("Tags");
                string tag = null;
                // The empty filter selects every row, and sorting on Tag puts equal tags next to
                // each other, which the grouping below relies on.
                DataRow[] tags = data.Tags.Select("", "Tag");
                for (int i = 0; i < tags.Length; i++)
                {
                    // A change of tag value closes the open Tag element, if any, and opens one for
                    // the new name. Example: rows (a,1),(a,2),(b,3) give Tag a with IDs 1 and 2,
                    // then Tag b with ID 3.
                    if (tag != tags[i]["Tag"].ToString())
                    {
                        if (tag != null) writer.WriteEndElement();

                        writer.WriteStartElement("Tag");
                        writer.WriteAttributeString("name", tags[i]["Tag"].ToString());
                        
                        tag = tags[i]["Tag"].ToString();
                    }
                    writer.WriteStartElement("ID");
                    // The user name goes in an attribute and the literature ID is the element
                    // text, the layout LoadTags reads.
                    writer.WriteAttributeString("UserName", tags[i]["UserName"].ToString());
                    writer.WriteValue(tags[i]["ID"].ToString());

                    writer.WriteEndElement();
                }
                // Closes the last group. With no rows no Tag element was opened, and only the
                // empty root is written.
                if (tag != null) writer.WriteEndElement();
                writer.Flush();
            }
        }
        /// <summary>
        /// Writes Projects.XML, References.XML and Roles.XML in one pass over the projects. The
        /// project writer is nested inside the references writer so both files fill in the same
        /// loop. Roles are collected during the loop and written after Projects.XML is closed.
        /// </summary>
        private void SaveProjects(DataContainer data)
        {
           List<Project> l = new List<Project>();
            List<Role> lR = new List<Role>();
            foreach (Project p in data.ProjectTable.Values)
            {
                l.Add(p);
            }
            using (XmlWriter writerS = XmlWriter.Create(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + System.IO.Path.DirectorySeparatorChar + "References.XML", writerSettings))
            {
                using (XmlWriter writer = XmlWriter.Create(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + System.IO.Path.DirectorySeparatorChar + "Projects.XML", writerSettings))
                {
                    writerS.WriteStartElement("References");

                    writer.WriteStartElement("Projects");


                    for (int i = 0; i < l.Count; i++)
                    {
                        writer.WriteStartElement("Project");

                        writer.WriteElementString("ID", l[i].ID.ToString());
                        // Start and end dates are saved as file times, which LoadProjects turns
                        // back with FromFileTime.
                        writer.WriteElementString("StartDate", l[i].StartDate.ToFileTime().ToString());
                        writer.WriteElementString("Title", l[i].Title);
                        writer.WriteElementString("Department", l[i].Department);
                        writer.WriteElementString("Subject", l[i].Subject);
                        writer.WriteElementString("Synopsis", l[i].Synopsis);
                        writer.WriteElementString("EndDate", l[i].EndDate.ToFileTime().ToString());
                        writer.WriteElementString("Submitted", l[i].IsSubmitted.ToString());

                        writer.WriteEndElement();

                        // Roles are gathered here because Roles.XML is only opened after this loop
                        // ends.
                        lR.AddRange(l[i].Roles);
                        foreach (Reference re in l[i].References)
                        {
                            // The element is named after the runtime class, which is how
                            // LoadReferences tells Reference, Review and Suggestion apart when the
                            // element closes.
                            writerS.WriteStartElement(re.GetType().Name);
                            // Project and literature are saved by ID and looked up in the loaded
                            // tables on load, so both have to be present in the saved data.
                            writerS.WriteElementString("Project", l[i].ID.ToString());
                                    writerS.WriteElementString("Literature",re.Literature.ID.ToString());
                                    writerS.WriteElementString("Date", re.Date.ToString());
                                    writerS.WriteElementString("Used", re.Used.ToString());
                                    writerS.WriteElementString("Status", re.Status);

                                    // Only Review and Suggestion instances get extra fields; a
                                    // plain Reference ends after Status.
                                    if (re as Review != null)
                                    {
                                        Review r = (Review)re;
                                        writerS.WriteElementString("Title", r.Title);
                                        writerS.WriteElementString("Text", r.Text);
                                        writerS.WriteElementString("Rating", r.Rating.ToString());
                                        writerS.WriteElementString("Member", r.Person.UserName);
                                        writerS.WriteElementString("Title", r.Title);
                                    }
                                    if (re as Suggestion != null)
                                    {
                                        Suggestion r = (Suggestion)re;
       
                                        writerS.WriteElementString("Supervisor", r.Person.UserName);
                                        writerS.WriteElementString("Reason", r.Reason);
                                    }

                                    writerS.WriteEndElement();
                        }
                    }
                    // Both roots are closed and flushed before their using blocks dispose the
                    // writers.
                    writerS.WriteEndElement();
                    writerS.Flush();
                    writer.WriteEndElement();
                    writer.Flush();
                }
                // Writes Roles.XML after Projects.XML has closed but while References.XML is still
                // open. Each role saves its project ID, its person's user name and its type name,
                // which LoadRoles resolves back.
                using (XmlWriter writer = XmlWriter.Create(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + System.IO.Path.DirectorySeparatorChar + "Roles.XML", writerSettings))
                {
                    writer.WriteStartElement("Roles");

                    for (int i = 0; i < lR.Count; i++)
                    {
                        writer.WriteStartElement("Role");
                        writer.WriteElementString("Project", lR[i].Project.ID.ToString());
                        writer.WriteElementString("Person", lR[i].Person.UserName);
                        writer.WriteElementString("Type", lR[i].Type.ToString());

                        writer.WriteEndElement();

                    }
                    writer.WriteEndElement();
                    writer.Flush();

                }

            }

        }
        /// <summary>
        /// Writes Literature.XML with the fields that LoadLiterature matches by element name.
        /// </summary>
        private void SaveLiterature(DataContainer data)
        {
            List<Literature> l = new List<Literature>();
            foreach (Literature p in data.LiteratureTable.Values)
            {
                l.Add(p);
            }
            using (XmlWriter writer = XmlWriter.Create(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + System.IO.Path.DirectorySeparatorChar + "Literature.XML", writerSettings))
            {

                writer.WriteStartElement("LiteratureEntries");

                for (int i = 0; i < l.Count; i++)
                {
                    writer.WriteStartElement("Literature");

                    writer.WriteElementString("ID", l[i].ID.ToString());
                    writer.WriteElementString("ISBN", l[i].ISBN);
                    writer.WriteElementString("Title", l[i].Title);
                    writer.WriteElementString("Author", l[i].Author);
                    writer.WriteElementString("Summary", l[i].Summary);
                    writer.WriteElementString("Source", l[i].Source);
                    // Saves the date as a file time, matching FromFileTime in LoadLiterature.
                    writer.WriteElementString("Date", l[i].Date.ToFileTime().ToString());
                    writer.WriteElementString("Type", l[i].Type.ToString());
                    // The creator is saved only by user name and is resolved against Persons.XML
                    // on load.
                    writer.WriteElementString("Creator", l[i].Creator.UserName.ToString());
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.Flush();
            }
        }
        /// <summary>
        /// Writes Persons.XML. Child order inside each Person does not matter, because LoadPersons
        /// matches elements by name.
        /// </summary>
        private void SavePersons(DataContainer data)
        {
            List<Person> l = new List<Person>();
            foreach(Person p in data.PersonTable.Values){
                l.Add(p);
            }
            using (XmlWriter writer = XmlWriter.Create(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + System.IO.Path.DirectorySeparatorChar + "Persons.XML", writerSettings))
            {

                writer.WriteStartElement("Persons");

                for(int i =0;i<l.Count;i++){
                    writer.WriteStartElement("Person");

                    // UserName is the dictionary key on load and the link used by the literature,
                    // tag, role and reference files.
                    writer.WriteElementString("UserName", l[i].UserName);
                    writer.WriteElementString("Password", l[i].Password);
                    writer.WriteElementString("Moderator", l[i].Moderator.ToString());
                    writer.WriteElementString("Name", l[i].Name);
                    writer.WriteElementString("Email", l[i].Email);
                    writer.WriteElementString("Department", l[i].Department);

                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.Flush();
            }
        }
    }
}
