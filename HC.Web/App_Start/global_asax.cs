/*
 * At start-up, registers the default route, which opens ServerRoles/Index, and puts the
 * precompiled view engine ahead of the others.
 */
namespace ASP
{
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Routing;

    /// <summary>
    /// The site's application class: every view reaches it through ApplicationInstance.
    /// </summary>
    public class global_asax : HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "ServerRoles", action = "Index", id = UrlParameter.Optional });
            // Index 0 makes it the first engine asked for every view.
            ViewEngines.Engines.Insert(0, new HC.Web.PrecompiledViewEngine());
        }
    }
}
