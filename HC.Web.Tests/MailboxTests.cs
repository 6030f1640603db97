/*
 * Drives the mailbox dashboard, its content filtering widget, the mail contacts grid and transport
 * rules of the contoso.com organization. Tests read state back by scraping HTML with regexes:
 * Selected finds the chosen option of a select, Keys collects the data-key of each grid row, and
 * RuleCount parses the transport rule count from the organization's resource stats page. The rule
 * tests compare counts taken before and after a post rather than fixed totals.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace HC.Web.Tests
{
    /// <summary>The mailbox dashboard, its content filtering, the mail contacts grid and transport rules, on the Exchange stand-in.</summary>
    public class MailboxTests
    {
        /// <summary>
        /// AJAX grid query for the organization's mail contacts; tests append paging, sorting and
        /// single-row refresh parameters.
        /// </summary>
        private const string Contacts = "/ExchangeMailContact/ListMailContacts?organizationId=contoso.com";

        [Fact]
        public async Task DashboardShowsItsBreadcrumbsAndTheContentFilteringWidget()
        {
            var page = await Site.Get("/ExgMailbox/MailboxDashboard?mailboxId=102");

            Assert.Equal(HttpStatusCode.OK, page.Status);
            Assert.Contains("<a href=\"/ExchangeOrganization/ResourceStats?organizationId=contoso.com\">contoso.com</a>", page.Body);
            Assert.Contains("data-url=\"/ExgMailbox/UpdatedMailboxContentFiltering?mailboxId=102\"", page.Body);
            // The MailboxId input carries the id that the widget posts back.
            Assert.Equal("102", Site.InputValue(page.Body, "MailboxId"));
        }

        [Fact]
        public async Task ContentFilteringIsSavedAndShownWhenTheWidgetReloads()
        {
            var saved = await Site.Post("/ExgMailbox/UpdatedMailboxContentFiltering", ("MailboxId", "103"), ("ContentFilteringConfig", "Custom"),
                ("SCLDeleteEnabled", "true"), ("SCLDeleteThreshold", "8"), ("SCLRejectEnabled", "true"), ("SCLRejectThreshold", "6"),
                ("SCLQuarantineEnabled", "true"), ("SCLQuarantineThreshold", "4"));
            // Below a delete threshold of 1 the script leaves no reject option enabled, so none is posted: the saved threshold stays.
            await Site.Post("/ExgMailbox/UpdatedMailboxContentFiltering", ("MailboxId", "103"), ("ContentFilteringConfig", "Custom"),
                ("SCLDeleteEnabled", "true"), ("SCLDeleteThreshold", "1"), ("SCLRejectEnabled", "true"), ("SCLQuarantineEnabled", "false"));
            // The widget is reloaded over AJAX to read what the two posts left stored.
            var widget = await Site.Get("/ExgMailbox/UpdatedMailboxContentFiltering?mailboxId=103", ajax: true);

            Assert.Contains("id=\"contentfilteringsettings\"", saved.Body);
            Assert.Matches("value=\"Custom\" checked", widget.Body);
            // Traced through both posts: the delete threshold 1 comes from the second, the reject
            // threshold 6 survives from the first, and quarantine reads false as last posted.
            Assert.Equal("1", Selected(widget.Body, "SCLDeleteThreshold"));
            Assert.Equal("6", Selected(widget.Body, "SCLRejectThreshold"));
            Assert.Equal("false", Selected(widget.Body, "SCLQuarantineEnabled"));
        }

        [Fact]
        public async Task UnknownMailboxIsNotFoundAndItsSettingsAreRefused()
        {
            var page = await Site.Get("/ExgMailbox/MailboxDashboard?mailboxId=999");
            var saved = await Site.Post("/ExgMailbox/UpdatedMailboxContentFiltering", ("MailboxId", "999"), ("ContentFilteringConfig", "Custom"));

            Assert.Equal(HttpStatusCode.NotFound, page.Status);
            // For an unknown mailbox the save answers a script with the application/x-javascript
            // media type instead of the widget.
            Assert.Equal("application/x-javascript", saved.ContentType);
            Assert.Contains("Layout.ShowStatusMsg(false, \"The mailbox no longer exists.\"", saved.Body);
        }

        [Fact]
        public async Task ContactsGridPagesAndSorts()
        {
            // Pages 1 and 2 of five rows each, and a descending sort by DisplayName, all taken
            // from the same list.
            var first = await Site.Get(Contacts + "&pageSize=5", ajax: true);
            var second = await Site.Get(Contacts + "&page=2&pageSize=5", ajax: true);
            var descending = await Site.Get(Contacts + "&pageSize=5&sortBy=DisplayName&sortOrder=DESC", ajax: true);

            Assert.Contains("class=\"grid\"", first.Body);
            Assert.Equal(5, Keys(first.Body).Count);
            // Page 2 answers rows only, with no table wrapper, while page 1 includes the grid.
            Assert.DoesNotContain("<table", second.Body);
            Assert.Equal(5, Keys(second.Body).Count);
            // No key may repeat across the two pages; in the default order c01 leads page 1, and
            // the descending sort must not start with it.
            Assert.Empty(Keys(first.Body).Intersect(Keys(second.Body)));
            Assert.Equal("c01", Keys(first.Body)[0]);
            Assert.NotEqual("c01", Keys(descending.Body)[0]);
        }

        [Fact]
        public async Task ContactIsDisabledEnabledAndDeleted()
        {
            await Site.Post("/ExchangeMailContact/EnDisableMailContact", ("id", "c05"), ("isDisabled", "true"));
            // refreshRow with an id answers that one row's cells, which begin with <td once
            // trimmed.
            var disabled = await Site.Get(Contacts + "&refreshRow=true&id=c05", ajax: true);
            await Site.Post("/ExchangeMailContact/EnDisableMailContact", ("id", "c05"), ("isDisabled", "false"));
            var enabled = await Site.Get(Contacts + "&refreshRow=true&id=c05", ajax: true);
            var deleted = await Site.Post("/ExchangeMailContact/DeleteMailContact", ("id", "c09"));
            var list = await Site.Get(Contacts + "&pageSize=50", ajax: true);

            Assert.StartsWith("<td", disabled.Body.Trim());
            // The row's IsDisabled field reflects the last post, and a disabled contact offers an
            // Enable button.
            Assert.Contains("name=\"IsDisabled\" value=\"True\"", disabled.Body);
            Assert.Contains(">Enable</button>", disabled.Body);
            Assert.Contains("name=\"IsDisabled\" value=\"False\"", enabled.Body);
            Assert.Contains("Layout.ShowStatusMsg(true", deleted.Body);
            // Fetching up to 50 rows in one page lets the test check that c09 is gone after the
            // delete.
            Assert.DoesNotContain("c09", Keys(list.Body));
        }

        [Fact]
        public async Task TransportRuleIsAddedToTheOrganization()
        {
            var form = await Site.Get("/ExchangeTransportRule/AddTransportRule?organizationId=contoso.com");
            // The count is read before the post so the test holds whatever rules earlier runs left
            // behind.
            int before = await RuleCount();
            // Conditions and actions bind as indexed lists, Conditions[0] and Actions[0], each
            // item with a type and a value, and conditions also with an exception flag.
            var added = await Site.Post("/ExchangeTransportRule/AddTransportRule", ("OrganizationId", "contoso.com"), ("Name", "Redirect the CEO"),
                ("Conditions[0].ConditionType", "From"), ("Conditions[0].Value", "ceo@contoso.com"), ("Conditions[0].IsException", "False"),
                ("Actions[0].ActionType", "RedirectTo"), ("Actions[0].Value", "assistant@contoso.com"));

            Assert.Equal("contoso.com", Site.InputValue(form.Body, "OrganizationId"));
            Assert.Contains("Layout.ShowStatusMsg(true", added.Body);
            Assert.Equal(before + 1, await RuleCount());
        }

        [Fact]
        public async Task RuleWithoutNameIsRefused()
        {
            int before = await RuleCount();
            // An empty Name with a valid action must be refused and leave the count unchanged.
            var added = await Site.Post("/ExchangeTransportRule/AddTransportRule", ("OrganizationId", "contoso.com"), ("Name", ""),
                ("Actions[0].ActionType", "RedirectTo"), ("Actions[0].Value", "assistant@contoso.com"));

            Assert.Contains("Layout.ShowStatusMsg(false", added.Body);
            Assert.Equal(before, await RuleCount());
        }

        private static string Selected(string html, string id)
        {
            // Cuts out the select with this id up to its closing tag; Singleline lets .*? cross
            // line breaks, and the lazy match stops at the first </select>.
            var select = Regex.Match(html, "<select[^>]*id=\"" + id + "\".*?</select>", RegexOptions.Singleline).Value;
            // Returns the value of the option marked selected, or an empty string when none is,
            // since a failed match's group value is empty.
            return Regex.Match(select, "<option selected=\"selected\" value=\"([^\"]*)\"").Groups[1].Value;
        }

        private static List<string> Keys(string html)
        {
            // Row keys in document order, taken from each tr's data-key attribute.
            return Regex.Matches(html, "<tr data-key=\"([^\"]*)\"").Select(m => m.Groups[1].Value).ToList();
        }

        private static async Task<int> RuleCount()
        {
            var stats = await Site.Get("/ExchangeOrganization/ResourceStats?organizationId=contoso.com");
            // The stats page shows the count as "N /" after the Transport rules heading; if that
            // text is missing, int.Parse of the empty group throws and the test fails.
            return int.Parse(Regex.Match(stats.Body, "Transport rules</h5>.*?<small>(\\d+) /").Groups[1].Value);
        }
    }
}
