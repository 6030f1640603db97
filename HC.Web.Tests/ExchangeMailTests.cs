/*
 * Exercises the Exchange and mail server role dialogs and the ExchangeServer connectivity
 * endpoints. Save tests post a form through Site.Post, then reopen the dialog with an AJAX GET and
 * read the stored values back from its inputs and selected options, so they depend on saved
 * settings lasting between requests. A fresh GUID in the OWA URL or config path lets a test tell
 * its own save apart from earlier ones. The query-string constants hold the Exchange host's and
 * the domain controller's logon, and tests replace the password to provoke the credentials error.
 */
using System.Net;
using Xunit;

namespace HC.Web.Tests
{
    public class ExchangeMailTests
    {
        /// <summary>
        /// Query-string logon for the Exchange host; %5C and %23 encode the backslash and '#', and
        /// the password text is what the credential tests replace.
        /// </summary>
        private const string Exchange = "hostName=exch01.hc.local&userName=HC%5Cexadmin&userPassword=Exch%232016&serverIp=127.0.0.1&exchangeServerType=exchange2010";
        private const string Dc = "&domainController=dc01.hc.local&dcAdminLogin=HC%5CAdministrator&dcPassword=Dc%232016";

        /// <summary>
        /// Builds the Exchange settings form for server 1, role 1 with a chosen OWA URL and
        /// DeleteFileAfterHours, the two fields the save tests vary; the tuple array feeds the
        /// params parameter of Site.Post directly.
        /// </summary>
        private static (string, string)[] ExchangeForm(string owaUrl, string hours) => new[]
        {
            ("serverId", "1"), ("roleId", "1"), ("SelectedExchangeServerType", "exchange2013"), ("HostName", "exch01.hc.local"),
            ("AdministratorLogin", "HC\\exadmin"), ("AdministratorPassword", "Exch#2016"), ("DatabaseSelectionMode", "Automatic"),
            ("OwaAccessUrl", owaUrl), ("DeleteFileAfterHours", hours), ("DomainController", "dc01.hc.local")
        };

        [Fact]
        public async Task ExchangeSettingsSavedShowWhenReopened()
        {
            // A GUID host makes the URL unique to this run, so finding it in the reopened dialog
            // shows this save took effect.
            string owa = "https://" + Guid.NewGuid().ToString("N") + "/OWA";
            var saved = await Site.Post("/ServerRoles/SaveExchangeSettings", ExchangeForm(owa, "48"));
            var page = await Site.Get("/ServerRoles/ExchangeServerRoleSettings?serverId=1&roleId=1", ajax: true);

            // Success and failure both come back as a script call whose first argument is true or
            // false.
            Assert.StartsWith("Layout.ShowStatusMsg(true", saved.Body);
            Assert.Equal(owa, Site.InputValue(page.Body, "OwaAccessUrl"));
            Assert.Equal("48", Site.InputValue(page.Body, "DeleteFileAfterHours"));
            Assert.Contains("<option selected=\"selected\" value=\"exchange2013\">", page.Body);
            // Allows other attributes between checked and value within the tag, so only the radio
            // with value Automatic has to be checked.
            Assert.Matches("checked=\"checked\"[^>]*value=\"Automatic\"", page.Body);
            // The lookahead finds the input with id AutoDeleteAfterDownload whatever the attribute
            // order, then requires the ADbuttonStateChanger class inside that same tag.
            Assert.Matches("<input(?=[^>]*id=\"AutoDeleteAfterDownload\")[^>]*class=\"ADbuttonStateChanger\"", page.Body);
        }

