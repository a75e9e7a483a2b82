using System;
using Shared;

namespace Client
{
    /// <summary>
    /// Writes EndNote's tagged text: one line per field, each starting with its tag (%0 type,
    /// %A author, %T title, %D year, %@ ISBN, the source under the tag its type uses, %X summary),
    /// and a blank line after each reference. There is no header or footer.
    /// </summary>
    public class ExporterEndNote : BibExporter
    {
        string fileExtension = "enl";

        public string FileExtension
        {
            get { return fileExtension; }
        }


        public string Begin()
        {
            return string.Empty;
        }

        public string GetItem(LiteratureInfo lit)
        {
            string str = Field("%0", RefType(lit.type));
            str += Field("%A", lit.author);
            str += Field("%T", lit.title);
            str += Field("%D", lit.date.Year.ToString());
            str += Field("%@", lit.isbn);
            // The source goes where EndNote keeps it for the type: the journal for articles, the
            // book title for conference papers, the address of a web page, and the publisher
            // (or school or institution) otherwise.
            switch (lit.type)
            {
                case LiteratureType.Article:
                case LiteratureType.Journal:
                    str += Field("%J", lit.source);
                    break;
                case LiteratureType.Conference:
                case LiteratureType.Inproceedings:
                case LiteratureType.Proceedings:
                    str += Field("%B", lit.source);
                    break;
                case LiteratureType.Website:
                    str += Field("%U", lit.source);
                    break;
                default:
                    str += Field("%I", lit.source);
                    break;
            }
            str += Field("%X", lit.summary);
            return str + Environment.NewLine;
        }

        public string End()
        {
            return string.Empty;
        }

        /// <summary>
        /// One tagged line; an empty value gives no line, and line breaks in a value become spaces
        /// since every line starts a new field.
        /// </summary>
        static string Field(string tag, string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            return tag + " " + value.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ') + Environment.NewLine;
        }

        static string RefType(LiteratureType type)
        {
            switch (type)
            {
                case LiteratureType.Book:
                    return "Book";
                case LiteratureType.Article:
                case LiteratureType.Journal:
                    return "Journal Article";
                case LiteratureType.Inbook:
                case LiteratureType.Incollection:
                    return "Book Section";
                case LiteratureType.Conference:
                case LiteratureType.Inproceedings:
                    return "Conference Paper";
                case LiteratureType.Proceedings:
                    return "Conference Proceedings";
                case LiteratureType.BachelorThesis:
                case LiteratureType.MasterThesis:
                case LiteratureType.PhDThesis:
                    return "Thesis";
                case LiteratureType.TechReport:
                    return "Report";
                case LiteratureType.Website:
                    return "Web Page";
                case LiteratureType.Movie:
                    return "Film or Broadcast";
                case LiteratureType.Ebook:
                    return "Electronic Book";
                case LiteratureType.Booklet:
                    return "Pamphlet";
                case LiteratureType.Unpublished:
                    return "Unpublished Work";
                default:
                    return "Generic";
            }
        }
    }
}
