/*
 * Exercises the web server role dialog and its combo and checkbox lists through HTTP requests made
 * with Site. Each test checks status codes and fragments of the returned markup, JSON or script.
 * Saving posts form fields to SaveWebSettings, and a second dialog request reads them back, so
 * saved state carries over between requests. Each test that expects saved values posts them
 * itself, and the refusal tests only assert that their own value was not kept, so the assertions
 * hold whichever test ran first.
 */
using System.Net;
using Xunit;

namespace HC.Web.Tests
{
    /// <summary>The web server role dialog (IIS on server 1, role 3; Apache on server 2, role 8) and what it loads.</summary>
    public class WebServerTests
    {
        private const string Windows = "/ServerRoles/WebServerRoleSettings?serverId=1&roleId=3";
        private const string Linux = "/ServerRoles/WebServerRoleSettings?serverId=2&roleId=8";

        [Fact]
        public async Task DialogOpensForTheWindowsAndTheLinuxServer()
        {
            var windows = await Site.Get(Windows, ajax: true);
            var linux = await Site.Get(Linux, ajax: true);

            Assert.Equal(HttpStatusCode.OK, windows.Status);
            Assert.Contains("<form action=\"/ServerRoles/SaveWebSettings", windows.Body);
            Assert.Contains("value=\"iis\"", windows.Body);
            Assert.Contains("id=\"IpLessFtpSite\"", windows.Body);
            Assert.Equal(HttpStatusCode.OK, linux.Status);
            Assert.Contains("value=\"apache\"", linux.Body);
            Assert.Contains("id=\"PHPHandler\"", linux.Body);
        }

        [Fact]
        public async Task ServersStatisticsTypeOpensItsFormWhateverASaveSent()
        {
            // The saved type is AwStats, yet the page must show DeepMetrix as fixed text, so
            // server 4's statistics form does not follow the posted StatServerType.
            await Site.Post("/ServerRoles/SaveWebSettings", ("serverId", "4"), ("roleId", "13"), ("Webspace", @"C:\sites"), ("StatServerType", "AwStats"));
            var page = await Site.Get("/ServerRoles/WebServerRoleSettings?serverId=4&roleId=13", ajax: true);

            // The form-control-static paragraph is the markup DisplayLabel writes for a read-only
            // value.
            Assert.Contains("<p class=\"form-control-static\">DeepMetrix</p>", page.Body);
            Assert.Contains("id=\"DeepMetrix_ServerIp\"", page.Body);
            Assert.DoesNotContain("AwStats.IsEnabled", page.Body);
        }

        [Fact]
        public async Task DialogOfAServerWithoutThatRoleIsNotFound()
        {
            // Role 3 is the Windows role, and paired with the Linux server 2 the dialog answers
            // 404.
            Assert.Equal(HttpStatusCode.NotFound, (await Site.Get("/ServerRoles/WebServerRoleSettings?serverId=2&roleId=3", ajax: true)).Status);
        }

        [Fact]
        public async Task CombosListTheServersDomainControllersAndWebsites()
        {
            var controllers = await Site.Get("/WebServer/GetDomainControllers?serverId=1");
            var websites = await Site.Get("/WebServer/GetServerWebsites?serverId=2");
            var unknown = await Site.Get("/WebServer/GetServerWebsites?serverId=99");

            // Combo items are JSON objects with Value and Text, both the host name here.
            Assert.Equal("application/json", controllers.ContentType);
            Assert.Contains("{\"Value\":\"dc01.example.local\",\"Text\":\"dc01.example.local\"}", controllers.Body);
            Assert.Contains("\"Value\":\"www.example.org\"", websites.Body);
            // An unknown server yields an empty array, not an error status.
            Assert.Equal("[]", unknown.Body);
        }

        [Fact]
        public async Task IpCheckboxesAreCheckedForTheIpLessDomainIps()
        {
            var list = await Site.Get("/WebServer/GetServerIpsCheckboxList?ipLessDomainIps=127.0.1.1&serverId=1");

            Assert.Contains("value=\"127.0.1.1\" checked=\"checked\"", list.Body);
            Assert.Contains("value=\"127.0.0.1\" />", list.Body);
        }

