using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;

namespace Bat_Search_Play
{
    class RecordingData
    {
        /// <summary>
        /// Entries stay null until Clear() runs. Most methods walk every entry without a null
        /// check, so call Clear() before anything else.
        /// </summary>
        List<BatRecording>[] TheRecData = new List<BatRecording> [MAXFOLDERS];   // array of all recordings; [MAXFOLDERS] recording folders can be created, 1000 files in each folder
        const int MAXFOLDERS = 200;
        List<BatRecording> AllRecordings = new List<BatRecording>();  // list of those recordings from whole (or part) of the dataset; typically set by chart options in Main GUI, but only current site can be read from inside this class
        List<DisplayDots> BatPlot = new List<DisplayDots>();   // locations of the dots that represent recordings on a timeline plot
        private struct DisplayDots   { public int PlotLocationX; public int PlotLocationY; public string PlotFileName; public string PlotFolderName;}
        private struct SiteSPPCount { public string SiteText; public int [] SppCount;}

        private int SelectedFolder, CurrentFileNumber;
        // offset by +1 from array addresses (file No. 1 is first)
        public int WhichFile { get { return (CurrentFileNumber + 1); } }
        public int WhichFolder { get { return SelectedFolder;} }
        /// <summary>
        /// File numbers are 1-based. Valid values run from 1 to the folder count, and anything else
        /// leaves the position unchanged and returns false.
        /// </summary>
        public bool SetWhichFile (int NewFileNumber) { if (NewFileNumber > 0 && NewFileNumber < TheRecData[SelectedFolder].Count + 1) { CurrentFileNumber = (NewFileNumber - 1); return true; } return false; }
        public bool SetWhichFolder(int NewFolderNumber) { if (NewFolderNumber >= 0 && NewFolderNumber < TheRecData.Count()) { SelectedFolder = NewFolderNumber; return true; } return false; }
        public int FilesInFolder { get { return (TheRecData[SelectedFolder].Count); } }
        public int TotalFileCount()
        {
            int Total = 0;
            foreach (List<BatRecording> folder in TheRecData)
            {
                Total += folder.Count();
            }
            return Total;
            
        }
        // access to the file we are currently looking at
        public BatRecording CurrentRecording { get { try { return TheRecData[SelectedFolder][CurrentFileNumber]; } catch { return null; } } set { TheRecData[SelectedFolder][CurrentFileNumber] = value; } }
        
        public void Clear()
        {
            for (int i = 0; i < MAXFOLDERS; i++)
            {
                if ( TheRecData[i] != null )
                {
                    TheRecData[i].Clear();
        	    
                }
                else
                {
                     TheRecData[i] = new List<BatRecording>();
                }
            }
        }

        /// <summary>
        /// This also changes SelectedFolder to FolderNumber as a side effect. A null from
        /// CreateNewRecord is reported as false, and nothing is added.
        /// </summary>
        public bool AddRecording(int FolderNumber, string FolderText, string Filename)  // adds a new filename at folder[foldernumber], returns false if the file already exists
        {
            try
            {
                SelectedFolder = FolderNumber;
                BatRecording newBatrecord = new BatRecording();
                newBatrecord = newBatrecord.CreateNewRecord(FolderText, Filename);
                if ( newBatrecord != null)
                {
                    TheRecData[FolderNumber].Add(newBatrecord);
                    return true;
                }
                else
                {
                    return false;
                }
               
            }
            catch
            {
                return false;
            }
        }

