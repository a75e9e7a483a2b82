using System;
using System.Collections.Generic;
using Shared;

namespace Client
{
    /// <summary>
    /// Builds the text of a whole bibliography from a list of literature items in one chosen
    /// format.
    /// </summary>
    class BibliographyExporter
    {
        List<LiteratureInfo> literature = new List<LiteratureInfo>();

        string projectTitle;
        public string ProjectTitle
        {
            get { return projectTitle; }
            set { projectTitle = value; }
        }
        string extension;

        public string Extension
        {
            get { return extension; }
        }

        public BibliographyExporter(List<LiteratureInfo> literature)
        {
            this.literature = literature;
        }

        /// <summary>
        /// One reference as running text, "Author. Title. Source, Year. ISBN isbn.", for the
        /// document formats: escape makes each value safe for the format, and the title goes
        /// between titleStart and titleEnd. Empty author, source and ISBN are left out.
        /// </summary>
        internal static string Citation(LiteratureInfo lit, Converter<string, string> escape, string titleStart, string titleEnd)
        {
            string str = "";
            if (!string.IsNullOrEmpty(lit.author))
                str += escape(lit.author) + ". ";
            str += titleStart + escape(lit.title) + titleEnd + ". ";
            if (!string.IsNullOrEmpty(lit.source))
                str += escape(lit.source) + ", ";
            str += lit.date.Year + ".";
            if (!string.IsNullOrEmpty(lit.isbn))
                str += " ISBN " + escape(lit.isbn) + ".";
            return str;
        }

        /// <summary>
        /// Each BibliographyType has its exporter; an unknown type returns an empty string and
        /// clears Extension and filename.
        /// </summary>
        public string getBibliography(BibliographyType bibType, out string filename)
        {
            BibExporter exporter;
            switch (bibType)
            {
                case BibliographyType.BibTeX:
                    exporter = new ExporterBibTeX();
                    break;
                case BibliographyType.EndNote:
                    exporter = new ExporterEndNote();
                    break;
                case BibliographyType.RTF:
                    exporter = new ExporterRTF();
                    break;
                case BibliographyType.XHTML:
                    exporter = new ExporterXHTML();
                    break;
                default:
                    extension = string.Empty;
                    filename = string.Empty;
                    return string.Empty;
            }

            // Output is Begin, then one GetItem per item in list order, then End; an empty list
            // yields just Begin plus End.
            string str = exporter.Begin();
            foreach (LiteratureInfo lit in literature)
            {
                str += exporter.GetItem(lit);
            }
            str += exporter.End();
            extension = exporter.FileExtension;
            // A null ProjectTitle leaves a bare "." and the extension as the name.
            filename = projectTitle + "." + exporter.FileExtension;
            return str;
        }
    }
}
