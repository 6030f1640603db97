namespace HC.Web.Common.Helpers
{
    using System;
    using System.Linq.Expressions;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;

    public static class InputMaskHelper
    {
        /// <summary>
        /// A number box (type="number", min 0).
        /// </summary>
        public static MvcHtmlString NumberTextBoxFor<TModel, TProperty>(HtmlHelper<TModel> html, Expression<Func<TModel, TProperty>> expression, string @class = null, object placeholder = null)
        {
            return html.TextBoxFor(expression, new { @class = ("form-control " + @class).Trim(), type = "number", min = "0", placeholder });
        }

        /// <summary>
        /// A value shown as read-only text where a form row expects a control.
        /// </summary>
        public static MvcHtmlString DisplayLabel(HtmlHelper html, string value)
        {
            var label = new TagBuilder("p");
            label.AddCssClass("form-control-static");
            label.SetInnerText(value);
            return MvcHtmlString.Create(label.ToString());
        }
    }
}
