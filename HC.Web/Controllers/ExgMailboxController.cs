namespace HC.Web.Controllers
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Web.Mvc;
    using System.Xml.Linq;
    using HC.Stubs;
    using HC.Web.Models.Exchange;

    /// <summary>
    /// A mailbox's dashboard and its content-filtering widget, on the Exchange stand-in's mailboxes.
    /// </summary>
    public class ExgMailboxController : BaseController
    {
        /// <summary>The widget's settings, each kept on the mailbox as the attribute of the same name.</summary>
        private static readonly string[] FilteringFields = { "ContentFilteringConfig", "SCLDeleteEnabled", "SCLDeleteThreshold",
            "SCLRejectEnabled", "SCLRejectThreshold", "SCLQuarantineEnabled", "SCLQuarantineThreshold" };

        public ActionResult MailboxDashboard(string mailboxId)
        {
            XElement mailbox = ExchangeItems.Find("Mailbox", mailboxId);
            if (mailbox == null)
            {
                return HttpNotFound();
            }
            string name = (string)mailbox.Attribute("DisplayName"), organization = (string)mailbox.Attribute("Organization");
            return View(new ExchangeMailboxDashboardModel
            {
                Title = name,
                MailboxId = mailboxId,
                DisplayName = name,
                OrganizationName = organization,
                BredCrumItems = new List<ExgBredCrumModel>
                {
                    new ExgBredCrumModel { Name = organization, Link = Url.Action("ResourceStats", "ExchangeOrganization", new { organizationId = organization }) },
                    new ExgBredCrumModel { Name = name }
                },
                ContentFiltering = ContentFiltering(mailbox)
            });
        }

        /// <summary>The widget alone, as the dashboard reloads it; in the layout when a browser opens its URL.</summary>
        public ActionResult UpdatedMailboxContentFiltering(string mailboxId)
        {
            XElement mailbox = ExchangeItems.Find("Mailbox", mailboxId);
            return mailbox == null ? (ActionResult)HttpNotFound() : View(ContentFiltering(mailbox));
        }

        /// <summary>
        /// Saves the posted settings on the mailbox and answers the widget. A setting that is not posted
        /// (a threshold with none of its options left enabled by the script) keeps its saved value.
        /// </summary>
        [HttpPost, ActionName("UpdatedMailboxContentFiltering")]
        public ActionResult SaveContentFiltering(string mailboxId)
        {
            XElement mailbox = ExchangeItems.Find("Mailbox", mailboxId);
            if (mailbox == null)
            {
                return ResultScript(false, "MailboxNotFound", false);
            }
            ExgMailboxContentFilteringModel model = ContentFiltering(mailbox);
            if (!TryUpdateModel(model, FilteringFields))
            {
                return InvalidModelScript();
            }
            lock (ManagedMachines.Lock)
            {
                foreach (string field in FilteringFields)
                {
                    mailbox.SetAttributeValue(field, typeof(ExgMailboxContentFilteringModel).GetProperty(field).GetValue(model));
                }
                ManagedMachines.Save();
            }
            return PartialView(model);
        }

        private static ExgMailboxContentFilteringModel ContentFiltering(XElement mailbox)
        {
            var model = new ExgMailboxContentFilteringModel { MailboxId = (string)mailbox.Attribute("Id") };
            foreach (string field in FilteringFields)
            {
                var property = typeof(ExgMailboxContentFilteringModel).GetProperty(field);
                property.SetValue(model, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString((string)mailbox.Attribute(field)));
            }
            return model;
        }
    }
}
