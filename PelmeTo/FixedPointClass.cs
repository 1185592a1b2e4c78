/*
 * Holds a real number as a signed 32-bit integer scaled by 4096 (12 fractional bits), so
 * arithmetic runs on integers. Each operator reads the raw scaled values of its operands and
 * stores its result in a new instance through the private raw setter, so no rescaling happens on
 * the way out. Multiplication and division widen to long so the extra 12 fractional bits of the
 * intermediate do not overflow. Implicit conversions from int and double let plain literals stand
 * wherever a FixedPoint is expected. EpFPoint pairs two such values as x and y.
 */
using System;

namespace PelmeTo
{
   public class FixedPoint
   {
       /// <summary>
       /// Raw scaled value: the real value is number / 4096, so 1.5 is stored as 6144.
       /// </summary>
       private int number;

       /// <summary>
       /// Count of fractional bits; every shift by q12 moves between whole units and raw units.
       /// </summary>
       static public uint q12 = 12;
       /// <summary>
       /// Scale factor 2^12 = 4096, the raw value of 1.0.
       /// </summary>
       static public uint c12 = (uint)1 << (int)q12;

       /// <summary>
       /// Stores a raw, already scaled value; the operators use this so their integer results are
       /// kept as they are.
       /// </summary>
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

       public FixedPoint(double value)
       {
           // Scales and truncates toward zero: 1.5 * 4096 = 6144, while 0.0001 * 4096 = 0.4096
           // becomes 0.
           number = (int)(value * c12);
       }

       public FixedPoint(int value)
       {
           // Shifting by 12 multiplies by 4096, so 3 becomes 12288; only whole numbers from
           // -524288 to 524287 fit in the 32-bit raw value.
           number = value << (int)q12;   
       }

       public int getNumber()
       {
           return number;
       }

       public void setNumber(double newNumber)
       {
           // Truncates the double and stores it as a raw value with no scaling, so 2.7 stores raw
           // 2, which is 2/4096.
           number = (int) newNumber;
       }

       public static implicit operator FixedPoint(double other)
       {
           return new FixedPoint(other);
       }

       public static implicit operator FixedPoint(int other)
       {
           return new FixedPoint(other);
       }

       public static FixedPoint operator + (FixedPoint lhs, FixedPoint rhs)
       {
           FixedPoint result = new FixedPoint();
           result.setNumber(lhs.number + rhs.number);
           return result;
       }

       public static FixedPoint operator - (FixedPoint lhs, FixedPoint rhs)
       {
            FixedPoint result = new FixedPoint();
           result.setNumber(lhs.number - rhs.number);
           return result;
       }
       
       public static FixedPoint operator * (FixedPoint lhs, FixedPoint rhs)
       {
           FixedPoint result = new FixedPoint();
           // The product of two raw values has 24 fractional bits, so it is formed in long and
           // shifted back by 12: 1.5 * 2.0 gives 6144 * 8192 = 50331648, >> 12 = 12288 = 3.0.
           result.setNumber((int)(((long)lhs.number * rhs.number) >> (int)q12));
           return result;
       }

       public static FixedPoint operator / (FixedPoint lhs, FixedPoint rhs)
       {
            FixedPoint result = new FixedPoint();
           // The dividend is raised to 24 fractional bits first so that the quotient keeps 12: 3.0
           // / 2.0 gives (12288 << 12) / 8192 = 6144 = 1.5; a zero divisor throws
           // DivideByZeroException.
           result.setNumber((int)(((long)lhs.number << (int)q12) / rhs.number));
           return result;

       }

       public static FixedPoint operator >> (FixedPoint lhs, int shifter)
       {
            FixedPoint result = new FixedPoint();
           // Shifts the raw value, so >> 1 halves the real value; for int the shift is arithmetic
           // and keeps the sign.
           result.setNumber(lhs.number >> shifter);
           return result;
       }
       
       public static FixedPoint operator << (FixedPoint lhs, int shifter)
       {
            FixedPoint result = new FixedPoint();
           result.setNumber(lhs.number << shifter);
           return result;
       }

       // addition and subtraction of two points (unary)
       public static FixedPoint operator- (FixedPoint point) 
       {
            FixedPoint result = new FixedPoint();
           result.setNumber(-point.number);
           return result;
       }
       
       public static FixedPoint operator+ (FixedPoint point)
       {
            FixedPoint result = new FixedPoint();
           result.setNumber(point.number);
           return result;
       }
       
