/*
 * Covers the OS template form: adding and updating Hyper-V templates through form posts, saving an
 * Azure template through a JSON post, refusal of invalid input, and the server and Azure image
 * pickers. A form post's answer carries no id, so SavedId walks AddOsTemplate?id=1, 2 and so on
 * until a 404, matching the DisplayName input. Each test names its template with a fresh GUID so
 * that lookup finds only its own template.
 */
using System.Net;
using System.Text;
using Xunit;

namespace HC.Web.Tests
{
    public class OsTemplatesTests
    {
        /// <summary>
        /// Form fields for a Hyper-V template on server 1, role 4; id 0 adds a template and a found
        /// id updates it, and confirm lets a test break the password confirmation.
        /// </summary>
        private static (string, string)[] HyperVForm(int id, string name, string confirm = "Secret1") => new[]
        {
            ("OsTemplateId", id.ToString()), ("DisplayName", name), ("ServerId", "1"), ("ServerRoleId", "4"), ("RepositoryId", "1"),
            ("ProviderName", ""), ("ProviderId", "1"), ("ResourceComponentPropId", "2"), ("GenerationType", "2"), ("FirmwareType", "efi"),
            ("TemplateSize", "40"), ("OsAdminPassword", "Secret1"), ("ConfirmPassword", confirm), ("AdditionalInstallFeature", "Simple"),
            ("StartUpRam", "1024"), ("MinimumRam", "512"), ("PublicVlanId", "0"), ("PrivateVlanId", "0")
        };

        /// <summary>The id of the saved template with this name (the pages answer 404 past the last one), or 0.</summary>
        private static async Task<int> SavedId(string name)
        {
            // Each id costs one request, so the walk grows with the number of saved templates, and
            // a missing id ends the search early.
            for (int id = 1; ; id++)
            {
                var page = await Site.Get("/OsTemplates/AddOsTemplate?id=" + id, ajax: true);
                if (page.Status == HttpStatusCode.NotFound) return 0;
                if (Site.InputValue(page.Body, "DisplayName") == name) return id;
            }
        }

        [Fact]
        public async Task AFormPostAddsATemplateThatReopensWithItsValues()
        {
            string name = "Win " + Guid.NewGuid();
            // The Length=11 query rides along on the post and must not stop the save.
            var answer = await Site.Post("/OsTemplates/AddOsTemplate?Length=11", HyperVForm(0, name));
            int id = await SavedId(name);
            var page = await Site.Get("/OsTemplates/AddOsTemplate?id=" + id, ajax: true);

            Assert.StartsWith("Layout.ShowStatusMsg(true,", answer.Body);
            Assert.True(id > 0);
            Assert.Equal("40", Site.InputValue(page.Body, "TemplateSize"));
            Assert.Contains("OsTemplates.GetVmServers(1,1, 1)", page.Body);
        }

        [Fact]
        public async Task AFormPostWithTheIdUpdatesThatTemplate()
        {
            string name = "Win " + Guid.NewGuid();
            await Site.Post("/OsTemplates/AddOsTemplate", HyperVForm(0, name));
            int id = await SavedId(name);
            // Posting the found id with a new name updates in place: the new name resolves to the
            // same id, and the old name no longer resolves at all.
            var answer = await Site.Post("/OsTemplates/AddOsTemplate", HyperVForm(id, name + " v2"));

            Assert.StartsWith("Layout.ShowStatusMsg(true,", answer.Body);
            Assert.Equal(id, await SavedId(name + " v2"));
            Assert.Equal(0, await SavedId(name));
        }

