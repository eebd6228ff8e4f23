using System;
using System.Windows.Forms;

namespace LyricGrabber2
{
    public partial class UpdateMe : Form
    {
        public UpdateMe(string message)
        {
            InitializeComponent();
            messageLabel.Text = message;          // what the update server says of the new version
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