       public static FixedPoint operator++ (FixedPoint point)
       {
            FixedPoint result = new FixedPoint();
           // Adds 4096, one whole unit, and also writes the new raw value back into the operand
           // itself.
           result.setNumber(point.number = point.number + (int)c12);
           return result;
       }

       
        public static FixedPoint operator--(FixedPoint point)
       {
           FixedPoint result = new FixedPoint();
           // Subtracts one whole unit (4096 raw) and writes the result back into the operand as
           // well.
           result.setNumber(point.number = point.number - (int)c12);
           return result;
       }
       
       // magnitude comparison
       public static bool operator < (FixedPoint lhs, FixedPoint other) 
       {
           // Both sides share one scale, so comparing the raw integers orders the real values.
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
           // Any object that is not a FixedPoint, including null, compares unequal.
           if (!(obj is FixedPoint)) return false;
           return (this == (FixedPoint)obj);
       }
       
       public override int GetHashCode()
       {
            return (int) Math.Sqrt(number*number + number*number);
       }
       
       // fuzzy equality comparison 
	   public bool fuzzy(FixedPoint other, FixedPoint range) 
       {
		   // True only when this value lies strictly inside (other - range, other + range): with
		   // other 1.0 and range 0.25, 0.75 and 1.25 themselves give false.
		   if (number < (other.number + range.number) && (number > (other.number - range.number))) return true;
           else return false;
       }

       // absolute value
       public FixedPoint abs()
       { 
            FixedPoint result = new FixedPoint();
           result.setNumber((number < 0)? - number : number);
           return result;
       }
       
       // square root
       public FixedPoint sqrt()
       { 
            FixedPoint result = new FixedPoint();
           // Bit-by-bit integer square root: each pass brings down the next two bits of the
           // radicand and decides one bit of the root.
           UInt32 radicand = (UInt32) number;
           UInt64 root = 0, remainder = 0, trial = 0;
           // 22 passes: after the first 16 the 32 radicand bits are used up, and the last 6 feed
           // in zeros, multiplying the root by 64 so it carries 12 fractional bits; for 4.0, raw
           // 16384 gives sqrt 128, times 64 = 8192 = 2.0.
           for (int i = 0; i < 16 + (int)q12 / 2; i++) 
           {
				root <<= 1;
				remainder = (remainder << 2) + (radicand>>30);
				radicand <<= 2;
				// The next root bit can be 1 only when 2 * root + 1 fits in the remainder; then it
				// is subtracted and the bit set.
				trial = (root << 1) + 1;
				if (trial <= remainder) 
                {
					remainder -= trial;
					root++;
                }
           }
           result.setNumber((int)root);
           return result;
       }

       // casts
       public static implicit operator int(FixedPoint point)
       { 
           // Arithmetic shift floors toward negative infinity: 1.5 (6144) gives 1, but -1.5
           // (-6144) gives -2.
           return point.number >> (int)q12;
       }

       public static implicit operator double(FixedPoint point)
       { 
           // Divides by 4096 in double, so the conversion back keeps the fraction.
           return (double)point.number/c12;
       }
   }
  
 
  /// <summary>
  /// Point with FixedPoint coordinates, built from ints, EpPoint or EpDPoint through the implicit
  /// conversions.
  /// </summary>
  public class EpFPoint
  {
    public FixedPoint x;     // x coordinate            
    public FixedPoint y;     // y coordinate            
	
	  public EpFPoint()
	  {
		     x = 0; 
             y = 0;
	  }

      public EpFPoint(int ix, int iy)
	  {
		     x = ix; 
             y = iy;
	  }

      public EpFPoint(EpDPoint other)
	  {
		     // Goes through the double conversion, so each coordinate is truncated to the 1/4096
		     // grid.
		     x = other.x; 
             y = other.y;}

      public EpFPoint(EpPoint other)
	  {
		     x = other.x; 
             y = other.y;
	  }

      public void setPoint(int ix, int iy)
	  {
             x = ix; 
             y = iy;
	  }

      // equality, inequality and comparison
	  public static bool operator == (EpFPoint lhs, EpFPoint other)
	  {
        // Compares coordinates through FixedPoint !=, which compares raw values exactly.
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
          // x*x + y*y uses FixedPoint multiplication and addition, then is converted to double
          // before the root.
          return (int) Math.Sqrt((double)(x*x + y*y));
      }
  }
}
