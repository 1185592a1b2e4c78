/*
 * Keeps one shared Machine object holding the laser machine's state, serial number, bed size, axis
 * positions and homes, firmware version bytes, network addresses and adjustment settings. Callers
 * reach it only through instanceOf, which creates it on first use and afterwards returns the same
 * object, so every part of the program reads and writes the same values. Most properties copy
 * values straight through to private fields, while a few setters replace out-of-range input with a
 * fixed value. getRotaryString maps a rotary index to its text name.
 */
using System.Linq;

namespace PelmeTo
{
    public class Machine
    {
        /// <summary>
        /// Current and previous state are separate fields; nothing here copies one into the other,
        /// so callers set prevState themselves.
        /// </summary>
        private MachineState curstate;                   // Machine State
        private MachineState prevstate;                   // Machine State
        private int serial;                            // Serial number of the machine
        /// <summary>
        /// Four slots, one per AxisName member (x, y, z, g), for the home and pos arrays.
        /// </summary>
        private static int MAXAXIS = 4;
        /// <summary>
        /// Default bed size until a caller sets bedSize.
        /// </summary>
        private BedSize bedsize = BedSize.eighteenby12;	// The bed size of the motors
        private int[] home = new int[MAXAXIS];                   // Home Positions
        private int[] pos = new int[MAXAXIS];
        private int xrhome;
        private int yrhome;
        /// <summary>
        /// Four version bytes per component, all zero until filled in.
        /// </summary>
        public byte[] version = new byte[] {0,0,0,0};
        public byte[] picversion = new byte[] {0,0,0,0};
        public byte[] kbversion = new byte[] {0,0,0,0};
        public byte[] xversion = new byte[] {0,0,0,0};
        public byte[] yversion = new byte[] {0,0,0,0};
        public byte[] tversion = new byte[] {0,0,0,0};
        private int lasermatch;                        // If the xAxis laser match is True
        private int stampmatch;                        // If the stamp moves with laser power
        private int autofocus;                         // The Auto Focus switch is available
        private int airassist;                         // Num showing the size of the compressor from 0-3
        private int dblehead;                          // Num showing True if dble head machine
        private int rotaryinstalled;                   // Num showing True if rotary has been installed
        private int autofocusadj;
        private int tickleintensity;
        private int tablespeedadj;
        private int rasteradj;
        private int vectoradj;
        private FiberLaserPower flasrpwr;
        private int xencodermatch;
        private int yencodermatch;
        /// <summary>
        /// Address, mask and gateway are held as four bytes each.
        /// </summary>
        public byte[] IPAddr = new byte[] {0,0,0,0};         // The IPAddress of the machine
        public byte[] IPMask = new byte[] {0,0,0,0};
        public byte[] IPGate = new byte[] {0,0,0,0};
        private int airassistr;
        private int airassistv;
        private int unitmm;
        private int vecgrid;                           // All points separated in vector grid(1/600 inch) ( add for ver 5.90)
        private int vecgridHome;
        private int pulsestretch;
        public bool isConnected;                     // To know if machine is connected
        public int              curRunSpd;
        public int              curRunPwr;
        public int              curRunFrq;
        public uint curSysStatusReg;          // 0x0 Idle mode
        public uint curAMCStatusReg;
        /// <summary>
        /// Single shared instance, created lazily by instanceOf.
        /// </summary>
        private static Machine pMe;

        /// <summary>
        /// Names indexed by getRotaryString, in the same order as JobRotTypes.
        /// </summary>
        private readonly string[] ROTARY_STRINGS = 
        {
            "rimDrive",
            "threeJawChuck"
        };


        /// <summary>
        /// Private, so instanceOf is the only way to get a Machine; fields not set here keep their
        /// zero defaults.
        /// </summary>
        private Machine()
        {

            curstate = MachineState.idle;
        }

        public static Machine instanceOf()
        {
          // First call creates the instance; every later call returns that same object.
          if (pMe == null)
            pMe = new Machine();
          return pMe;
        }

        public MachineState prevState
        {
            get
            {
                return prevstate;
            }
            set
            {
                prevstate = value;
            }
        }

        public MachineState curState
        {
            get
            {
                return curstate;
            }
            set
            {
                curstate = value;
            }
        }

        public int serialNumber
        {
            get
            {
                return serial;
            }
            set
            {
                serial = value;
            }
        }

        public BedSize bedSize
        {
            get
            {
                return bedsize;
            }
            set
            {
                bedsize = value;
            }
        }

        public int xPos
        {
            get
            {
                // The AxisName value doubles as the array index, x being 0.
                return pos[(int)AxisName.xAxis];
            }
            set
            {
                pos[(int)AxisName.xAxis] = value;
            }
        }

        public int yPos
        {
            get
            {
                return pos[(int)AxisName.yAxis];
            }
            set
            {
                pos[(int)AxisName.yAxis] = value;
            }
        }

        public int zPos
        {
            get
            {
                return pos[(int)AxisName.zAxis];
            }
            set
            {
                pos[(int)AxisName.zAxis] = value;
            }
        }

