namespace LyricGrabber2
{
    partial class Options
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.saveBox = new System.Windows.Forms.CheckBox();
            this.pathBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.updateBox = new System.Windows.Forms.CheckBox();
            this.backColorButton = new System.Windows.Forms.Button();
            this.fontButton = new System.Windows.Forms.Button();
            this.fontColorButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.SuspendLayout();
            // 
            // saveBox
            // 
            this.saveBox.AutoSize = true;
            this.saveBox.Checked = global::LyricGrabber2.Properties.Settings.Default.save;
            this.saveBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::LyricGrabber2.Properties.Settings.Default, "save", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.saveBox.Location = new System.Drawing.Point(12, 12);
            this.saveBox.Name = "saveBox";
            this.saveBox.Size = new System.Drawing.Size(103, 17);
            this.saveBox.TabIndex = 0;
            this.saveBox.Text = "Save lyrics under";
            this.saveBox.UseVisualStyleBackColor = true;
            // 
            // pathBox
            // 
            this.pathBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::LyricGrabber2.Properties.Settings.Default, "path", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pathBox.Location = new System.Drawing.Point(12, 35);
            this.pathBox.Name = "pathBox";
            this.pathBox.Size = new System.Drawing.Size(205, 20);
            this.pathBox.TabIndex = 1;
            this.pathBox.Text = global::LyricGrabber2.Properties.Settings.Default.path;
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(223, 33);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(30, 23);
            this.browseButton.TabIndex = 2;
            this.browseButton.Text = "...";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // updateBox
            // 
            this.updateBox.AutoSize = true;
            this.updateBox.Checked = global::LyricGrabber2.Properties.Settings.Default.update;
            this.updateBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::LyricGrabber2.Properties.Settings.Default, "update", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.updateBox.Location = new System.Drawing.Point(12, 64);
            this.updateBox.Name = "updateBox";
            this.updateBox.Size = new System.Drawing.Size(154, 17);
            this.updateBox.TabIndex = 3;
            this.updateBox.Text = "Check for updates weekly";
            this.updateBox.UseVisualStyleBackColor = true;
            // 
            // backColorButton
            // 
            this.backColorButton.Location = new System.Drawing.Point(12, 92);
            this.backColorButton.Name = "backColorButton";
            this.backColorButton.Size = new System.Drawing.Size(75, 23);
            this.backColorButton.TabIndex = 4;
            this.backColorButton.Text = "Back color";
            this.backColorButton.UseVisualStyleBackColor = true;
            this.backColorButton.Click += new System.EventHandler(this.backColorButton_Click);
            // 
            // fontButton
            // 
            this.fontButton.Location = new System.Drawing.Point(95, 92);
            this.fontButton.Name = "fontButton";
            this.fontButton.Size = new System.Drawing.Size(75, 23);
            this.fontButton.TabIndex = 5;
            this.fontButton.Text = "Font";
            this.fontButton.UseVisualStyleBackColor = true;
            this.fontButton.Click += new System.EventHandler(this.fontButton_Click);
            // 
            // fontColorButton
            // 
            this.fontColorButton.Location = new System.Drawing.Point(178, 92);
            this.fontColorButton.Name = "fontColorButton";
            this.fontColorButton.Size = new System.Drawing.Size(75, 23);
            this.fontColorButton.TabIndex = 6;
            this.fontColorButton.Text = "Font color";
            this.fontColorButton.UseVisualStyleBackColor = true;
            this.fontColorButton.Click += new System.EventHandler(this.fontColorButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(95, 130);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 7;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(178, 130);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 8;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // Options
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(265, 165);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.fontColorButton);
            this.Controls.Add(this.fontButton);
            this.Controls.Add(this.backColorButton);
            this.Controls.Add(this.updateBox);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.pathBox);
            this.Controls.Add(this.saveBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Options";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox saveBox;
        private System.Windows.Forms.TextBox pathBox;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.CheckBox updateBox;
        private System.Windows.Forms.Button backColorButton;
        private System.Windows.Forms.Button fontButton;
        private System.Windows.Forms.Button fontColorButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.FontDialog fontDialog1;
    }
}
