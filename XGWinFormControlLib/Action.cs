/*
 * Internal enum with four values: None, Trim, Home and End.
 */
namespace XGWinFormControlLib {
    
    
    internal enum Action {
        
        None,
        
        Trim,
        
        Home,
        
        End,
    }
}