        public int xHome
        {
            get
            {
                // Home positions share the axis indexing of pos.
                return home[(int)AxisName.xAxis];
            }
            set
            {
                home[(int)AxisName.xAxis] = value;
            }
        }

        public int yHome
        {
            get
            {
                return home[(int)AxisName.yAxis];
            }
            set
            {
                home[(int)AxisName.yAxis] = value;
            }
        }

        /// <summary>
        /// Stored in its own field, apart from the home array.
        /// </summary>
        public int xRHome
        {
            get
            {
                return xrhome;
            }
            set
            {
                xrhome = value;
            }
        }

        public int yRHome
        {
            get
            {
                return yrhome;
            }
            set
            {
                yrhome = value;
            }
        }

        public int laserMatch
        {
            get
            {
                return lasermatch;
            }
            set
            {
                lasermatch = value;
            }
        }

        public int stampMatch
        {
            get
            {
                return stampmatch;
            }
            set
            {
                stampmatch = value;
            }
        }

        public int autoFocus
        {
            get
            {
                return autofocus;
            }
            set
            {
                autofocus = value;
            }
        }

        public int airAssist
        {
            get
            {
                return airassist;
            }
            set
            {
                airassist = value;
            }
        }

        public int dbleHead
        {
            get
            {
                return dblehead;
            }
            set
            {
                dblehead = value;
            }
        }

        public int rotaryInstalled
        {
            get
            {
                return rotaryinstalled;
            }
            set
            {
                rotaryinstalled = value;
            }
        }

        public int autoFocusAdj
        {
            get
            {
                return autofocusadj;
            }
            set
            {
                autofocusadj = value;
            }
        }

        public int tickleIntensity
        {
            get
            {
                return tickleintensity;
            }
            set
            {
                // Accepts 0 through 7; anything else stores 1, so 9 becomes 1.
                if( value >= 0 && value< 8 )
                    tickleintensity = value;
                else
                   tickleintensity = 1;
             
            }
        }

        public int pulseStretch
        {
            get
            {
                return pulsestretch;
            }
            set
            {
                // Accepts 0 through 7; anything else stores 0.
                if ( value >= 0 && value < 8)
                    pulsestretch = value;
                else
                    pulsestretch = 0;
            }
        }

        public int tableSpeedAdj
        {
            get
            {
                return tablespeedadj;
            }
            set
            {
                // Accepts -20 through 20; otherwise the else branch assigns 0 through the property
                // itself, which re-enters this setter with 0 and stores it, so 25 ends as 0.
                if (value >= -20 && value <= 20)
                    tablespeedadj = value;
                else
                    tableSpeedAdj = 0;
            }
        }

        public int rasterAdj
        {
            get
            {
                return rasteradj;
            }
            set
            {
                // Accepts -3 through 15; other values re-enter the setter with 0 and store 0.
                if( value >= -3 && value <= 15 )
                    rasteradj = value;
                else	
                    rasterAdj = 0;
             
            }
        }

        public int vectorAdj
        {
            get
            {
                return vectoradj;
            }
            set
            {
                // Accepts -2 through 3; other values re-enter the setter with 0 and store 0.
                if( value >= -2 && value <= 3 )
                    vectoradj = value;
                else
                    vectorAdj = 0;
            }
        }

        public int vecGridHome
        {
            get
            {
                return vecgridHome;
            }
            set
            {
                vecgridHome = value;
            }
        }

        public int airAssistR
        {
            get
            {
                return airassistr;
            }
            set
            {
                airassistr = value;
            }
        }

        public int airAssistV
        {
            get
            {
                return airassistv;
            }
            set
            {
                airassistv = value;
            }
        }

        public int xEncoderMatch
        {
            get
            {
                return xencodermatch;
            }
            set
            {
                xencodermatch = value;
            }
        }

        public int yEncoderMatch
        {
            get
            {
                return yencodermatch;
            }
            set
            {
                yencodermatch = value;
            }
        }

        public FiberLaserPower fLasrPwr
        {
            get
            {
                return flasrpwr;
            }
            set
            {
                flasrpwr = value;
            }
        }

        public int unitMM
        {
            get
            {
                return unitmm;
            }
            set
            {
                unitmm = value;
            }
        }

        public int vecGrid
        {
            get
            {
                return vecgrid;
            }
            set
            {
                vecgrid = value;
            }
        }

        /// <summary>
        /// The index counts from 1: 1 gives "rimDrive" and 2 gives "threeJawChuck". Anything above
        /// 2 gives the last entry, "threeJawChuck", and anything below 1 the first, "rimDrive".
        /// </summary>
        public string getRotaryString(int index)
        {
            string retstr;
            // Shifts the one-based index to zero-based, folding 1, 0 and negatives to 0.
            index = (index > 1) ? index - 1 : 0;
            // Guards the array access so a large index such as 5, shifted to 4, cannot run past
            // the two entries.
            if (index < ROTARY_STRINGS.Length)
            {
                retstr = ROTARY_STRINGS[index];
            }
            else
            {
                retstr = ROTARY_STRINGS[ROTARY_STRINGS.Length - 1];
            }
            return retstr;
        }
    }
}
