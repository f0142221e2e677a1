/*
 * Fetches an RSS feed over HTTP and turns each item element into an RssFeedItem whose fields are
 * plain strings. ReadFeed creates the request and stores it in the rssFeed field, which RSSFeed
 * exposes. It then loads the response XML into a DataSet and copies the "item" table row by row.
 * If the request cannot be created or the fetch or parse fails, a fixed notice item is appended to
 * the list instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Xml;

namespace calneTor
{
    public class calneTor_RSSManager
    {
        /// <summary>
        /// Holds the request from the latest ReadFeed call, or null if creating it failed, so
        /// RSSFeed reflects only the last call.
        /// </summary>
        private HttpWebRequest rssFeed;

        public HttpWebRequest RSSFeed
        {
            get { return rssFeed; }
            set { rssFeed = value; }
        }

        public class RssFeedItem
        {
            public string Title { get; set; }
            public string Description { get; set; }
            public string Link { get; set; }
            public string PublishDate { get; set; }

            /// <summary>
            /// ReadFeed never sets this, so it stays 0 on every item it returns.
            /// </summary>
            public int Channel { get; set; }
        }

        public List<RssFeedItem> ReadFeed(string url)
        {
            List<RssFeedItem> feedItems = new List<RssFeedItem>();

            try
            {
                rssFeed = (HttpWebRequest)WebRequest.Create(url);
            }
            catch
            {
                rssFeed = null;
            }

            if (RSSFeed != null)
            {
                using (DataSet dataSet = new DataSet())
                {
                    try
                    {
                        XmlReaderSettings readerSettings = new XmlReaderSettings();
                        // Ignoring the DTD and clearing the resolver stops the reader from loading
                        // external DTDs or entities referenced by the feed.
                        readerSettings.DtdProcessing = DtdProcessing.Ignore;
                        readerSettings.XmlResolver = null;
                        using (WebResponse response = RSSFeed.GetResponse())
                        using (XmlReader reader = XmlReader.Create(response.GetResponseStream(), readerSettings))
                        {
                            // ReadXml infers tables from element names, so each <item> element
                            // becomes a row of table "item" and its child elements become columns.
                            dataSet.ReadXml(reader);
                        }

                        // With no item elements the table is null; with no pubDate element
                        // anywhere the column is missing. Either throws into the catch. An item
                        // lacking an element present elsewhere yields DBNull, which
                        // Convert.ToString turns into "".
                        foreach (DataRow row in dataSet.Tables["item"].Rows)
                        {
                            feedItems.Add(new RssFeedItem
                            {
                                Description = System.Convert.ToString(row["description"]),
                                Link = System.Convert.ToString(row["link"]),
                                PublishDate = System.Convert.ToString(row["pubDate"]),
                                Title = System.Convert.ToString(row["title"])
                            });
                        }
                    }
                    catch
                    {
                        // Reached on network errors, HTTP error statuses (GetResponse throws), bad
                        // XML or a missing table or column. Items added before the failure stay in
                        // the list.
                        feedItems.Add(new RssFeedItem
                        {
                            Description = "Bitte prüfen Sie Ihre Internetverbindung um die aktuellesten Informationen zu erhalten.",
                            Link = "",
                            PublishDate = "",
                            Title = "Keine Internetverbindung"
                        });
                    }
                }
            }
            else
            {
                // Reached only when the request could not be created.
                feedItems.Add(new RssFeedItem
                {
                    Description = "Bitte prüfen Sie Ihre Internetverbindung um die aktuellesten Informationen zu erhalten.",
                    Link = "",
                    PublishDate = "",
                    Title = "Keine Internetverbindung"
                });
            }
            return feedItems;
        }
    }
}
