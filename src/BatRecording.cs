using System;

namespace Bat_Search_Play
{
    /// <summary>
    /// Marked serializable, so renaming or removing fields changes what saved data holds.
    /// </summary>
    [Serializable()]
    public class BatRecording
    {
        public class BatCategories
        {  //Remember to add new strings as well, for exporting to XML
            /// <summary>
            /// The order here must match the index constants below. AssignedCategoryString looks up
            /// this array by RecCat.
            /// </summary>
            public static readonly string[] CatStrings = new string[] {"Unassigned",
            "Non-bat",
            "Unknown",
            "Long tail",
            "Short tail",
            "Possible LT",
            "Possible ST",
            "Both"};

            public const int UNASS = 0;
            public const int NONBAT = 1;
            public const int UNKNOWN = 2;
            public const int LT = 3;
            public const int ST = 4;
            public const int LPOSS = 5;
            public const int SPOSS = 6;
            public const int BOTH = 7;
            /// <summary>
            /// CATS is the number of categories and equals CatStrings.Length.
            /// </summary>
            public const int CATS = 8;
        }
        #region Class Variables

        String FileName;
        String FolderName;
 

        /// <summary>
        /// DateTime.MaxValue means no date could be read from the file name.
        /// </summary>
        DateTime FileTime;

        /// <summary>
        /// Recording classificaiton e.g. unassigned and possible LT etc.
        /// </summary>
        int RecCat;
        String User;
        String Site;

        Int32 TimeMeasurementX;
        #endregion

        #region Get and Set Procedures
        /// <summary>
        /// Set or read the recording's Easting coordinate. This will not update the Northings
        /// </summary>
        public String RecordingEasting
        {
            get { return Easting; }
            set { Easting = value; }
        }

        /// <summary>
        /// Set or read the recording's Northing coordinate. This will not update the Eastings
        /// </summary>
        public String RecordingNorthing
        {
            get { return Northing; }
            set { Northing = value; }
        }

        /// <summary>
        /// The issue here is if the categories were in a different order, you would have to convert
        /// each record. This is OK for now though, since I'm trialling to see if it's going to be 
        /// a good model
        /// </summary>
        public int AssignedBatCategory
        {
            // The setter does not check the range. A value outside 0 to 7 makes
            // AssignedCategoryString throw.
            get { return RecCat; }
            set { RecCat = value; }
        }

        /// <summary>
        /// Name of the site for photo-synch etc.
        /// </summary>
        public String AssignedSite
        {
            get { return Site; }
            set { Site = value; }
        }

