/*
 * Turns each LiteratureInfo into a BibTeX entry as text. GetItem fills a BibTeXItem with title,
 * author, year, month, an ISBN when one is set, and the source under a field name chosen by the
 * literature type, then calls its ToString. ToString picks the entry type, adds empty placeholders
 * for the fields that type lists but the item lacks, and writes every field as a quoted value
 * under a cite key made from the id. Begin and End return empty strings, so the output holds only
 * the entries one after another, under the bib extension.
 */
using System;
using System.Collections.Generic;
using Shared;
using System.Text.RegularExpressions;

namespace Client
{
    public class ExporterBibTeX:BibExporter
    {
        /// <summary>
        /// Returned by FileExtension; the bibliography exporter appends it after a dot to the
        /// project title to form the file name.
        /// </summary>
        string fileExtension = "bib";

        public string FileExtension
        {
            get
            {
                return fileExtension;
            }
        }

        /// <summary>
        /// BibTeX needs no header, so nothing comes before the first entry.
        /// </summary>
        public string Begin()
        {
            return string.Empty;
        }

        public string GetItem(LiteratureInfo lit)
        {
            // The constructor puts the title into fields and turns the id into the cite key, e.g.
            // id 42 gives an entry opening with "{42,".
            BibTeXItem bibItem = new BibTeXItem(lit.type, lit.id, lit.title);
            bibItem.fields.Add("author", lit.author);
            
            // Year and month are plain numbers from the date, e.g. March 2005 gives year "2005"
            // and month "3".
            bibItem.fields.Add("year", lit.date.Year.ToString());
            bibItem.fields.Add("month", lit.date.Month.ToString());
            // Only an ISBN equal to the empty string is skipped; any other value, null included,
            // is added, and ToString then writes a null as an empty string.
            if (lit.isbn != string.Empty)
            {
                bibItem.fields.Add("isbn", lit.isbn);
            }
            // The source has no single BibTeX field, so the type picks one: journal, publisher,
            // school, booktitle or institution, and note for every type not listed, such as
            // Website or Movie. Each key here is added once per item, so Add never meets a key
            // already present.
            switch (lit.type)
            {
                case LiteratureType.Article:
                    bibItem.fields.Add("journal", lit.source);
                    break;
                case LiteratureType.Book:
                case LiteratureType.Inbook:
                case LiteratureType.Incollection:
                    bibItem.fields.Add("publisher", lit.source);
                    break;
                case LiteratureType.MasterThesis:
                case LiteratureType.PhDThesis:
                case LiteratureType.BachelorThesis:
                    bibItem.fields.Add("school", lit.source);
                    break;
                case LiteratureType.Conference:
                case LiteratureType.Inproceedings:
                    bibItem.fields.Add("booktitle", lit.source);
                    break;
                case LiteratureType.TechReport:
                    bibItem.fields.Add("institution", lit.source);
                    break;
                default:
                    bibItem.fields.Add("note", lit.source);
                    break;
            }
            // ToString adds the type's placeholders and renders the whole entry.
            return bibItem.ToString();
        }

        /// <summary>
        /// BibTeX needs no footer either.
        /// </summary>
        public string End()
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// One BibTeX entry: its type, cite key and a map from field name to value that ToString writes
    /// out.
    /// </summary>
    public class BibTeXItem
    {
        public LiteratureType theType;

        public string citeKey;
        public Dictionary<string, string> fields = new Dictionary<string, string>();

        /// <summary>
        /// Every entry gets its title field here, before any other field is added.
        /// </summary>
        public BibTeXItem(LiteratureType theType, int id, string title)
        {
            this.theType = theType;
            this.citeKey = id.ToString();
            fields.Add("title", title);
        }

