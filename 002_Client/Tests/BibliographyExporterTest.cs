/*
 * Exports the same two-entry list to each bibliography format and checks the file name, the
 * extension and how each format writes the awkward second entry. Export builds the list, sets the
 * project title that names the file, and returns the text along with the extension read from the
 * exporter after getBibliography has run. BibTeX, EndNote and RTF are checked as text. The XHTML
 * output is parsed as XML, so that escaping errors there show up as load failures.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using NUnit.Framework;
using Shared;

namespace Client.Tests
{
    /// <summary>
    /// Each format of ProjectView's export menu, on a plain entry and one with characters the
    /// format must escape.
    /// </summary>
    [TestFixture]
    public class BibliographyExporterTest
    {
        /// <summary>
        /// The file name comes back through getBibliography's out parameter and is expected to be
        /// ProjectTitle plus the extension; for BibTeX, "Catalogue" gives "Catalogue.bib".
        /// </summary>
        static string Export(BibliographyType type, out string filename, out string extension)
        {
            List<LiteratureInfo> literature = new List<LiteratureInfo>();
            literature.Add(new LiteratureInfo(3, "alice", "0201633612", "Design Patterns", "Gamma", "Reusable designs", "Addison-Wesley", new DateTime(1994, 10, 21), LiteratureType.Book));
            // The second entry has no ISBN and carries braces, an ampersand, angle brackets, a
            // backslash, double quotes, non-ASCII letters and a newline in its summary, so it
            // exercises each format's escaping.
            literature.Add(new LiteratureInfo(4, "alice", "", "C++ {templates} & <tricks> \\ \"Ærø\"", "Stroustrup", "first line\nsecond line", "ACM", new DateTime(2001, 1, 1), LiteratureType.Article));
            BibliographyExporter exporter = new BibliographyExporter(literature);
            exporter.ProjectTitle = "Catalogue";
            string text = exporter.getBibliography(type, out filename);
            extension = exporter.Extension;
            return text;
        }

        [Test]
        public void BibTeX()
        {
            string filename, extension;
            string text = Export(BibliographyType.BibTeX, out filename, out extension);
            Assert.AreEqual(new string[] { "bib", "Catalogue.bib" }, new string[] { extension, filename });
            StringAssert.StartsWith("@Book{3,", text);
            StringAssert.Contains("@Article{4,", text);
            StringAssert.Contains("author= \"Gamma\"", text);
            StringAssert.Contains("year= \"1994\"", text);
            // Of all these characters, only the double quotes change in BibTeX, each becoming {"}
            // so that it does not close the quoted field; braces, the ampersand, the backslash and
            // Æ pass through as they are.
            StringAssert.Contains("title= \"C++ {templates} & <tricks> \\ {\"}Ærø{\"}\"", text);

            List<LiteratureInfo> blank = new List<LiteratureInfo>();
            blank.Add(new LiteratureInfo(5, "alice", null, "Notes", null, "", "", new DateTime(2001, 1, 1), LiteratureType.Book));
            // The entry has a null author and no ProjectTitle is set; the author must still be
            // written as an empty quoted field.
            StringAssert.Contains("author= \"\"", new BibliographyExporter(blank).getBibliography(BibliographyType.BibTeX, out filename));
        }

        [Test]
        public void EndNote()
        {
            string filename, extension;
            string text = Export(BibliographyType.EndNote, out filename, out extension);
            Assert.AreEqual(new string[] { "enl", "Catalogue.enl" }, new string[] { extension, filename });
            // Splitting on Environment.NewLine pins the exact layout. Each record is followed by a
            // blank line, and the text ends with a line break, which gives the final empty
            // element.
            string[] lines = text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            // A Book is written as "%0 Book" with its publisher under %I, and an Article as "%0
            // Journal Article" with its publisher under %J. The empty ISBN leaves out the %@ line,
            // and the newline in the summary becomes a space.
            Assert.AreEqual(new string[] { "%0 Book", "%A Gamma", "%T Design Patterns", "%D 1994", "%@ 0201633612", "%I Addison-Wesley", "%X Reusable designs", "",
                "%0 Journal Article", "%A Stroustrup", "%T C++ {templates} & <tricks> \\ \"Ærø\"", "%D 2001", "%J ACM", "%X first line second line", "", "" }, lines);
        }

        [Test]
        public void RTF()
        {
            string filename, extension;
            string text = Export(BibliographyType.RTF, out filename, out extension);
            Assert.AreEqual(new string[] { "rtf", "Catalogue.rtf" }, new string[] { extension, filename });
            StringAssert.StartsWith("{\\rtf1", text);
            StringAssert.Contains("{\\pard Gamma. {\\i Design Patterns}. Addison-Wesley, 1994. ISBN 0201633612.\\par}", text);
            StringAssert.Contains("{\\i C++ \\{templates\\} & <tricks> \\\\ \"\\u198?r\\u248?\"}", text);
            // The scan counts brace depth and skips the character after each backslash, so an
            // escaped brace such as \{ is not counted. The depth must stay at least 1 until the
            // last three characters, so everything sits inside the outer {\rtf1 group, and it must
            // end at zero.
            int depth = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\\') i++;
                else if (text[i] == '{') depth++;
                else if (text[i] == '}') depth--;
                Assert.GreaterOrEqual(depth, i < text.Length - 3 ? 1 : 0);
            }
            Assert.AreEqual(0, depth);
        }

        [Test]
        public void XHTML()
        {
            string filename, extension;
            string text = Export(BibliographyType.XHTML, out filename, out extension);
            Assert.AreEqual(new string[] { "xhtml", "Catalogue.xhtml" }, new string[] { extension, filename });
            XmlDocument document = new XmlDocument();
            // LoadXml throws on an unescaped & or <, so this load on its own checks the XHTML
            // escaping.
            document.LoadXml(text);
            XmlNamespaceManager names = new XmlNamespaceManager(document.NameTable);
            // The li elements are in the XHTML namespace, so the XPath needs a prefix bound to it;
            // an unprefixed //li would match nothing.
            names.AddNamespace("h", "http://www.w3.org/1999/xhtml");
            XmlNodeList items = document.SelectNodes("//h:li", names);
            Assert.AreEqual(2, items.Count);
            // InnerText joins the text of all child nodes, so the expected string has no markup
            // even where the title sits inside an em element.
            Assert.AreEqual("Gamma. Design Patterns. Addison-Wesley, 1994. ISBN 0201633612.", items[0].InnerText);
            Assert.AreEqual("C++ {templates} & <tricks> \\ \"Ærø\"", items[1].SelectSingleNode("h:em", names).InnerText);
        }
    }
}
