/*
 * A Reference proposed by a person with a stated reason. Info turns it into a SuggestionInfo
 * holding IDs and the username, the form BinaryData stores and later reconnects to live objects.
 */
using System;
using Shared;
namespace Server
{
    class Suggestion : Reference
    {
        private Person person;
        private string reason;

        public Suggestion(Project project, Person person, Literature literature, DateTime date, bool used, string status, string reason)
            : base(project, literature, date, used, status)
        {
            this.person = person;
            this.reason = reason;
        }

        public Person Person
        {
            get { return person; }
        }

        public string Reason
        {
            get { return reason; }
            set { reason = value; }
        }
        public SuggestionInfo Info
        {
            get { return new SuggestionInfo(project.ID, literature.ID, date, used, status, person.UserName, reason); }
        }
    }
}
