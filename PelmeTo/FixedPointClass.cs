using System;

namespace PelmeTo
{
   /// <summary>
   /// Signed fixed-point number with 12 fraction bits, stored as a raw int. Value = raw / 4096, so
   /// the smallest step is 1/4096, about 0.000244.
   /// </summary>
   public class FixedPoint
   {
       private int number;

       static public uint q12 = (uint)12;
       /// <summary>
       /// 1 &lt;&lt; 12 = 4096, the raw value of 1.0.
       /// </summary>
       static public uint c12 = (uint)1 << (int)q12;

       private void setNumber(int newNumber)
       {
           number = newNumber;
       }

       public FixedPoint()
       {
           number = 0;
       }

       public FixedPoint(FixedPoint other)
       {
           number = other.number;
       }

       /// <summary>
       /// Scales by 4096, then truncates toward zero: 1.5 gives raw 6144, and 0.0001 gives raw 0.
       /// </summary>
       public FixedPoint(double foo)
       {
           number = (int)(foo * c12);
       }

       /// <summary>
       /// Shifts the whole number into the integer bits: 3 gives raw 12288. Inputs beyond about
       /// ±524287 lose their high bits.
       /// </summary>
       public FixedPoint(int foo)
       {
           number = foo << (int)q12;   
       }

       public int getNumber()
       {
           return number;
       }

       /// <summary>
       /// Stores the argument as the raw value, truncated, without scaling by 4096. Passing 1.0
       /// gives 1/4096, not 1.
       /// </summary>
       public void setNumber(double newNumber)
       {
           number = (int) newNumber;
       }

       public static implicit operator FixedPoint(double other)
       {
           FixedPoint tmpfoo = new FixedPoint(other);
           return tmpfoo;
       }

       public static implicit operator FixedPoint(int other)
       {
           FixedPoint tmpfoo = new FixedPoint(other);
           return tmpfoo;
       }

       /// <summary>
       /// Raw values are added directly; both operands share the 4096 scale, so the sum keeps it.
       /// </summary>
       public static FixedPoint operator + (FixedPoint lhs, FixedPoint rhs)
       {
           FixedPoint tmpfoo = new FixedPoint();
           tmpfoo.setNumber(lhs.number + rhs.number);
           return tmpfoo;
       }

       public static FixedPoint operator - (FixedPoint lhs, FixedPoint rhs)
       {
            FixedPoint tmpfoo = new FixedPoint();
           tmpfoo.setNumber(lhs.number - rhs.number);
           return tmpfoo;
       }
       
       public static FixedPoint operator * (FixedPoint lhs, FixedPoint rhs)
       {
           FixedPoint tmpfoo = new FixedPoint();
           tmpfoo.setNumber((int)(((long)lhs.number * rhs.number) >> (int)q12));
           return tmpfoo;
       }

       public static FixedPoint operator / (FixedPoint lhs, FixedPoint rhs)
       {
            FixedPoint tmpfoo = new FixedPoint();
           tmpfoo.setNumber((int)(((long)lhs.number << (int)q12) / rhs.number));
           return tmpfoo;

       }

       /// <summary>
       /// Shifts the raw value, so &gt;&gt; 1 halves the number: 3.0 becomes 1.5.
       /// </summary>
       public static FixedPoint operator >> (FixedPoint lhs, int shifter)
       {
            FixedPoint tmpfoo = new FixedPoint();
           tmpfoo.setNumber(lhs.number >> shifter);
           return tmpfoo;
       }
       
       public static FixedPoint operator << (FixedPoint lhs, int shifter)
       {
            FixedPoint tmpfoo = new FixedPoint();
           tmpfoo.setNumber(lhs.number << shifter);
           return tmpfoo;
       }

       // addition and subtraction of two points (unary)
       public static FixedPoint operator- (FixedPoint point) 
       {
            FixedPoint tmpfoo = new FixedPoint();
           tmpfoo.setNumber(-point.number);
           return tmpfoo;
       }
       
       public static FixedPoint operator+ (FixedPoint point)
       {
            FixedPoint tmpfoo = new FixedPoint();
           tmpfoo.setNumber(point.number);
           return tmpfoo;
       }
       
       /// <summary>
       /// Unlike the other operators, this one also changes the operand's own raw value by +4096
       /// (one whole unit), and it returns a new object with that value.
       /// </summary>
       public static FixedPoint operator++ (FixedPoint point)
       {
            FixedPoint tmpfoo = new FixedPoint();
           tmpfoo.setNumber(point.number = point.number + (int)c12);
           return tmpfoo;
       }

       
        /// <summary>
        /// Also lowers the operand's own raw value by 4096, then returns a new object with that
        /// value.
        /// </summary>
        public static FixedPoint operator--(FixedPoint point)
       {
           FixedPoint tmpfoo = new FixedPoint();
           tmpfoo.setNumber(point.number = point.number - (int)c12);
           return tmpfoo;
       }
       
