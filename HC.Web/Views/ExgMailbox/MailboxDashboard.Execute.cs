/*
 * Renders the mailbox dashboard. Model.BredCrumItems is projected into MultiBCModel entries and
 * written as an ordered list, linking only the entries that have a URL. The anti-spam widget's
 * body is the UpdatedMailboxContentFiltering partial, rendered inline from Model.ContentFiltering.
 * Its data-url points at the action of the same name for this mailbox, so a reload fetches that
 * same markup afresh.
 */
namespace ASP
{
    using System.Linq;
    using System.Web.Mvc.Html;
    using HC.Web.Common;
    using HC.Web.Models.Shared;

    /// <summary>
    /// The body of the mailbox dashboard: its title, its breadcrumb trail and the
    /// content-filtering widget, which reloads itself after a save (Layout.RefreshWidget).
    /// </summary>
    public partial class _Page_Views_ExgMailbox_MailboxDashboard_cshtml
    {
        public override void Execute()
        {
            // The selector is built on the first render only and reused while the field is set.
            if (breadCrumbSelector == null)
            {
                breadCrumbSelector = item => new MultiBCModel { Text = item.Name, Url = item.Link };
            }
            ViewBag.Title = Model.Title;

            WriteLiteral("<ol class=\"breadcrumb\">\r\n");
            // Each item's Name and Link become the crumb's Text and Url.
            foreach (MultiBCModel crumb in Model.BredCrumItems.Select(breadCrumbSelector))
            {
                WriteLiteral("    <li>");
                // An item with a null or empty link is written as plain text, without an anchor.
                if (string.IsNullOrEmpty(crumb.Url))
                {
                    Write(crumb.Text);
                }
                else
                {
                    WriteLiteral("<a");
                    WriteAttribute("href", System.Tuple.Create(" href=\"", 0), System.Tuple.Create("\"", 0),
                        System.Tuple.Create(System.Tuple.Create("", 0), System.Tuple.Create<object, int>(crumb.Url, 0), false));
                    WriteLiteral(">");
                    // Write HTML-encodes the text, so a name containing "<" shows as text and is
                    // not parsed as markup.
                    Write(crumb.Text);
                    WriteLiteral("</a>");
                }
                WriteLiteral("</li>\r\n");
            }
            WriteLiteral("</ol>\r\n<div class=\"ibox widget\"");
            // Url.Action adds mailboxId as a route or query value, so the reload URL is tied to
            // this mailbox.
            WriteAttribute("data-url", System.Tuple.Create(" data-url=\"", 0), System.Tuple.Create("\"", 0),
                System.Tuple.Create(System.Tuple.Create("", 0), System.Tuple.Create<object, int>(
                    Url.Action("UpdatedMailboxContentFiltering", "ExgMailbox", new { mailboxId = Model.MailboxId }), 0), false));
            WriteLiteral(">\r\n<div class=\"ibox-title\"><h5>");
            Write(Localizer.T(Html, "mailbox-dashboard", "AntispamSettings"));
            WriteLiteral("</h5></div>\r\n<div class=\"ibox-content\">\r\n");
            Write(Html.Partial("UpdatedMailboxContentFiltering", Model.ContentFiltering));
            WriteLiteral("\r\n</div>\r\n</div>\r\n");
        }
    }
}
