using Xunit;

namespace HC.Web.Tests
{
    public class StringsTests
    {
        // The mail dialog asks for "ZmprovFilePath" (label) and "zmprovfilepath" (help text): keys are case-sensitive.
        [Fact]
        public async Task KeysDifferingOnlyInCaseGiveTheirOwnTexts()
        {
            var page = await Site.Get("/ServerRoles/MailServerRoleSettings?serverId=1&roleId=2", ajax: true);

            Assert.Contains(">Zmprov file path</label>", page.Body);
            Assert.Contains(">The full path of the zmprov command, usually /opt/zimbra/bin/zmprov.</label>", page.Body);
        }
    }
}
