/*
 * Internal enum with two values, None and All.
 */
namespace XGWinFormControlLib {
    
    
    // Selection.
    internal enum Selection {
        
        None,
        
        All,
    }
}
