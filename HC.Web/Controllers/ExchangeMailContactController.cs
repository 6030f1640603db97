namespace HC.Web.Controllers
{
    using System;
    using System.Linq;
    using System.Web.Mvc;
    using System.Xml.Linq;
    using HC.Stubs;
    using HC.Web.Common;
    using HC.Web.Models.Exchange;

    /// <summary>
    /// An organization's mail contacts on the Exchange stand-in: the grid (a page, sorted, or one row)
    /// and what its buttons do (MailContact in mailcontact.js).
    /// </summary>
    public class ExchangeMailContactController : BaseController
    {
        /// <summary>
        /// The grid: the whole of it for page 1, the rows alone for a later page, one row's cells
        /// (the contact id) when refreshRow is true.
        /// </summary>
        public ActionResult ListMailContacts(string organizationId, int page = 1, int pageSize = 10, string sortBy = "DisplayName",
            string sortOrder = "ASC", bool refreshRow = false, string id = null)
        {
            // An unknown organization gives 404 before any contact is read.
            XElement organization = ExchangeItems.Find("Organization", organizationId);
            if (organization == null)
            {
                return HttpNotFound();
            }
            // With refreshRow false every contact is kept; with it true only those whose id equals
            // id remain, normally zero or one. TotalRecords later counts this filtered list, so a
            // refreshed row reports 1.
            var contacts = ExchangeItems.OfOrganization("MailContact", organizationId).Select(Contact)
                .Where(c => !refreshRow || c.ExchangeMailContactId == id).ToList();
            // sortBy must match a public property name exactly, case included; null or an unknown
            // name falls back to DisplayName. For example "contactname" sorts by DisplayName, and
            // the model's SortBy reports the property that was really used.
            var sortProperty = typeof(ExchangeMailContactModel).GetProperty(sortBy ?? "") ?? typeof(ExchangeMailContactModel).GetProperty("DisplayName");
            // Any value other than DESC, in any case, sorts ascending.
            bool descending = string.Equals(sortOrder, "DESC", StringComparison.OrdinalIgnoreCase);
            // Page 0 or less becomes 1, and a pageSize below 1 becomes 10. Page 3 of size 10 skips
            // 20 rows and takes 10; a page past the end gives an empty list while TotalRecords
            // keeps the full count.
            page = Math.Max(page, 1);
            pageSize = pageSize < 1 ? 10 : pageSize;
            ViewBag.Title = Localizer.T(null, "resource-stats", "MailContact");
            // A missing attribute casts to null.
            ViewBag.OrganizationMSOLId = (string)organization.Attribute("MSOLId");
            return View(new ExchangeMailContactsModel
            {
                OrganizationId = organizationId,
                ContactsList = (descending ? contacts.OrderByDescending(c => sortProperty.GetValue(c)) : contacts.OrderBy(c => sortProperty.GetValue(c)))
                    .Skip((page - 1) * pageSize).Take(pageSize).ToList(),
                CurrentPage = page,
                PageSize = pageSize,
                TotalRecords = contacts.Count,
                SortBy = sortProperty.Name,
                SortOrder = descending ? "DESC" : "ASC"
            });
        }

        public ActionResult MailContactDashboard(string id)
        {
            XElement contact = ExchangeItems.Find("MailContact", id);
            return contact == null ? (ActionResult)HttpNotFound() : View(Contact(contact));
        }

        [HttpPost]
        public ActionResult EnDisableMailContact(string id, bool isDisabled)
        {
            XElement contact = ExchangeItems.Find("MailContact", id);
            if (contact == null)
            {
                return ResultScript(false, "MailContactNotFound", false);
            }
            // The edit and the save happen under one lock.
            lock (ManagedMachines.Lock)
            {
                // A bool is written as "true" or "false", which Contact reads back through bool?.
                contact.SetAttributeValue("IsDisabled", isDisabled);
                ManagedMachines.Save();
            }
            return ResultScript(true, null, false);
        }

        [HttpPost]
        public ActionResult DeleteMailContact(string id)
        {
            XElement contact = ExchangeItems.Find("MailContact", id);
            if (contact == null)
            {
                return ResultScript(false, "MailContactNotFound", false);
            }
            lock (ManagedMachines.Lock)
            {
                // The element is detached from the store before it is saved, so the contact is
                // gone after the save.
                contact.Remove();
                ManagedMachines.Save();
            }
            return ResultScript(true, null, false);
        }

        /// <summary>
        /// Missing text attributes become null, and a missing IsDisabled or IsAccessDenied becomes
        /// false. Text that is not a boolean makes the bool? cast throw.
        /// </summary>
        private static ExchangeMailContactModel Contact(XElement contact)
        {
            return new ExchangeMailContactModel
            {
                ExchangeMailContactId = (string)contact.Attribute("Id"),
                DisplayName = (string)contact.Attribute("DisplayName"),
                ContactName = (string)contact.Attribute("ContactName"),
                ExternalEmailAddress = (string)contact.Attribute("ExternalEmailAddress"),
                InternalEmailAddress = (string)contact.Attribute("InternalEmailAddress"),
                IsDisabled = (bool?)contact.Attribute("IsDisabled") ?? false,
                OrganizationMSOLId = (string)contact.Attribute("OrganizationMSOLId"),
                IsAccessDenied = (bool?)contact.Attribute("IsAccessDenied") ?? false
            };
        }
    }
}
