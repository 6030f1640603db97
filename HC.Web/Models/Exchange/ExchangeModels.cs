/*
 * Page models of the Exchange pages: a mailbox's content-filtering settings and its dashboard, a
 * paged list of mail contacts, and transport rules made of condition and action rows. The models
 * that derive from BaseModel also carry the layout's title and breadcrumb list. Their data
 * annotations set the rules that model validation checks.
 */
namespace HC.Web.Models.Exchange
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using HC.Web.Common.Enums;

    /// <summary>
    /// Range checks each spam confidence level threshold whether or not its Enabled flag is set, so
    /// a threshold left at 0 fails validation.
    /// </summary>
    public class ExgMailboxContentFilteringModel : BaseModel
    {
        [Required]
        public string MailboxId { get; set; }
        public ContentFilteringConfigEnum ContentFilteringConfig { get; set; }
        public bool SCLDeleteEnabled { get; set; }
        public bool SCLRejectEnabled { get; set; }
        public bool SCLQuarantineEnabled { get; set; }
        [Range(1, 9)]
        public int SCLDeleteThreshold { get; set; }
        [Range(1, 9)]
        public int SCLRejectThreshold { get; set; }
        [Range(1, 9)]
        public int SCLQuarantineThreshold { get; set; }
    }

    public class ExchangeMailboxDashboardModel : BaseModel
    {
        public string MailboxId { get; set; }
        public string DisplayName { get; set; }
        public string OrganizationName { get; set; }
        /// <summary>
        /// These are linked breadcrumb steps; the inherited BredCrums is only a list of strings.
        /// </summary>
        public List<ExgBredCrumModel> BredCrumItems { get; set; }
        public ExgMailboxContentFilteringModel ContentFiltering { get; set; }
    }

    /// <summary>
    /// One step of an Exchange page's breadcrumb: its text and the page it links to.
    /// </summary>
    public class ExgBredCrumModel
    {
        public string Name { get; set; }
        public string Link { get; set; }
    }

    /// <summary>
    /// CurrentPage, PageSize and TotalRecords describe one page of contacts, and SortBy and
    /// SortOrder describe the order that page was asked for in.
    /// </summary>
    public class ExchangeMailContactsModel
    {
        public IEnumerable<ExchangeMailContactModel> ContactsList { get; set; }
        public int CurrentPage { get; set; }
        public string OrganizationId { get; set; }
        public int TotalRecords { get; set; }
        public int PageSize { get; set; }
        public string SortBy { get; set; }
        public string SortOrder { get; set; }
    }

    public class ExchangeMailContactModel
    {
        public string ExchangeMailContactId { get; set; }
        public string DisplayName { get; set; }
        public string ContactName { get; set; }
        public string ExternalEmailAddress { get; set; }
        public string InternalEmailAddress { get; set; }
        public bool IsDisabled { get; set; }
        public string OrganizationMSOLId { get; set; }
        public bool IsAccessDenied { get; set; }
    }

    /// <summary>
    /// Only Name is required; Conditions and Actions may be null or empty.
    /// </summary>
    public class ExchangeTransportRuleModel : BaseModel
    {
        public string OrganizationId { get; set; }
        [Required]
        public string Name { get; set; }
        public List<ExchangeTransRuleConditionsModel> Conditions { get; set; }
        public List<ExchangeTransRuleActionsModel> Actions { get; set; }
    }

    /// <summary>
    /// A condition of a transport rule; IsException marks one that exempts a message instead.
    /// </summary>
    public class ExchangeTransRuleConditionsModel
    {
        public string ConditionType { get; set; }
        public string Value { get; set; }
        public bool IsException { get; set; }
    }

    public class ExchangeTransRuleActionsModel
    {
        public string ActionType { get; set; }
        public string Value { get; set; }
    }
}
