/*
 * Checks the answers that drive the page layout. RenderResultMessage returns a one-line JavaScript
 * call that maps an error code to its display text. A dialog URL opened directly yields a full
 * layout page that holds the URL, while the same URL over AJAX yields just the dialog markup.
 */
using System.Net;
using Xunit;

namespace HC.Web.Tests
{
    public class LayoutTests
    {
        [Fact]
        public async Task RenderResultMessageAnswersTheSuccessMessageAsScript()
        {
            var answer = await Site.Get("/ServerRoles/RenderResultMessage?success=true&errorCode=&closeDialog=false&hideMsg=true", ajax: true);

            Assert.Equal(HttpStatusCode.OK, answer.Status);
            Assert.Contains("javascript", answer.ContentType);
            // The four arguments follow the query in order: success, the message text, closeDialog
            // and hideMsg.
            Assert.Equal("Layout.ShowStatusMsg(true, \"The settings have been saved.\", false, true);", answer.Body);
        }

        [Fact]
        public async Task RenderResultMessageShowsTheTextOfAKnownErrorCode()
        {
            var answer = await Site.Get("/ServerRoles/RenderResultMessage?success=false&errorCode=HostNotFound&closeDialog=false&hideMsg=true", ajax: true);

            Assert.Equal("Layout.ShowStatusMsg(false, \"The server could not be reached.\", false, true);", answer.Body);
        }

        [Fact]
        public async Task RenderResultMessageShowsTheGeneralErrorForAnUndefinedCode()
        {
            var answer = await Site.Get("/ServerRoles/RenderResultMessage?success=false&errorCode=undefined&closeDialog=false&hideMsg=true", ajax: true);

            // An unknown code, here the literal text undefined, falls back to the general error
            // message.
            Assert.Equal("Layout.ShowStatusMsg(false, \"Something went wrong. Please try again.\", false, true);", answer.Body);
        }

        [Fact]
        public async Task ADialogUrlOpenedInTheBrowserGetsTheLayoutThatLoadsItIntoItsModal()
        {
            const string dialog = "/ServerRoles/MySqlInstance?serverId=1&roleId=6";

            // The same URL is fetched twice, differing only in the X-Requested-With header.
            var page = await Site.Get(dialog);
            var view = await Site.Get(dialog, ajax: true);

            Assert.Contains("<div id=\"modalDialog\"", page.Body);
            // The URL is HTML-encoded in the attribute, so its & appears as &amp;; the dialog's
            // own markup must not be in this page.
            Assert.Contains("data-dialog-url=\"" + WebUtility.HtmlEncode(dialog) + "\"", page.Body);
            Assert.DoesNotContain("id=\"MySqlServerInstance\"", page.Body);
            Assert.Contains("id=\"MySqlServerInstance\"", view.Body);
            Assert.DoesNotContain("<html", view.Body);
        }
    }
}
