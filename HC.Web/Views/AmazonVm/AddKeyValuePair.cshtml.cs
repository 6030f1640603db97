namespace ASP {
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/AmazonVm/AddKeyValuePair.cshtml")]
    public class _Page_Views_AmazonVm_AddKeyValuePair_cshtml : System.Web.Mvc.WebViewPage<object> {
        
        #line hidden
        
        public _Page_Views_AmazonVm_AddKeyValuePair_cshtml() {
        }
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        public override void Execute() {
WriteLiteral("\r\n");
            
            #line 1 "..\..\Views\AmazonVm\AddKeyValuePair.cshtml"
            
             
                        var ajaxOption = new AjaxOptions {
                            HttpMethod = "Post",
                            InsertionMode = InsertionMode.Replace,
                            OnBegin = "Layout.Loading(true);",
                            OnComplete = "Layout.Loading(false);"
                        };
                    
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

            
            #line 11 "..\..\Views\AmazonVm\AddKeyValuePair.cshtml"
 using (Ajax.BeginForm("CreateAmazonKeyValuePair", "AmazonVm", null, ajaxOption, new { id = "CreateKeyValuePair", name="CreateKeyValuePair", @class = "form-horizontal" })) {
}
            
            #line default
            #line hidden
WriteLiteral("<script>\r\n\r\n\r\n\r\n\r\n</script>");

        }
    }
}
