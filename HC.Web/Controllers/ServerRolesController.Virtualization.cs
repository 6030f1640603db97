/*
 * Opens and saves the settings dialogs of the virtualization, DNS and MySQL roles through the
 * shared RoleSettings and SaveRoleSettings helpers, each call with its own role-type string. The
 * fill callback sets what the form needs on every opening, and sets defaults only when no saved
 * settings exist. The virtualization save first drops the address field that the chosen host type
 * does not use. VirtualizationBrowsePartialView renders a partial view to HTML and returns it
 * inside JSON.
 */
namespace HC.Web.Controllers
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Web.Mvc;
    using HC.Stubs;
    using HC.Web.Common;
    using HC.Web.Models.ServerRoles;
    using HC.Web.Models.Servers;

    /// <summary>The virtualization and DNS server roles, and the MySQL instance of a server.</summary>
    public partial class ServerRolesController
    {
        [Dialog]
        public ActionResult VirtualizationServerRoleSettings(int? serverId, int? roleId)
        {
            return RoleSettings<VirtualizationServerRole>(serverId, roleId, "Virtualization", (model, server, role, isNew) =>
            {
                // The provider and version stay open to change; Version 2 offers both bandwidth meters.
                model.ProviderEnabled = true;
                model.Version = 2;
                model.VirtualizationServerTypes = new MultiSelectList(
                    new Dictionary<string, string> { { "hyperv", "Hyper-V" }, { "vmware", "VMware" } }, "Key", "Value");
                // Only a role with no saved settings takes its type from the role record and
                // starts at Hyper-V version 2 and VMware version 3.
                if (isNew)
                {
                    model.SelectedVirtualizationServerType = role.ServerType;
                    model.HyperVVersion = 2;
                    model.VmWareVersion = 3;
                }
            });
        }

        [HttpPost]
        public ActionResult SaveVirtualizationSettings(int? serverId, int? roleId, VirtualizationServerRole model)
        {
            // A Hyper-V host is reached by its name, a VMware one by its API URL; the other is not asked.
            ModelState.Remove(model.SelectedVirtualizationServerType == "vmware" ? "ServerName" : "ServerApiUrl");
            // SaveRoleSettings checks ModelState after this removal, so a "vmware" post without a
            // ServerName can still be valid.
            return SaveRoleSettings(serverId, roleId, "Virtualization", model);
        }

        /// <summary>The archive-folder row of a VMware host, browsing that host with its credentials.</summary>
        public JsonResult VirtualizationBrowsePartialView(ArchiveFolderDyanmicBrowseModel model)
        {
            model.ArchiveFolderPath = model.SelectedValue;
            // Only "hyperv" counts as remote. For "vmware", RemoteServer is false and
            // IsVirtualization becomes "True".
            model.RemoteServer = model.ServerType == "hyperv";
            model.IsVirtualization = (!model.RemoteServer).ToString();
            ViewData.Model = model;
            using (var writer = new StringWriter())
            {
                // The partial view is rendered into a string with this controller's context and
                // ViewData, so the client gets the markup as htmlContent rather than as a page.
                IView view = ViewEngines.Engines.FindPartialView(ControllerContext, "VirtualizationBrowsePartialView").View;
                view.Render(new ViewContext(ControllerContext, view, ViewData, TempData, writer), writer);
                return Json(new { htmlContent = writer.ToString() }, JsonRequestBehavior.AllowGet);
            }
        }

        [Dialog]
        public ActionResult DnsServerRoleSettings(int? serverId, int? roleId)
        {
            return RoleSettings<DnsServerRole>(serverId, roleId, "Dns", (model, server, role, isNew) =>
            {
                model.DnsServerTypes = new SelectList(new Dictionary<string, string>
                {
                    { "msdns", "Microsoft DNS" }, { "bind", "BIND" }, { "simpledns", "Simple DNS Plus (before 8)" },
                    { "simpledns8", "Simple DNS Plus 8 and later" }, { "clouddns", "Cloud DNS" }, { "route53", "Amazon Route 53" }
                }, "Key", "Value");
                // There is one entry for each DNS role on every other server, so a server with two
                // DNS roles appears twice. server cannot be null here, because RoleSettings runs
                // fill only after FindRole has found it.
                ViewBag.ServersList = ServerModel.All().Where(s => s.ServerId != server.ServerId)
                    .SelectMany(s => s.Roles.Where(r => r.RoleType == "Dns").Select(r => new ServerModel
                    {
                        ServerId = s.ServerId, ServerRoleId = r.RoleId, ServerIp = s.ServerIp, DisplayName = s.DisplayName
                    })).ToList();
                // The default records apply only when DnsRecords is null; saved records, even an
                // empty list, are kept.
                model.DnsRecords = model.DnsRecords ?? new List<DnsRecord>
                {
                    new DnsRecord { Name = "[domain]", Type = "MX", Preference = "10", Data = "mail.[domain]" },
                    new DnsRecord { Name = "[domain]", Type = "MX", Preference = "15", Data = "[domain]" },
                    new DnsRecord { Name = "ftp.[domain]", Type = "CNAME", Data = "[domain]" },
                    new DnsRecord { Name = "www.[domain]", Type = "CNAME", Data = "[domain]" }
                };
                // These are looked up again on each opening and overwrite any saved value; a name
                // that no managed host has gives null.
                model.Ns1LiveIp = NameServerIp(model.NameServer1);
                model.Ns2LiveIp = NameServerIp(model.NameServer2);
                model.Ns3LiveIp = NameServerIp(model.NameServer3);
                model.Ns4LiveIp = NameServerIp(model.NameServer4);
                if (isNew)
                {
                    model.SelectedDnsServerType = role.ServerType;
                    model.RefreshTime = 3600;
                    model.NumberOfRetries = 600;
                    model.ExpireTime = 86400;
                    model.Ttl = 3600;
                    model.KeySigningKey = model.ZoneSigningKey = "RsaSHA256";
                    model.KSKKeyLength = "2048";
                    model.ZSKKeyLength = "1024";
                }
            });
        }

        [HttpPost]
        public ActionResult SaveDnsSettings(int? serverId, int? roleId, DnsServerRole model)
        {
            return SaveRoleSettings(serverId, roleId, "Dns", model);
        }

        /// <summary>The address that a name server's name resolves to among the managed hosts; null for a name none has.</summary>
        private static string NameServerIp(string name)
        {
            // The ?. turns a missing host into null, and casting a missing Address attribute also
            // gives null.
            return (string)ManagedMachines.Host(name)?.Attribute("Address");
        }

        [Dialog]
        public ActionResult MySqlInstance(int? serverId, int? roleId)
        {
            return RoleSettings<MySqlInstance>(serverId, roleId, "MySql", (model, server, role, isNew) =>
            {
                // A new instance points at the server's own IP and the usual MySQL port.
                if (isNew)
                {
                    model.IpAddress = server.ServerIp;
                    model.Port = 3306;
                }
            });
        }

        [HttpPost]
        public ActionResult AddDatabaseServerInstance(int? serverId, int? roleId, MySqlInstance model)
        {
            // The role must be of type "MySql"; otherwise the result script reports RoleNotFound.
            return SaveRoleSettings(serverId, roleId, "MySql", model);
        }
    }
}
