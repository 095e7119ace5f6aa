using System;
using System.Collections.Generic;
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

        /// <summary>
        /// Converts the NZTM easting and northing typed into latitude and longitude.
        /// </summary>
        NZTM200 Position = new NZTM200();

        /// <summary>
        /// One check box per category, in the order of BatCategories.CatStrings, so that the
        /// index of a box is its category number. Find and Chart use the ones checked.
        /// </summary>
        CheckBox[] CategoryCheckBoxes = new CheckBox[BatRecording.BatCategories.CATS];
        #endregion

        public Form1()
        {
            InitializeComponent();
            RecData.Clear();
            CategoryComboBox.Items.AddRange(BatRecording.BatCategories.CatStrings);
            Position.initialise();
            for (int Cat = 0; Cat < BatRecording.BatCategories.CATS; Cat++)
            {
                CategoryCheckBoxes[Cat] = new CheckBox();
                CategoryCheckBoxes[Cat].Text = BatRecording.BatCategories.CatStrings[Cat];
                CategoryCheckBoxes[Cat].Checked = true;
                CategoryCheckBoxes[Cat].Location = new Point(8, 454 + 20 * Cat);
                CategoryCheckBoxes[Cat].Size = new Size(220, 20);
                Controls.Add(CategoryCheckBoxes[Cat]);
            }
            ShowCounts();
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
            SaveButton.Enabled = true;
            FixButton.Enabled = true;
            ExportButton.Enabled = true;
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
            ShowCounts();
            MeasureLabel.Text = "";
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
                CategoryComboBox.SelectedIndex = -1;
                SiteTextBox.Text = "";
                ObserverTextBox.Text = "";
                EastingTextBox.Text = "";
                NorthingTextBox.Text = "";
                return;
            }
            CategoryComboBox.SelectedIndex = RecData.AssignedCat(RecData.WhichFile);
            SiteTextBox.Text = Current.AssignedSite;
            ObserverTextBox.Text = Current.AssignedUser;
            EastingTextBox.Text = Current.RecordingEasting;
            NorthingTextBox.Text = Current.RecordingNorthing;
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

        #region Classify and describe the current recording
        private void CategoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (RecData.CurrentRecording != null && CategoryComboBox.SelectedIndex >= 0)
            {
                RecData.CurrentRecording.AssignedBatCategory = CategoryComboBox.SelectedIndex;
            }
            ShowCounts();
        }

        private void SiteTextBox_TextChanged(object sender, EventArgs e)
        {
            if (RecData.CurrentRecording != null)
            {
                RecData.CurrentRecording.AssignedSite = SiteTextBox.Text;
            }
            ShowCounts();
        }

        private void ObserverTextBox_TextChanged(object sender, EventArgs e)
        {
            if (RecData.CurrentRecording != null)
            {
                RecData.CurrentRecording.AssignedUser = ObserverTextBox.Text;
            }
        }

        private void EastingTextBox_TextChanged(object sender, EventArgs e)
        {
            if (RecData.CurrentRecording != null)
            {
                RecData.CurrentRecording.RecordingEasting = EastingTextBox.Text;
            }
            ShowPosition();
        }

        private void NorthingTextBox_TextChanged(object sender, EventArgs e)
        {
            if (RecData.CurrentRecording != null)
            {
                RecData.CurrentRecording.RecordingNorthing = NorthingTextBox.Text;
            }
            ShowPosition();
        }

        /// <summary>
        /// Shows the latitude and longitude, in degrees, of the easting and northing typed. An
        /// empty or non-numeric field shows no position.
        /// </summary>
        private void ShowPosition()
        {
            double E, N;
            if (double.TryParse(EastingTextBox.Text, out E) && double.TryParse(NorthingTextBox.Text, out N))
            {
                Position.ConvertNZTM(E, N);
                PositionLabel.Text = String.Format("Lat {0:F5}, Long {1:F5}", Position.Latitude * 180.0 / Math.PI, Position.Longitude * 180.0 / Math.PI);
            }
            else
            {
                PositionLabel.Text = "";
            }
        }
        #endregion

        #region Save, fix and delete
        private void SaveButton_Click(object sender, EventArgs e)
        {
            Exception Er = RecData.SaveData(BaseFolder);
            if (Er != null)
            {
                MessageBox.Show(Er.Message, "Save");
            }
        }

        /// <summary>
        /// Repairs the data already opened against the files now in the survey folder.
        /// </summary>
        private void FixButton_Click(object sender, EventArgs e)
        {
            String[] Folders = null;
            int? Corrections = RecData.TryFixData(BaseFolder, ref Folders);
            MessageBox.Show((Corrections == null) ? Folders[0] : Corrections + " correction(s) made", "Fix");
            ListSites();
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (RecData.CurrentRecording != null)
            {
                RecData.RemoveRecording();
                ShowRecording();
            }
        }
        #endregion

        #region Find, chart, measure, export and counts
        /// <summary>
        /// The category check boxes as a flag per category number.
        /// </summary>
        private bool[] CheckedCategories()
        {
            bool[] Checked = new bool[BatRecording.BatCategories.CATS];
            for (int Cat = 0; Cat < Checked.Length; Cat++)
            {
                Checked[Cat] = CategoryCheckBoxes[Cat].Checked;
            }
            return Checked;
        }

        /// <summary>
        /// Moves to the recording of a checked category nearest to the current one in this folder.
        /// </summary>
        private void FindButton_Click(object sender, EventArgs e)
        {
            List<int> EnabledCategories = new List<int>();
            bool[] Checked = CheckedCategories();
            for (int Cat = 0; Cat < Checked.Length; Cat++)
            {
                if (Checked[Cat])
                {
                    EnabledCategories.Add(Cat);
                }
            }
            int? Found = RecData.FindNextValidFile(EnabledCategories);
            if (Found == null)
            {
                MessageBox.Show("This folder has no recording of the checked categories.", "Find");
                return;
            }
            RecData.SetWhichFile(Found.Value);
            ShowRecording();
        }

        private void ChartButton_Click(object sender, EventArgs e)
        {
            if (ChartPictureBox.Image != null)
            {
                ChartPictureBox.Image.Dispose();
            }
            ChartPictureBox.Image = RecData.CreateChart(AllSitesCheckBox.Checked, CheckedCategories());
        }

        /// <summary>
        /// A click near a dot of the chart shows that recording, in its own site folder.
        /// </summary>
        private void ChartPictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            String[] Dot = RecData.FindChartDot(e.X, e.Y);
            if (Dot != null)
            {
                SiteListBox.SelectedIndex = SiteListBox.Items.IndexOf(Path.GetFileName(Dot[0]));
                RecData.SetWhichFile(RecData.FindFileIndex(Dot[1]));
                ShowRecording();
            }
        }

        private void RecordingPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (RecData.CurrentRecording != null)
            {
                RecData.CurrentRecording.MeasureTimeFrom = e.X;
            }
        }

        private void RecordingPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (RecData.CurrentRecording != null)
            {
                MeasureLabel.Text = "Measured: " + RecData.CurrentRecording.MeasureTimeTo(e.X) + " ms";
            }
        }

        private void ExportButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog Export = new SaveFileDialog();
            Export.Filter = "CSV files (*.csv)|*.csv";
            if (Export.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            int Exported = RecData.ExportData(BaseFolder, AllSitesCheckBox.Checked, Export.FileName);
            MessageBox.Show((Exported < 0) ? "The export failed." : Exported + " recording(s) exported", "Export");
        }

        private void AllSitesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ShowCounts();
        }

        /// <summary>
        /// Shows the count of each category and of the sites, for all sites or the selected folder
        /// as "All sites" says, and the count of all files.
        /// </summary>
        private void ShowCounts()
        {
            String Counts = "";
            for (int Cat = 0; Cat < BatRecording.BatCategories.CATS; Cat++)
            {
                Counts += BatRecording.BatCategories.CatStrings[Cat] + ": " + RecData.FilesOfCategory(Cat, AllSitesCheckBox.Checked) + "   ";
            }
            CountsLabel.Text = Counts + "Sites: " + RecData.SiteCount(AllSitesCheckBox.Checked) + "   All files: " + RecData.TotalFileCount();
        }
        #endregion
    }
}
