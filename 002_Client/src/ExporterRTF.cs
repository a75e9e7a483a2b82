using System;
using Shared;

namespace Client
{
    /// <summary>
    /// RTF exporter with only its "rtf" extension filled in; every content method throws, and
    /// BibliographyExporter never creates it.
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
            throw new Exception("The method or operation is not implemented.");
        }

        public string GetItem(LiteratureInfo lit)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string End()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
