namespace ASP
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Net.Mail;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Linq.Expressions;
    using HC.Web;
    using HC.Web.Models;

    public partial class _Page_Views_ServerRoles_WebServerRoleSettings_cshtml
    {
        public _Page_Views_ServerRoles_WebServerRoleSettings_cshtml()
        {
        }
        /// <summary>
        /// The application instance, typed, so page code reaches the members of global_asax
        /// without casting each time.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                // The cast throws InvalidCastException if the running application instance is not
                // a global_asax.
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
    }
}
