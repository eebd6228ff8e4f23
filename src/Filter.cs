using System;
using System.Text;
using System.Net;
using System.IO;

namespace LyricGrabber2
{
    /// <summary>
    /// A lyrics site: getLyrics takes an "Artist - Song" name and returns the lyrics for the
    /// screen, the text for the lyrics file in toFile.
    /// </summary>
    abstract class Filter
    {
        public string name;
        public string grabbedURL = "";                 // the page the lyrics were read from
        abstract public string getLyrics(String temp, out string toFile);
        abstract public string formatName(String reqSong);

        // Where the '-' that parts artist from song stands: the first one with a space on each
        // side, so an artist may hold a hyphen, else the first one.
        public static int separatorAt(string name)
        {
            int dash = name.IndexOf(" - ");
            return dash == -1 ? name.IndexOf('-') : dash + 1;
        }

        protected static string readPage(string url)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            using (StreamReader sr = new StreamReader(req.GetResponse().GetResponseStream(), Encoding.UTF8))
                return sr.ReadToEnd();
        }

        // Lines of an HTML piece ended by <br />: toFile gets them with "\r\n", the returned text
        // with Environment.NewLine.
        protected static string brToLines(string html, out string toFile)
        {
            string text = WebUtility.HtmlDecode(html.Replace("\r", "").Replace("\n", "").Replace("<br/>", "<br />").Replace("<br />", "\n")).Trim('\n');
            toFile = text.Replace("\n", "\r\n");
            return text.Replace("\n", Environment.NewLine);
        }
    }
}
