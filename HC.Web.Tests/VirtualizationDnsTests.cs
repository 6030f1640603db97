/*
 * Exercises the virtualization, DNS and MySQL instance dialogs of the server roles pages and their
 * connection checks. Saves go through Site.Post and are verified by reopening the dialog over AJAX
 * and reading inputs, selected options or rendered rows. Refused saves are checked by confirming
 * their distinctive values never appear afterwards. The two constants are query strings that end
 * in an empty password, so each test appends the right or a wrong one.
 */
using System.Net;
using Xunit;

namespace HC.Web.Tests
{
    /// <summary>The virtualization and DNS server role dialogs and the MySQL instance form.</summary>
    public class VirtualizationDnsTests
    {
        private const string HyperV = "/VirtualizationServer/CheckVirtualizationServerConnection?serverIp=127.0.0.1&vmServerType=hyperv&version=2&virtualizationServerName=hv01&userName=administrator&userPassword=";
        /// <summary>
        /// Begins with '?' so it can follow any VirtualizationServer action path; the VMware host
        /// is named by its SDK URL.
        /// </summary>
        private const string VmwareLogon = "?vmServerType=vmware&version=3&serverApiUrl=https://127.0.4.2/sdk&userName=root&userPassword=";

        [Fact]
        public async Task VirtualizationDialogOpensOnTheRolesServerType()
        {
            var page = await Site.Get("/ServerRoles/VirtualizationServerRoleSettings?serverId=1&roleId=4", ajax: true);

            Assert.Equal(HttpStatusCode.OK, page.Status);
            Assert.Contains("action=\"/ServerRoles/SaveVirtualizationSettings?Length=11\"", page.Body);
            // Server 1, role 4 opens on hyperv while vmware is still offered.
            Assert.Contains("<option selected=\"selected\" value=\"hyperv\">", page.Body);
            Assert.Contains("value=\"vmware\"", page.Body);
        }

        [Fact]
        public async Task VirtualizationHostConnectsOnlyWithItsCredentials()
        {
            var right = await Site.Get(HyperV + "HyperV%232024");
            var wrong = await Site.Get(HyperV + "wrong");

            Assert.Contains("\"isConnected\":\"true\"", right.Body);
            Assert.Equal(HttpStatusCode.OK, wrong.Status);
            // A wrong password still answers 200; the failure is reported only in the JSON body.
            Assert.Contains("\"isConnected\":\"false\",\"ErrorCode\":\"InvalidCredentials\"", wrong.Body);
        }

        [Fact]
        public async Task VmwareHostListsItsDataStoresAndSwitchesOnlyToItsCredentials()
        {
            var stores = await Site.Get("/VirtualizationServer/GetDataStores" + VmwareLogon + "VMware%232024");
            var switches = await Site.Get("/VirtualizationServer/GetVirtualizationNetworkSwitches" + VmwareLogon + "VMware%232024");
            // A refused logon answers an empty array rather than an error code.
            var refused = await Site.Get("/VirtualizationServer/GetDataStores" + VmwareLogon + "wrong");

            Assert.Contains("{\"DisplayName\":\"datastore1\"}", stores.Body);
            Assert.Contains("{\"Value\":\"VM Network\",\"DisplayName\":\"VM Network\"}", switches.Body);
            Assert.Equal("[]", refused.Body);
        }

        [Fact]
        public async Task VirtualizationSettingsAreSavedAndShownAgain()
        {
            // A VMware save on server 2, role 9 with ServerName empty is accepted, whereas the
            // Hyper-V save in the next test is refused for the same empty name.
            var saved = await Site.Post("/ServerRoles/SaveVirtualizationSettings", ("serverId", "2"), ("roleId", "9"),
                ("SelectedVirtualizationServerType", "vmware"), ("VmWareVersion", "3"), ("ServerName", ""),
                ("ServerApiUrl", "https://127.0.4.2/sdk"), ("AdministratorLogin", "root"), ("AdministratorPassword", "VMware#2024"),
                ("DataStoreName", "datastore2"), ("ExternalNetworkName", "VM Network"), ("Capacity", "40"), ("thirdPartyBandwidthTool", "true"));
            var page = await Site.Get("/ServerRoles/VirtualizationServerRoleSettings?serverId=2&roleId=9", ajax: true);

            Assert.Contains("Layout.ShowStatusMsg(true", saved.Body);
            Assert.Contains("<option selected=\"selected\" value=\"datastore2\">", page.Body);
            Assert.Equal("40", Site.InputValue(page.Body, "Capacity"));
            // The checkbox posted as true reads back as True in its input value.
            Assert.Equal("True", Site.InputValue(page.Body, "thirdPartyBandwidthTool"));
        }

