/*
 * Plain point and rectangle types for drawing geometry: EpDPoint with double coordinates, EpPoint
 * with int coordinates, EpCurvePoint adding an angle and a distance, and EpRect built from two
 * EpPoint corners. Each point class overrides == and != to compare field values rather than
 * references, and Equals defers to ==. The hash codes are derived from a point's coordinates, so
 * objects that compare equal always hash alike. EpRect keeps references to its corner objects, so
 * changes made through a shared EpPoint show up in every rectangle holding it.
 */
using System;

namespace PelmeTo
{
    /// <summary>
    /// Point with double coordinates; its arithmetic returns new instances and leaves operands
    /// unchanged.
    /// </summary>
    public class EpDPoint
    {
        public double x;    // x coordinate               
        public double y;    // y coordinate               

        // constructors (the compiler will use the first one as default) 
        public EpDPoint()           // default 
        {                          
            x = 0.0; y = 0.0;
        }
        public EpDPoint(double ix, double iy)   // 2 args 
        {                                       
            x = ix; y = iy;
        }
        public EpDPoint(EpDPoint other)         // copy constructor 
        {                                       
            x = other.x;
            y = other.y;
        }
        public EpDPoint setPoint(double ix, double iy)  // set values 
        {                                              
            x = ix;
            y = iy;
            // Returning this lets calls be chained on the same instance.
            return this;
        }

        // addition and subtraction of two points (unary) 
        public static EpDPoint operator -(EpDPoint point)
        {
            return new EpDPoint(-point.x, -point.y);
        }

        public static EpDPoint operator +(EpDPoint point1, EpDPoint point2)
        {
            // Adds componentwise into a new point; neither operand changes.
            return new EpDPoint(point1.x + point2.x, point1.y + point2.y);
        }

        // equality, inequality and comparison 
        public static bool operator ==(EpDPoint left, EpDPoint right)
        {
            // Exact double comparison: a NaN coordinate makes two points unequal even to
            // themselves.
            if ((left.x != right.x) || (left.y != right.y)) return false;
            else return true;
        }

