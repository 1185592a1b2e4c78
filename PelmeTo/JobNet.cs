/*
 * Extends the base job with a running flag, toggled by makeRunning and makeDone, and resolution
 * and size fields in inches and centimetres that both constructors start at -1.
 */
namespace PelmeTo
{
    public class JobNet : JobBase
    {
        /// <summary>
        /// False until makeRunning; makeDone clears it again.
        /// </summary>
        private bool jobRunning;
        public int jobResNumb;                         // Resolution number
        public double jobWidthDbl;                     // Temporal (old) width [inch]
        public double jobHeightDbl;                    // Temporal (old) height [inch]
        public double jobWidthDblCM;                   // Temporal (old) width  [cm]
        public double jobHeightDblCM;                  // Temporal (old) height [cm]
        
        public JobNet() : base()
        {
            jobRunning   = false;
            jobResNumb   = -1;      
	        jobWidthDbl  = -1;      
	        jobHeightDbl = -1;      
	        jobWidthDblCM = -1;     
	        jobHeightDblCM = -1;    
        }
        
        /// <summary>
        /// Passes the name to the base constructor, which substitutes a default when it is null.
        /// </summary>
        public JobNet(string name) : base(name)
        {
            jobRunning   = false;
            jobResNumb   = -1;      
	        jobWidthDbl  = -1;      
	        jobHeightDbl = -1;      
	        jobWidthDblCM = -1;     
	        jobHeightDblCM = -1;    
        }
        
        public 	bool isRunning()
        {
            return jobRunning;
        }
        
        public	void makeRunning()
        {
            jobRunning = true;
        }
        
        public void	makeDone()
        {
            jobRunning = false;
        }
    }
}