        [Fact]
        public async Task VirtualizationSettingsWithoutTheHyperVServerNameAreRefused()
        {
            // Hyper-V with an empty ServerName must be refused; the distinctive login is the
            // marker that shows nothing was stored.
            var refused = await Site.Post("/ServerRoles/SaveVirtualizationSettings", ("serverId", "1"), ("roleId", "4"),
                ("SelectedVirtualizationServerType", "hyperv"), ("HyperVVersion", "2"), ("ServerName", ""),
                ("AdministratorLogin", "refused-login"));
            var page = await Site.Get("/ServerRoles/VirtualizationServerRoleSettings?serverId=1&roleId=4", ajax: true);

            Assert.Contains("Layout.ShowStatusMsg(false", refused.Body);
            Assert.DoesNotContain("refused-login", page.Body);
        }

        [Fact]
        public async Task VirtualizationBrowsePartialViewAnswersTheArchiveFolderRow()
        {
            // The answer is JSON wrapping the rendered row, so the expected attribute quotes
            // appear backslash-escaped, and the selected [datastore1] archive becomes the input's
            // value.
            var answer = await Site.Get("/ServerRoles/VirtualizationBrowsePartialView?ip=https%3A%2F%2F127.0.4.2%2Fsdk&serverType=vmware&selectedValue=%5Bdatastore1%5D%20archive&authUser=root&authPass=x&version=3&serverId=2");

            Assert.Equal("application/json", answer.ContentType);
            Assert.Contains("id=\\\"ArchiveFolderPath\\\"", answer.Body);
            Assert.Contains("value=\\\"[datastore1] archive\\\"", answer.Body);
            Assert.Contains("data-authuser=\\\"root\\\"", answer.Body);
        }

        [Fact]
        public async Task DnsDialogOffersTheOtherServersDnsRolesAndDefaultRecords()
        {
            var page = await Site.Get("/ServerRoles/DnsServerRoleSettings?serverId=2&roleId=10", ajax: true);
            // Role 9 of server 2 is its virtualization role, so asking the DNS dialog for it
            // answers 404.
            var wrongRole = await Site.Get("/ServerRoles/DnsServerRoleSettings?serverId=2&roleId=9", ajax: true);

            Assert.Equal(HttpStatusCode.OK, page.Status);
            Assert.Contains("<option selected=\"selected\" value=\"bind\">", page.Body);
            Assert.Contains("value=\"simpledns8\"", page.Body);
            Assert.Contains("value=\"5\">win-srv01&nbsp;(127.0.0.1)</option>", page.Body);
            // Default records use the [domain] placeholder for the zone name.
            Assert.Contains("mail.[domain]", page.Body);
            Assert.Equal(HttpStatusCode.NotFound, wrongRole.Status);
        }

        [Fact]
        public async Task DnsSettingsAreSavedWithTheirRecordsAndShownAgain()
        {
            // DnsRecords[0].Name and the like bind the first entry of the record list; the query's
            // Length=11 rides along.
            var saved = await Site.Post("/ServerRoles/SaveDnsSettings?Length=11", ("serverId", "1"), ("roleId", "5"),
                ("SelectedDnsServerType", "msdns"), ("NameServer1", "ns1.saved.test"), ("NameServer2", "ns2.saved.test"),
                ("RefreshTime", "3600"), ("NumberOfRetries", "600"), ("ExpireTime", "86400"), ("Ttl", "3600"),
                ("ZoneSigningKey", "RsaSHA512"), ("ZSKKeyLength", "4096"),
                ("DnsRecords[0].Name", "saved.test"), ("DnsRecords[0].Type", "MX"), ("DnsRecords[0].Preference", "20"),
                ("DnsRecords[0].Data", "mx.saved.test"));
            var page = await Site.Get("/ServerRoles/DnsServerRoleSettings?serverId=1&roleId=5", ajax: true);

            Assert.Contains("Layout.ShowStatusMsg(true", saved.Body);
            Assert.Equal("ns1.saved.test", Site.InputValue(page.Body, "NameServer1"));
            // The MX record renders as its type followed by its preference in brackets, MX (20).
            Assert.Contains("<td class=\" \">MX (20)</td>", page.Body);
            // The key length is applied by a jQuery call in the page rather than as an input
            // value, so the test looks for that call with 4096.
            Assert.Contains("$('form#DnsServer #KeyLength').val('4096');", page.Body);
        }

        [Fact]
        public async Task DnsSettingsWithAWrongNumberAreRefused()
        {
            // RefreshTime "soon" is not a number, so the save is refused and its name server never
            // shows up.
            var refused = await Site.Post("/ServerRoles/SaveDnsSettings", ("serverId", "1"), ("roleId", "5"),
                ("SelectedDnsServerType", "msdns"), ("NameServer1", "ns1.refused.test"), ("RefreshTime", "soon"));
            var page = await Site.Get("/ServerRoles/DnsServerRoleSettings?serverId=1&roleId=5", ajax: true);

            Assert.Contains("Layout.ShowStatusMsg(false", refused.Body);
            Assert.DoesNotContain("ns1.refused.test", page.Body);
        }