        public static bool operator !=(EpDPoint left, EpDPoint right)
        {
            if ((left.x != right.x) || (left.y != right.y)) return true;
            else return false;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is EpDPoint)) return false;
            return (this == (EpDPoint)obj);
        }

        public override int GetHashCode()
        {
            // Truncated distance from the origin: (3,4) and (4,3) both give 5, so different points
            // may share a hash.
            return (int)Math.Sqrt(x * x + y * y);
        }
    }//:EpDPoint

    /// <summary>
    /// Integer version of EpDPoint with the same construction, arithmetic and equality rules.
    /// </summary>
    public class EpPoint
    {
        public int x;       // x coordinate               
        public int y;       // y coordinate               

        // constructors (the compiler will use the first one as default) 
        public EpPoint()           // default 
        {                          
            x = 0; y = 0;
        }
        public EpPoint(int ix, int iy)   // 2 args 
        {                                       
            x = ix; y = iy;
        }
        public EpPoint(EpPoint other)         // copy constructor 
        {                                       
            x = other.x;
            y = other.y;
        }
        public EpPoint setPoint(int ix, int iy)  // set values 
        {                                              
            x = ix;
            y = iy;
            return this;
        }

        // addition and subtraction of two points (unary) 
        public static EpPoint operator -(EpPoint point)
        {
            return new EpPoint(-point.x, -point.y);
        }

        public static EpPoint operator +(EpPoint point1, EpPoint point2)
        {
            // Integer addition with no overflow check, wrapping in the default unchecked context.
            return new EpPoint(point1.x + point2.x, point1.y + point2.y);
        }

        // equality, inequality and comparison 
        public static bool operator ==(EpPoint left, EpPoint right)
        {
            if ((left.x != right.x) || (left.y != right.y)) return false;
            else return true;
        }

        public static bool operator !=(EpPoint left, EpPoint right)
        {
            if ((left.x != right.x) || (left.y != right.y)) return true;
            else return false;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is EpPoint)) return false;
            return (this == (EpPoint)obj);
        }

        public override int GetHashCode()
        {
            return (int)Math.Sqrt(x * x + y * y);
        }
    }//:EpPoint

  /// <summary>
  /// Integer position together with an angle and a length; units of theta and len are not fixed by
  /// this class.
  /// </summary>
  public class EpCurvePoint
    {
        public int x;       // x coordinate
        public int y;       // y coordinate
        public double theta;// angle 
	    public double len;  // distance
		
        public EpCurvePoint()           // default 
        {                          
            x = 0;
            y = 0;
            theta = 0;
            len = 0;
        }
        public EpCurvePoint(int ix, int iy, double itheta, double ilen)   // 4 args 
        {                                       
            x = ix;
            y = iy;
            theta = itheta;
            len = ilen;
        }
        public EpCurvePoint(EpCurvePoint other)         // copy constructor 
        {                                       
            x = other.x;
            y = other.y;
            theta = other.theta;
            len = other.len;
        }
        public EpCurvePoint setPoint(int ix, int iy, double itheta, double ilen)  // set values 
        {                                              
            x = ix;
            y = iy;
            theta = itheta;
            len = ilen;
            return this;
        }
        
        // equality, inequality and comparison
        public static bool operator ==(EpCurvePoint left, EpCurvePoint right)
        { 
             // All four fields must match; theta and len are compared exactly as doubles.
             if ((left.x != right.x) || (left.y != right.y) || (left.theta != right.theta) || (left.len != right.len)) return false;
             else return true;
        }
        
        public static bool operator !=(EpCurvePoint left, EpCurvePoint right)
        { 
             if ((left.x != right.x) || (left.y != right.y) || (left.theta != right.theta) || (left.len != right.len)) return true;
             else return false;
        }
        
        public override bool Equals(object obj)
        {
             if (!(obj is EpCurvePoint)) return false;
             return (this == (EpCurvePoint) obj);
        }
        
        public override int GetHashCode()
        {
            // Uses only x and y, so points differing only in theta or len share a hash, which
            // still agrees with equality.
            return (int) Math.Sqrt(x*x + y*y);
        }
    }//:EpCurvePoint

    /// <summary>
    /// Rectangle given by its upper-left and lower-right EpPoint corners.
    /// </summary>
    public class EpRect
    {
        /// <summary>
        /// Initializers create fresh corner objects before any constructor body runs; the two-point
        /// and copy constructors replace them.
        /// </summary>
        public EpPoint ul = new EpPoint();  //the upper left point
        public EpPoint lr = new EpPoint();  //the lower right point
        
        public EpRect()
        {
            ul.x = 0;  
            ul.y = 0;  
            lr.x = 0;  
            lr.y = 0;
        } 
        
        //constructor with two points ul: upper left; lr: lower right
        public EpRect(EpPoint upperLeft, EpPoint lowerRight)
        {
            // Keeps the caller's EpPoint objects, not copies, so later changes to them move this
            // rectangle.
            ul = upperLeft;
            lr = lowerRight;
        }
        
        //constructor with x,y pairs of ul: upper left; lr: lower right
        public EpRect(int ulx, int uly, int lrx, int lry)
        {
            ul.x = ulx;
            ul.y = uly;
            lr.x = lrx;
            lr.y = lry;
        }
        
        //the copy constructor
        public EpRect(EpRect other)
        {
            // Shares the other rectangle's corner objects, so moving a corner of one moves it in
            // both.
            ul = other.ul;
            lr = other.lr;
        }
            
        //the comparison operators
        public static bool operator == (EpRect left, EpRect right)
        {
            // Uses EpPoint's value comparison, so separate corner objects with equal coordinates
            // count as equal.
            if(right.ul != left.ul || left.lr != right.lr) return false;
            else return true;
        }
        
        public static bool operator != (EpRect left, EpRect right)
        {
            if(!(left == right)) return true;
            else return false;
        }
        
        public override bool Equals(object obj)
        {
            if (!(obj is EpRect)) return false;
            return (this == (EpRect)obj);
        }
        
        public override int GetHashCode()
        { 
            return (int)Math.Sqrt(ul.x * lr.x + ul.y * lr.y);
        }
        
        //return the absolute values
        public int dx()
        { 
            // Absolute difference, so corner order does not matter: ul.x 10 and lr.x 4 give 6.
            return Math.Abs(lr.x - ul.x);
        }
        public int dy()
        {
            return Math.Abs(lr.y - ul.y);
        }
    }//:EpRect
}
