/*
 * Runs RecordingData through each survey task against real folders of zero-byte bitmaps built
 * under a fresh temporary folder, and checks what it returns. Each test builds its sites with
 * MakeSite and then opens them through Open. Open clears the data, calls OpenData on the base
 * folder and selects a site by its index among the base folder's subdirectories, at file 1.
 * OpenClassifiedSurvey gives several tests a shared start, with categories and sites already
 * assigned in memory but not saved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace Bat_Search_Play.Tests
{
    /// <summary>
    /// Each job of the main window, run through RecordingData as Form1 joins it. OpenData and
    /// SaveData change the process's current directory, so these tests stay in one class and run
    /// one at a time.
    /// </summary>
    public class RecordingDataTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so the GUID suffix gives each test its own
        /// survey folder, and no files leak from one test into another.
        /// </summary>
        readonly String BaseFolder = Path.Combine(Path.GetTempPath(), "BatSearchTest" + Guid.NewGuid().ToString("N"));
        readonly RecordingData RecData = new RecordingData();

        public RecordingDataTests()
        {
            RecData.Clear();
        }

        public void Dispose()
        {
            // The folder being deleted must not be the process's current directory, so the tests
            // move out of it first; Delete with true also removes every site folder and file.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(BaseFolder, true);
        }

        /// <summary>
        /// Makes a site folder holding empty bitmap files with the names given.
        /// </summary>
        void MakeSite(String Site, params String[] Names)
        {
            // CreateDirectory does nothing when the folder already exists, so MakeSite can be
            // called again to add files to a site that has already been made.
            Directory.CreateDirectory(Path.Combine(BaseFolder, Site));
            foreach (String Name in Names)
            {
                // Only the names matter. A name such as 20050101_215359 is read back as 21:53:59
                // on 1 January 2005; names like notes or 0001 carry no date.
                File.WriteAllBytes(Path.Combine(BaseFolder, Site, Name + ".bmp"), new byte[0]);
            }
        }

        /// <summary>
        /// Opens the survey folder as Form1 does and selects the named site.
        /// </summary>
        int? Open(String Site)
        {
            // OpenData fills Folders with its messages through the ref parameter; Open ignores
            // them and returns only the count.
            String[] Folders = null;
            RecData.Clear();
            // The count is 0 on a first open with no saved data, and after a save when the folders
            // are unchanged.
            int? Mismatches = RecData.OpenData(BaseFolder, ref Folders);
            Select(Site);
            return Mismatches;
        }

        /// <summary>
        /// Chooses a site in the list as Form1 does: its folder slot, file 1.
        /// </summary>
        void Select(String Site)
        {
            // The folder slot is the site's position in the array from Directory.GetDirectories; a
            // site that isn't there gives -1.
            RecData.SetWhichFolder(Array.IndexOf(Directory.GetDirectories(BaseFolder), Path.Combine(BaseFolder, Site)));
            RecData.SetWhichFile(1);
        }

        /// <summary>
        /// Opens a survey of two sites over two nights, and an empty site, classified as the
        /// window does it. Ridge is left selected.
        /// </summary>
        void OpenClassifiedSurvey()
        {
            // Ridge has 19:30 and 21:45 on the first night and 20:30 on the second; Stream has one
            // recording at 21:30.
            MakeSite("Ridge", "20050101_193000", "20050101_214500", "20050102_203000");
            MakeSite("Stream", "20050101_213000");
            MakeSite("Empty");
            Open("Stream");
            RecData.CurrentRecording.AssignedBatCategory = BatRecording.BatCategories.BOTH;
            RecData.CurrentRecording.AssignedSite = "Stream";
            Select("Ridge");
            // The categories follow Ridge's time order: file 2, at 21:45, is the only short tail.
            int[] Categories = { BatRecording.BatCategories.LT, BatRecording.BatCategories.ST, BatRecording.BatCategories.LT };
            for (int File = 1; File <= 3; File++)
            {
                RecData.SetWhichFile(File);
                RecData.CurrentRecording.AssignedBatCategory = Categories[File - 1];
                RecData.CurrentRecording.AssignedSite = "Ridge";
            }
            // Leaves file 1 selected, so searches in the tests start from 19:30.
            RecData.SetWhichFile(1);
        }

        [Fact]
        public void OpenAndBrowseStepsThroughTheNightInTimeOrder()
        {
            // The names are out of time order, and notes has no date, so it must sort after all
            // five dated recordings.
            MakeSite("SiteA", "20050101_235959", "20050101_203000", "notes", "20050101_190000", "20050101_215359", "20050101_221500");
            MakeSite("Empty");

            Assert.Equal(0, Open("SiteA"));
            Assert.Equal(6, RecData.FilesInFolder);
            // The undated file reports DateTime.MaxValue.
            DateTime[] Expected = { new DateTime(2005, 1, 1, 19, 0, 0), new DateTime(2005, 1, 1, 20, 30, 0), new DateTime(2005, 1, 1, 21, 53, 59), new DateTime(2005, 1, 1, 22, 15, 0), new DateTime(2005, 1, 1, 23, 59, 59), DateTime.MaxValue };
            for (int i = 0; i < Expected.Length; i++)
            {
                Assert.Equal(Expected[i], RecData.RecordingTime(RecData.WhichFile));
                // SetWhichFile returns true for each step up to file 6 and false for the step past
                // it, and the selection stays on file 6.
                Assert.Equal(i < Expected.Length - 1, RecData.SetWhichFile(RecData.WhichFile + 1));
            }
            Assert.Equal("notes.bmp", Path.GetFileName(RecData.CurrentRecording.RecordingFileName));
            Assert.True(RecData.SetWhichFile(1));
            // File numbers start at 1, so stepping back to 0 is refused.
            Assert.False(RecData.SetWhichFile(RecData.WhichFile - 1));

            Open("Empty");
            Assert.Equal(0, RecData.FilesInFolder);
            Assert.Null(RecData.CurrentRecording);
        }

        [Fact]
        public void ClassifyDescribeAndSaveComeBackOnOpen()
        {
            MakeSite("SiteA", "20050101_215359", "20050101_221500");
            Open("SiteA");
            RecData.CurrentRecording.AssignedBatCategory = BatRecording.BatCategories.LT;
            RecData.CurrentRecording.AssignedSite = "Ridge Track";
            RecData.CurrentRecording.AssignedUser = "Ann";
            RecData.CurrentRecording.RecordingEasting = "1748735";
            RecData.CurrentRecording.RecordingNorthing = "5427916";
            RecData.SetWhichFile(2);
            RecData.CurrentRecording.AssignedBatCategory = BatRecording.BatCategories.ST;

            // SaveData returns null when it succeeds.
            Assert.Null(RecData.SaveData(BaseFolder));
            // The reopen starts from cleared data, so everything asserted below must come from the
            // saved file.
            Assert.Equal(0, Open("SiteA"));
            Assert.Equal(BatRecording.BatCategories.LT, RecData.AssignedCat(1));
            Assert.Equal(BatRecording.BatCategories.ST, RecData.AssignedCat(2));
            Assert.Equal(new[] { "Ridge Track", "Ann", "1748735", "5427916" }, new[] { RecData.CurrentRecording.AssignedSite, RecData.CurrentRecording.AssignedUser, RecData.CurrentRecording.RecordingEasting, RecData.CurrentRecording.RecordingNorthing });
            // The saved row holds the site text, the category's name, the folder and file relative
            // to the survey with a leading ./, and then the user.
            Assert.Contains("Ridge Track,Long tail,./SiteA,./20050101_215359.bmp,Ann".Replace('/', Path.DirectorySeparatorChar), File.ReadAllText(Path.Combine(BaseFolder, "BatSearch.csv")));
        }

        [Fact]
        public void ReopenReportsChangedFilesAndFixRepairsThem()
        {
            MakeSite("SiteA", "20050101_190000", "20050101_200000", "20050101_210000", "20050101_220000");
            Open("SiteA");
            Assert.Null(RecData.SaveData(BaseFolder));
            // After the save, the site gains two files, loses one, and is renamed. The folder then
            // holds five bitmaps: three from the save and two new ones.
            MakeSite("SiteA", "20050101_230000", "20050101_233000");
            File.Delete(Path.Combine(BaseFolder, "SiteA", "20050101_200000.bmp"));
            Directory.Move(Path.Combine(BaseFolder, "SiteA"), Path.Combine(BaseFolder, "Ridge"));

            // More messages than site folders: 1 extra bitmap, 4 folder names, 1 missing file.
            String[] Folders = null;
            RecData.Clear();
            Assert.Equal(6, RecData.OpenData(BaseFolder, ref Folders));
            // Folders holds the messages in order, starting with the extra bitmap and ending with
            // the missing file.
            Assert.StartsWith("1 extra bmp", Folders[0]);
            Assert.StartsWith("File does not exist", Folders[5]);

            Assert.Equal(2 + 4 + 1, RecData.TryFixData(BaseFolder, ref Folders));
            Assert.Null(RecData.SaveData(BaseFolder));
            // After the fix and a fresh save, the renamed site opens with no mismatches and shows
            // its five current bitmaps.
            Assert.Equal(0, Open("Ridge"));
            Assert.Equal(5, RecData.FilesInFolder);
        }

        [Fact]
        public void DeleteShowsTheRecordingBeforeIt()
        {
            MakeSite("SiteA", "20050101_190000", "20050101_200000");
            Open("SiteA");
            RecData.SetWhichFile(2);
            // Deleting file 2 selects file 1, the 19:00 recording.
            RecData.RemoveRecording();
            Assert.Equal(1, RecData.WhichFile);
            Assert.Equal(new DateTime(2005, 1, 1, 19, 0, 0), RecData.CurrentRecording.RecTime);

            // Deleting the last recording leaves the folder empty, with no current recording.
            RecData.RemoveRecording();
            Assert.Equal(0, RecData.FilesInFolder);
            Assert.Null(RecData.CurrentRecording);
        }

        [Fact]
        public void FindMovesToTheNearestRecordingOfTheCheckedCategories()
        {
            OpenClassifiedSurvey();
            // Starting from file 1, the only short tail in Ridge is file 2.
            Assert.Equal(2, RecData.FindNextValidFile(new List<int> { BatRecording.BatCategories.ST }));
            RecData.SetWhichFile(2);
            // Files 1 and 3 are equally near: the first is taken.
            Assert.Equal(1, RecData.FindNextValidFile(new List<int> { BatRecording.BatCategories.LT, BatRecording.BatCategories.BOTH }));
            // With no categories checked, nothing is found.
            Assert.Null(RecData.FindNextValidFile(new List<int>()));
        }

        [Fact]
        public void ChartDotsOpenTheirRecordingAndEmptyFoldersDrawNothing()
        {
            OpenClassifiedSurvey();
            // Eight flags, one for each of the eight category columns in the export header.
            bool[] AllChecked = { true, true, true, true, true, true, true, true };
            Bitmap Chart = RecData.CreateChart(true, AllChecked);
            Assert.Equal(new Size(1024, 128), Chart.Size);
            // 21:30 on the first night: the chart runs 19:00 to 21:00 the next day, 904 px from
            // x = 100; the Both row is y = 87 to 90.
            int X = 100 + (int)(904.0 / (26 * 60) * 150);
            // Clicking 2 px right of X in the Both row finds Stream's dot even though Ridge is
            // selected, because the chart was drawn for all sites.
            String[] Dot = RecData.FindChartDot(X + 2, 90);
            Assert.Equal(new[] { "./Stream", "./20050101_213000.bmp" }, Dot.Select(Name => Name.Replace(Path.DirectorySeparatorChar, '/')));
            Assert.Null(RecData.FindChartDot(X + 2, 10));
            Select("Stream");
            // After Stream is selected, the file name from the dot leads back to its file number,
            // 1.
            Assert.Equal(1, RecData.FindFileIndex(Dot[1]));

            // Drawing with every flag off leaves no dot to find.
            RecData.CreateChart(false, new bool[8]);
            Assert.Null(RecData.FindChartDot(X + 2, 90));

            Select("Empty");
            RecData.CreateChart(false, AllChecked);
            Assert.Null(RecData.FindChartDot(X + 2, 90));

            // An undated first recording hides neither the dated ones nor the end of the chart.
            MakeSite("Ridge", "0001");
            MakeSite("Stream", "0001");
            Open("Ridge");
            RecData.CreateChart(true, AllChecked);
            Assert.Equal("20050101_213000.bmp", Path.GetFileName(RecData.FindChartDot(X + 2, 5)[1]));
            RecData.CreateChart(false, AllChecked);
            // Ridge's 19:30 is 30 minutes in: 904 / 1560 × 30 = 17.4, giving x = 117, plus 2.
            Assert.Equal("20050101_193000.bmp", Path.GetFileName(RecData.FindChartDot(100 + (int)(904.0 / (26 * 60) * 30) + 2, 5)[1]));
        }

        [Fact]
        public void MeasuresTimeOnTheSpectrogram()
        {
            OpenClassifiedSurvey();
            RecData.CurrentRecording.MeasureTimeFrom = 612;
            Assert.Equal(3000, RecData.CurrentRecording.MeasureTimeTo(100));
        }

        [Fact]
        public void ExportWritesCountsPerSiteOrFails()
        {
            OpenClassifiedSurvey();
            String Export = Path.Combine(BaseFolder, "counts.csv");
            // The 4 matches the recordings counted in the rows: one at Stream and three at Ridge.
            // With only the selected site, it is Ridge's 3.
            Assert.Equal(4, RecData.ExportData(BaseFolder, true, Export));
            Assert.Equal(new[] { "Site,Unassigned,Non-bat,Unknown,Long tail,Short tail,Possible LT,Possible ST,Both", "Stream,0,0,0,0,0,0,0,1", "Ridge,0,0,0,2,1,0,0,0" }, File.ReadAllLines(Export));
            Assert.Equal(3, RecData.ExportData(BaseFolder, false, Export));
            // Writing to a path that is a folder fails, and the call returns -1.
            Assert.Equal(-1, RecData.ExportData(BaseFolder, true, Path.Combine(BaseFolder, "Ridge")));
        }

        [Fact]
        public void CountsFollowTheAllSitesChoice()
        {
            OpenClassifiedSurvey();
            // Ridge holds both long tails and no Both recording, there are two sites across the
            // survey, and there are four recordings in all.
            Assert.Equal(new[] { 2, 2, 0, 2, 1, 4 }, new[] { RecData.FilesOfCategory(BatRecording.BatCategories.LT, true), RecData.FilesOfCategory(BatRecording.BatCategories.LT, false), RecData.FilesOfCategory(BatRecording.BatCategories.BOTH, false), RecData.SiteCount(true), RecData.SiteCount(false), RecData.TotalFileCount() });
            // A recording with no site text adds no site.
            RecData.CurrentRecording.AssignedSite = "";
            // Ridge's files 2 and 3 still carry the site text Ridge, so one site remains.
            Assert.Equal(1, RecData.SiteCount(false));
        }
    }
}
