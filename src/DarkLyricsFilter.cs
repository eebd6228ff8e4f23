using System;
using System.Net;

namespace LyricGrabber2
{
    /// <summary>
    /// Searches DarkLyrics, reads the album page of the first match and keeps the lines of that
    /// song, up to the next song's &lt;h3&gt; or the end of the album.
    /// </summary>
    class DarkLyricsFilter : Filter
    {
        public DarkLyricsFilter()
        {
            name = "DarkLyrics";
        }
        override public string getLyrics(String temp, out string toFile)
        {
            string page;
            toFile = "";
            try
            {
                grabbedURL = "http://www.darklyrics.com/search?q=" + formatName(temp);
                page = readPage(grabbedURL);
                int link = page.IndexOf("<a href=\"lyrics/");
                if (link == -1)
                    return "";                                  // no match
                link += 9;
                grabbedURL = "http://www.darklyrics.com/" + page.Substring(link, page.IndexOf('"', link) - link);    // lyrics/artist/album.html#N
                page = readPage(grabbedURL.Substring(0, grabbedURL.IndexOf('#')));
            }
            catch
            {
                return "Connection problem";
            }
            int start = page.IndexOf("<a name=\"" + grabbedURL.Substring(grabbedURL.IndexOf('#') + 1) + "\">");
            if (start == -1)
                return "";
            page = page.Substring(page.IndexOf("</h3>", start) + 5);
            int end = page.IndexOf("<h3>");                     // the next song
            int thanks = page.IndexOf("<div class=\"thanks\">");  // or the album's end
            if (end == -1 || (thanks != -1 && thanks < end))
                end = thanks;
            return brToLines(end == -1 ? page : page.Substring(0, end), out toFile);
        }
        override public string formatName(String reqSong)
        {
            // "Abc - Def Ghi" becomes "Abc+Def+Ghi"
            string artist = reqSong.Substring(0, separatorAt(reqSong)).Trim();
            return WebUtility.UrlEncode(artist + " " + reqSong.Substring(separatorAt(reqSong) + 1).Trim());
        }
    }
}
