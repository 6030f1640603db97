// STAND-IN: the Exchange organizations' items (Organization, Mailbox, MailContact, TransportRule
// elements) as the stand-in for the managed machines (ManagedMachines) holds them, found by id or
// by organization on whichever host holds them.
namespace HC.Stubs
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    public static class ExchangeItems
    {
        /// <summary>The item of this kind with this Id, or null.</summary>
        public static XElement Find(string kind, string id)
        {
            return ManagedMachines.AllItems(kind).FirstOrDefault(e => (string)e.Attribute("Id") == id);
        }

        /// <summary>The items of this kind that belong to the organization.</summary>
        public static List<XElement> OfOrganization(string kind, string organizationId)
        {
            return ManagedMachines.AllItems(kind).Where(e => (string)e.Attribute("Organization") == organizationId).ToList();
        }
    }
}
