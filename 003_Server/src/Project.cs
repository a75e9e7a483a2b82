/*
 * Represents a project with its dates, descriptive text, submission flag, member roles and
 * literature references. AddPerson keeps roles unique per username. Info and FromInfo convert the
 * scalar fields to and from a ProjectInfo record. Roles and references are not part of that record
 * and are attached separately, as BinaryData.LoadData does.
 */
using System;
using System.Collections.Generic;
using Shared;

namespace Server
{
    public class Project : UniquelyIdentifiable
    {
        private DateTime startDate;
        private DateTime endDate;
        private string subject;
        private string title;
        private string department;
        private string synopsis;
        private List<Role> roles;
        private List<Reference> references;
        private bool submitted;

        public Project(int id, DateTime start, DateTime endDate, string subject, string title, string department, string synopsis, bool submitted)
            : base(id)
        {
            this.startDate = start;
            this.subject = subject;
            this.title = title;
            this.department = department;
            this.endDate = endDate;
            this.synopsis = synopsis;
            this.submitted = submitted;
            this.roles = new List<Role>();
            this.references = new List<Reference>();
        }

        public bool IsSubmitted
        {
            get { return submitted; }
            set { submitted = value; }
        }

        public List<Reference> References
        {
            get { return references; }
        }

        public List<Role> Roles
        {
            get { return roles; }
        }

        public string Synopsis
        {
            get { return synopsis; }
            set { synopsis = value; }
        }

        public string Department
        {
            get { return department; }
            set { department = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }

        public DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        public DateTime StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        /// <summary>
        /// A linear search that returns the first role whose person has the given username, or null
        /// when none does.
        /// </summary>
        public Role GetPerson(string username)
        {
            foreach (Role p in roles)
                if (p.Person.UserName == username) return p;
            return null;
        }

        /// <summary>
        /// Adds a new role when the user has none; otherwise it changes the existing role's type,
        /// except that a Creator role is never changed. For example, AddPerson(p, Creator) followed
        /// by a second AddPerson for p with another RoleType leaves p as Creator.
        /// </summary>
        public void AddPerson(Person person, RoleType role)
        {
            Role r = GetPerson(person.UserName);
            if (r == null) roles.Add(new Role(person, role, this));
            else if(r.Type != RoleType.Creator)
                r.Type = role;
        }

        public ProjectInfo Info
        {
            // Builds a fresh snapshot on each call, so changing the returned record does not
            // change the project.
            get { return new ProjectInfo(ID, startDate, endDate, subject, title, department, synopsis, submitted); }
        }

        public static Project FromInfo(ProjectInfo info)
        {
            Project p = new Project(info.id, info.startDate, info.endDate, info.subject, info.title, info.department, info.synopsis, info.submitted);
            return p;
        }
    }
}
