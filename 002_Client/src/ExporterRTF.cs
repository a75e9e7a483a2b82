using System;
using Shared;

namespace Client
{
    /// <summary>
    /// Writes an RTF document with one paragraph per reference: author, title in italics, source,
    /// year and ISBN.
    /// </summary>
    public class ExporterRTF : BibExporter
    {
        string fileExtension = "rtf";

        public string FileExtension
        {
            get { return fileExtension; }
        }


        public string Begin()
        {
            return "{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Times New Roman;}}" + Environment.NewLine;
        }

        public string GetItem(LiteratureInfo lit)
        {
            return "{\\pard " + BibliographyExporter.Citation(lit, Escape, "{\\i ", "}") + "\\par}" + Environment.NewLine;
        }

        public string End()
        {
            return "}" + Environment.NewLine;
        }

        /// <summary>
        /// Backslashes and braces are RTF's own markup, so they get a backslash; characters beyond
        /// ASCII are written as \u with their code and a ? for readers without Unicode.
        /// </summary>
        static string Escape(string value)
        {
            string str = "";
            foreach (char c in value ?? "")
            {
                if (c == '\\' || c == '{' || c == '}')
                    str += "\\" + c;
                else if (c == '\n')
                    str += "\\line ";
                else if (c == '\r')
                    continue;
                else if (c > 127)
                    str += "\\u" + (short)c + "?";
                else
                    str += c;
            }
            return str;
        }
    }
}