        [Fact]
        public async Task NameServersShowTheAddressTheirNameResolvesTo()
        {
            // ns1.hc.local resolves and ns9.unknown.test does not; the dialog shows each name
            // server's address in brackets, empty when the name does not resolve.
            await Site.Post("/ServerRoles/SaveDnsSettings", ("serverId", "1"), ("roleId", "5"), ("SelectedDnsServerType", "msdns"),
                ("NameServer1", "ns1.hc.local"), ("NameServer2", "ns9.unknown.test"));
            var page = await Site.Get("/ServerRoles/DnsServerRoleSettings?serverId=1&roleId=5", ajax: true);

            // The pattern skips any tags between the input's end and the bracketed address, so
            // markup between them may change.
            Assert.Matches("\"ns1.hc.local\" />(<[^>]+>)*\\(127\\.0\\.0\\.1\\)<", page.Body);
            Assert.Matches("\"ns9.unknown.test\" />(<[^>]+>)*\\(\\)<", page.Body);
        }

        [Fact]
        public async Task SimpleDnsApiConnectsOnlyWithItsCredentials()
        {
            // The API URL is URL-encoded; a successful check carries Connected as its ErrorCode,
            // not an empty one.
            const string check = "/Dns/CheckSimpleDnsConnectivity?serverId=1&selectedDnsType=simpledns8&apiUrl=http%3A%2F%2F127.0.5.1%3A8053%2F&userId=dnsadmin&password=";
            var right = await Site.Get(check + "SimpleDns%232024");
            var wrong = await Site.Get(check + "wrong");
            // Connected is rendered through the same RenderResultMessage script as error codes,
            // with its own success text.
            var shown = await Site.Get("/ServerRoles/RenderResultMessage?success=true&errorCode=Connected&closeDialog=false&hideMsg=true");

            Assert.Contains("\"isConnected\":\"true\",\"ErrorCode\":\"Connected\"", right.Body);
            Assert.Contains("\"The server accepted the connection.\"", shown.Body);
            Assert.Equal(HttpStatusCode.OK, wrong.Status);
            Assert.Contains("\"isConnected\":\"false\",\"ErrorCode\":\"InvalidCredentials\"", wrong.Body);
        }

        [Fact]
        public async Task MySqlInstanceFormPostsForItsRole()
        {
            var page = await Site.Get("/ServerRoles/MySqlInstance?serverId=2&roleId=11", ajax: true);

            Assert.Equal(HttpStatusCode.OK, page.Status);
            // The action keeps serverId and roleId in its query, with & written as &amp; in the
            // HTML.
            Assert.Contains("action=\"/ServerRoles/AddDatabaseServerInstance?serverId=2&amp;roleId=11\"", page.Body);
            // Port shows 3306 for this role, which no test saves to.
            Assert.Equal("3306", Site.InputValue(page.Body, "Port"));
        }

        [Fact]
        public async Task MySqlInstanceIsSavedAndShownAgain()
        {
            // Server and role go in the query while the instance fields are posted; Port 3307
            // differs from 3306, so reading it back shows the save took effect.
            var saved = await Site.Post("/ServerRoles/AddDatabaseServerInstance?serverId=1&roleId=6", ("ServerName", "mysql-saved"),
                ("InstallPath", "C:\\mysql"), ("IpAddress", "127.0.0.1"), ("Port", "3307"), ("AdminName", "root"),
                ("MySqlAdminPassword", "pw"), ("MySqlConfirmPassword", "pw"));
            var page = await Site.Get("/ServerRoles/MySqlInstance?serverId=1&roleId=6", ajax: true);

            Assert.Contains("Layout.ShowStatusMsg(true", saved.Body);
            Assert.Equal("mysql-saved", Site.InputValue(page.Body, "ServerName"));
            Assert.Equal("3307", Site.InputValue(page.Body, "Port"));
        }

        [Fact]
        public async Task MySqlInstanceWithUnequalPasswordsIsRefused()
        {
            var refused = await Site.Post("/ServerRoles/AddDatabaseServerInstance?serverId=2&roleId=11", ("ServerName", "mysql-refused"),
                ("InstallPath", "/usr/sbin/mysqld"), ("IpAddress", "127.0.0.2"), ("Port", "3306"), ("AdminName", "root"),
                ("MySqlAdminPassword", "pw"), ("MySqlConfirmPassword", "other"));
            var page = await Site.Get("/ServerRoles/MySqlInstance?serverId=2&roleId=11", ajax: true);

            // The refusal names the mismatch, and the reopened form must not show the refused
            // server name.
            Assert.Contains("Layout.ShowStatusMsg(false, \"The passwords do not match.\"", refused.Body);
            Assert.DoesNotContain("mysql-refused", page.Body);
        }
    }
}
