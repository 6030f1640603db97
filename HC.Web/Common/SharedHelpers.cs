namespace ASP
{
    using System.Web;
    using System.Web.Mvc;

    /// <summary>
    /// The markup of a form row, shared by every settings view: a "form-group" with the label, the
    /// control inside its own div, the validation message and a "help-block".
    /// </summary>
    public static class SharedHelpers
    {
        /// <param name="isShort">The control takes a narrow column (ports, passwords, sizes).</param>
        /// <param name="text">Text shown beside the control, such as an example value.</param>
        /// <param name="labelClass">Extra classes of the label.</param>
        /// <param name="helpClass">Extra classes of the help block.</param>
        /// <param name="isHidden">The row starts hidden.</param>
        /// <param name="helpContainerClass">Extra classes of the help block, shown and hidden by script.</param>
        public static MvcHtmlString RenderFormRow(string label, IHtmlString control, IHtmlString validation = null,
            bool isShort = false, string text = "", string labelClass = "", string helpClass = "", string helpText = "",
            bool isHidden = false, string helpContainerClass = "", string divClass = "", string hideClassName = "",
            bool isTwoPart = false, bool isLast = false, string placeHolder = null)
        {
            string controlHtml = control == null ? "" : control.ToHtmlString();
            if (!string.IsNullOrEmpty(placeHolder) && controlHtml.StartsWith("<input"))
            {
                controlHtml = "<input placeholder=\"" + HttpUtility.HtmlAttributeEncode(placeHolder) + "\"" + controlHtml.Substring(6);
            }
            if (!string.IsNullOrEmpty(text))
            {
                controlHtml += " <span class=\"help-inline\">" + HttpUtility.HtmlEncode(text) + "</span>";
            }
            string rowClass = Classes("form-group", divClass, hideClassName, isHidden ? "hidden" : null,
                isTwoPart ? "two-part" : null, isLast ? "last" : null);
            return Row(rowClass, label, labelClass, isShort ? "col-sm-4" : "col-sm-8", "<div>" + controlHtml + "</div>",
                validation, Classes("help-block", helpClass, helpContainerClass), helpText);
        }

        /// <param name="caption">Text beside the box.</param>
        /// <param name="helpText">Text under the box.</param>
        public static MvcHtmlString RenderFormRowCheckBox(string label, IHtmlString checkBox, IHtmlString validation = null,
            bool isShort = false, string caption = "", string helpText = "")
        {
            string box = "<div class=\"checkbox\"><label>" + (checkBox == null ? "" : checkBox.ToHtmlString()) + " "
                + HttpUtility.HtmlEncode(caption) + "</label></div>";
            return Row("form-group", label, "", isShort ? "col-sm-4" : "col-sm-8", box, validation, "help-block", helpText);
        }

        /// <summary>
        /// One resource of an organization: allocated, used and sold against the total count.
        /// </summary>
        public static MvcHtmlString RenderResourceStats(string resourceName, int allocatedQuantity, int usedQuantity,
            int soldQuantity, int totalCount, int totalRecords)
        {
            int percent = allocatedQuantity > 0 ? usedQuantity * 100 / allocatedQuantity : 0;
            return MvcHtmlString.Create(string.Format(
                "<div class=\"resource-stats\" data-total-records=\"{5}\"><h5>{0}</h5>"
                + "<div class=\"progress\"><div class=\"progress-bar\" style=\"width: {6}%\"></div></div>"
                + "<small>{2} / {1} used, {3} sold, {4} in all</small></div>",
                HttpUtility.HtmlEncode(resourceName), allocatedQuantity, usedQuantity, soldQuantity, totalCount, totalRecords, percent));
        }

        private static MvcHtmlString Row(string rowClass, string label, string labelClass, string controlColumn,
            string controlHtml, IHtmlString validation, string helpClass, string helpText)
        {
            return MvcHtmlString.Create("<div class=\"" + rowClass + "\">"
                + "<label class=\"" + Classes("col-sm-4 control-label", labelClass) + "\">" + HttpUtility.HtmlEncode(label) + "</label>"
                + "<div class=\"" + controlColumn + "\">" + controlHtml
                + (validation == null ? "" : validation.ToHtmlString())
                + "<span class=\"" + helpClass + "\">" + HttpUtility.HtmlEncode(helpText) + "</span>"
                + "</div></div>");
        }

        private static string Classes(params string[] classes)
        {
            return string.Join(" ", System.Array.FindAll(classes, c => !string.IsNullOrWhiteSpace(c)));
        }
    }
}