        /// <summary>
        /// For the chosen entry type, each listed field that is missing is added as an empty
        /// string, so the entry shows it even without data; keys already present keep their values.
        /// Since only absent keys are added, a second call adds nothing new, though the first call
        /// does change fields.
        /// </summary>
        public override string ToString()
        {
            // A type matched by no case below keeps this empty string, giving an entry that starts
            // with "@{".
            string itemType = "";
            switch (theType)
            {
                case LiteratureType.Article:
                    itemType = "Article";
                    if (!fields.ContainsKey("author"))
                    {
                        fields.Add("author", "");
                    }
                    if (!fields.ContainsKey("journal"))
                    {
                        fields.Add("journal", "");
                    }
                    if (!fields.ContainsKey("year"))
                    {
                        fields.Add("year", "");
                    }
                    break;
                // A movie is written as a Book entry with an extra note field; goto jumps into the
                // Book case to share its placeholders.
                case LiteratureType.Movie:
                    if (!fields.ContainsKey("note"))
                    {
                        fields.Add("note", "");
                    }
                    goto case LiteratureType.Book;
                case LiteratureType.Book:
                    itemType = "Book";
                    if (!fields.ContainsKey("author"))
                    {
                        fields.Add("author", "");
                    }
                    if (!fields.ContainsKey("editor"))
                    {
                        fields.Add("editor", "");
                    }
                    if (!fields.ContainsKey("publisher"))
                    {
                        fields.Add("publisher", "");
                    }
                    if (!fields.ContainsKey("year"))
                    {
                        fields.Add("year", "");
                    }
                    break;
                case LiteratureType.Booklet:
                    itemType = "Booklet";
                    break;
                case LiteratureType.Conference:
                case LiteratureType.Inproceedings:
                    itemType = "Inproceedings";
                    if (!fields.ContainsKey("author"))
                    {
                        fields.Add("author", "");
                    }
                    if (!fields.ContainsKey("booktitle"))
                    {
                        fields.Add("booktitle", "");
                    }
                    if (!fields.ContainsKey("year"))
                    {
                        fields.Add("year", "");
                    }
                    break;
                case LiteratureType.Inbook:
                    itemType = "Inbook";
                    if (!fields.ContainsKey("author"))
                    {
                        fields.Add("author", "");
                    }
                    if (!fields.ContainsKey("editor"))
                    {
                        fields.Add("editor", "");
                    }
                    // An in-book entry needs a chapter or pages; with neither, an empty pages field
                    // is added.
                    if (!fields.ContainsKey("chapter") && !fields.ContainsKey("pages"))
                    {
                        fields.Add("pages", "");
                    }
                    if (!fields.ContainsKey("publisher"))
                    {
                        fields.Add("publisher", "");
                    }
                    if (!fields.ContainsKey("year"))
                    {
                        fields.Add("year", "");
                    }
                    break;
                case LiteratureType.Incollection:
                    itemType = "Incollection";
                    if (!fields.ContainsKey("author"))
                    {
                        fields.Add("author", "");
                    }
                    if (!fields.ContainsKey("booktitle"))
                    {
                        fields.Add("booktitle", "");
                    }
                    if (!fields.ContainsKey("year"))
                    {
                        fields.Add("year", "");
                    }
                    break;
                case LiteratureType.Journal:
                    itemType = "Journal";
                    if (!fields.ContainsKey("volume"))
                    {
                        fields.Add("volume", "");
                    }
                    break;
                case LiteratureType.Manual:
                    itemType = "Manual";
                    break;
                case LiteratureType.MasterThesis:
                    itemType = "MasterThesis";
                    // Each thesis type sets its own entry name, then jumps to the BachelorThesis
                    // case to share the author, school and year placeholders.
                    goto case LiteratureType.BachelorThesis;
                case LiteratureType.PhDThesis:
                    itemType = "PhDThesis";
                    goto case LiteratureType.BachelorThesis;
                case LiteratureType.BachelorThesis:
                    // After a goto, theType is still MasterThesis or PhDThesis, so this test keeps
                    // the name set above; only a bachelor thesis is written as Unpublished.
                    if (theType == LiteratureType.BachelorThesis)
                    {
                        itemType = "Unpublished";
                    }
                    if (!fields.ContainsKey("author"))
                    {
                        fields.Add("author", "");
                    }
                    if (!fields.ContainsKey("school"))
                    {
                        fields.Add("school", "");
                    }
                    if (!fields.ContainsKey("year"))
                    {
                        fields.Add("year", "");
                    }
                    break;
                case LiteratureType.Proceedings:
                    itemType = "Proceedings";
                    if (!fields.ContainsKey("year"))
                    {
                        fields.Add("year", "");
                    }
                    break;
                case LiteratureType.TechReport:
                    itemType = "TechReport";
                    if (!fields.ContainsKey("author"))
                    {
                        fields.Add("author", "");
                    }
                    if (!fields.ContainsKey("institution"))
                    {
                        fields.Add("institution", "");
                    }
                    if (!fields.ContainsKey("year"))
                    {
                        fields.Add("year", "");
                    }
                    break;
                case LiteratureType.Unpublished:
                    itemType = "Unpublished";
                    if (!fields.ContainsKey("author"))
                    {
                        fields.Add("author", "");
                    }
                    if (!fields.ContainsKey("note"))
                    {
                        fields.Add("note", "");
                    }
                    break;
                // Website, Ebook and Misc all become Misc entries but differ in placeholders:
                // Website adds none, Ebook only author.
                case LiteratureType.Website:
                    itemType = "Misc";
                    break;
                case LiteratureType.Ebook:
                    itemType = "Misc";
                    if (!fields.ContainsKey("author"))
                    {
                        fields.Add("author", "");
                    }
                    break;
                case LiteratureType.Misc:
                    itemType = "Misc";
                    if (!fields.ContainsKey("author"))
                    {
                        fields.Add("author", "");
                    }
                    if (!fields.ContainsKey("year"))
                    {
                        fields.Add("year", "");
                    }
                    if (!fields.ContainsKey("note"))
                    {
                        fields.Add("note", "");
                    }
                    break;
            }

            // Output shape, e.g. for id 7: "@Article{7," then one line per field such as "
            // title= "Text"," and a closing brace line, each ended by Environment.NewLine.
            string str = "@";
            str += itemType;
            str += "{" + this.citeKey + "," + Environment.NewLine;
            foreach (KeyValuePair<string, string> kvp in this.fields)
            {
                // A null value is written as an empty string; e.g. Say "hi" becomes Say {"}hi{"}
                // below.
                string value = kvp.Value ?? "";
                // A double quote is braced, so that it does not end the quoted field.
                value = value.Replace("\"", "{\"}");
                // Only in Misc entries is the note wrapped in \texttt, e.g. note x becomes
                // \texttt{x}.
                if (theType == LiteratureType.Misc && kvp.Key.ToString() == "note")
                    value = "\\texttt{" + value + "}";
                // Every field, the last one too, ends with a comma.
                str += "    " + kvp.Key.ToString() + "= \"" + value + "\"," + Environment.NewLine;
            }
            str += "}" + Environment.NewLine;
            return str;
        }
    }
}
