namespace Shared
{
    /// <summary>
    /// The various types of bibliography formats
    /// </summary>
    public enum BibliographyType { BibTeX, EndNote, RTF, XHTML }
}
