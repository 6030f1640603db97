/*
 * Renders the add-transport-rule form, which posts by Ajax to
 * ExchangeTransportRule/AddTransportRule. Each row is named by a fixed list index: conditions 0–2,
 * the exception at condition index 3, and actions 0–2. Every row also carries hidden type fields,
 * so the model binder rebuilds Conditions and Actions as lists whose entries say what they are.
 * Saved values come from the model's lists through the predicate fields, which Execute sets on
 * first use. Because of that, Execute must assign the predicates before any of them are passed to
 * FirstOrDefault or Any.
 */
namespace ASP
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using HC.Web.Common;
    using HC.Web.Models.Exchange;

    /// <summary>
    /// The body of the new-rule form: the rule's name, its conditions (sender, recipient, subject),
    /// its actions (redirect, prefix the subject, delete) and its exception (sender). The static
    /// predicates pick each row's saved value out of the model's lists.
    /// </summary>
    public partial class _Page_Views_ExchangeTransportRule_AddTransportRule_cshtml
    {
        public override void Execute()
        {
            // Each `??` builds its lambda only while the field is still null, so later renders
            // reuse the same delegate.
            isFromCondition = isFromCondition ?? (c => !c.IsException && c.ConditionType == "From");
            isSentToCondition = isSentToCondition ?? (c => !c.IsException && c.ConditionType == "SentTo");
            isSubjectCondition = isSubjectCondition ?? (c => !c.IsException && c.ConditionType == "SubjectContains");
            isRedirectAction = isRedirectAction ?? (a => a.ActionType == "RedirectTo");
            isPrependSubjectAction = isPrependSubjectAction ?? (a => a.ActionType == "PrependSubject");
            isDeleteAction = isDeleteAction ?? (a => a.ActionType == "DeleteMessage");
            isFromException = isFromException ?? (c => c.IsException && c.ConditionType == "From");

            // Null lists become empty ones, so FirstOrDefault returns null and Any returns false.
            // Every row then renders blank instead of throwing.
            var conditions = Model.Conditions ?? new List<ExchangeTransRuleConditionsModel>();
            var actions = Model.Actions ?? new List<ExchangeTransRuleActionsModel>();
            // OnBegin and OnComplete switch the page's loading indicator on and off around the
            // Ajax post.
            var ajaxOpts = new AjaxOptions { HttpMethod = "Post", OnBegin = "Layout.Loading(true);", OnComplete = "Layout.Loading(false);" };

            // The using block matters: disposing the form object writes the closing form tag.
            using (Ajax.BeginForm("AddTransportRule", "ExchangeTransportRule", null, ajaxOpts, new { @class = "form-horizontal", id = "AddTransportRule", name = "AddTransportRule" }))
            {
                // The organization id goes back as a hidden field so the post knows which
                // organization the rule belongs to.
                Write(Html.HiddenFor(m => m.OrganizationId));
                Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "transport-rule", "Name"),
                    Html.TextBoxFor(m => m.Name, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(m => m.Name)));

                WriteLiteral("<h3 class=\"section-heading\">");
                Write(Localizer.T(Html, "transport-rule", "Conditions"));
                WriteLiteral("</h3>\r\n");
                // The exception later takes index 3 in the same Conditions list. All four rows
                // therefore bind into one list, told apart by their ConditionType and IsException
                // hidden fields.
                WriteCondition(0, "From", conditions.FirstOrDefault(isFromCondition), false);
                WriteCondition(1, "SentTo", conditions.FirstOrDefault(isSentToCondition), false);
                WriteCondition(2, "SubjectContains", conditions.FirstOrDefault(isSubjectCondition), false);

                WriteLiteral("<h3 class=\"section-heading\">");
                Write(Localizer.T(Html, "transport-rule", "Actions"));
                WriteLiteral("</h3>\r\n");
                WriteAction(0, "RedirectTo", actions.FirstOrDefault(isRedirectAction));
                WriteAction(1, "PrependSubject", actions.FirstOrDefault(isPrependSubjectAction));
                // The box is ticked when any DeleteMessage action exists, whatever its Value.
                // Html.CheckBox also writes a hidden "false" input under the same name, so a
                // ticked box posts "true,false" and an unticked one posts "false".
                Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "transport-rule", "DeleteMessage"),
                    Html.CheckBox("Actions[2].Value", actions.Any(isDeleteAction))));
                // The delete row has no text box, so this hidden ActionType is what marks entry 2
                // as a delete action.
                Write(Html.Hidden("Actions[2].ActionType", "DeleteMessage"));

                WriteLiteral("<h3 class=\"section-heading\">");
                Write(Localizer.T(Html, "transport-rule", "Exceptions"));
                WriteLiteral("</h3>\r\n");
                WriteCondition(3, "From", conditions.FirstOrDefault(isFromException), true);

                WriteLiteral("<div class=\"hr-line-dashed\"></div>\r\n<div class=\"form-group\"><div class=\"col-sm-12\">"
                    + "<button type=\"submit\" class=\"btn btn-primary pull-right\"><i class=\"fa fa-floppy-o\"></i>&nbsp;&nbsp;");
                Write(Localizer.T(Html, "add-message", "Save"));
                WriteLiteral("</button></div></div>\r\n");
            }
            // Unobtrusive validation only reads data-val attributes when it parses. This call
            // attaches client-side checks to this form by its id, which markup added after page
            // load would not otherwise get.
            WriteLiteral("<script>\r\n$.validator.unobtrusive.parse('form#AddTransportRule');\r\n</script>\r\n");
        }

        /// <summary>
        /// Builds names of the form Conditions[i].Field. For example, index 2 with type
        /// SubjectContains yields Conditions[2].Value, Conditions[2].ConditionType=SubjectContains
        /// and Conditions[2].IsException=False. Exceptions take the "ExceptFrom" label instead of
        /// the type, and a null saved entry leaves the text box empty.
        /// </summary>
        private void WriteCondition(int index, string type, ExchangeTransRuleConditionsModel saved, bool isException)
        {
            string prefix = "Conditions[" + index + "].";
            Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "transport-rule", isException ? "ExceptFrom" : type),
                Html.TextBox(prefix + "Value", saved == null ? "" : saved.Value, new { @class = "form-control" })));
            Write(Html.Hidden(prefix + "ConditionType", type));
            // The bool is written as "True" or "False", which the model binder parses back into
            // IsException.
            Write(Html.Hidden(prefix + "IsException", isException));
        }

        /// <summary>
        /// The same naming scheme under Actions[i], without an exception flag. The action type
        /// doubles as the label's resource key.
        /// </summary>
        private void WriteAction(int index, string type, ExchangeTransRuleActionsModel saved)
        {
            string prefix = "Actions[" + index + "].";
            Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "transport-rule", type),
                Html.TextBox(prefix + "Value", saved == null ? "" : saved.Value, new { @class = "form-control" })));
            Write(Html.Hidden(prefix + "ActionType", type));
        }
    }
}