        [Fact]
        public async Task ExchangeSaveOutOfRangeIsRefusedAndNotSaved()
        {
            string owa = "https://" + Guid.NewGuid().ToString("N") + "/OWA";
            // DeleteFileAfterHours of 0 is the only change from the saved case, and the refusal is
            // expected to name that field.
            var refused = await Site.Post("/ServerRoles/SaveExchangeSettings", ExchangeForm(owa, "0"));
            var page = await Site.Get("/ServerRoles/ExchangeServerRoleSettings?serverId=1&roleId=1", ajax: true);

            Assert.StartsWith("Layout.ShowStatusMsg(false", refused.Body);
            Assert.Contains("DeleteFileAfterHours", refused.Body);
            // The reopened dialog must not carry this run's URL, which shows the refused post
            // stored nothing.
            Assert.NotEqual(owa, Site.InputValue(page.Body, "OwaAccessUrl"));
        }

        [Fact]
        public async Task MailSettingsOfTheLinuxServerSavedShowWhenReopened()
        {
            string conf = "/etc/exim4/" + Guid.NewGuid().ToString("N") + ".conf";
            // SmtpAuthentication is posted three times; FormUrlEncodedContent sends every pair in
            // order, and the save must still succeed.
            var saved = await Site.Post("/ServerRoles/SaveMailSettings", ("serverId", "2"), ("roleId", "7"), ("SelectedMailServerType", "exim"),
                ("ServerIp", "127.0.0.2"), ("ConfFilePath", conf), ("SmtpAuthentication", "true"), ("SmtpAuthentication", "false"), ("SmtpAuthentication", "true"));
            var page = await Site.Get("/ServerRoles/MailServerRoleSettings?serverId=2&roleId=7", ajax: true);

            Assert.StartsWith("Layout.ShowStatusMsg(true", saved.Body);
            Assert.Equal(conf, Site.InputValue(page.Body, "ConfFilePath"));
            Assert.Contains("<option selected=\"selected\" value=\"exim\">", page.Body);
            // With exim selected on server 2, the smartermail option must not be offered at all.
            Assert.DoesNotContain("value=\"smartermail\"", page.Body);
            // The dialog's script is expected to switch the form to its linux layout.
            Assert.Contains("Servers.ShowHideMailServerElements(\"linux\")", page.Body);
        }

        [Fact]
        public async Task MailSaveWithUnconfirmedPasswordIsRefused()
        {
            // The admin password and its confirmation differ, so the save must be refused.
            var refused = await Site.Post("/ServerRoles/SaveMailSettings", ("serverId", "1"), ("roleId", "2"), ("SelectedMailServerType", "smartermail"),
                ("ServerIp", "127.0.0.1"), ("AdminPassword", "one"), ("ConfirmAdminPassword", "two"));

            Assert.StartsWith("Layout.ShowStatusMsg(false", refused.Body);
        }

        [Theory]
        [InlineData("/ServerRoles/ExchangeServerRoleSettings?serverId=1&roleId=2")]
        [InlineData("/ServerRoles/MailServerRoleSettings?serverId=1&roleId=7")]
        public async Task UnknownRoleIsNotFound(string path)
        {
            // Role 2 of server 1 is its mail role and role 7 belongs to server 2, so neither
            // dialog finds a matching role and both answer 404.
            Assert.Equal(HttpStatusCode.NotFound, (await Site.Get(path, ajax: true)).Status);
        }

        [Fact]
        public async Task ExchangeConnectionTakesTheHostsCredentialsOnly()
        {
            var connected = await Site.Get("/ExchangeServer/CheckExchangeServerConnection?" + Exchange);
            // Only the password changes between the two calls, which isolates the credentials
            // error.
            var refused = await Site.Get("/ExchangeServer/CheckExchangeServerConnection?" + Exchange.Replace("Exch%232016", "wrong"));

            // Success carries an empty ErrorCode; the failed check still answers 200 with the code
            // in the body, so the status alone cannot tell the outcome.
            Assert.Equal("{\"isConnected\":\"true\",\"ErrorCode\":\"\"}", connected.Body);
            Assert.Equal(HttpStatusCode.OK, refused.Status);
            Assert.Equal("{\"isConnected\":\"false\",\"ErrorCode\":\"InvalidCredentials\"}", refused.Body);
        }