        [Fact]
        public async Task SavedSettingsShowAgainWithTheirPhpRowsIpsAndFtpSite()
        {
            // Indexed names such as PhpVersions[0].Version bind to one list item each, and
            // IpLessDomainIp is sent twice to carry two addresses.
            var saved = await Site.Post("/ServerRoles/SaveWebSettings", ("serverId", "1"), ("roleId", "3"), ("Webspace", @"D:\sites"),
                ("StatServerType", "AwStats"), ("SelectedFtpServerType", "msftp"), ("IpLessFtpSite", "Customers FTP"),
                ("IpLessDomainIp", "127.0.0.1"), ("IpLessDomainIp", "127.0.1.1"),
                ("PhpVersions[0].Version", "8.2"), ("PhpVersions[0].InstallPath", @"C:\php82\php-cgi.exe"), ("PhpVersions[0].FastCgiEnabled", "true"),
                ("PhpVersions[1].Version", "7.4"), ("PhpVersions[1].InstallPath", @"C:\php74\php-cgi.exe"), ("PhpVersions[1].FastCgiEnabled", "false"));
            var page = await Site.Get(Windows, ajax: true);
            var ftpSites = await Site.Get("/WebServer/GetFtpServerSites?serverId=1&roleId=3");

            // A success answers with the status-message script, with true as its first argument.
            Assert.StartsWith("Layout.ShowStatusMsg(true,", saved.Body);
            Assert.Equal(@"D:\sites", Site.InputValue(page.Body, "Webspace"));
            Assert.Contains("<span class=\"phpversion\">8.2</span>", page.Body);
            Assert.Contains(@"<td class=""installpath"">C:\php74\php-cgi.exe</td>", page.Body);
            // The two saved addresses come back joined by a comma, appended in the page script to
            // the checkbox-list request.
            Assert.Contains("ipLessDomainIps=\" + \"127.0.0.1,127.0.1.1\"", page.Body);
            // The FTP site combo marks the saved site as selected.
            Assert.Contains("<option value=\"Customers FTP\" selected=\"selected\">", ftpSites.Body);
        }

        [Fact]
        public async Task LinuxPhpRowsShowUnderTheirHandler()
        {
            await Site.Post("/ServerRoles/SaveWebSettings", ("serverId", "2"), ("roleId", "8"), ("Webspace", "/srv/www"), ("PHPHandler", "FastCGI"),
                ("PhpVersions[0].Version", "8.1"), ("PhpVersions[0].Handler", "PHP-FPM"), ("PhpVersions[0].PhpFpmConfigFilePath", "/etc/php-fpm.d/www81.conf"),
                ("PhpVersions[1].Version", "8.3"), ("PhpVersions[1].Handler", "FastCGI"), ("PhpVersions[1].IniPath", "/etc/php83.ini"), ("PhpVersions[1].SuExec", "true"));
            var page = await Site.Get(Linux, ajax: true);

            Assert.Contains("selected=selected>FastCGI", page.Body);
            // Each PHP row shows the path its handler uses: the PHP-FPM row its pool file, the
            // FastCGI row its ini file.
            Assert.Contains("<td class=\"fpmpath\">/etc/php-fpm.d/www81.conf</td>", page.Body);
            Assert.Contains("<td class=\"inipath\">/etc/php83.ini</td>", page.Body);
        }

        [Fact]
        public async Task InvalidSettingsAreRefusedAndNotSaved()
        {
            // 70000 lies above the highest port, 65535.
            var refused = await Site.Post("/ServerRoles/SaveWebSettings", ("serverId", "2"), ("roleId", "8"), ("Webspace", "/refused"), ("WebServerPort", "70000"));
            var page = await Site.Get(Linux, ajax: true);

            // The refusal passes the validation message through, with false as the success flag.
            Assert.StartsWith("Layout.ShowStatusMsg(false, \"The field WebServerPort must be between 1 and 65535.\"", refused.Body);
            // The Webspace sent in the same refused post was not stored, so the whole post is
            // dropped.
            Assert.NotEqual("/refused", Site.InputValue(page.Body, "Webspace"));
        }

        [Fact]
        public async Task ColdFusionPasswordWithAnotherConfirmationIsRefused()
        {
            // A mismatched ColdFusion confirmation is refused with its own message, and the
            // Webspace sent with it is not kept.
            var refused = await Site.Post("/ServerRoles/SaveWebSettings", ("serverId", "1"), ("roleId", "3"), ("Webspace", @"D:\refused"),
                ("ColdFusion.ColdfusionPassword", "pw"), ("ColdFusion.ConfirmColdfusionPassword", "other"));
            var page = await Site.Get(Windows, ajax: true);

            Assert.StartsWith("Layout.ShowStatusMsg(false, \"The passwords do not match.\"", refused.Body);
            Assert.NotEqual(@"D:\refused", Site.InputValue(page.Body, "Webspace"));
        }
    }
}
