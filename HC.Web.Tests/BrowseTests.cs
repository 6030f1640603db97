/*
 * Calls the Browse/List JSON endpoint for three kinds of target: a file system path on a server
 * address, a VMware host's data stores reached through its SDK URL and credentials, and a domain
 * controller's organizational units. Each test compares raw JSON text, so the property order and
 * escaping of the answers matter to the assertions.
 */
using Xunit;

namespace HC.Web.Tests
{
    /// <summary>What the Browse and OUBrowse pickers list (Browse/List): the stand-in's folders, data stores and organizational units.</summary>
    public class BrowseTests
    {
        [Fact]
        public async Task ListsTheFolderOfAPathWithItsFilesUnlessSkipFiles()
        {
            var files = await Site.Get("/Browse/List?ip=127.0.0.2&skipFiles=False&selectedValue=/etc/named.conf");
            var folders = await Site.Get("/Browse/List?ip=127.0.0.2&skipFiles=True&selectedValue=/etc");
            var unknown = await Site.Get("/Browse/List?ip=127.0.0.2&selectedValue=/nowhere");

            // A selected file lists its parent folder: /etc/named.conf yields Path /etc with
            // Parent /, and the folder httpd must be the first item.
            Assert.StartsWith("{\"Path\":\"/etc\",\"Parent\":\"/\",\"Items\":[{\"Name\":\"httpd\",\"Path\":\"/etc/httpd\",\"IsFolder\":true}", files.Body);
            Assert.Contains("{\"Name\":\"named.conf\",\"Path\":\"/etc/named.conf\",\"IsFolder\":false}", files.Body);
            Assert.Contains("\"Path\":\"/etc/httpd\"", folders.Body);
            // With skipFiles=True only folders are listed, so named.conf must be absent even
            // though the other listing of /etc shows it.
            Assert.DoesNotContain("named.conf", folders.Body);
            // An unknown path answers a bare error object with no listing properties.
            Assert.Equal("{\"ErrorCode\":\"PathNotFound\"}", unknown.Body);
        }

        [Fact]
        public async Task ListsAVmwareHostsDataStoresOnlyToItsCredentials()
        {
            // The query ends in authPass= so each call appends its own password; %23 encodes '#'
            // and the store is sent bracketed as [datastore1].
            const string host = "/Browse/List?ip=https%3A%2F%2F127.0.4.2%2Fsdk&isVirtualization=True&authUser=root&selectedValue=%5Bdatastore1%5D&authPass=";
            var store = await Site.Get(host + "VMware%232024");
            var refused = await Site.Get(host + "wrong");

            Assert.Contains("{\"Name\":\"archive\",\"Path\":\"[datastore1] archive\",\"IsFolder\":true}", store.Body);
            // A wrong password answers the InvalidCredentials code in place of the store's items.
            Assert.Equal("{\"ErrorCode\":\"InvalidCredentials\"}", refused.Body);
        }

        [Fact]
        public async Task ListsTheOrganizationalUnitsOfADomainControllerByTheirDistinguishedNames()
        {
            // Backslash and equals signs are URL-encoded as %5C and %3D while the commas of the
            // distinguished name go unencoded; a child unit's Path is its own OU prefixed to the
            // parent's full name.
            var units = await Site.Get("/Browse/List?domainController=dc02.hc.local&authUser=HC%5CAdministrator&authPass=Dc%232016&selectedValue=OU%3DHosting,DC%3Dhc,DC%3Dlocal");

            Assert.Contains("{\"Name\":\"Customers\",\"Path\":\"OU=Customers,OU=Hosting,DC=hc,DC=local\",\"IsFolder\":true}", units.Body);
        }
    }
}
