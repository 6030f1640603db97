namespace HC.Web.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using HC.Stubs;
    using HC.Web.Common;
    using HC.Web.Models.ServerRoles;
    using HC.Web.Models.Servers;
    using HC.Web.Models.Virtualization;

    /// <summary>
    /// The OS templates that virtual machines are created from, saved in the data folder as
    /// OsTemplates.xml, and the virtualization servers a template can be made on.
    /// </summary>
    public class OsTemplatesController : BaseController
    {
        private const string TemplatesFile = "OsTemplates.xml";
        private static readonly object Sync = new object();

        /// <summary>The providers (virtualization server types); a provider's id is its place here plus one.</summary>
        private static readonly string[][] Providers = { new[] { "hyperv", "Hyper-V" }, new[] { "vmware", "VMware" }, new[] { "azure", "Azure" } };

        /// <summary>The base OS types (resource components): id, name and the providers that offer it.</summary>
        private static readonly (int Id, string Name, string Providers)[] BaseOsTypes =
        {
            (1, "Windows Server 2022", "hyperv vmware azure"),
            (2, "Windows Server 2019", "hyperv vmware azure"),
            (3, "Ubuntu Server 22.04", "hyperv vmware azure"),
            (4, "CentOS 7", "vmware"),
        };

        public static List<VmOsTemplateModel> Templates()
        {
            return AppData.Read<List<VmOsTemplateModel>>(TemplatesFile) ?? new List<VmOsTemplateModel>();
        }

        /// <summary>A new template, or the saved one with this id (404 when there is none).</summary>
        [HttpGet, Dialog]
        public ActionResult AddOsTemplate(int? id)
        {
            VmOsTemplateModel model = id > 0 ? Templates().FirstOrDefault(t => t.OsTemplateId == id) : new VmOsTemplateModel();
            return model == null ? (ActionResult)HttpNotFound() : View(model);
        }

        /// <summary>
        /// Adds the posted template under the next id, or updates the saved one. The form answers the
        /// result script; Azure's JSON post answers the view of the saved template, which replaces the tab.
        /// </summary>
        [HttpPost]
        public ActionResult AddOsTemplate(VmOsTemplateModel model)
        {
            if (!ModelState.IsValid)
            {
                return InvalidModelScript();
            }
            lock (Sync)
            {
                List<VmOsTemplateModel> templates = Templates();
                int index = templates.FindIndex(t => t.OsTemplateId == model.OsTemplateId);
                if (model.OsTemplateId > 0 && index < 0)
                {
                    return ResultScript(false, "OsTemplateNotFound", false);
                }
                if (index < 0)
                {
                    model.OsTemplateId = templates.Select(t => t.OsTemplateId).DefaultIfEmpty().Max() + 1;
                    templates.Add(model);
                }
                else
                {
                    templates[index] = model;
                }
                AppData.Write(TemplatesFile, templates);
            }
            if (!Request.ContentType.StartsWith("application/json", StringComparison.OrdinalIgnoreCase))
            {
                return ResultScript(true);
            }
            ModelState.Clear(); // the form shows the saved template (its id), not the posted values
            PartialView(model).ExecuteResult(ControllerContext);
            return Content("<script>" + ResultScript(true, null, false).Script + "</script>");
        }

        /// <summary>
        /// The virtualization servers (one per Virtualization role), each with the attributes the view's
        /// script reads from its option, its provider and the base OS types that provider offers.
        /// </summary>
        [HttpGet]
        public JsonResult GetVmServers()
        {
            var servers = from server in ServerModel.All()
                          from role in server.Roles
                          let providerIndex = Array.FindIndex(Providers, p => p[0] == role.ServerType)
                          where role.RoleType == "Virtualization" && providerIndex >= 0
                          select new
                          {
                              server.ServerId,
                              DisplayName = server.DisplayName + " (" + server.ServerIp + ")",
                              ServerRoleId = role.RoleId,
                              role.RoleId,
                              role.ServerType,
                              Provider = role.ServerType == "azure" ? "azure" : null,
                              RepositoryId = ManagedMachines.Items(server.ServerIp, "TemplateRepository").Select(r => (int)r.Attribute("Id")).FirstOrDefault(),
                              VirtualizationVersion = role.ServerType == "hyperv" ? HyperVVersion(role.RoleId) : 0,
                              ProviderId = providerIndex + 1,
                              ProviderName = Providers[providerIndex][1],
                              BaseOsTypes = BaseOsTypes.Where(os => os.Providers.Split(' ').Contains(role.ServerType))
                                  .Select(os => new { Value = os.Id, DisplayName = os.Name })
                          };
            return Json(servers.ToList(), JsonRequestBehavior.AllowGet);
        }

        /// <summary>The Hyper-V version set in the role's settings (2, dynamic memory, until they are saved).</summary>
        private static int HyperVVersion(int roleId)
        {
            VirtualizationServerRole settings = AppData.Read<VirtualizationServerRole>(ServerRolesController.SettingsFile(roleId));
            return settings == null ? 2 : settings.HyperVVersion;
        }
    }
}
