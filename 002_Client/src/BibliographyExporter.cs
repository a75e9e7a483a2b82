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
        /// Only BibTeX produces output; every other type returns an empty string, clears Extension
        /// and passes a message back through filename instead of a file name.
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
                    extension = string.Empty;
                    filename = "Sorry, not supported yet";
                    return string.Empty;
                case BibliographyType.RTF:
                    extension = string.Empty;
                    filename = "Sorry, not supported yet";
                    return string.Empty;
                case BibliographyType.XHTML:
                    extension = string.Empty;
                    filename = "Sorry, not supported yet";
                    return string.Empty;
                default:
                    extension = string.Empty;
                    // An unknown type gives an empty filename, unlike the named unsupported
                    // formats, which give the message.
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
            // A null ProjectTitle leaves a bare ".bib" as the name.
            filename = projectTitle + "." + exporter.FileExtension;
            return str;
        }
    }
}
