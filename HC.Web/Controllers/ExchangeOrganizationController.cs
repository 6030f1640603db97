namespace HC.Web.Controllers
{
    using System.Linq;
    using System.Web.Mvc;
    using System.Xml.Linq;
    using HC.Stubs;
    using HC.Web.Common;
    using HC.Web.Models.Shared;

    /// <summary>An Exchange organization's resources on the stand-in.</summary>
    public class ExchangeOrganizationController : BaseController
    {
        private static readonly string[] Kinds = { "Mailbox", "MailContact", "TransportRule" };

        /// <summary>
        /// Per kind of item: the organization's quota (allocated), its items (used) and the items of
        /// every organization (total count). An organization sells nothing on.
        /// </summary>
        public ActionResult ResourceStats(string organizationId)
        {
            XElement organization = ExchangeItems.Find("Organization", organizationId);
            if (organization == null)
            {
                return HttpNotFound();
            }
            var stats = Kinds.Select(kind => new ResourceStatsModel
            {
                ResourceName = Localizer.T(null, "resource-stats", kind),
                AllocatedQuantity = (int?)organization.Attribute(kind) ?? 0,
                UsedQuantity = ExchangeItems.OfOrganization(kind, organizationId).Count,
                TotalCount = ManagedMachines.AllItems(kind).Count
            }).ToList();
            ViewBag.Title = organizationId;
            return View(new ResourceStatsListModel { ResourceStats = stats, TotalResourceStatsRecords = stats.Count });
        }
    }
}
