/*
 * Renders an organization's mail contacts as a paged grid. The refreshRow query flag and the
 * model's current page pick the partial view: one refreshed row, more rows, or the whole grid.
 * Execute builds one GridModel holding the columns, the data, paging, sort state and per-row
 * buttons. The chosen partial renders that model. Button visibility and labels are expression
 * strings evaluated against each row, named Obj.
 */
namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc.Html;
    
    
    /// <summary>
    /// View page typed to ExchangeMailContactsModel, so Model exposes the contact list, paging and
    /// sort values used below.
    /// </summary>
    public class _Page_Views_ExchangeMailContact_ListMailContacts_cshtml : System.Web.Mvc.WebViewPage<HC.Web.Models.Exchange.ExchangeMailContactsModel>
    {
        
        public _Page_Views_ExchangeMailContact_ListMailContacts_cshtml()
        {
        }
        
        /// <summary>
        /// Casts the current request's application instance to global_asax; an application of
        /// another type would make this throw InvalidCastException.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Writes the response body: it decides the partial's name first, then renders that partial
        /// with the grid model.
        /// </summary>
        public override void Execute()
        {
            // Convert.ToBoolean returns false for a null string, so a request without refreshRow
            // gets a normal listing; any value other than "true" or "false" (any case) throws
            // FormatException.
            bool refreshRow = System.Convert.ToBoolean(Request.QueryString["refreshRow"]);
            // Always replaced by one of the branches below.
            string viewName = "";
            if(refreshRow)
            {
                // Only the first contact is exposed for the single-row refresh; an empty list
                // leaves ViewBag.OneRow null.
                ViewBag.OneRow = Model.ContactsList.FirstOrDefault();
                viewName = "GridColumns";
            }
            else
            {
                // For example, CurrentPage 3 renders "GridRows" so later pages add rows, while
                // page 1 (or 0) renders the full "Grid".
                viewName = Model.CurrentPage > 1 ? "GridRows" : "Grid";
            }
            
// Line breaks written before the grid markup, whichever partial is chosen.
WriteLiteral("\r\n\r\n\r\n");

            // The primary column's DataCols (IsDisabled, OrganizationMSOLId) become hidden inputs in
            // each row, which the contact buttons' script reads; ShowIf and DisplayText read the row as Obj.
            Write(Html.Partial(viewName, new HC.Web.Models.Shared.GridModel
            {
                Columns = new List<HC.Web.Models.Shared.GridColumns>
                        {    
                            new HC.Web.Models.Shared.GridColumns { IsPrimary=true, ColName = "ExchangeMailContactId",  DataCols = "ExchangeMailContactId,IsDisabled,OrganizationMSOLId"},            
                            new HC.Web.Models.Shared.GridColumns { DisplayName = HC.Web.Common.Localizer.T(Html,"list-mailcontact","DisplayName"), ColName = "DisplayName" },
                            new HC.Web.Models.Shared.GridColumns { DisplayName = HC.Web.Common.Localizer.T(Html,"list-mailcontact","ContactName"), ColName = "ContactName" },
                            new HC.Web.Models.Shared.GridColumns { DisplayName = HC.Web.Common.Localizer.T(Html,"list-mailcontact","ExternalEmailAddress"), ColName = "ExternalEmailAddress" },
                            new HC.Web.Models.Shared.GridColumns { DisplayName = HC.Web.Common.Localizer.T(Html,"list-mailcontact","InternalEmailAddress"), ColName = "InternalEmailAddress" }
                        },
                Data = new List<object>(Model.ContactsList),
                PostbackUrl = Url.Action("ListMailContacts", "ExchangeMailContact", new { OrganizationId = Model.OrganizationId, OrganizationMSOLId = ViewBag.OrganizationMSOLId }),
                NoRecordMessage = HC.Web.Common.Localizer.T(Html, "list-mailcontact", "NoRecordFound"),
                Pages = new HC.Web.Models.Shared.GridPages
                {
                    TotalRecords = Model.TotalRecords,
                    CurPage = Model.CurrentPage,
                    PageSize = Model.PageSize,
                },
                CurSortField = Model.SortBy,
                CurSortOrder = Model.SortOrder,

                Buttons = new List<HC.Web.Models.Shared.ButtonModel>{
                            new HC.Web.Models.Shared.ButtonModel{ Name = "btnDashboard", DisplayText=HC.Web.Common.Localizer.T(Html,"list-exgmailboxes","Dashboard"),ShowIf="Obj.IsAccessDenied == false", Onclick = "MailContact.ShowDashboard(this);"},
                            new HC.Web.Models.Shared.ButtonModel{ Name = "btnEnDisable",ShowIf= "Obj.OrganizationMSOLId == null || Obj.OrganizationMSOLId ==\"\"", DisplayText =String.Format("Obj.IsDisabled  == true ?  \"{0}\"  : \"{1}\"",HC.Web.Common.Localizer.T(Html,"list-mailcontact","Enable"), HC.Web.Common.Localizer.T(Html,"list-mailcontact","Disable")),EvalDisplayText = true, Onclick = "MailContact.EnDisableMailContact(this);"},
                            new HC.Web.Models.Shared.ButtonModel{ Name = "btnDel", DisplayText=HC.Web.Common.Localizer.T(Html,"list-mailcontact","Delete"), Onclick = "MailContact.DeleteMailContact(this);", Image = "delete.png"},
                        }
            }));

// Trailing line break after the partial's output; nothing else follows in the response body.
WriteLiteral("\r\n");

        }
    }
}
