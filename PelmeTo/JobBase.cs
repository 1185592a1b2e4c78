namespace PelmeTo
{
    /// <summary>
    /// Holds the settings of one print job. Both constructors set the same defaults, so a new field
    /// must be initialised in both to keep them alike.
    /// </summary>
    public class JobBase
    {
        public string    jobName;
        public JobRes         curRes;             // JobRes defined in TordaroDefs.cs
        public int     areaWidth;                // total width of the job
        public int     areaHeight;               // total height of the job
        public double    jobVPwr;                // Vector time power [%]
        public double    jobRPwr;                // Raster time power [%]
        public double    jobVSpd;                // Vector speed [ips]
        public double    jobRSpd;                // Raster speed [ips]
        public double    jobFreq;                // Vector frequency [KHz]
        public double    jobRFreq;               // Raster frequency [KHz]
        public int     jobID;                    // Job ID
        /// <summary>
        /// Private; read and written only through setAutoFocus and isAutoFocus.
        /// </summary>
        private bool  jobAutoFocus;              // true:: jobAutoFocus on, false:: jobAutoFocus off
		public int     autoFocusThick;
        public bool    isCenterToCenter;
        public bool    isColorMapping;
        /// <summary>
        /// Nothing here enforces the lower bound; both constructors start it at 1.
        /// </summary>
        public int     jobCopies;                 // >=1
        /// <summary>
        /// Private; it can only be turned on through makeBottomUp, and no method turns it off
        /// again.
        /// </summary>
        private bool      rasterBottomUp;
        public bool    isStamp3D;                // only for stamp
        private int       jobTime;
        public int     jobRotaryType;
        private bool      jobRotaryEnabled;
        public int     rotaryDiameter;
        public bool    isSlowCutting;
        public bool    withVectorGrid;
        public bool    isPwrCmp;
        public LaserType    jobLaserType;
        
        public JobBase()
        {
            // With no format arguments, string.Format returns the text unchanged.
            jobName         = string.Format("No Name Job");
            // JobRes values are ordinals, not dpi: (int)JobRes.Res600 is 9.
            curRes		    = JobRes.Res600;            // Dots per inch (dpi)
            areaWidth       = 0;
            areaHeight      = 0;
            jobVPwr         = 0;      // Vector time power [%]
            jobRPwr         = 0;      // Raster time power [%]
            jobVSpd         = 0;      // Vector speed [ips]
            jobRSpd         = 0;      // Raster speed [ips]
            // The frequencies start at 1 while power and speed start at 0.
            jobFreq         = 1;      // Vector frequency [KHz]
            jobRFreq        = 1;      // Raster frequency [KHz]
            // -1 is the starting value, before a job ID is given.
            jobID           = -1;     // Job ID
            jobAutoFocus       = false;  // Initialize Autofocus to off
            isCenterToCenter   = false;
            isColorMapping     = false;
            jobCopies         = 1; 
            rasterBottomUp    = false;
            isStamp3D         = false;
            jobTime         = 0;
            jobRotaryEnabled = false;
            jobRotaryType    = 0;
            isSlowCutting    = false;
            // autoFocusThick and rotaryDiameter are not set here, so they keep the int default of
            // 0.
            jobLaserType     = LaserType.CO2;
            withVectorGrid  = false;
            isPwrCmp        = false;
        }
        
        /// <summary>
        /// A null name falls back to the same default name the parameterless constructor uses.
        /// </summary>
        public JobBase(string name)
        {
            if (name != null)
            {
                jobName         = name;
            }
            else
            {
                jobName         = string.Format("No Name Job");
            }
            curRes		    = JobRes.Res600;            // Dots per inch (dpi)
            areaWidth       = 0;
            areaHeight      = 0;
            jobVPwr         = 0;      // Vector time power [%]
            jobRPwr         = 0;      // Raster time power [%]
            jobVSpd         = 0;      // Vector speed [ips]
            jobRSpd         = 0;      // Raster speed [ips]
            jobFreq         = 1;      // Vector frequency [KHz]
            jobRFreq        = 1;      // Raster frequency [KHz]
            jobID           = -1;     // Job ID
            jobAutoFocus       = false;  // Initialize Autofocus to off
            isCenterToCenter   = false;
            isColorMapping     = false;
            jobCopies         = 1; 
            rasterBottomUp    = false;
            isStamp3D         = false;
            jobTime         = 0;
            jobRotaryEnabled = false;
            jobRotaryType    = 0;
            jobLaserType    = LaserType.CO2;
            isSlowCutting    = false;
            withVectorGrid  = false;
            isPwrCmp        = false;
        }   
        
        /// <summary>
        /// One-way switch: once set, bottom-up raster stays on for the life of this job object.
        /// </summary>
        public void makeBottomUp()
        {
            rasterBottomUp = true;
        }
        
        public bool isBottomUp() 
        {
            return rasterBottomUp;
        }
        
        public void setAutoFocus(bool input)
        {
            jobAutoFocus = input;
        }
        
        public bool isAutoFocus()
        {
            return jobAutoFocus;
        }
        
        public int getJobTime()
        {
            return jobTime;
        }
        
        public void setJobTime(int inTime)
        {
            jobTime = inTime;
        }
        
        public void setRotaryEnabled(bool input)
        {
            jobRotaryEnabled = input;
        }
        
        public bool isRotaryEnabled()
        {
            return jobRotaryEnabled;
        }
        
        public void setRotaryType(int input)
        {
            jobRotaryType = input;
        }
        
        public int getRotaryType()
        {
            return jobRotaryType;
        }
    }
}
