/*
 * Internal enum with two values, Forward and Reverse.
 */
namespace XGWinFormControlLib {
    
    
    // Direction.
    internal enum Direction {
        
        Forward,
        
        Reverse,
    }
}
