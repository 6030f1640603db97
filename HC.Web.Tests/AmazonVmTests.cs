/*
 * Requests the add-key-value-pair page the way a browser would, without the AJAX header. It checks
 * for a 200 answer, a form that posts to CreateAmazonKeyValuePair with its id, and the hook that
 * calls Layout.Loading when the AJAX submit begins.
 */
using System.Net;
using Xunit;

namespace HC.Web.Tests
{
    public class AmazonVmTests
    {
        [Fact]
        public async Task AddKeyValuePairRendersItsFormThroughTheCompiledView()
        {
            var page = await Site.Get("/AmazonVm/AddKeyValuePair");

            Assert.Equal(HttpStatusCode.OK, page.Status);
            Assert.Contains("<form action=\"/AmazonVm/CreateAmazonKeyValuePair\"", page.Body);
            Assert.Contains("id=\"CreateKeyValuePair\"", page.Body);
            Assert.Contains("data-ajax-begin=\"Layout.Loading(true);\"", page.Body);
        }
    }
}
