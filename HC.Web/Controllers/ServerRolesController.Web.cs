namespace HC.Web.Controllers
{
    using System.Collections.Generic;
    using System.Web.Mvc;
    using HC.Web.Common;
    using HC.Web.Models.ServerRoles;

    /// <summary>The web server role's dialog: IIS on a Windows server, Apache on a Linux one.</summary>
    public partial class ServerRolesController
    {
        [Dialog]
        public ActionResult WebServerRoleSettings(int? serverId, int? roleId)
        {
            return RoleSettings<WebServerRole>(serverId, roleId, "Web", (model, server, role, isNew) =>
            {
                bool windows = server.Platform == "windows";
                ViewData["sniEnabled"] = windows;
                ViewBag.ManagedVersions = new List<string> { "v4.0", "v2.0" };

                // What the server offers; the form shows these but does not post them.
                model.DedicatedSslenabled = model.SharedSslenabled = true;
                model.PerlEnabled = model.CronJobs = !windows;
                model.PhpVersions = model.PhpVersions ?? new List<PhpItem>();
                if (windows)
                {
                    model.Perl = model.Perl ?? new InstallSetting();
                    model.ColdFusion = model.ColdFusion ?? new ColdFusionSetting();
                    model.DotNet = model.DotNet ?? new InstallSetting();
                }
                // Facts of the server: its statistics server opens that server's form, Softaculous its section.
                model.StatServerType = role.StatServerType;
                model.SoftaculousConfEnabled = role.SoftaculousConfEnabled;
                if (!isNew)
                {
                    return;
                }
                model.SelectedFtpServerType = windows ? "msftp" : "proftpd";
                model.Webspace = windows ? @"C:\inetpub\vhosts" : "/var/www/vhosts";
                if (!windows)
                {
                    model.WebServerPort = 80;
                    model.ConfFilePath = "/etc/httpd/conf/httpd.conf";
                    model.PidFilePath = "/var/run/httpd/httpd.pid";
                    model.FtpServerConfigFile = "/etc/proftpd.conf";
                    model.PHPHandler = "PHP-FPM";
                }
            });
        }

        [HttpPost]
        public ActionResult SaveWebSettings(int? serverId, int? roleId, WebServerRole model)
        {
            // The IP-less domain IPs come as one check box each.
            model.IpLessDomainIp = string.Join(",", Request.Form.GetValues("IpLessDomainIp") ?? new string[0]);
            return SaveRoleSettings(serverId, roleId, "Web", model);
        }
    }
}
