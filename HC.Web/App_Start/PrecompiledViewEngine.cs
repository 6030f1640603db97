/*
 * Lets MVC render views compiled into this assembly as classes, found by turning a view path into
 * a class name. FileExists and both view factories consult FindType first and defer to Razor's
 * file lookup only when no class matches. A compiled view is therefore used even when no .cshtml
 * file exists on disk.
 */
namespace HC.Web
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Web.Mvc;
    using System.Web.WebPages;

    /// <summary>
    /// Finds the views compiled into this assembly: a path whose tail from "Views/" names a class
    /// ASP._Page_Views_{Folder}_{View}_cshtml is rendered by that class; other paths fall to Razor.
    /// </summary>
    public class PrecompiledViewEngine : RazorViewEngine
    {
        /// <summary>
        /// Scanned once when the class is first used, and only concrete page classes in namespace
        /// ASP are candidates.
        /// </summary>
        private static readonly Type[] PageTypes = typeof(PrecompiledViewEngine).Assembly.GetTypes()
            .Where(t => t.Namespace == "ASP" && typeof(WebPageRenderingBase).IsAssignableFrom(t) && !t.IsAbstract).ToArray();

        private static Type FindType(string virtualPath)
        {
            int at = virtualPath.IndexOf("Views/", StringComparison.OrdinalIgnoreCase);
            if (at < 0) return null;
            // Example: "~/Views/ServerRoles/WebServerRoleSettings.cshtml" keeps
            // "Views/ServerRoles/WebServerRoleSettings.cshtml" and becomes
            // "_Page_Views_ServerRoles_WebServerRoleSettings_cshtml", compared with the short type
            // name regardless of case.
            string name = "_Page_" + virtualPath.Substring(at).Replace('/', '_').Replace('.', '_');
            return PageTypes.FirstOrDefault(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        protected override bool FileExists(ControllerContext controllerContext, string virtualPath)
        {
            return FindType(virtualPath) != null || base.FileExists(controllerContext, virtualPath);
        }

        protected override IView CreateView(ControllerContext controllerContext, string viewPath, string masterPath)
        {
            Type type = FindType(viewPath);
            // A full view gets a non-null layout, "" when none, so RazorView runs the _ViewStart
            // pages, while a partial passes null and skips them.
            return type == null ? base.CreateView(controllerContext, viewPath, masterPath)
                : new PrecompiledView(controllerContext, viewPath, masterPath ?? "", type);
        }

        protected override IView CreatePartialView(ControllerContext controllerContext, string partialPath)
        {
            Type type = FindType(partialPath);
            return type == null ? base.CreatePartialView(controllerContext, partialPath)
                : new PrecompiledView(controllerContext, partialPath, null, type);
        }

        private class PrecompiledView : RazorView
        {
            private readonly Type type;

            public PrecompiledView(ControllerContext context, string path, string layout, Type type)
                : base(context, path, layout, layout != null, new[] { "cshtml" })
            {
                this.type = type;
            }

            public override void Render(ViewContext viewContext, TextWriter writer)
            {
                // A new page instance is made for every render, so no page object is reused
                // between requests.
                RenderView(viewContext, writer, Activator.CreateInstance(type));
            }
        }
    }
}
