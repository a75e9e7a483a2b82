using System;
using Shared;

namespace Client
{
    /// <summary>
    /// XHTML exporter with only its "xhtml" extension filled in; every content method throws, and
    /// BibliographyExporter never creates it.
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
