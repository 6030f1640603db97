#pragma warning disable 1591

namespace ASP
{
    #line 1 "..\..\Views\ExchangeTransportRule\AddTransportRule.cshtml"
    using HC.Web.Models.Exchange;
    
    #line default
    #line hidden
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Razor", "3.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/ExchangeTransportRule/AddTransportRule.cshtml")]
    public partial class _Page_Views_ExchangeTransportRule_AddTransportRule_cshtml : System.Web.Mvc.WebViewPage<HC.Web.Models.Exchange.ExchangeTransportRuleModel>
    {
        private static System.Func<HC.Web.Models.Exchange.ExchangeTransRuleConditionsModel, bool> isFromCondition;
        private static System.Func<HC.Web.Models.Exchange.ExchangeTransRuleConditionsModel, bool> isSentToCondition;
        private static System.Func<HC.Web.Models.Exchange.ExchangeTransRuleConditionsModel, bool> isSubjectCondition;
        private static System.Func<HC.Web.Models.Exchange.ExchangeTransRuleActionsModel, bool> isRedirectAction;
        private static System.Func<HC.Web.Models.Exchange.ExchangeTransRuleActionsModel, bool> isPrependSubjectAction;
        private static System.Func<HC.Web.Models.Exchange.ExchangeTransRuleActionsModel, bool> isDeleteAction;
        private static System.Func<HC.Web.Models.Exchange.ExchangeTransRuleConditionsModel, bool> isFromException;
        public _Page_Views_ExchangeTransportRule_AddTransportRule_cshtml()
        {
        }
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
    }
}
#pragma warning restore 1591
