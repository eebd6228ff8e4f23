/*
 * Builds a SeekLyrics page address from an "Artist - Song" name, reads the page, and turns the
 * part inside the songlyrics div into lines. brToLines produces both the shown text and the file
 * text.
 */
using System;

namespace LyricGrabber2
{
    /// <summary>
    /// Reads lyrics from a SeekLyrics page, where they stand in &lt;div id="songlyrics"&gt;.
    /// </summary>
    class SeekLyricsFilter : Filter
    {
        public SeekLyricsFilter()
        {
            name = "SeekLyrics";
        }
        override public string getLyrics(String temp, out string toFile)
        {
            string page;
            toFile = "";
            try
            {
                grabbedURL = "http://www.seeklyrics.com/lyrics/" + formatName(temp) + ".html";
                page = readPage(grabbedURL);
            }
            catch
            {
                return "Connection problem";
            }
            int start = page.IndexOf("<div id=\"songlyrics\">");
            // toFile stays empty as well.
            if (start == -1)
                return "";                                      // no lyrics on that page
            // 21 is the length of the opening tag, so the text starts just after it.
            page = page.Substring(start + 21);
            return brToLines(page.Substring(0, page.IndexOf("</div>")), out toFile);
        }
        override public string formatName(String reqSong)
        {
            // "Abc Def - Ghi" becomes "Abc-Def/Ghi"
            string artist = reqSong.Substring(0, separatorAt(reqSong)).Trim().Replace(' ', '-');
            // With "Abc Def - Ghi", separatorAt finds " - " at 7 and returns 8. The artist becomes
            // "Abc Def" and the song " Ghi", each trimmed.
            return artist + "/" + reqSong.Substring(separatorAt(reqSong) + 1).Trim().Replace(' ', '-');
        }
    }
}
