using System;
using Shared;

namespace Client
{
    /// <summary>
    /// EndNote exporter with only its "enl" extension filled in; every content method throws, and
    /// BibliographyExporter never creates it.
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
