/*
 * Adds a transport rule to an existing Exchange organization. The GET shows an empty form; the
 * POST builds a TransportRule element from the posted model. The element holds its filled-in
 * conditions and actions, is added next to the organization element under ManagedMachines.Lock,
 * and is then saved.
 */
namespace HC.Web.Controllers
{
    using System.Linq;
    using System.Web.Mvc;
    using System.Xml.Linq;
    using HC.Stubs;
    using HC.Web.Common;
    using HC.Web.Models.Exchange;

    /// <summary>An organization's new transport rule, saved on the Exchange stand-in.</summary>
    public class ExchangeTransportRuleController : BaseController
    {
        public ActionResult AddTransportRule(string organizationId)
        {
            // An unknown organization gives 404 instead of a form.
            return ExchangeItems.Find("Organization", organizationId) == null ? (ActionResult)HttpNotFound()
                : View(new ExchangeTransportRuleModel
                {
                    OrganizationId = organizationId,
                    Title = Localizer.T(null, "transport-rule", "AddTransportRule")
                });
        }

        /// <summary>
        /// Saves the rule with the conditions and actions that were filled in (the delete action when
        /// its box is checked) and answers the result script.
        /// </summary>
        [HttpPost]
        public ActionResult AddTransportRule(ExchangeTransportRuleModel model)
        {
            XElement organization = ExchangeItems.Find("Organization", model.OrganizationId);
            if (organization == null)
            {
                return ResultScript(false, "OrganizationNotFound", false);
            }
            // The organization is checked before the form is validated, so an invalid post for a
            // missing organization still answers OrganizationNotFound.
            if (!ModelState.IsValid)
            {
                return InvalidModelScript();
            }
            // Null lists count as empty, and conditions with a blank value are dropped. A
            // DeleteMessage action is kept only when its value is exactly "true", the checked box;
            // so "false" drops it, while any other action needs a non-blank value.
            var rule = new XElement("TransportRule", new XAttribute("Organization", model.OrganizationId), new XAttribute("Name", model.Name),
                (model.Conditions ?? Enumerable.Empty<ExchangeTransRuleConditionsModel>()).Where(c => !string.IsNullOrWhiteSpace(c.Value))
                    .Select(c => new XElement("Condition", new XAttribute("ConditionType", c.ConditionType), new XAttribute("Value", c.Value),
                        new XAttribute("IsException", c.IsException))),
                (model.Actions ?? Enumerable.Empty<ExchangeTransRuleActionsModel>())
                    .Where(a => a.ActionType == "DeleteMessage" ? a.Value == "true" : !string.IsNullOrWhiteSpace(a.Value))
                    .Select(a => new XElement("Action", new XAttribute("ActionType", a.ActionType), new XAttribute("Value", a.Value))));
            lock (ManagedMachines.Lock)
            {
                // The rule becomes a sibling of the organization element, and its Organization
                // attribute links the two.
                organization.Parent.Add(rule);
                ManagedMachines.Save();
            }
            return ResultScript(true, null, false);
        }
    }
}
