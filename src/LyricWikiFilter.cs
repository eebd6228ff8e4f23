using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;

namespace LyricGrabber2
{
    /// <summary>
    /// Reads lyrics from a lyricWiki page by scanning the raw HTML in 8192-byte chunks.
    /// </summary>
    class LyricWikiFilter : Filter
    {
        public LyricWikiFilter()
        {
            name = "lyricWiki";
        }
        override public string getLyrics(String temp, out string toFile)
        {
            StringBuilder sB = new StringBuilder();
            byte[] buff = new byte[8192];
            char[] chars = new char[Encoding.UTF8.GetMaxCharCount(buff.Length)];
            Decoder utf8 = Encoding.UTF8.GetDecoder();       // keeps a character split between two reads for the next
            String buffS = null;
            String lyrics = "";
            int count = 0;
            toFile = "";
            HttpWebResponse resp = null;
            try
            {
                // formatName turns "Abc - Def" into "Abc:Def", so the URL is the base address plus
                // "Abc:Def".
                grabbedURL = "http://lyricwiki.org/" + (temp = formatName(temp));    // just make request and read responses.
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(grabbedURL);  // and read what responses are according to their
                resp = (HttpWebResponse)req.GetResponse();                           // pages at http://lyricwiki.org/
                Stream source = resp.GetResponseStream();
                int row = 0;
                int reads = 0;
                // Tag matching is per chunk, so a tag split across two reads is missed and that
                // text is lost.
                do
                {
                    Console.WriteLine(reads += 1);
                    count = source.Read(buff, 0, buff.Length);
                    if (count != 0)
                    {
                        buffS = new string(chars, 0, utf8.GetChars(buff, 0, count, chars, 0));
                        if (buffS.Contains("<pre>")) // this is the condition.
                        {
                            // Text after the last "<pre>" in the chunk is kept; finding "</p" in
                            // the same chunk ends the read, otherwise row = -5 keeps collecting
                            // chunks until "</p" shows up.
                            buffS = buffS.Substring(buffS.LastIndexOf("<pre>") + 5);
                            if (buffS.Contains("</p"))
                            {
                                buffS = buffS.Substring(0, buffS.IndexOf("</p"));
                                row = -1;
                            }
                            else row = -5;
                            sB.Append(buffS);
                            if (row != -5) break;
                        }
                        else if (buffS.Contains("</pre>") || row == -5)
                        {
                            if (buffS.Contains("</p"))
                            {
                                buffS = buffS.Substring(0, buffS.IndexOf("</p"));
                                row = -999;
                            }
                            sB.Append(buffS);
                            if (row == -999) break;
                        }
                        if (buffS.Contains("<div id=\"lyric\">"))
                        {
                            // The literal "<div id=\"lyric\">" is 16 characters long, hence the
                            // +16.
                            buffS = buffS.Substring(buffS.LastIndexOf("<div id=\"lyric\">") + 16);
                            if (buffS.Contains("</d"))
                                buffS = buffS.Substring(0, buffS.IndexOf("</d"));
                            else row++;
                            sB.Append(buffS);
                            if (row == 0) break;
                        }
                        else if (row > 0)        // a chunk without "</div>" is in the middle of the lyrics
                        {
                            if (buffS.Contains("</div>"))
                            {
                                buffS = buffS.Substring(0, buffS.IndexOf("</div>"));
                                row = 0;
                            }
                            sB.Append(buffS);
                            if (row == 0) break;
                        }

                    }
                } while (count > 0);
                resp.Close();

            }
            catch
            {
                // Any network or read failure returns this marker, which the caller treats as a
                // miss; a read that failed frees its connection too.
                if (resp != null) resp.Close();
                toFile = "";
                return "Connection problem";
            }
            buffS = sB.ToString();
            // HTML breaks become line ends; "<br/>" is normalised first so one Replace handles
            // both forms. Other "<br" variants stay as they are.
            if (buffS.IndexOf("<br") != -1)                                  // if reading is okay, add it to stringbuilder
            {                                                                // <br> is waaay to <br /> in application language.
                buffS = buffS.Replace("<br/>", "<br />");
                toFile += buffS.Replace("<br />", "\r\n");                   // and set lyrics accordingly
                lyrics = lyrics + buffS.Replace("<br />", Environment.NewLine);
            }
            else
            {
                toFile += buffS.Replace("\n", "\r\n");                   // and set lyrics
                lyrics = lyrics + buffS.Replace("\n", Environment.NewLine);  // thats all :)
            }
            return lyrics;
        }
        override public string formatName(String reqSong)
        {
            // The artist ends at the spaced dash, or at the first '-' without one. Colons in the
            // title become "_-" so they can't be taken for the artist separator.
            string tmp = reqSong.Substring(0, separatorAt(reqSong)).Trim();
            tmp = tmp + ":" + reqSong.Substring(separatorAt(reqSong) + 1).Trim().Replace(":", "_-");
            tmp = tmp.Replace(" ", "_");
            tmp = tmp.Replace("´", "'");
            return tmp;
        }
    }
}