        // Find next categorised file, sequential index starts from 1
        public int? FindNextValidFile(List<int> EnabledCategories)    // find next (closest) file which is valid for the selected categories/filter, returns null if none exist in entire dataset
        {
            // Only the selected folder is searched, and null is returned when nothing in it
            // matches.
            int Index =0, Diff, RetVal = 0;
            List<int> MatchFiles = new List<int>();

            Diff = Int32.MaxValue;
            foreach ( BatRecording Record in TheRecData[SelectedFolder])
            {
                if (EnabledCategories.Contains(Record.AssignedBatCategory))  // this record is enabled for display by the bat categories enabled in parent object's filter
                {
                    MatchFiles.Add(Index);                                     // add the file index to enabled list to check for minimum difference
                }
                Index++;
            }
            // now search through Matchfiles and find the one that is closest to where we are now, if it returns anything
            foreach (int file in MatchFiles)
            {
                // On equal distance, the lower index is kept because it comes first and the test
                // is strict.
                if ((Math.Abs(file - CurrentFileNumber)) < Diff)
                {
                    Diff = Math.Abs(file - CurrentFileNumber);
                    RetVal = file - CurrentFileNumber;
                }
            }
            if (Diff < Int32.MaxValue)
            {
                // Converts back to the 1-based file number. For example, current index 5 (file 6)
                // with matches at indexes 2 and 8 returns file 3. If the current file itself
                // matches, its own number is returned.
                return (CurrentFileNumber + RetVal + 1);
            }
            else
            {
                return null;
            }
        }
        
        /// <summary>
        /// Removes the record at the current position in the selected folder and moves the
        /// position back by one, unless it is at the first file.
        /// </summary>
        public void RemoveRecording() { TheRecData[SelectedFolder].RemoveAt(CurrentFileNumber); if (CurrentFileNumber > 0) { CurrentFileNumber--; } } // removes current file (silently, I hope)

