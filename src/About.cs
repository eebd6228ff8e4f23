/*
 * A fixed-size dialog centred on its owner, the main form, that shows the program's name followed
 * by the version from getVers and closes on OK.
 */
using System;
using System.Windows.Forms;

namespace LyricGrabber2
{
    public partial class About : Form
    {
        public About(LyricGrabber main)
        {
            InitializeComponent();
            Owner = main;
            nameLabel.Text = "LyricGrabber " + main.getVers();        // name and version
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
