/*
 * The checkboxes and path box write to Properties.Settings.Default through the designer's
 * OnPropertyChanged bindings, and the colour and font buttons write to it directly. Every edit is
 * therefore live while the window is open. OK and Cancel only decide whether those live values are
 * written to disk or thrown away.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LyricGrabber2
{
    /// <summary>
    /// Edits the settings through bindings; OK saves them, Cancel reloads the saved ones.
    /// </summary>
    public partial class Options : Form
    {
        public Options(LyricGrabber main)
        {
            InitializeComponent();
            Owner = main;
        }

        /// <summary>
        /// Opens the colour dialog at the current colour. ShowDialog's result is not checked
        /// because a cancelled dialog leaves the seeded colour, which is then written back as it
        /// was.
        /// </summary>
        private Color pickColor(Color color)
        {
            colorDialog1.Color = color;
            colorDialog1.ShowDialog(this);
            return colorDialog1.Color;              // unchanged when cancelled
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            // Opening the browser at the typed folder keeps the user's place. A chosen folder goes
            // into the box, and the box's binding carries it to the path setting.
            folderBrowserDialog1.SelectedPath = pathBox.Text;
            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
                pathBox.Text = folderBrowserDialog1.SelectedPath;
        }

        private void backColorButton_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.backColor = pickColor(Properties.Settings.Default.backColor);
        }

        private void fontButton_Click(object sender, EventArgs e)
        {
            // Unlike the colours, the font is written only on OK, so a cancelled font dialog
            // leaves the setting alone.
            fontDialog1.Font = Properties.Settings.Default.font;
            if (fontDialog1.ShowDialog(this) == DialogResult.OK)
                Properties.Settings.Default.font = fontDialog1.Font;
        }

        private void fontColorButton_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.fontColor = pickColor(Properties.Settings.Default.fontColor);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Set before Save so the flag is stored with the other settings.
            Properties.Settings.Default.settingsEntered = true;
            Properties.Settings.Default.Save();
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Reload drops every unsaved change, including colours picked while the window was
            // open.
            Properties.Settings.Default.Reload();
            Close();
        }
    }
}