        [Fact]
        public async Task TheAzureJsonPostSavesItsConfigurationAndAnswersTheSavedTemplatesForm()
        {
            // The Azure configuration is sent as JSON: a Data array of SystemName/Value pairs
            // under IaasOSTempConfig, with the ids as strings and OsTemplateId 0 for a new
            // template.
            string json = "{\"IaasOSTempConfig.Data\":[{\"SystemName\":\"Publisher\",\"Value\":\"Canonical\"},{\"SystemName\":\"Offer\",\"Value\":\"0001-com-ubuntu-server-focal\"},"
                + "{\"SystemName\":\"Sku\",\"Value\":\"20_04-lts\"}],\"ServerId\":\"3\",\"OsTemplateId\":\"0\",\"ServerRoleId\":\"12\",\"DisplayName\":\"Ubuntu\",\"ResourceComponentPropId\":\"3\",\"ProviderName\":\"azure\"}";
            var request = new HttpRequestMessage(HttpMethod.Post, Site.Url + "/OsTemplates/AddOsTemplate") { Content = new StringContent(json, Encoding.UTF8, "application/json") };
            // Added by hand because Site.Send adds no header of its own, unlike Get with ajax and
            // Post.
            request.Headers.Add("X-Requested-With", "XMLHttpRequest");
            var answer = await Site.Send(request);
            // Unlike a form post, the JSON save answers the saved template's form, so the new id
            // is read from its OsTemplateId input.
            string id = Site.InputValue(answer.Body, "OsTemplateId");
            // With an empty StepName and the new id, the metadata form is expected to show the
            // saved Offer and Sku as selected.
            var configuration = await Site.Post("/Iaas/OSTemplateConfigMetaData?provider=azure&roleId=12&serverId=3&osTemplateId=" + id, ("StepName", ""));

            // The answer is the form wrapped in AddOsTemplatetab with the status script embedded,
            // not the script alone.
            Assert.StartsWith("<div id=\"AddOsTemplatetab\">", answer.Body.Trim());
            Assert.Contains("<script>Layout.ShowStatusMsg(true,", answer.Body);
            Assert.True(int.Parse(id) > 0);
            Assert.Contains("<option selected=\"selected\" value=\"0001-com-ubuntu-server-focal\">", configuration.Body);
            Assert.Contains("<option selected=\"selected\" value=\"20_04-lts\">", configuration.Body);
        }

        [Fact]
        public async Task APostTheModelRefusesSavesNothing()
        {
            string name = "Win " + Guid.NewGuid();
            // Only the confirmation differs, so the refusal must leave no template under this
            // name.
            var answer = await Site.Post("/OsTemplates/AddOsTemplate", HyperVForm(0, name, confirm: "Other"));

            Assert.StartsWith("Layout.ShowStatusMsg(false,", answer.Body);
            Assert.Equal(0, await SavedId(name));
        }

        [Fact]
        public async Task AnUnknownTemplateIsNotFound()
        {
            var page = await Site.Get("/OsTemplates/AddOsTemplate?id=99999", ajax: true);

            Assert.Equal(HttpStatusCode.NotFound, page.Status);
        }

        [Fact]
        public async Task TheServersOfferTheirProvidersBaseOsTypes()
        {
            var servers = await Site.Get("/OsTemplates/GetVmServers", ajax: true);

            // The Hyper-V server reports a null Provider, while the Azure server's provider is
            // azure.
            Assert.Contains("\"ServerId\":1,\"DisplayName\":\"win-srv01 (127.0.0.1)\",\"ServerRoleId\":4,\"RoleId\":4,\"ServerType\":\"hyperv\",\"Provider\":null,\"RepositoryId\":1", servers.Body);
            Assert.Contains("\"ServerType\":\"azure\",\"Provider\":\"azure\"", servers.Body);
            // The text CentOS 7 must occur exactly once in the whole answer.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(servers.Body, "CentOS 7"));
        }

        [Fact]
        public async Task AnAzureStepListsOnlyTheImagesOfTheValuesChosenBeforeIt()
        {
            // Asks for the Offer step with Publisher already chosen; the earlier choices are sent
            // in the bracket form Data[0][SystemName] and Data[0][Value].
            var step = await Site.Post("/Iaas/OSTemplateConfigMetaData?provider=azure&roleId=12&serverId=3",
                ("StepName", "Offer"), ("Data[0][SystemName]", "Publisher"), ("Data[0][Value]", "MicrosoftWindowsServer"));

            Assert.DoesNotContain("id=\"Publisher\"", step.Body);
            // The Offer select lists the fields it depends on in data-fields, Publisher and then
            // itself; only that publisher's images may appear, with none from Canonical or Ubuntu.
            Assert.Contains("data-fields=\"Publisher,Offer\" id=\"Offer\"", step.Body);
            Assert.Contains("value=\"2019-datacenter\"", step.Body);
            Assert.DoesNotContain("Canonical", step.Body);
            Assert.DoesNotContain("ubuntu", step.Body);
        }
    }
}
