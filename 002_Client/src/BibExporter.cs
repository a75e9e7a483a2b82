/*
 * Declares how Shared.LiteratureInfo entries are turned into export text, with a file extension
 * and opening and closing strings.
 */
namespace Client
{
    public interface BibExporter{
        string FileExtension { get;}

        string Begin();

        /// <summary>
        /// Returns the exported text for one literature entry.
        /// </summary>
        string GetItem(Shared.LiteratureInfo lit); 

        string End();        
    }
}
