namespace TalreRix {
    
    
    /// <summary>Application authentication method</summary>
    public enum AuthenticationMethod {
        
        /// <summary>
        ///                   No authentication.
        /// </summary>
        swcNoAuthentication = 0,
        
        /// <summary>
        ///                   Windows authentication. The operator has to be logged in Windows.
        /// </summary>
        swcWindowsAuthentication = 1,
        
        /// <summary>
        ///                   Standard authentication. Application logon dialog window with username/password
        ///                   appears.
        /// </summary>
        swcStandardAuthentication = 2,
        
        /// <summary>
        ///                   SE Web server authentication.
        /// </summary>
        swcSEWSSAuthentication = 3,
    }
}
