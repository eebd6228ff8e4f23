using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WinampFrontEndLib;
using System.Threading;
using System.IO;
using System.IO.IsolatedStorage;
using System.Net;
using System.Collections;
using System.Drawing;

namespace LyricGrabber2
{
    public partial class LyricGrabber : Form
    {
        string thisSong;
        string normalName = "";
        string fileName = "";                                                // file name can't have special chars.
        string realName = "";                                               // Winamp's song name to operate.
        int currentVersion = 84;                                                          // LyricGrabber current version
        string curVersStr = "0.8.4";
        bool localLyric = false;
        string grabbedURL = "";
        bool songChanged = false;
        ArrayList filters;
        Thread getterTh;                                                   // When click on get it, this thread running
        Thread updater;
        public string getVers()
        {
            return curVersStr;
        }
        public LyricGrabber()
        {
            filters = new ArrayList();
            filters.Add(new SeekLyricsFilter());
            filters.Add(new DarkLyricsFilter());
            filters.Add(new LyricWikiFilter());
            InitializeComponent();
            if (!Properties.Settings.Default.settingsEntered)// if I wasn't able to read stored settings
            {
                StreamReader sr = null;
                try
                {
                    // then settings saved by older versions
                    IsolatedStorageFileStream fs = new IsolatedStorageFileStream("deneme.dat", FileMode.Open);
                    sr = new StreamReader(fs);
                    // The old file holds one value per line in a fixed order: save flag, path,
                    // update flag, last update as DateTime binary, back color as ARGB int. A
                    // missing or malformed line throws and falls to the catch.
                    Properties.Settings.Default.save = sr.ReadLine().Equals(bool.TrueString); // read them
                    Properties.Settings.Default.path = sr.ReadLine();
                    Properties.Settings.Default.update = sr.ReadLine().Equals(bool.TrueString);
                    Properties.Settings.Default.lastUpdate = DateTime.FromBinary(Convert.ToInt64(sr.ReadLine()));
                    Properties.Settings.Default.backColor = Color.FromArgb(int.Parse(sr.ReadLine()));
                    Properties.Settings.Default.settingsEntered = true; // save as settings

                    // Once settingsEntered is saved as true this import is skipped on every later
                    // start, so the old file is read at most once successfully.
                    Properties.Settings.Default.Save();
                    sr.Close();

                }
                catch // and if I didn't succeeded in that, then first time user
                {     // open the options menu
                    if (sr != null) sr.Close();  // an old file with a missing or malformed line is closed too
                    Options opt = new Options(this);
                    opt.Show(); // now you have a reason to enter options at least one time
                }
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            label1.Text = WinampLib.GetCurrentSongTitle();                      // When form is created, display current song playing
            // Turned off because getLyrics runs on a worker thread and reads label1 there; its
            // writes to the controls are handed to the form's thread with Invoke.
            Control.CheckForIllegalCrossThreadCalls = false;                           // and set these variables of the application
            getterTh = new Thread(getLyrics);
            getterTh.Start();
            // Set after getLyrics starts, so the first getLyrics run may read either the old or
            // the new value.
            normalName = "-";
            updater = new Thread(stayCorrect); // updater will call getLyrics() if this song is changed at background
            updater.Start();                    // with normalizing repeat.

            DateTime lastU = Properties.Settings.Default.lastUpdate;
            lastU = lastU.AddDays(7);
            // Runs only when update checks are enabled and at least 7 days have passed since
            // lastUpdate; lookForUpdate runs on the UI thread, so the form waits on the request.
            if (lastU.CompareTo(DateTime.Now) < 0 && Properties.Settings.Default.update)
            {      // if last update time passes 7 days from today
                lookForUpdate();   // then check for update
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)   // On closing of form,
        {                                                    // what happens: update is killed
            // Both threads are aborted before the location is saved, so neither can write to the
            // controls while the form closes.
            getterTh.Abort();
            updater.Abort();
            Properties.Settings.Default.WindowLocation = this.Location;
            Properties.Settings.Default.Save();
        }

        private void getname_Click(object sender, EventArgs e)
        {
            // The previous fetch is aborted before a new one starts, so at most one getLyrics
            // thread writes the display at a time.
            getterTh.Abort();
            getterTh = new Thread(getLyrics);                   // and also if get it! clicked,
            getterTh.Start();                                                   // get it again.
        }
        private void getLyrics()                                                    // Main function and also a thread
        {
            realName = WinampLib.GetCurrentSongTitle();
            // songChanged is set by stayCorrect; in that case the player title replaces whatever
            // is typed in label1.
            if (songChanged)   // name is used to get song, at times when winamp also changes song name its creating little problem
            {                  // update() and this methot runs on same time so.... with this code,
                normalName = realName;  // update tells this function that song is changed, here is new name, normalName!
                Invoke((MethodInvoker)delegate { label1.Text = realName; });
                songChanged = false;
                getFileName(realName);
            }
            else
            {
                // Without a change, the text in label1 is what gets searched, so the user can type
                // a name and press Enter.
                normalName = label1.Text; // reel name and normal name, 'normal' ones are the human readable, reel name are for Winamp actually
                // The file name comes from the player title unless the player reports a state word
                // such as Paused or Stopped, in which case label1 is used.
                if (!(realName.Equals("Paused") || realName.Equals("Stopped") || realName.Equals("N//A") || realName.Equals("-"))) // if smart things like are not happening,
                    getFileName(realName);
                else
                    getFileName(normalName);                               // normal name is normal
            }                                                            // format the name
            // The search name is always built from label1, while the file name may come from the
            // player title, so the two can differ.
            string tmp = formatName(label1.Text.Trim());                         // tmp is final name.
            if (tmp.Equals("no way"))
                Invoke((MethodInvoker)delegate { lyrics.Text = "Listen something!"; });
            else
            {
                thisSong = tmp;
                Invoke((MethodInvoker)delegate { lyrics.Text = ""; });
                Console.WriteLine(tmp);
                // Order of sources: local file, then the SOAP service, then each filter in the
                // filters list.
                if (!getLocalLyrics(tmp))
                {
                    if (!getLyricsBySOAP(tmp))
                        getFarLyrics(tmp);
                }                             // if you don't have on local disk(!), go ahead and get it!
            }
        }

        private bool getLyricsBySOAP(String temp)
        {
            Invoke((MethodInvoker)delegate { this.UseWaitCursor = true; });
            // Needs a '-' in temp, which formatName guarantees; the artist ends at the spaced dash,
            // or at the first '-' without one, so "Ab-c - Def" gives artist "Ab-c" and song " Def".
            string artist = temp.Substring(0, Filter.separatorAt(temp)).Trim();
            string song = temp.Substring(Filter.separatorAt(temp) + 1);
            bool success = false;
            lyricwiki.LyricWiki lWiki = new lyricwiki.LyricWiki();
            lyricwiki.LyricsResult lResult = new lyricwiki.LyricsResult();
            try
            {
                lResult = lWiki.getSong(artist, song);
            }
            catch   // no answer, as when the network is down, is a miss: the filters are tried next
            {
                lResult.lyrics = "Not found";
            }
            // The service reports a miss with the literal text "Not found"; any other text is
            // shown and saved.
            if (!lResult.lyrics.Equals("Not found"))
            {
                Invoke((MethodInvoker)delegate
                {
                    linkLabel1.Text = "Lyrics grabbed from: lyricWiki";
                    grabbedURL = lResult.url;
                    lyrics.Text = lResult.lyrics.Replace("\n", Environment.NewLine);
                });
                // Saves the raw text with '\n' line ends, while the display gets
                // Environment.NewLine.
                saveLyric(lResult.lyrics);
                success = true;
            }
            else
            {
                Invoke((MethodInvoker)delegate
                {
                    lyrics.Text = "Lyrics can't be found!";
                    linkLabel1.Text = "Lyrics can't be grabbed from: lyricWiki";
                });
            }
            Invoke((MethodInvoker)delegate
            {
                linkLabel1.LinkVisited = false;
                localLyric = false;
                this.UseWaitCursor = false;
            });
            return success;

        }

        private void getFileName(String name)
        {
            // Every character listed here becomes '_', so names differing only in these characters
            // share one file.
            fileName = name.Replace('?', '_');
            fileName = fileName.Replace('[', '_');
            fileName = fileName.Replace(']', '_');
            fileName = fileName.Replace('/', '_');
            fileName = fileName.Replace('\\', '_');
            fileName = fileName.Replace('=', '_');
            fileName = fileName.Replace('+', '_');
            fileName = fileName.Replace('<', '_');
            fileName = fileName.Replace('>', '_');
            fileName = fileName.Replace(':', '_');
            fileName = fileName.Replace(';', '_');
            fileName = fileName.Replace('"', '_');
            fileName = fileName.Replace(',', '_');
            fileName = fileName.Replace('*', '_');
            fileName = fileName.Replace('|', '_');  // file name has to get away from these characters
        }
        private bool getLocalLyrics(string temp)      // before internets...
        {                                // try to get from LyricGrabber's folder at current hdd
            try
            {
                // Files live under path\<first char of fileName>\<fileName>.txt, so "Abc - Def" is
                // read from path\A\Abc - Def.txt. An empty fileName throws at [0] and is reported
                // as not found.
                StreamReader sr = File.OpenText(Properties.Settings.Default.path + "\\" + fileName.ToCharArray()[0] + "\\" + fileName + ".txt");
                string tmp = null;
                string lines = "";
                // Reading stops at a line of sixteen dashes; text after it is never shown.
                while ((tmp = sr.ReadLine()) != null && !tmp.Equals("----------------"))
                {
                    lines += tmp + Environment.NewLine;
                }
                sr.Close();
                Invoke((MethodInvoker)delegate
                {
                    lyrics.Text = lines;                      // yeah i got some nice lyrics
                    deleteLyric.Enabled = true;               // now there's also a reason to delete them.
                    linkLabel1.LinkVisited = false;              // and links are okaay for use.
                    linkLabel1.Text = "Lyrics grabbed from local drive";
                });
                localLyric = true;
                return true;
            }
            catch
            {
                return false;
            }
        }
        private void getFarLyrics(string temp)
        {
            // Filters are tried in list order and the first non-empty result wins.
            foreach (Filter f in filters)     // get it from internet
            {
                Invoke((MethodInvoker)delegate
                {
                    this.UseWaitCursor = true;
                    deleteLyric.Enabled = false;                    // no need to delete lyrics :)
                });
                string lines = "";
                string lyrFile = "";
                lines = f.getLyrics(temp, out lyrFile);                 // this pretty important function tells all about it.
                // grabbedURL is taken from each filter, so after a full miss it holds the last
                // filter's URL.
                grabbedURL = f.grabbedURL;
                // Empty text and the "Connection problem" marker both count as a miss and move on
                // to the next filter.
                if (!(lines.Trim().Equals("") || lines.Equals("Connection problem")))
                {                                     // i got some lyrics here!
                    Invoke((MethodInvoker)delegate
                    {
                        lyrics.Text = lines;
                        linkLabel1.Text = "Lyrics grabbed from: " + f.name;    // show from where they came from
                        localLyric = false;
                    });
                    saveLyric(lyrFile);                 // and save it. sometimes zero byte error.
                    Invoke((MethodInvoker)delegate { this.UseWaitCursor = false; });
                    break;
                }
                Invoke((MethodInvoker)delegate
                {
                    lyrics.Text = "Lyrics can't be found!";
                    linkLabel1.LinkVisited = false;
                    linkLabel1.Text = "Lyrics can't be grabbed from: " + f.name;
                    localLyric = false;
                    this.UseWaitCursor = false;
                });
            }
        }
        private void saveLyric(string lyr)             // after we got lyrics...
        {
            if (Properties.Settings.Default.save)
            {
                Console.Write(Properties.Settings.Default.path + "\\" + fileName.ToCharArray()[0] + "\\" + fileName + ".txt");
                Directory.CreateDirectory(Properties.Settings.Default.path + "\\" + fileName.ToCharArray()[0]);
                FileInfo f = new FileInfo(Properties.Settings.Default.path + "\\" + fileName.ToCharArray()[0] + "\\" + fileName + ".txt"); // fun directory structure.
                // An existing non-empty file is never overwritten; a zero-length one is removed so
                // the next lookup goes online instead of showing nothing.
                if (!f.Exists)
                {
                    using (StreamWriter sW = f.CreateText())             // fileName has no special characters.
                        sW.Write(lyr);     // write and close, also when the fetch is aborted
                }
                else if (f.Length == 0)    // weird case when zero byte error occurs.
                {                                    // if zero byte, delete lyric so we won't grab from local again.
                    File.Delete(Properties.Settings.Default.path + "\\" + fileName.ToCharArray()[0] + "\\" + fileName + ".txt");
                }                               // if already there, we don't need to bother saving it again.
            }
        }

        private string formatName(string reqSong) // capitalizes the first letter of each word, rest lowercase
        {
            int i = 0;
            string word;
            string formatted = "";
            foreach (string t in reqSong.Split(' '))         // splits are done here, blanks are the seperating chars
            {
                // Empty pieces come from repeated spaces and are dropped, so "a  b" becomes "A B
                // ".
                if (t != "")
                {
                    // A word starting with a non-letter has its first two characters upper-cased,
                    // so "(live" becomes "(Live".
                    if (!char.IsLetterOrDigit(t, 0) && t.Length > 1)
                        word = t.Substring(0, 2).ToUpperInvariant().Trim() + t.Substring(2, (t.Length - 2)).ToLowerInvariant().Trim();
                    else
                        word = t.Substring(0, 1).ToUpperInvariant().Trim() + t.Substring(1, (t.Length - 1)).ToLowerInvariant().Trim();
                    formatted += word + " ";
                }
                i++;
                // reqSong is replaced only after the last piece; the result keeps a trailing
                // space.
                if (i == reqSong.Split(' ').Length)
                    reqSong = formatted;
            }
            string tmp = "no way";
            // Only names with a '-' are accepted; anything else returns "no way", which getLyrics
            // shows as "Listen something!".
            if (reqSong.Contains("-"))    // if song name has these, then it means it is artist - song type naming style
                tmp = reqSong;
            return tmp;
        }
        private void stayCorrect()                                                   // UPDATER
        {
            string tmp = WinampLib.GetCurrentSongTitle();                            // if winamp title is changed (on timer)
            // Non-short-circuit '|' is used, so every comparison runs; nothing refetches while
            // realName is still "-".
            if (!(tmp.Equals(realName) | tmp.Equals("Paused") | tmp.Equals("Stopped") | tmp.Equals("N//A") | realName.Equals("-")))
            {                                                                       // then get lyrics again!
                songChanged = true;                                                  // @getLyrics()
                getname_Click(this, null);
            }
        }
        private void lookForUpdate()  // and it is page with my curVersion.
        {
            byte[] buff = new byte[10000];
            HttpWebResponse resp = null;
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://lyrics.updates.example/curver.txt");
                resp = (HttpWebResponse)req.GetResponse();
                Stream source = resp.GetResponseStream();                   // just got response and get the version as string
                Console.WriteLine(DateTime.Now.ToBinary());                 // if it's bigger then I get new verions :)
                int count = source.Read(buff, 0, buff.Length);
                resp.Close();                                               // frees the connection for the next request
                // The reply starts with the version as five ASCII digits, compared with
                // currentVersion, so "00085" beats 84. From byte 6 on is the text passed to
                // UpdateMe.
                int newVers = Convert.ToInt32(Encoding.ASCII.GetString(buff, 0, 5));
                if (newVers > currentVersion)
                {
                    string message = Encoding.ASCII.GetString(buff, 6, Math.Max(count - 6, 0));
                    UpdateMe up = new UpdateMe(message);        // show some Message about the update, and ways to go there... :)
                    up.Show();
                }
                // Recorded only after a reply parses; a failed request leaves lastUpdate as is, so
                // the next start checks again.
                Properties.Settings.Default.lastUpdate = DateTime.Now; // Saving last update solved the access problem, now it doesn't check
            }                   // all the time.
            catch
            {
                if (resp != null) resp.Close();     // a read that failed frees the connection too
                Console.WriteLine("Couldn't reach server for update!");
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            linkLabel1.LinkVisited = true;
            if (grabbedURL.Equals("") && (!localLyric))                          // click url or file to open it in default editors.
                MessageBox.Show("Not yet!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (!localLyric)
            {
                Uri link;
                // Only absolute http or https URLs are opened; anything else gets "Invalid link!".
                if (Uri.TryCreate(grabbedURL, UriKind.Absolute, out link) && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
                    System.Diagnostics.Process.Start(link.AbsoluteUri);
                else
                    MessageBox.Show("Invalid link!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                try
                {
                    System.Diagnostics.Process.Start(Properties.Settings.Default.path + "\\" + fileName.ToCharArray()[0] + "\\" + fileName + ".txt");
                }
                catch (Exception)
                {
                    MessageBox.Show("File not found!\n(Maybe you just deleted it.)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About frm = new About(this);
            frm.Show();
        }

        private void selectFolderForToolStripMenuItem_Click(object sender, EventArgs e)  // pull the options menu
        {
            // Location is saved before Options opens so it is not lost if the settings get saved
            // again.
            Properties.Settings.Default.WindowLocation = this.Location;
            Properties.Settings.Default.Save();
            Options opt = new Options(this);
            opt.Show();     // and here it is.
        }

        private void deleteLyric_Click(object sender, EventArgs e)       // delete them! There's always an occasion to delete such things
        {                                                     // so new lyrics can get in :)

            File.Delete(Properties.Settings.Default.path + "\\" + fileName.ToCharArray()[0] + "\\" + fileName + ".txt");
            deleteLyric.Enabled = false;
            lyrics.Text = "Lyrics deleted.";
        }

        private void alwaysOnTopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (alwaysOnTopToolStripMenuItem.Checked) this.TopMost = true;
            else this.TopMost = false;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each one-second tick aborts the last check and starts a fresh one, so at most one
            // stayCorrect thread runs.
            updater.Abort();
            updater = new Thread(stayCorrect); // updater will call getLyrics() if this song is changed at background
            updater.Start();                    // with normalizing repeat.
        }

        private void button1_MouseHover(object sender, EventArgs e)
        {
            badToolTip.Show("yanlissss", this);
        }

        private void label1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                getname_Click(this, e);
            }
        }

        private void AboutMenuItem_Click(object sender, EventArgs e)
        {
            About frm = new About(this);
            frm.Show(this);
        }
    }
}
