namespace __ASP
{
    /// <summary>
    /// One creator for each shared view compiled into this assembly. The private constructor means
    /// this class is never instantiated.
    /// </summary>
    internal class FastObjectFactory_app_web_g3ncimsf
    {
        
        private FastObjectFactory_app_web_g3ncimsf()
        {
        }
        
        /// <summary>
        /// Every creator in this class returns a new page instance on each call, typed as object.
        /// The caller has to cast it to the page type it expects.
        /// </summary>
        private static object Create_ASP__Page_Views_Shared_GridRows_cshtml()
        {
            return new ASP._Page_Views_Shared_GridRows_cshtml();
        }
        
        private static object Create_ASP__Page_Views_Shared_Grid_cshtml()
        {
            return new ASP._Page_Views_Shared_Grid_cshtml();
        }
        
        private static object Create_ASP__Page_Views_Shared_GridColumns_cshtml()
        {
            return new ASP._Page_Views_Shared_GridColumns_cshtml();
        }
        
        /// <summary>
        /// This creator produces the resource stats page (ResourceStats.cshtml.cs), a new instance on
        /// each call.
        /// </summary>
        private static object Create_ASP__Page_Views_Shared_ResourceStats_cshtml()
        {
            return new ASP._Page_Views_Shared_ResourceStats_cshtml();
        }
        
        private static object Create_ASP__Page_Views_Shared_AsyncCombobox_cshtml()
        {
            return new ASP._Page_Views_Shared_AsyncCombobox_cshtml();
        }
    }
}
#pragma warning restore 1591
