using System;
using System.Security;
using Shared;

namespace Client
{
    /// <summary>
    /// Writes an XHTML document with one list item per reference: author, title in emphasis,
    /// source, year and ISBN, with the text escaped for XML.
    /// </summary>
    public class ExporterXHTML : BibExporter
    {
        string fileExtension = "xhtml";

        public string FileExtension
        {
            get { return fileExtension; }
        }


        public string Begin()
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + Environment.NewLine
                + "<html xmlns=\"http://www.w3.org/1999/xhtml\">" + Environment.NewLine
                + "<head><title>Bibliography</title></head>" + Environment.NewLine
                + "<body>" + Environment.NewLine + "<ul>" + Environment.NewLine;
        }

        public string GetItem(LiteratureInfo lit)
        {
            return "<li>" + BibliographyExporter.Citation(lit, Escape, "<em>", "</em>") + "</li>" + Environment.NewLine;
        }

        public string End()
        {
            return "</ul>" + Environment.NewLine + "</body>" + Environment.NewLine + "</html>" + Environment.NewLine;
        }

        static string Escape(string value)
        {
            return SecurityElement.Escape(value ?? "");
        }
    }
}
