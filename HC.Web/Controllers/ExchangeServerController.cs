namespace HC.Web.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using System.Xml.Linq;
    using HC.Stubs;
    using HC.Web.Models.Servers;

    /// <summary>
    /// The checks and lists of the Exchange role dialog, answered by the Exchange host (and its
    /// domain controllers) that the dialog names, through the stand-in for the managed machines.
    /// Every answer is HTTP 200; a refused connection is told in the answer.
    /// </summary>
    public class ExchangeServerController : BaseController
    {
        public JsonResult CheckExchangeServerConnection(string hostName, string userName, string userPassword)
        {
            return ConnectionStatus(ManagedMachines.Connect(hostName, userName, userPassword));
        }

        /// <summary>Whether the Exchange host and then the domain controller take their credentials.</summary>
        public JsonResult CheckAdConnectivity(string hostName, string userName, string userPassword, string domainController, string dcAdminLogin, string dcPassword)
        {
            return ConnectionStatus(ManagedMachines.Connect(hostName, userName, userPassword)
                ?? Logon(DomainControllerItem(domainController), dcAdminLogin, dcPassword, ManagedMachines.HostNotFound));
        }

        public JsonResult IsListObjectModeEnabledOnServer(string domainController, string dcAdminLogin, string dcPassword)
        {
            XElement dc = DomainControllerItem(domainController);
            bool enabled = Logon(dc, dcAdminLogin, dcPassword, ManagedMachines.HostNotFound) == null && (string)dc.Attribute("ListObjectMode") == "true";
            return Json(new { isEnabled = enabled ? "true" : "false" }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>The host's Exchange servers with their roles; none when the logon fails.</summary>
        public JsonResult GetExchangeServers(string hostName, string userName, string userPassword)
        {
            return Json(HostItems(hostName, userName, userPassword, "ExchangeServer").Select(s => new
            {
                DisplayName = (string)s.Attribute("DisplayName"),
                IpAddress = (string)s.Attribute("IpAddress"),
                IsMbxServer = (bool?)s.Attribute("IsMbxServer") ?? false,
                IsCAServer = (bool?)s.Attribute("IsCAServer") ?? false
            }), JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetExchangePublicFolderServers(string hostName, string userName, string userPassword)
        {
            return Json(HostItems(hostName, userName, userPassword, "ExchangeServer")
                .Where(s => (bool?)s.Attribute("IsPublicFolder") ?? false)
                .Select(s => new { DisplayName = (string)s.Attribute("DisplayName"), IpAddress = (string)s.Attribute("IpAddress") }),
                JsonRequestBehavior.AllowGet);
        }

        /// <summary>The host's domain controllers as a checkbox table, those in enabledDomains checked.</summary>
        public PartialViewResult GetExchangeDomainControllers(string hostName, string userName, string userPassword, string enabledDomains)
        {
            ViewBag.EnabledDomains = (enabledDomains ?? "").Split(',');
            return PartialView(HostItems(hostName, userName, userPassword, "DomainController").Select(d => (string)d.Attribute("Name")).ToList());
        }

        /// <summary>The panel's other Exchange servers, which a backup server may serve.</summary>
        [HttpPost]
        public PartialViewResult GetExchangeServersCheckboxList(string selectedServerIp, string primaryExchangeServersIpsList)
        {
            ViewBag.Selected = (primaryExchangeServersIpsList ?? "").Split(',');
            return PartialView(ServerModel.All().Where(s => s.ServerIp != selectedServerIp && s.Roles.Any(r => r.RoleType == "Exchange")).ToList());
        }

        /// <summary>Logs on to an item that has its own credentials (a domain controller, a share): null, or the error code.</summary>
        internal static string Logon(XElement item, string user, string password, string notFound)
        {
            if (item == null)
            {
                return notFound;
            }
            return ManagedMachines.Accepts(item, user, password) ? null : ManagedMachines.InvalidCredentials;
        }

        internal static XElement DomainControllerItem(string name)
        {
            return ManagedMachines.AllItems("DomainController")
                .FirstOrDefault(d => string.Equals((string)d.Attribute("Name"), (name ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
        }

        private static List<XElement> HostItems(string hostName, string userName, string userPassword, string kind)
        {
            return ManagedMachines.Connect(hostName, userName, userPassword) == null
                ? ManagedMachines.Items(hostName, kind) : new List<XElement>();
        }
    }
}
