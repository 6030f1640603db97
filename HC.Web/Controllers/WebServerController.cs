namespace HC.Web.Controllers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using HC.Stubs;
    using HC.Web.Common;
    using HC.Web.Models.ServerRoles;
    using HC.Web.Models.Servers;

    /// <summary>
    /// What the web server role dialog loads from the server's web host: its domain controllers,
    /// websites, IP addresses and FTP sites.
    /// </summary>
    public class WebServerController : BaseController
    {
        /// <summary>The combobox options: JSON [{ Value, Text }].</summary>
        public ActionResult GetDomainControllers(int? serverId)
        {
            return Options(serverId, "DomainController");
        }

        public ActionResult GetServerWebsites(int? serverId)
        {
            return Options(serverId, "Website");
        }

        /// <summary>A check box per IP address of the server, checked for the IP-less domain IPs (comma-separated).</summary>
        public ActionResult GetServerIpsCheckboxList(string ipLessDomainIps, int? serverId)
        {
            var selected = (ipLessDomainIps ?? "").Split(',');
            return Content("<div class=\"col-sm-8\">" + string.Concat(Names(serverId, "IpAddress").Select(ip =>
                "<div class=\"checkbox\"><label><input type=\"checkbox\" name=\"IpLessDomainIp\" value=\"" + HttpUtility.HtmlAttributeEncode(ip) + "\""
                + (selected.Contains(ip) ? " checked=\"checked\"" : "") + " /> " + HttpUtility.HtmlEncode(ip) + "</label></div>")) + "</div>", "text/html");
        }

        /// <summary>The options of the IP-less FTP site, the role's saved one selected.</summary>
        public ActionResult GetFtpServerSites(int? serverId, int roleId = 0)
        {
            var saved = AppData.Read<WebServerRole>(ServerRolesController.SettingsFile(roleId)) ?? new WebServerRole();
            return Content(string.Concat(Names(serverId, "FtpSite").Select(site =>
                "<option value=\"" + HttpUtility.HtmlAttributeEncode(site) + "\"" + (site == saved.IpLessFtpSite ? " selected=\"selected\"" : "") + ">"
                + HttpUtility.HtmlEncode(site) + "</option>")), "text/html");
        }

        private JsonResult Options(int? serverId, string kind)
        {
            return Json(Names(serverId, kind).Select(n => new { Value = n, Text = n }), JsonRequestBehavior.AllowGet);
        }

        /// <summary>The Name of each item of this kind on the server's host (none for an unknown server).</summary>
        private static List<string> Names(int? serverId, string kind)
        {
            var server = ServerModel.All().FirstOrDefault(s => s.ServerId == serverId);
            return server == null ? new List<string>()
                : ManagedMachines.Items(server.ServerIp, kind).Select(i => (string)i.Attribute("Name")).ToList();
        }
    }
}
