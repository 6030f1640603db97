/*
 * Builds and saves the Exchange and mail server role dialogs, and checks the credentials of the
 * Exchange PST export share. Each dialog passes RoleSettings a callback that fills the version or
 * product list and sets defaults only for a new role. Each save first removes the validation
 * entries of fields the chosen form does not show, then hands the model to SaveRoleSettings.
 */
namespace HC.Web.Controllers
{
    using System;
    using System.Linq;
    using System.Web.Mvc;
    using HC.Stubs;
    using HC.Web.Common;
    using HC.Web.Models.ServerRoles;

    /// <summary>The Exchange and mail server role dialogs.</summary>
    public partial class ServerRolesController
    {
        /// <summary>Exchange versions; the values are the class tokens the dialog shows and hides its blocks by.</summary>
        private static readonly string[][] ExchangeTypes =
        {
            new[] { "exchange2007", "Exchange 2007" }, new[] { "exchange2010", "Exchange 2010" },
            new[] { "exchange2013", "Exchange 2013" }, new[] { "exchange2016", "Exchange 2016" },
            new[] { "exchange2019", "Exchange 2019" }, new[] { "exchangesubscriptionedition", "Exchange Subscription Edition" }
        };

        /// <summary>Mail servers of each platform; the values are the dialog's class tokens.</summary>
        private static readonly string[][] WindowsMailTypes =
        {
            new[] { "smartermail", "SmarterMail" }, new[] { "icewarp", "IceWarp" }, new[] { "icewarpremote", "IceWarp (remote API)" },
            new[] { "imail", "IMail" }, new[] { "mailmax", "MailMax" }, new[] { "mdaemon", "MDaemon" }, new[] { "mailenable", "MailEnable" }
        };

        /// <summary>
        /// Used instead of WindowsMailTypes when the server's platform is linux.
        /// </summary>
        private static readonly string[][] LinuxMailTypes =
        {
            new[] { "postfix", "Postfix" }, new[] { "sendmail", "Sendmail" }, new[] { "exim", "Exim" },
            new[] { "zimbra", "Zimbra" }, new[] { "qmail", "qmail" }
        };

        [Dialog]
        public ActionResult ExchangeServerRoleSettings(int? serverId, int? roleId)
        {
            return RoleSettings<ExchangeServerRole>(serverId, roleId, "Exchange", (model, server, role, isNew) =>
            {
                // The version list is rebuilt each time the dialog opens; the callback sets the
                // defaults below only when isNew is true.
                model.ExchangeServerTypes = ExchangeTypes.Select(t => new SelectListItem { Value = t[0], Text = t[1] }).ToList();
                if (isNew)
                {
                    // The role's ServerType preselects the version, and files are kept 24 hours by
                    // default.
                    model.SelectedExchangeServerType = role.ServerType;
                    model.DeleteFileAfterHours = 24;
                }
            });
        }

        [HttpPost]
        public ActionResult SaveExchangeSettings(int? serverId, int? roleId, ExchangeServerRole model)
        {
            // Exchange 2007 has no remote connection: its host block is hidden and not required.
            if (model.SelectedExchangeServerType == "exchange2007")
            {
                // ModelState.Remove drops these fields' entries and their errors, so the hidden
                // host block does not block the save.
                foreach (string key in new[] { "HostName", "AdministratorLogin", "AdministratorPassword" })
                {
                    ModelState.Remove(key);
                }
            }
            return SaveRoleSettings(serverId, roleId, "Exchange", model);
        }

        [Dialog]
        public ActionResult MailServerRoleSettings(int? serverId, int? roleId)
        {
            return RoleSettings<MailServerRole>(serverId, roleId, "Mail", (model, server, role, isNew) =>
            {
                // The match ignores case, so "Linux" counts; null or any other platform gets the
                // Windows list.
                bool linux = string.Equals(server.Platform, "linux", StringComparison.OrdinalIgnoreCase);
                // The view receives the flag as the text "true" or "false".
                ViewData["getLinuxPacket"] = linux ? "true" : "false";
                model.MailServerTypes = (linux ? LinuxMailTypes : WindowsMailTypes)
                    .Select(t => new SelectListItem { Value = t[0], Text = t[1] }).ToList();
                if (isNew)
                {
                    model.SelectedMailServerType = role.ServerType;
                    model.ServerIp = server.ServerIp;
                    // A new role starts with this database name.
                    model.Database = "IMailDB";
                }
            });
        }

        [HttpPost]
        public ActionResult SaveMailSettings(int? serverId, int? roleId, MailServerRole model)
        {
            // The remote IceWarp form has no confirmation box for the admin password.
            if (Request.Form["ConfirmAdminPassword"] == null)
            {
                // The entry is removed only when the field is absent from the post; a posted but
                // empty box still goes through validation.
                ModelState.Remove("ConfirmAdminPassword");
            }
            return SaveRoleSettings(serverId, roleId, "Mail", model);
        }

        /// <summary>Whether the Exchange dialog's PST export share takes these credentials.</summary>
        public JsonResult CheckSahredNetworkPathConnectivity(string serverSharedPath, string userName, string userPassword)
        {
            // Whitespace and any trailing backslashes are removed before a case-insensitive match.
            // For example "\\srv\pst\ " becomes "\\srv\pst".
            string path = (serverSharedPath ?? "").Trim().TrimEnd('\\');
            var share = ManagedMachines.AllItems("SharedPath")
                .FirstOrDefault(s => string.Equals((string)s.Attribute("Path"), path, StringComparison.OrdinalIgnoreCase));
            // Gives null when the share accepts the credentials, NetworkPathNotFound when no share
            // has that path, and otherwise the invalid-credentials code.
            return ConnectionStatus(
                ExchangeServerController.Logon(share, userName, userPassword, "NetworkPathNotFound"));
        }
    }
}
