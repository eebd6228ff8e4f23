// Stand-in for Winamp's front-end library: Winamp itself can't be had here. The song "playing"
// is the first line of the text file that the environment variable WINAMP_NOW_PLAYING names;
// writing another title into that file is Winamp going on to the next song.
using System;
using System.IO;

namespace WinampFrontEndLib
{
    public static class WinampLib
    {
        public static string GetCurrentSongTitle()
        {
            string file = Environment.GetEnvironmentVariable("WINAMP_NOW_PLAYING");
            try
            {
                string title = File.ReadAllLines(file)[0].Trim();
                return title == "" ? "Stopped" : title;
            }
            catch // unset, missing or empty: nothing is playing
            {
                return "Stopped";
            }
        }
    }
}
