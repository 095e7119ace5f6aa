using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Bat_Search_Play
{
    /// <summary>
    /// The main window: opens a survey folder, whose subfolders are the sites, and steps through
    /// the recordings of the chosen site.
    /// </summary>
    public partial class Form1 : Form
    {
        #region Class Variables
        /// <summary>
        /// All recordings of the open survey folder. Its lists are null until Clear() runs, so the
        /// constructor calls it before anything else.
        /// </summary>
        RecordingData RecData = new RecordingData();

        /// <summary>
        /// The survey folder that was opened; its site folders are listed in SiteListBox in the
        /// order of RecData's folder slots.
        /// </summary>
        String BaseFolder;
        #endregion

        public Form1()
        {
            InitializeComponent();
            RecData.Clear();
        }

        #region Open and browse
        private void OpenButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog Browse = new FolderBrowserDialog();
            if (Browse.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            String[] Folders = null;
            RecData.Clear();
            BaseFolder = Browse.SelectedPath;
            int? Mismatches = RecData.OpenData(BaseFolder, ref Folders);
            if (Mismatches == null)
            {
                MessageBox.Show(Folders[0], "Open");
            }
            else if (Mismatches > 0)
            {
                // OpenData writes at most 10 messages over the folder names, from slot 0 on.
                MessageBox.Show(String.Join(Environment.NewLine, Folders, 0, Math.Min(Mismatches.Value, 10)), "Open");
            }
            ListSites();
        }

        /// <summary>
        /// Lists the site folders in the order Directory.GetDirectories gives, which is the order
        /// of RecData's folder slots, and shows the first one.
        /// </summary>
        private void ListSites()
        {
            SiteListBox.Items.Clear();
            foreach (String Folder in Directory.GetDirectories(BaseFolder))
            {
                SiteListBox.Items.Add(Path.GetFileName(Folder));
            }
            if (SiteListBox.Items.Count > 0)
            {
                SiteListBox.SelectedIndex = 0;
            }
            ShowRecording();
        }

        private void SiteListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (RecData.SetWhichFolder(SiteListBox.SelectedIndex))
            {
                RecData.SetWhichFile(1);
                ShowRecording();
            }
        }

        private void PreviousButton_Click(object sender, EventArgs e)
        {
            if (RecData.SetWhichFile(RecData.WhichFile - 1))
            {
                ShowRecording();
            }
        }

        private void NextButton_Click(object sender, EventArgs e)
        {
            if (RecData.SetWhichFile(RecData.WhichFile + 1))
            {
                ShowRecording();
            }
        }

        /// <summary>
        /// Shows the current recording: its bitmap at its own size, its place in the folder, its
        /// name and its date and time. A folder with no recordings shows none.
        /// </summary>
        private void ShowRecording()
        {
            BatRecording Current = RecData.CurrentRecording;
            if (RecordingPictureBox.Image != null)
            {
                RecordingPictureBox.Image.Dispose();
                RecordingPictureBox.Image = null;
            }
            if (Current == null)
            {
                FileNumberLabel.Text = "No recordings";
                FileNameLabel.Text = "";
                FileTimeLabel.Text = "";
                return;
            }
            FileNumberLabel.Text = "File " + RecData.WhichFile + " of " + RecData.FilesInFolder;
            FileNameLabel.Text = Path.GetFileName(Current.RecordingFileName);
            DateTime? Time = RecData.RecordingTime(RecData.WhichFile);
            FileTimeLabel.Text = (Time == DateTime.MaxValue) ? "Undated" : Time.ToString();
            try
            {
                // The bitmap is copied so that the file is not held open.
                using (Image Spectrogram = Image.FromFile(Path.Combine(BaseFolder, Current.RecordingFolderName, Current.RecordingFileName)))
                {
                    RecordingPictureBox.Image = new Bitmap(Spectrogram);
                }
            }
            catch (Exception Er)
            {
                FileNameLabel.Text += " (" + Er.Message + ")";
            }
        }
        #endregion
    }
}