        /// <summary>
        /// The people involved in taking the recordings (ususally the observer of the bat)
        /// </summary>
        /// 
        public String AssignedUser
        {
            get { return User; }
            set { User = value; }
        }
        /// <summary>
        /// Read-only string version of the recording classification (e.g. "ST")
        /// </summary>
        public String AssignedCategoryString
        {
            get { return BatCategories.CatStrings[RecCat]; }
        }
        /// <summary>
        /// Read-only short-date string of file recording time
        /// </summary>
        public String RecDateString
        {
            get { return FileTime.ToShortDateString(); }
        }
        /// <summary>
        /// Read-only short-time string of file recording time
        /// </summary>
        public String RecTimeString
        {
            get { return FileTime.ToShortTimeString(); }
        }
        /// <summary>
        /// Set or read the recording date & time as a system DateTime.
        /// </summary>
        public DateTime RecTime
        {
            get { return FileTime; }
            set { FileTime = value; }
        }
        /// <summary>
        /// Name of file
        /// </summary>
        public String RecordingFileName
        {
            get { return FileName; }
            set { FileName = value; }
        }
        /// <summary>
        /// Coordinates are kept as text and are not parsed or checked here.
        /// </summary>
        String Easting;
        String Northing;
        int FileLength;
        /// <summary>
        /// Name of folder
        /// </summary>
        public String RecordingFolderName
        {
            get { return FolderName; }
            set { FolderName = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Given a file name, uses the date and time in the name to assign a DateTime
        /// to the recording. This also saves the file name and folder etc.
        /// </summary>
        /// <param name="FolderNameGiven">Name of the folder the recording is in</param>
        /// <param name="FileNameGiven">Name of the file</param>
        /// <returns></returns>
        public BatRecording CreateNewRecord(String FolderNameGiven, String FileNameGiven)
        {
            // Every path resets the category, user and site and stores the names given. Parse
            // failures are caught, so a bad name gives FileTime = DateTime.MaxValue and no
            // exception reaches the caller. The same object is returned.
            try 
            {
                // The name is cut after the last directory separator. With none, LastIndexOf gives
                // -1, so the whole name is kept.
                String NDTime = FileNameGiven.Substring(FileNameGiven.LastIndexOf(System.IO.Path.DirectorySeparatorChar)+1);

                // The name is cut at the first dot. A name with no dot makes Substring throw, and
                // the catch below handles it.
                NDTime = NDTime.Substring(0, NDTime.IndexOf('.'));
                switch (NDTime.Length)
                {  //The date is in a very awkward format, so it is easiest to 
                    //just to extract each character
                    //The DateTime object needs insert a colon etc 
                    //eg. 01/01/2005 21:53:59
                    case 13:
                        {
                            // Colons and slashes are inserted from right to left so the earlier
                            // indices stay valid. For example, "010105_215359" becomes "01/01/05
                            // 21:53:59", and Convert.ToDateTime reads it in the current culture's
                            // date order.
                            NDTime = NDTime.Insert(11, ":");
                            NDTime = NDTime.Insert(9, ":");
                            NDTime = NDTime.Replace("_", " ");
                            NDTime = NDTime.Insert(4, "/");
                            NDTime = NDTime.Insert(2, "/");
                            
                            FileTime = Convert.ToDateTime(NDTime);
                            RecCat = BatCategories.UNASS;
                            User = "";
                            Site = "";
        
                            FolderName = FolderNameGiven;
                            FileName = FileNameGiven;
                            


                            break;
                        }
                    case 15:
                        {
                            // Eight date digits are split 4/2/2, so "20050101_215359" becomes
                            // "2005/01/01 21:53:59".
                            NDTime = NDTime.Insert(13, ":");
                            NDTime = NDTime.Insert(11, ":");
                            NDTime = NDTime.Replace("_", " ");
                            NDTime = NDTime.Insert(6, "/");
                            NDTime = NDTime.Insert(4, "/");

                            FileTime = Convert.ToDateTime(NDTime);
                            RecCat = BatCategories.UNASS;
                            User = "";
                            Site = "";

                            FolderName = FolderNameGiven;
                            FileName = FileNameGiven;   

                            break;
                        }
                    // Only 13- and 15-character names are read as dates.
                    default:
                        {
                            //No recognised date in the file name
                            FileTime = DateTime.MaxValue;
                            RecCat = BatCategories.UNASS;
                            User = "";
                            Site = "";

                            FolderName = FolderNameGiven;
                            FileName = FileNameGiven;
                       
                            break;
                        }
                }
            }
            catch 
            {//No recognised date in the file name
                // Reached on a missing dot or digits that do not form a valid date and time.
                FileTime = DateTime.MaxValue;
                RecCat = BatCategories.UNASS;
                User = "";
                Site = "";

                FolderName = FolderNameGiven;
                FileName = FileNameGiven;
                   
            }

            return this;
            
        }  // CreateNewRecord
        #endregion
        #region Timeline things
        /// <summary>
        /// This needs to be called before any calibration call to MeasureTimeTo
        /// </summary>
        public int MeasureTimeFrom
        {
            get { return TimeMeasurementX; }
            // Sets the start pixel X for MeasureTimeTo. That method takes the absolute pixel
            // distance at 1024 px per 6 s, truncated to whole milliseconds, so going from 100 to
            // 612 gives 3000 ms.
            set { TimeMeasurementX = value; }
        }
        /// <summary>
        /// In milliseconds, transform the coordinate from the whole width to here
        /// </summary>
        /// <param name="Xvalue"></param>
        /// <returns></returns>
        public int MeasureTimeTo(int Xvalue)
        {
            //For the moment, assume 1024 pixels per 6 seconds
            return (int)(Math.Abs(TimeMeasurementX - Xvalue) * 6f / 1024f * 1000f);
        }
        #endregion
    }  // End of BatRecording
}