        // generate chart start-end date ranges
        public DateTime StartTime (bool AllFolders)
        { 
            // DateTime.MaxValue marks a recording with no known time, and every scan skips those.
            // When all folders are empty, MaxValue is returned as-is.
            DateTime Start = DateTime.MaxValue;
            
            if ( AllFolders )
            {
                // find earliest file
                foreach ( List<BatRecording> folder in TheRecData)
                {
                    // Seeds Start from the first non-empty folder. An empty folder throws on [0]
                    // and is skipped.
                    try
                    {
                        Start = folder[0].RecTime;
                    }
                    catch
                    {
                        continue;
                    }
                    break;      
                }
                // The search runs even when the seed is an undated recording (MaxValue), so a
                // first recording with no time does not hide the dated ones.
                if ( TheRecData.Any(folder => folder.Count > 0))
                {
                    foreach ( List<BatRecording> folder in TheRecData)
                    {
                        foreach ( BatRecording R in folder)
                        {
                            if ( R.RecTime != DateTime.MaxValue )
                            {
                                if ( R.RecTime < Start )
                                {
                                    Start = R.RecTime;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // An empty selected folder leaves MaxValue, and EndTime gives null for it, so
                // CreateChart draws nothing.
                try
                {
                    Start = TheRecData[SelectedFolder][0].RecTime;
                }
                catch
                {
                }
                foreach ( BatRecording R in TheRecData[SelectedFolder])
                {
                    if ( R.RecTime != DateTime.MaxValue )
                    {
                        if ( R.RecTime < Start )
                        {
                            Start = R.RecTime;
                        }
                    }
                }
            }
            return Start;
        }

        public DateTime? EndTime(bool AllFolders)
        {
            DateTime? End = null;
            
            if ( AllFolders )
            {
                // find first file
                foreach ( List<BatRecording> folder in TheRecData)
                {
                    try
                    {
                        End = folder[0].RecTime;
                    }
                    catch
                    {
                        continue;
                    }
                    break;      
                }
                if ( End != null)
                {
                    // After a first recording is found, the seed is replaced by MinValue. This
                    // makes the maximum search cover every folder, not just the seed folder.
                    End = DateTime.MinValue;
                    foreach ( List<BatRecording> folder in TheRecData)
                    {
                        foreach ( BatRecording R in folder)
                        {
                            if ( R.RecTime != DateTime.MaxValue )
                            {
                                if ( R.RecTime > End )
                                {
                                    End = R.RecTime;
                                }
                            }
                        }
                    }
                }

            }
            else
            {
                try
                {
                    End = TheRecData[SelectedFolder][0].RecTime;
                    // As for all folders, the seed only shows that the folder has a recording. An
                    // undated first recording (MaxValue) would otherwise stay the end.
                    End = DateTime.MinValue;
                    foreach ( BatRecording R in TheRecData[SelectedFolder])
                    {
                        if ( R.RecTime != DateTime.MaxValue )
                        {
                            if ( R.RecTime > End )
                            {
                                End = R.RecTime;
                            }
                        }
                    }
                }
                catch
                {
                    // An empty selected folder gives null, which stops CreateChart from drawing
                    // anything.
                    End = null;
                }

            }

            return End;
        }
 
        public int FindFileName(string FileNameToFind) { return 0; }
        
       public int FilesOfCategory(int BatCat, bool AllSites)
        {
            int NumberOfFiles = 0;
            if (AllSites)        // will search all sites
            {
                for (int i = 0; i < TheRecData.Count(); i++)
                {
                    foreach (BatRecording BR in TheRecData[i])
                    {
                        if (BR.AssignedBatCategory == BatCat)
                        {
                            NumberOfFiles++;
                        }
                    }
                }
            }
            else
            {
                foreach ( BatRecording BR in TheRecData[SelectedFolder])
                {
                    if (BR.AssignedBatCategory == BatCat)
                    {
                        NumberOfFiles++;
                    }
                }
            }
            return NumberOfFiles;            
        }

        public int SiteCount(bool AllSites)
        {
            List<string> AllSites_List = new List<string>();
            int Count;
            if (AllSites)
            {
                for (int i = 0; i < TheRecData.Count(); i++)
                {
                    if (TheRecData[i] != null)
                    {
                        foreach (BatRecording BR in TheRecData[i])
                        {
                            AllSites_List.Add(BR.AssignedSite);
                        }
                    }
                }
            }
            else
            {
                foreach (BatRecording BR in TheRecData[SelectedFolder])
                {
                    AllSites_List.Add(BR.AssignedSite);
                }
            }
            var DistinctSites = AllSites_List.Distinct();
            // Recordings with no site text are not counted as a site.
            Count = DistinctSites.Count(); if (DistinctSites.Contains("")) { Count--; } // remove empty string from distinct sites

            return Count;
        }

        public int AssignedCat(int RecIndex)    // returns bat category for a given file in selected folder (file from 1)
        {
            try
            {
                // An out-of-range index returns the unassigned category, the same value as a
                // recording that is really unassigned.
                return (TheRecData[SelectedFolder][RecIndex - 1].AssignedBatCategory);
            }
            catch
            {
                return BatRecording.BatCategories.UNASS;
            }
        }

        public DateTime? RecordingTime(int RecIndex)    // returns recording time for a given file in selected folder (file from 1)
        {
            try
            {
                return (TheRecData[SelectedFolder][RecIndex - 1].RecTime);
            }
            catch
            {
                return null;
            }
        }
       
        public Bitmap CreateChart( bool AllSites, bool [] CatChecked)
        {
            int PosX = 0, PosY, LastTickX = -100;
            double TimeScale;
            DateTime? firstTime, lastTime; DateTime StartTime, EndTime; TimeSpan Span, minutes;
            // A new generator on every call means the vertical jitter changes on each redraw.
            // Chart clicks therefore have to use the positions stored in BatPlot, not recompute
            // them.
            Random Scatter = new Random();    // random number generator for Y-position of different recording sites
            DisplayDots DotPlot;              // reset for each dot that is plotted in display

            Bitmap plot = new Bitmap(1024, 128);

            Brush [] CategoryBrushes = { Brushes.DarkGray, Brushes.Purple, Brushes.Firebrick, Brushes.DarkOrange, Brushes.Blue, Brushes.Olive, Brushes.DarkMagenta, Brushes.IndianRed};
            Font TimeFont = new Font(FontFamily.GenericSerif, 8);
            Graphics Display = Graphics.FromImage(plot);

            Display.Clear(Color.WhiteSmoke);

            // This clears the field list that the chart shares, not a copy.
            if ( AllRecordings != null) { AllRecordings.Clear(); }                     // size of AllRecordings.List should not reduce later (and hence should take space up req'd for "ALL" operation)
            // BatPlot is rebuilt with every chart, so FindChartDot only ever matches dots from the
            // latest drawing.
            if (BatPlot != null) { BatPlot.Clear(); }                             // also drawing point references

            //  set stop and start times
            if (AllSites)
            {
                firstTime = this.StartTime(true);
                lastTime = this.EndTime(true);
                foreach (List<BatRecording> folder in TheRecData)
                {
                    AllRecordings.AddRange(folder);           // full list of date times in all folders together
                }
            }
            else
            {
                firstTime = this.StartTime(false); // recording folder alone
                lastTime = this.EndTime(false);
                AllRecordings.AddRange(TheRecData[SelectedFolder]);           // full list of date times in this folder
            }
            if ( firstTime.HasValue && lastTime.HasValue)
            { 
                StartTime = firstTime.Value;
                EndTime = lastTime.Value;

                // Rounds the chart start down to the whole hour. For example, 21:47 becomes 21:00.
                TimeSpan timeBase = new TimeSpan(0, StartTime.Minute, 0);
                StartTime = StartTime.Subtract(timeBase);
                // Rounds the end up to the next hour. For example, 23:10 becomes 00:00 the next
                // day. An end already on the hour still gains 60 minutes, so 23:00 becomes 00:00.
                EndTime = EndTime.AddMinutes( 60 - EndTime.Minute );

                Span = EndTime - StartTime;

                if (Span.TotalMinutes > 1 )
                {
                    // The timeline is 904 px wide, starting at x = 100 to leave room for the
                    // legend. A 180-minute span gives about 5.02 px per minute.
                    TimeScale = (1024.0 - 120) / Span.TotalMinutes;
                }
                else
                {
                    // For a span of a minute or less, every dot lands within the first scale width
                    // from x = 100.
                    TimeScale = (1024.0 - 120);
                }
                // plot the graph details
                foreach (BatRecording RecPoint in AllRecordings)          // AllRecordings is a List<Recordings>
                {
                    // CatChecked is indexed by category number, so it must have an entry for every
                    // category a recording can hold. CategoryBrushes only has 8 brushes.
                    if ( CatChecked[RecPoint.AssignedBatCategory] )
                    {
                        if (RecPoint.RecTime != DateTime.MaxValue)
                        {
                            minutes = RecPoint.RecTime - StartTime;
                            PosX = 100 + (int)(TimeScale * minutes.TotalMinutes);          // set the location of the dot in the timeline
                            // Each category gets its own 12 px row. Adding 0 to 3 px of random
                            // jitter stops dots at the same time from hiding each other. For
                            // example, category 2 plots at y = 27 to 30.
                            PosY = 3+ (int)(Scatter.NextDouble() * 4) + RecPoint.AssignedBatCategory * 12;

                            Display.FillEllipse(CategoryBrushes[RecPoint.AssignedBatCategory], PosX, PosY, 6, 6);
                            DotPlot.PlotLocationX = PosX;
                            DotPlot.PlotLocationY = PosY;
                            DotPlot.PlotFolderName = RecPoint.RecordingFolderName;
                            DotPlot.PlotFileName = RecPoint.RecordingFileName;
                            BatPlot.Add(DotPlot);
                        }
                    }
                }
                // plot a legend of the sites...
                PosY = 0;
                foreach (string CatText in BatRecording.BatCategories.CatStrings)
                {
                    if ( CatChecked[PosY] )
                    {
                        Display.DrawString(CatText.ToUpper(),TimeFont, CategoryBrushes[PosY], 1, 3 + 12*PosY);
                    }
                    PosY++;
                }
              
                // plot time ticks on the time axis
                LastTickX = 0;
                // The loop steps one minute at a time across the whole span. A multi-day range
                // therefore loops thousands of times.
                for (minutes = TimeSpan.FromMinutes(0); minutes < Span; minutes = minutes.Add(TimeSpan.FromMinutes(1)))
                {
                    // A tick is drawn only on a whole hour. For a label to be drawn, it must also
                    // be at least 50 px right of the previous one, so crowded hours on long spans
                    // are skipped.
                    if ((StartTime + minutes).Minute == 0)
                    {
                        PosX = (int)(100.0 + (TimeScale * minutes.TotalMinutes));
                        if (LastTickX < PosX - 50)
                        {
                            Display.DrawLine(Pens.Black, PosX + 20, 110, PosX + 20, 120);
                            Display.DrawString((StartTime + minutes).ToShortTimeString(), TimeFont, Brushes.Black, PosX, 115);
                            LastTickX = PosX;
                        }
                    }
                }
               Display.DrawLine(Pens.Black, 100, 110, 1020, 110);
            }
            TimeFont.Dispose();
            Display.Dispose();
            return plot;
        }

        // returns the name of the file associated with the nearest point on the timeline for a nearby-click on the chart
        public string[] FindChartDot(int X, int Y)        // O(n) bitmap filename lookup, at present there should be no more than 1K files...
        {
            // Distances are measured to the dot's top-left corner, which is where FillEllipse
            // starts the 6 px circle, not to its centre.
            double Difference = 20;
            // initialise the dot struct to some arbitrary starting point, no dot can ever be this close to the upper-left corner..
            DisplayDots D = new DisplayDots();
            double Closest = 20;
            string[] RetVal = new string[2];

            foreach (DisplayDots Pt in BatPlot)
            {
                int xDiff2 = (X - Pt.PlotLocationX) * (X - Pt.PlotLocationX);
                int yDiff2 = (Y - Pt.PlotLocationY) * (Y - Pt.PlotLocationY);
                Difference = Math.Sqrt( xDiff2 + yDiff2 );
                // With equal distances, the first dot in BatPlot wins because the test is strictly
                // less-than.
                if (Difference < Closest)
                {
                    Closest = Difference;
                    D = Pt;
                }
            }
            // A match is only returned within 13 px. Anything further away gives null, so a click
            // on empty chart space selects nothing.
            if (Closest < 13)
            {
                RetVal[0] = D.PlotFolderName;
                RetVal[1] = D.PlotFileName;
                return RetVal;
            }
            else
            {
                return null;
            }
        }

        public int FindFileIndex(string FileNameGiven)
        {
            int Index = TheRecData[SelectedFolder].FindIndex(A => A.RecordingFileName == FileNameGiven);
            // A name that is not found makes FindIndex return -1, so the result is 0, which is
            // never a valid file number.
            return ( Index + 1);   // offset by 1 because we index from 1 not from 0
        }

        public Exception SaveData(string ListBoxBaseFolder)    // saves each recording dates out to xml file in current directory relative to listbase, along with CSV summary file
        {
            foreach (List<BatRecording> folder in TheRecData)
            {
                if (folder != null)
                {
                    if (folder.Count() > 0)
                    {
                        try
                        {
                            // Both directory changes are needed for each folder. The folder name
                            // is relative to the base, and a previous pass left the process in
                            // another site folder.
                            System.IO.Directory.SetCurrentDirectory(ListBoxBaseFolder);
                            System.IO.Directory.SetCurrentDirectory(folder[0].RecordingFolderName);

                            // The serializer type is taken from slot 0, so slot 0 must be non-null
                            // even when it holds no recordings. Every folder is written as a
                            // List<BatRecording>.
                            XmlSerializer writer = new XmlSerializer(TheRecData[0].GetType());
                            // FileMode.Create overwrites any existing BatData.xml in the folder.
                            // It is written from the in-memory list only.
                            Stream Data = File.Open("BatData.xml", FileMode.Create);
                            writer.Serialize(Data, folder);
                            Data.Close();
                        }

                        catch (Exception Er)
                        {
                            return Er;
                        }
                    }
                }
            }

            // also save csv file in base folder location...
            try
            {
                System.IO.Directory.SetCurrentDirectory(ListBoxBaseFolder);
                System.IO.StreamWriter CSV_writer = new System.IO.StreamWriter("BatSearch.csv", false);       // opens CSV to write out chronological record of recordings

                CSV_writer.WriteLine("Date,Time,AssignedSite,Category,Foldername,Filename,Observer");
                foreach (List<BatRecording> folder in TheRecData)
                {
                    if (folder != null)
                    {
                        foreach (BatRecording record in folder)
                        {
                            // Times use the machine's short date and long time formats, and the
                            // category is written as its text.
                            CSV_writer.WriteLine(record.RecTime.ToShortDateString() + "," + record.RecTime.ToLongTimeString() + "," + record.AssignedSite + "," + BatRecording.BatCategories.CatStrings[record.AssignedBatCategory] + "," + record.RecordingFolderName + "," + record.RecordingFileName + "," + record.AssignedUser);
                        }
                    }
                }
                CSV_writer.Close();
            }

            catch (Exception Er)
            {
                return Er;
            }
            return null;
        }

        public int? OpenData(string ListBoxBaseFolder, ref string[] AllTheFolders)
        {
            string[] files;
            int k = 0;
            int Mismatches = 0;

            // Paths from GetDirectories keep the "." prefix, for example ".\Site1". The stored
            // RecordingFolderName values are compared against that form.
            System.IO.Directory.SetCurrentDirectory(ListBoxBaseFolder);
            string[] SiteFolders = Directory.GetDirectories(".");
            // The loop walks its own array, and AllTheFolders has room for the 10 messages.
            AllTheFolders = new string[Math.Max(SiteFolders.Length, 10)];
            SiteFolders.CopyTo(AllTheFolders, 0);

            // k follows the directory order returned by GetDirectories, so array slots line up
            // with that order and not with any earlier load.
            foreach (string Thefolder in SiteFolders)
            {
                try
                {
                    System.IO.Directory.SetCurrentDirectory(ListBoxBaseFolder);
                    System.IO.Directory.SetCurrentDirectory(Thefolder);
                    files = System.IO.Directory.GetFiles(".", "*.bmp", System.IO.SearchOption.TopDirectoryOnly);
                    Array.Sort(files);
                }
                catch ( Exception Er)
                {
                    // AllTheFolders is reused as the output for messages. On failure, slot 0 holds
                    // the error text and null is returned.
                    AllTheFolders[0] = Er.Message;
                    return null;
                }

                // got to here means we found all .bmp files OK
                if (File.Exists("BatData.xml"))
                {
                    Stream Getinfo = File.Open("BatData.xml", FileMode.Open);
                    XmlSerializer read = new XmlSerializer(TheRecData[0].GetType());
                    XmlReader SafeReader = XmlReader.Create(Getinfo, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });
                    try
                    {
                        TheRecData[k] = (List<BatRecording>)read.Deserialize(SafeReader);
                    }
                    catch (Exception Er)
                    {
                        AllTheFolders[0] = Er.Message;
                        return null;
                    }
                    finally
                    {
                        Getinfo.Close();
                    }
                    int NumFileCheck = files.Count() - TheRecData[k].Count;
                    if (NumFileCheck > 0)          // we found a different number of bitmaps compared to our recorded list of recording files, this folder is a mismatch!
                    {
                        // Mismatch messages overwrite the folder names from slot 0 onward. After
                        // this loop, its first slots hold messages and not folders.
                        if (Mismatches < 10)
                        {
                            AllTheFolders[Mismatches] = NumFileCheck.ToString() + " extra bmp file(s) in folder (" + Thefolder + ")";
                        }
                        Mismatches++;
                    }
                    for (int j = 0; j < TheRecData[k].Count; j++)       // also (if we had to hand-edit the folder name) check the folder names match in the xml file
                    {
                        if (TheRecData[k][j].RecordingFolderName != Thefolder)    // which case inform user
                        {
                            // Only the first 10 messages are written, but Mismatches keeps
                            // counting past that.
                            if (Mismatches < 10)
                            {
                                AllTheFolders[Mismatches] = "Folder name does not match (" + Thefolder + ")";
                            }
                            Mismatches++;
                        }
                    }

                    for (int j = 0; j < TheRecData[k].Count; j++)       // also (if we manually deleted bitmap file(s)) check for file mismatch
                    {
                        // File.Exists resolves the name against the current directory, which is
                        // this site folder at this point.
                        if (!File.Exists(TheRecData[k][j].RecordingFileName))    // which case inform user
                        {
                            if (Mismatches < 10)
                            {
                                AllTheFolders[Mismatches] = "File does not exist (" + TheRecData[k][j].RecordingFolderName + TheRecData[k][j].RecordingFileName +")";
                            }
                            Mismatches++;
                            // Stops after the first missing file, so each folder reports at most
                            // one missing-file mismatch.
                            break;
                        }
                    }
                }

                else      // no data availabe, so load it from the .bmp files and leave all unrecorded
                {
                    // Without a saved XML file, every bitmap becomes a fresh record. This relies
                    // on TheRecData[k] already existing.
                    foreach (string file in files)
                    {
                        BatRecording recordData = new BatRecording();

                        recordData.CreateNewRecord(Thefolder, file);
                        TheRecData[k].Add(recordData);
                    }
                }
                k++;     // index for the array of different recording site folders
            }
            return Mismatches;
        }

        public int? TryFixData(string ListBoxBaseFolder, ref string[] AllTheFolders)   // Opens data and looks for inconsistencies, returns no. of fixes on success, null if insuficient data exists
        {
            string[] files;
            int k = 0;           // index component into all folders
            int? Corrections = 0;

            System.IO.Directory.SetCurrentDirectory(ListBoxBaseFolder);
            AllTheFolders = Directory.GetDirectories(".");

            foreach (string Thefolder in AllTheFolders)
            {
                try
                {
                    System.IO.Directory.SetCurrentDirectory(ListBoxBaseFolder);
                    System.IO.Directory.SetCurrentDirectory(Thefolder);
                    files = System.IO.Directory.GetFiles(".", "*.bmp", System.IO.SearchOption.TopDirectoryOnly);
                }
                catch (Exception Er)
                {
                    AllTheFolders[0] = Er.Message;
                    return null;
                }

                // got to here means we found all .bmp files OK
                if (File.Exists("BatData.xml"))      // if it doesn't exist this directory does not need any fixing
                {
                    Stream Getinfo = File.Open("BatData.xml", FileMode.Open);
                    XmlSerializer read = new XmlSerializer(TheRecData[0].GetType());
                    XmlReader SafeReader = XmlReader.Create(Getinfo, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });
                    try
                    {
                        TheRecData[k] = (List<BatRecording>)read.Deserialize(SafeReader);
                    }
                    catch (Exception Er)
                    {
                        AllTheFolders[0] = Er.Message;
                        return null;
                    }
                    finally
                    {
                        Getinfo.Close();
                    }
                    int NumFileCheck = files.Count() - TheRecData[k].Count;
                    // New bitmaps are only looked for when there are more files than records.
                    if (NumFileCheck > 0)          // we found a different number of bitmaps compared to our recorded list of recording files, this folder is a mismatch!
                    {
                        // GetFiles returns names in the ".\file.bmp" form. Stored names are
                        // removed only on an exact string match.
                        List<string> missingFilesList = files.ToList();
                        foreach (BatRecording B in TheRecData[k])
                        {
                            if (missingFilesList.IndexOf(B.RecordingFileName) >= 0)
                            {
                                missingFilesList.Remove(B.RecordingFileName);  // remove this from the missing files list, it is not "missing" really...
                            }
                        }
                        foreach (string addMissing in missingFilesList)        // add the files that are really new to the recording directory
                        {
                            BatRecording recordData = new BatRecording();
                            recordData.CreateNewRecord(Thefolder, addMissing);
                            TheRecData[k].Add(recordData);
                            Corrections += 1;
                        }
                    }
                    for (int j = 0; j < TheRecData[k].Count; j++)       // also (if we had to hand-edit the folder name) check the folder names match in the xml file
                    {
                        if (TheRecData[k][j].RecordingFolderName != Thefolder)    // which case fix
                        {
                            // The folder name is fixed before the missing-file check, so later
                            // messages and saves use the current folder name.
                            TheRecData[k][j].RecordingFolderName = Thefolder;
                            Corrections += 1;
                        }
                    }

                    for (int j = 0; j < TheRecData[k].Count; j++)       // also (if we manually deleted bitmap file(s)) check for file mismatch
                    {
                        if (!File.Exists(TheRecData[k][j].RecordingFileName))    // which case fix
                        {
                            // Stepping j back re-checks the element that shifted into this slot
                            // after the removal.
                            TheRecData[k].RemoveAt(j);
                            j--;
                            Corrections += 1;
                        }
                    }
                }
                k++;     // index for the array of different recording site folders
            }
            return Corrections;
        }
     
        public int ExportData(string FolderListBaseDir, bool AllSites, string ExportFileName)
        {
            // This local list is used instead of the chart's AllRecordings field, so exporting
            // leaves the chart data unchanged.
            List<BatRecording> AllRecordings = new List<BatRecording>();

            System.IO.Directory.SetCurrentDirectory(FolderListBaseDir);
            AllRecordings.Clear();
            string exportLine = "Site";
            foreach (string cat in BatRecording.BatCategories.CatStrings)
            {
                exportLine = exportLine + "," + cat;
            }
            try
            {
                // This write truncates the file to just the header line. It is then reopened below
                // in append mode for the counts.
                StreamWriter writeCSV = new StreamWriter(ExportFileName, false);                                      // text file for results to be exported to
                writeCSV.WriteLine(exportLine);
                writeCSV.Close();
            }
            catch
            {
                return -1;
            }
            StreamWriter Export = new StreamWriter(ExportFileName, true);                                 // text file for results to be exported to


            // check user data export request

            if (AllSites)    //concatenate all folder info into AllRecordings list
            {
                foreach (List<BatRecording> folder in TheRecData)
                {
                    if (folder != null)
                    {
                        AllRecordings.AddRange(folder);           // full list of date times in all folders together
                    }
                }
            }
            else
            {
                AllRecordings.AddRange(TheRecData[SelectedFolder]);

            }

            List<SiteSPPCount> Export_List = new List<SiteSPPCount>();
            SiteSPPCount ExportLine = new SiteSPPCount();
            bool Found;
            foreach (BatRecording exp in AllRecordings)
            {
                Found = false;
                foreach (SiteSPPCount compare in Export_List)
                {
                    if (exp.AssignedSite == compare.SiteText)
                    {
                        Found = true;
                        // SppCount is an array reference, so incrementing through the foreach copy
                        // of the struct still updates the stored count.
                        compare.SppCount[exp.AssignedBatCategory]++;
                    }
                }
                if (!Found)
                {
                    ExportLine.SiteText = exp.AssignedSite;
                    // Each new site gets its own array. Reusing ExportLine is fine because the
                    // previous entry keeps the array it was given.
                    ExportLine.SppCount = new int[BatRecording.BatCategories.CATS];
                    ExportLine.SppCount[exp.AssignedBatCategory] = 1;
                    Export_List.Add(ExportLine);
                }
                
            }
            foreach (SiteSPPCount exp in Export_List)
            {
                exportLine = exp.SiteText;
                for (int i = 0; i < BatRecording.BatCategories.CATS; i++)
                {
                    exportLine = exportLine + "," + exp.SppCount[i].ToString();
                }
                Export.WriteLine(exportLine);
            }
            Export.Close();
            // This is the number of recordings counted, not the number of site lines written.
            return AllRecordings.Count;        // returns number of lines (records) exported successfully
            
        }
    }
}
