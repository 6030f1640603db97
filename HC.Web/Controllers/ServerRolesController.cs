namespace HC.Web.Controllers
{
    using System;
    using System.Linq;
    using System.Web.Mvc;
    using HC.Web.Common;
    using HC.Web.Models.Servers;

    /// <summary>
    /// The settings dialogs of a server's roles. Each role's settings are saved in the data folder
    /// as RoleSettings/{roleId}.xml; a role that was never saved opens on its defaults.
    /// </summary>
    public partial class ServerRolesController : BaseController
    {
        /// <summary>
        /// Finds the server and its role of this type, and puts what the views read of them in
        /// ViewData; false when either is missing.
        /// </summary>
        private bool FindRole(int? serverId, int? roleId, string roleType, out ServerModel server, out ServerRoleModel role)
        {
            server = ServerModel.All().FirstOrDefault(s => s.ServerId == serverId);
            role = server == null ? null : server.Roles.FirstOrDefault(r => r.RoleId == roleId && r.RoleType == roleType);
            if (role == null)
            {
                return false;
            }
            ViewData["platform"] = server.Platform;
            ViewData["serverIP"] = server.ServerIp;
            ViewData["serverIpAddress"] = server.ServerIp;
            ViewData["serverId"] = server.ServerId;
            ViewData["roleId"] = role.RoleId;
            return true;
        }

        /// <summary>The dialog of a role: its saved settings, else new ones that fill gives their defaults.</summary>
        private ActionResult RoleSettings<T>(int? serverId, int? roleId, string roleType, Action<T, ServerModel, ServerRoleModel, bool> fill)
            where T : class, new()
        {
            ServerModel server;
            ServerRoleModel role;
            if (!FindRole(serverId, roleId, roleType, out server, out role))
            {
                return HttpNotFound();
            }
            T saved = AppData.Read<T>(SettingsFile(role.RoleId));
            T model = saved ?? new T();
            fill(model, server, role, saved == null);
            return View(model);
        }

        /// <summary>Saves a role's posted settings when they are valid, and answers the result script.</summary>
        private ActionResult SaveRoleSettings<T>(int? serverId, int? roleId, string roleType, T model)
        {
            ServerModel server;
            ServerRoleModel role;
            if (!FindRole(serverId, roleId, roleType, out server, out role))
            {
                return ResultScript(false, "RoleNotFound", false);
            }
            if (!ModelState.IsValid)
            {
                return InvalidModelScript();
            }
            AppData.Write(SettingsFile(role.RoleId), model);
            return ResultScript(true);
        }

        internal static string SettingsFile(int roleId)
        {
            return "RoleSettings/" + roleId + ".xml";
        }
    }
}