        [Fact]
        public async Task AdCheckTakesTheDomainControllersCredentials()
        {
            var connected = await Site.Get("/ExchangeServer/CheckAdConnectivity?" + Exchange + Dc);
            var refused = await Site.Get("/ExchangeServer/CheckAdConnectivity?" + Exchange + Dc.Replace("Dc%232016", "wrong"));
            // Only the domain controller parameters are sent, and the leading & of Dc leaves an
            // empty first parameter after '?'.
            var listObject = await Site.Get("/ExchangeServer/IsListObjectModeEnabledOnServer?" + Dc);

            Assert.Contains("\"isConnected\":\"true\"", connected.Body);
            Assert.Contains("\"ErrorCode\":\"InvalidCredentials\"", refused.Body);
            Assert.Equal("{\"isEnabled\":\"true\"}", listObject.Body);
        }

        [Fact]
        public async Task ExchangeServersAreListedOnlyAfterALogon()
        {
            var servers = await Site.Get("/ExchangeServer/GetExchangeServers?" + Exchange);
            var publicFolders = await Site.Get("/ExchangeServer/GetExchangePublicFolderServers?" + Exchange);
            var refused = await Site.Get("/ExchangeServer/GetExchangeServers?" + Exchange.Replace("Exch%232016", "wrong"));

            Assert.Contains("{\"DisplayName\":\"EXCAS01\",\"IpAddress\":\"127.0.0.4\",\"IsMbxServer\":false,\"IsCAServer\":true}", servers.Body);
            Assert.Contains("\"IpAddress\":\"127.0.0.3\"", publicFolders.Body);
            Assert.DoesNotContain("127.0.0.4", publicFolders.Body);
            // A failed logon answers an empty JSON array rather than an error object.
            Assert.Equal("[]", refused.Body);
        }

        [Fact]
        public async Task DomainControllersTableChecksTheEnabledOnes()
        {
            // enabledDomains is a comma-separated list sent with %2C and a trailing comma; dc02 is
            // listed and so rendered checked, while dc01 is not and stays unchecked.
            var table = await Site.Get("/ExchangeServer/GetExchangeDomainControllers?" + Exchange + "&enabledDomains=dc02.hc.local%2C");

            Assert.Contains("id=\"dctable\"", table.Body);
            Assert.Contains("<input type=\"checkbox\" name=\"dc\" value=\"dc01.hc.local\" />", table.Body);
            Assert.Contains("value=\"dc02.hc.local\" checked=\"checked\"", table.Body);
            Assert.Contains("class=\"status\"", table.Body);
        }

        [Fact]
        public async Task PrimaryServerListOffersThePanelsOtherExchangeServers()
        {
            var list = await Site.Post("/ExchangeServer/GetExchangeServersCheckboxList", ("selectedServerIp", "127.0.0.2"), ("primaryExchangeServersIpsList", "127.0.0.1"));

            Assert.Matches("value=\"127.0.0.1\" checked=\"checked\"", list.Body);
        }

        [Fact]
        public async Task SharedNetworkPathTakesItsCredentials()
        {
            // The UNC path \\exch01.hc.local\PstExport is URL-encoded with %5C; the password is
            // appended per call.
            const string path = "/ServerRoles/CheckSahredNetworkPathConnectivity?serverSharedPath=%5C%5Cexch01.hc.local%5CPstExport&userName=HC%5Cpstadmin&userPassword=";
            var connected = await Site.Get(path + "Pst%232016");
            // Only the share name changes, so the answer reports the path and not the credentials.
            var unknown = await Site.Get(path.Replace("PstExport", "Other") + "Pst%232016");

            Assert.Contains("\"isConnected\":\"true\"", connected.Body);
            Assert.Contains("\"ErrorCode\":\"NetworkPathNotFound\"", unknown.Body);
        }
    }
}
