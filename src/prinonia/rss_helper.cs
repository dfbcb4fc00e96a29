/*
 * Reads the RSS document at the URL held in settings and fills rssTitleArray and rssLinkArray with
 * one entry per item, aligned by index. getRssFeed clears both lists at the start, so each call
 * replaces the earlier result. rssTitle and rssLink keep the last title and link read.
 */
using System;
using System.Collections;
using System.Xml;
using System.Windows.Forms;

namespace prinonia
{
    class rss_helper
    {
        string URLstring { get; set; }
        public string rssTitle { get; set; }
        public string rssLink { get; set; }
        public ArrayList rssTitleArray { get; set; }
        public ArrayList rssLinkArray { get; set; }

        public rss_helper()
        {
            URLstring = String.Empty;
            rssTitle = String.Empty;
            rssLink = String.Empty;
            rssTitleArray = new ArrayList();
            rssLinkArray = new ArrayList();
        }

        public void getRssFeed()
        {
            URLstring = Properties.Settings.Default.rssURL;

            // An exception from the reader, such as a failed download, reaches the caller and
            // leaves only the items read before it.
            rssTitleArray.Clear();
            rssLinkArray.Clear();

            string nothing = "";
            // XmlResolver is null so external DTDs or entities are not fetched; the channel's own
            // title and link are skipped, because titles and links are only read inside an item.
            using (XmlTextReader controlReader = new XmlTextReader(URLstring))
            {
                controlReader.XmlResolver = null;
                while (controlReader.Read())
                {
                    // Self-closing elements, such as a channel's atom:link, are passed over.
                    if (controlReader.IsEmptyElement)
                    {
                        continue;
                    }
                    if (controlReader.IsStartElement() && controlReader.Name == "item")
                    {
                        // This inner loop walks the nodes of one item until its closing tag.
                        // An item with no title or no link gets an empty one at its closing tag,
                        // so the two lists stay in step by index.
                        while (controlReader.Read())
                        {
                            if (controlReader.Name == "title")
                            {
                                // Line breaks are removed rather than replaced, so a title A\r\nB
                                // becomes AB; the \r\n pair goes first, then any lone \n and \r.
                                rssTitle = controlReader.ReadString();
                                rssTitle = rssTitle.Replace("\r\n", nothing); rssTitle = rssTitle.Replace("\n", nothing); rssTitle = rssTitle.Replace("\r", nothing);
                                rssTitleArray.Add(rssTitle);
                            }
                            else if (controlReader.Name == "link")
                            {
                                rssLink = controlReader.ReadString();
                                rssLink = rssLink.Replace("\r\n", nothing); rssLink = rssLink.Replace("\n", nothing); rssLink = rssLink.Replace("\r", nothing);
                                rssLinkArray.Add(rssLink);

                            }
                            else if (controlReader.Name == "item" && controlReader.NodeType == XmlNodeType.EndElement)
                            {
                                while (rssTitleArray.Count < rssLinkArray.Count) rssTitleArray.Add(nothing);
                                while (rssLinkArray.Count < rssTitleArray.Count) rssLinkArray.Add(nothing);
                                break;
                            }

                        }

                    }
                }
                if (controlReader != null) controlReader.Close();

            }


        }

    }
}
