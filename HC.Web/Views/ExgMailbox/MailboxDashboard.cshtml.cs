/*
 * Razor page class for the Exchange mailbox dashboard, typed to ExchangeMailboxDashboardModel,
 * exposing the running application as global_asax.
 */
namespace ASP {
    
    
    /// <summary>
    /// _Page_Views_ExgMailbox_MailboxDashboard_cshtml
    /// </summary>
    public partial class _Page_Views_ExgMailbox_MailboxDashboard_cshtml : System.Web.Mvc.WebViewPage<HC.Web.Models.Exchange.ExchangeMailboxDashboardModel> {

        /// <summary>
        /// Static, so one converter is shared by every page instance.
        /// </summary>
        private static System.Func<HC.Web.Models.Exchange.ExgBredCrumModel, HC.Web.Models.Shared.MultiBCModel> breadCrumbSelector;
    
        public _Page_Views_ExgMailbox_MailboxDashboard_cshtml() {
        }
        protected global_asax ApplicationInstance {
            get {
                // The cast throws InvalidCastException if the application instance isn't
                // global_asax.
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
    }
}
