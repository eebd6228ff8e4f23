/*
 * xUnit tests that drive the real LyricGrabber form on the test thread and reach its private
 * controls and fields by reflection. A fetch runs on the form's getterTh thread, so each step
 * waits in fetched, pumping the message loop until that thread ends, before results are read.
 * Every test resets the saved settings and points the lyrics path and WINAMP_NOW_PLAYING at its
 * own temp folder, which Dispose removes after closing all open forms. Parallel runs are turned
 * off because the tests share Settings.Default, that environment variable and
 * WebRequest.DefaultWebProxy.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Policy;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Settings = LyricGrabber2.Properties.Settings;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LyricGrabber2.Tests
{
    /// <summary>
    /// Each job through the form as Program starts it, shown, with a lyrics folder and a
    /// now-playing file of the test's own.
    /// </summary>
    public class LyricGrabberTests : IClassFixture<StandIns>, IDisposable
    {
        /// <summary>
        /// The GUID keeps each test's folder apart from those of other tests and runs.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "lyricgrabber-" + Guid.NewGuid());
        readonly string nowPlaying;
        readonly StandIns standIns;
        LyricGrabber form;

        public LyricGrabberTests(StandIns standIns)
        {
            this.standIns = standIns;
            Directory.CreateDirectory(dir);
            nowPlaying = Path.Combine(dir, "playing.txt");
            // The variable is set before any form exists, so WinampLib reads this file. The file
            // is not written yet, which makes the title read as Stopped.
            Environment.SetEnvironmentVariable("WINAMP_NOW_PLAYING", nowPlaying);
            // Mono's Reset keeps what was saved: the tests' saved settings go, and the defaults load.
            foreach (string company in Directory.GetDirectories(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)))
                foreach (string saved in Directory.GetDirectories(company, "LyricGrabber.Tests*"))
                    Directory.Delete(saved, true);
            // After the deletes, Reload yields the defaults. The three changes that follow keep
            // the first-start import and the weekly check from running and send lyrics into the
            // test folder.
            Settings.Default.Reload();
            Settings.Default.settingsEntered = true;
            Settings.Default.update = false;
            Settings.Default.path = Path.Combine(dir, "Lyrics");
        }

        public void Dispose()
        {
            // ToList copies the open forms first, because closing one removes it from
            // Application.OpenForms while the loop walks it.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
            Directory.Delete(dir, true);
        }

        static T field<T>(object o, string name)
        {
            // A misspelt name makes GetField return null and the call throw, so a renamed control
            // fails loudly.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static T opened<T>() where T : Form
        {
            // Returns null when no form of that type is open, which lets tests check that a dialog
            // has closed. It throws if two are open.
            return Application.OpenForms.OfType<T>().SingleOrDefault();
        }

        string lyrics => field<TextBox>(form, "lyrics").Text;
        string grabbedFrom => field<LinkLabel>(form, "linkLabel1").Text;

        // where saveLyric puts the lyrics of name
        string lyricFile(string name)
        {
            // Files go in a subfolder named by the first character, for example path\P\Paper
            // Lanterns - Kettle Moon.txt.
            return Settings.Default.path + "\\" + name[0] + "\\" + name + ".txt";
        }

        // Pumped: the fetch thread hands its writes to the form's thread.
        void fetched()
        {
            Thread getter = field<Thread>(form, "getterTh");
            // DoEvents runs what the fetch thread handed over while waiting. After 30 seconds a
            // stuck fetch becomes a failed assertion instead of a hang.
            Stopwatch w = Stopwatch.StartNew();
            while (getter.IsAlive)
            {
                Assert.True(w.Elapsed.TotalSeconds < 30, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        void start()
        {
            form = new LyricGrabber();
            // Show returns with a getterTh already set, and start waits for that first fetch
            // before the test acts.
            form.Show();
            fetched();
        }

        string search(string name)
        {
            // label1 is the TextBox the name goes in, and getname starts a fetch of it.
            field<TextBox>(form, "label1").Text = name;
            field<Button>(form, "getname").PerformClick();
            fetched();
            return lyrics;
        }

        void keep(string name, string text)
        {
            // Makes the first-character folder that lyricFile expects.
            Directory.CreateDirectory(Settings.Default.path + "\\" + name[0]);
            File.WriteAllText(lyricFile(name), text);
        }

        [Fact]
        public void TypedSongIsShownFromLocalDriveAndDeleted()
        {
            // Only the lines above the dashed line are shown, each keeping its line end.
            keep("Paper Lanterns - Kettle Moon", "own line\r\nsecond line\r\n----------------\r\nnot shown\r\n");
            start();
            Assert.Equal("own line" + Environment.NewLine + "second line" + Environment.NewLine, search("Paper Lanterns - Kettle Moon"));
            Assert.Equal("Lyrics grabbed from local drive", grabbedFrom);
            // The delete removes the file and puts a message in the lyrics box.
            field<Button>(form, "deleteLyric").PerformClick();
            Assert.False(File.Exists(lyricFile("Paper Lanterns - Kettle Moon")));
            Assert.Equal("Lyrics deleted.", lyrics);
        }

        [Fact]
        public void NameWithoutDashAsksForASong()
        {
            start();
            // With no '-', no search is made and the form asks for a song.
            Assert.Equal("Listen something!", search("Kettle Moon"));
        }

        [Fact]
        public void NewWinampTitleIsPickedUpByTheTimer()
        {
            keep("Velvet Harbor - Quiet Pier", "pier line\r\n");
            start();
            // A new Thread object in getterTh shows that a timer tick started another fetch.
            Thread before = field<Thread>(form, "getterTh");
            // Rewriting the file changes the title WinampLib reports.
            File.WriteAllText(nowPlaying, "Velvet Harbor - Quiet Pier\n");
            Stopwatch w = Stopwatch.StartNew();
            while (field<Thread>(form, "getterTh") == before)      // till a tick's check starts a fetch
            {
                Assert.True(w.Elapsed.TotalSeconds < 30, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
            fetched();
            Assert.Equal("pier line" + Environment.NewLine, lyrics);
            // The name box takes the new title as well.
            Assert.Equal("Velvet Harbor - Quiet Pier", field<TextBox>(form, "label1").Text);
        }

        [Fact]
        public void OptionsOkSavesWhatWasChosen()
        {
            start();
            field<ToolStripMenuItem>(form, "selectFolderForToolStripMenuItem").PerformClick();
            Options options = opened<Options>();
            field<CheckBox>(options, "saveBox").Checked = false;
            field<TextBox>(options, "pathBox").Text = Path.Combine(dir, "Elsewhere");
            field<Button>(options, "okButton").PerformClick();
            // Reload reads back what OK wrote, so the asserts check stored values, not only live
            // ones.
            Settings.Default.Reload();
            Assert.False(Settings.Default.save);
            Assert.Equal(Path.Combine(dir, "Elsewhere"), Settings.Default.path);
            Assert.Equal(Color.White, Settings.Default.backColor);         // left at its default
            Assert.Null(opened<Options>());

            field<ToolStripMenuItem>(form, "selectFolderForToolStripMenuItem").PerformClick();
            field<TextBox>(opened<Options>(), "pathBox").Text = "Cancelled";
            // The lyrics box follows at once through Settings' backColorChanged event.
            Settings.Default.backColor = Color.Navy;                        // as the colour dialog sets it
            Assert.Equal(Color.Navy, field<TextBox>(form, "lyrics").BackColor);
            // Cancel's Reload undoes both the typed path and the colour, and the box returns to
            // White.
            field<Button>(opened<Options>(), "cancelButton").PerformClick();
            Assert.Equal(Path.Combine(dir, "Elsewhere"), Settings.Default.path);
            Assert.Equal(Color.White, field<TextBox>(form, "lyrics").BackColor);
        }

        [Fact]
        public void FirstStartImportsOlderSettings()
        {
            Settings.Default.settingsEntered = false;
            // Older settings are kept in the isolated store for user, domain and assembly, using
            // the form's assembly evidence.
            IsolatedStorageFile store = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Domain | IsolatedStorageScope.Assembly,
                AppDomain.CurrentDomain.Evidence, typeof(Url), typeof(LyricGrabber).Assembly.Evidence, typeof(Url));
            using (StreamWriter w = new StreamWriter(new IsolatedStorageFileStream("deneme.dat", FileMode.Create, store)))
                w.Write("False\n" + dir + "\nTrue\n" + new DateTime(2008, 5, 1).ToBinary() + "\n" + Color.Navy.ToArgb() + "\n");
            start();
            // Deleted only after start, once the import has run. Reload then shows what the import
            // saved.
            store.DeleteFile("deneme.dat");
            Settings.Default.Reload();
            Assert.True(Settings.Default.settingsEntered);
            Assert.False(Settings.Default.save);
            Assert.Equal(dir, Settings.Default.path);
            Assert.Equal(new DateTime(2008, 5, 1), Settings.Default.lastUpdate);
            Assert.Equal(Color.Navy.ToArgb(), Settings.Default.backColor.ToArgb());
            Assert.Null(opened<Options>());
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            start();
            field<ToolStripMenuItem>(form, "AboutMenuItem").PerformClick();
            Assert.Equal("LyricGrabber 0.8.4", field<Label>(opened<About>(), "nameLabel").Text);
        }

        [Fact]
        public void SongTheSoapServiceKnowsIsShownSavedAndReadLocallyNextTime()
        {
            start();
            // This song is not on the drive, so it comes from the web service and is saved, since
            // save is at its default.
            Assert.StartsWith("The kettle sings a silver tune" + Environment.NewLine, search("Paper Lanterns - Kettle Moon"));
            Assert.Equal("Lyrics grabbed from: lyricWiki", grabbedFrom);
            Assert.True(File.Exists(lyricFile("Paper Lanterns - Kettle Moon")));
            // The second search finds the file saved by the first.
            search("Paper Lanterns - Kettle Moon");
            Assert.Equal("Lyrics grabbed from local drive", grabbedFrom);
        }

        [Fact]
        public void SongOnlySeekLyricsKnows()
        {
            start();
            Thread formThread = Thread.CurrentThread;
            bool writtenElsewhere = false;
            // Flags any change to the lyrics box made off the form's thread.
            field<TextBox>(form, "lyrics").TextChanged += delegate { writtenElsewhere |= Thread.CurrentThread != formThread; };
            Assert.Equal("Tin roof drumming, the gutters humming" + Environment.NewLine + "every drop a small parade", search("Copper Finch - Rain On Rooftops"));
            Assert.Equal("Lyrics grabbed from: SeekLyrics", grabbedFrom);
            // The file gets \r\n line ends and no trailing line end.
            Assert.Equal("Tin roof drumming, the gutters humming\r\nevery drop a small parade", File.ReadAllText(lyricFile("Copper Finch - Rain On Rooftops")));
            Assert.False(writtenElsewhere, "the fetch thread wrote the lyrics box itself");
        }

        // every host but the SOAP service, which can't be reached
        class SoapServiceDown : IWebProxy
        {
            /// <summary>
            /// Every other host uses the proxy that was in place before the swap.
            /// </summary>
            readonly IWebProxy hosts = WebRequest.DefaultWebProxy;
            public ICredentials Credentials { get; set; }

            public Uri GetProxy(Uri destination)
            {
                // Only /server.php requests go to this address, so only the service calls fail.
                return destination.AbsolutePath == "/server.php" ? new Uri("http://127.0.0.1:1") : hosts.GetProxy(destination);
            }

            public bool IsBypassed(Uri host)
            {
                // Nothing bypasses, so every request passes through GetProxy.
                return false;
            }
        }

        [Fact]
        public void FiltersAreAskedWhenTheSoapServiceIsDown()
        {
            Settings.Default.save = false;
            start();
            IWebProxy up = WebRequest.DefaultWebProxy;
            // Swapped after start so the first fetch is untouched, and restored in finally so
            // later tests reach the service.
            WebRequest.DefaultWebProxy = new SoapServiceDown();
            try
            {
                Assert.Equal("Tin roof drumming, the gutters humming" + Environment.NewLine + "every drop a small parade", search("Copper Finch - Rain On Rooftops"));
                Assert.Equal("Lyrics grabbed from: SeekLyrics", grabbedFrom);
            }
            finally
            {
                WebRequest.DefaultWebProxy = up;
            }
        }

        [Fact]
        public void ArtistEndsAtTheSpacedDashElseAtTheFirstDash()
        {
            Settings.Default.save = false;
            start();
            // With no spaced dash, the first '-' divides artist from song.
            Assert.StartsWith("The kettle sings a silver tune", search("Paper Lanterns-Kettle Moon"));
            // The spaced dash wins over the hyphen inside Half-Moon.
            Assert.StartsWith("the ladder hums beneath our feet", search("Half-Moon Choir - Don't Look Down"));
            Assert.Equal("Lyrics grabbed from: lyricWiki", grabbedFrom);
            // A leading '-' leaves an empty artist, and nothing is found.
            Assert.Equal("Lyrics can't be found!", search("-Kettle Moon"));
        }

        [Fact]
        public void SongOnlyDarkLyricsKnowsKeepsItsOwnLines()
        {
            start();
            // Only this song's lines come back: the blank line inside it is kept, and reading
            // stops at the next song's h3.
            Assert.Equal(string.Join(Environment.NewLine, "Down the stair the lanterns sway", "iron keys that rust away", "", "echoes answer what we say"), search("Grimhollow - Lanterns Below"));
            Assert.Equal("Lyrics grabbed from: DarkLyrics", grabbedFrom);
            // The album's last song has no next h3, so it ends at the thanks div.
            Assert.Equal("Keep the watch until the dawn", search("Grimhollow - The Last Vigil"));     // the album's last
        }

        [Fact]
        public void SongTheSoapServiceMissesIsReadFromTheLyricWikiPage()
        {
            Settings.Default.save = false;
            start();
            for (int i = 0; i < 3; i++)     // each a page read: one that keeps its connection stalls the third
            {
                Assert.StartsWith("Hush now, the boats are sleeping" + Environment.NewLine, search("Velvet Harbor - Don\u00b4t Wake The Tide"));
                Assert.Equal("Lyrics grabbed from: lyricWiki", grabbedFrom);
            }
            Assert.StartsWith("the ladder hums beneath our feet", search("Half-Moon Choir - Don\u00b4t Look Down"));
            string[] lines = Enumerable.Range(1, 600).Select(i => "line " + i + " of a song longer than two reads").ToArray();
            // Appends a 600-line song to the lyricwiki.txt in standIns.sites. All 600 lines must
            // come back, each with its line end.
            File.AppendAllText(Path.Combine(standIns.sites, "lyricwiki.txt"), "## Long Harbor | Don't Stop\n" + string.Join("\n", lines) + "\n");
            Assert.Equal(string.Join(Environment.NewLine, lines) + Environment.NewLine, search("Long Harbor - Don\u00b4t Stop"));
        }

        [Fact]
        public void SongNobodyKnowsIsNotFoundAndNotSaved()
        {
            start();
            Assert.Equal("Lyrics can't be found!", search("Nobody Known - No Such Song"));
            // Not even the Lyrics folder is made, so the test folder stays empty.
            Assert.Empty(Directory.GetFileSystemEntries(dir));
        }

        [Fact]
        public void WeeklyUpdateCheckShowsANewerVersionOnly()
        {
            Settings.Default.update = true;
            // Eight days back is past the weekly mark, so start runs the check.
            Settings.Default.lastUpdate = DateTime.Now.AddDays(-8);
            start();
            Assert.Equal("LyricGrabber 0.8.5 is out: faster lookups and a new Options window.", field<Label>(opened<UpdateMe>(), "messageLabel").Text);
            // The check stamps lastUpdate with the present time.
            Assert.True(Settings.Default.lastUpdate > DateTime.Now.AddMinutes(-1));
            opened<UpdateMe>().Close();
            form.Close();
            Settings.Default.lastUpdate = DateTime.Now.AddDays(-8);
            form = new LyricGrabber();
            // With currentVersion set before Show, this check finds nothing newer: no UpdateMe
            // opens, yet lastUpdate is stamped again.
            typeof(LyricGrabber).GetField("currentVersion", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, 85);
            form.Show();
            Assert.Null(opened<UpdateMe>());
            Assert.True(Settings.Default.lastUpdate > DateTime.Now.AddMinutes(-1));
        }
    }
}
