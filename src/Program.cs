using System;
using System.Threading;
using System.Windows.Forms;

namespace LyricGrabber2
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Mono ends the program on an exception in the message loop, where Windows asks whether
            // to go on: it is written out and the program goes on.
            Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e) { Console.WriteLine(e.Exception); };
            Application.Run(new LyricGrabber());
        }
    }
}