       // magnitude comparison
       public static bool operator < (FixedPoint lhs, FixedPoint other) 
       {
           if (lhs.number < other.number) return true;
           else return false;      
       }
       
       public static bool operator > (FixedPoint lhs, FixedPoint other) 
       {
           if (lhs.number > other.number) return true;
           else return false;      
       }
       
       public static bool operator >= (FixedPoint lhs, FixedPoint other) 
       {
           if (lhs.number >= other.number) return true;
           else return false;
       }
             
       public static bool operator <= (FixedPoint lhs, FixedPoint other) 
       {
           if (lhs.number <= other.number) return true;
           else return false;
       }
       
       
       // equality comparison
       public static bool operator == (FixedPoint lhs, FixedPoint other) 
       {
           if (lhs.number == other.number) return true;
           else return false;      
       }
       
       public static bool operator != (FixedPoint lhs, FixedPoint other) 
       {
           if (lhs.number != other.number) return true;
           else return false;      
       }
        
       // other comparison
       public override bool Equals(object obj)
       {
           if (!(obj is FixedPoint)) return false;
           return (this == (FixedPoint)obj);
       }
       
       public override int GetHashCode()
       {
            return (int) Math.Sqrt((double)(number*number + number*number));
       }
       
       // fuzzy equality comparison 
	   public bool fuzzy(FixedPoint other, FixedPoint range) 
       {
		   if (number < (other.number + range.number) && (number > (other.number - range.number))) return true;
           else return false;
       }

       // absolute value
       public FixedPoint abs()
       { 
            FixedPoint tmpfoo = new FixedPoint();
           int tmpnumber = (number < 0)? - number : number;
           tmpfoo.setNumber(tmpnumber);
           return tmpfoo;
       }
       
       // square root
       public FixedPoint sqrt()
       { 
            FixedPoint tmpfoo = new FixedPoint();
           UInt32 aa = (UInt32) number;
           UInt64 foo = 0, bar = 0, barbar = 0;
           for (int i = 0; i < 16 + (int)q12 / 2; i++) 
           {
				foo <<= 1;
				bar = (bar << 2) + (aa>>30);
				aa <<= 2;
				barbar = (foo << 1) + 1;
				if (barbar <= bar) 
                {
					bar -= barbar;
					foo++;
                }
           }
           tmpfoo.setNumber((int)foo);
           return tmpfoo;
       }

       // casts
       public static implicit operator int(FixedPoint point)
       { 
           return point.number >> (int)q12;
       }

       /// <summary>
       /// Exact for every raw value, since an int fits in a double: raw 6144 gives 1.5.
       /// </summary>
       public static implicit operator double(FixedPoint point)
       { 
           return (double)point.number/(double)c12;
       }
   }
  
 
  /// <summary>
  /// Point with fixed-point coordinates.
  /// </summary>
  public class EpFPoint
  {
    public FixedPoint x;     // x coordinate            
    public FixedPoint y;     // y coordinate            
	
	  public EpFPoint()
	  {
		     x = (FixedPoint)0; 
             y = (FixedPoint)0;
	  }

      /// <summary>
      /// Whole-number coordinates are scaled to fixed point: (2, 3) holds raw 8192 and 12288.
      /// </summary>
      public EpFPoint(int ix, int iy)
	  {
		     x = (FixedPoint)ix; 
             y = (FixedPoint)iy;
	  }

      /// <summary>
      /// Double coordinates go through the double conversion and are truncated to the nearest
      /// 1/4096 toward zero.
      /// </summary>
      public EpFPoint(EpDPoint other)
	  {
		     x = (FixedPoint)other.x; 
             y = (FixedPoint)other.y;}

      public EpFPoint(EpPoint other)
	  {
		     x = (FixedPoint)other.x; 
             y = (FixedPoint)other.y;
	  }

      public void setPoint(int ix, int iy)
	  {
             x = (FixedPoint)ix; 
             y = (FixedPoint)iy;
	  }

      // equality, inequality and comparison
	  public static bool operator == (EpFPoint lhs, EpFPoint other)
	  {
        // Compares raw fixed-point values, so the match is exact at 1/4096 resolution.
        if ((other.x != lhs.x) ||
            (other.y != lhs.y)) return false;
        else return true;
	  }

	  public static bool operator != (EpFPoint lhs, EpFPoint other)
	  {
        if ((other.x != lhs.x) ||
            (other.y != lhs.y)) return true;
        else return false;
	  }

      public override bool Equals(object obj)
      {
         if (!(obj is EpFPoint)) return false;
         return (this == (EpFPoint)obj);
      }
      
      public override int GetHashCode()
      {
          return (int) Math.Sqrt((double)(x*x + y*y));
      }
  }
}
