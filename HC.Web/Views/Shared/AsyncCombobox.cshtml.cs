/*
 * Renders the markup for an async combobox: a select carrying its id, name, classes, data-url and
 * data-selvalue. When SelValue is set, the select holds one selected option whose value and text
 * are both SelValue, so the form posts the saved value even before any options load. Every
 * attribute goes through WriteAttr, which leaves an attribute out entirely when its value is null.
 */
namespace ASP
{
    using System;
    using System.Web.Mvc;
    using HC.Web.Models.Shared;

    /// <summary>
    /// A select whose options the combobox script loads from Url (nothing when Url is "#"),
    /// selecting SelValue; the saved value is its first option until then.
    /// </summary>
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/AsyncCombobox.cshtml")]
    public class _Page_Views_Shared_AsyncCombobox_cshtml : System.Web.Mvc.WebViewPage<AsyncComboboxModel>
    {
        public _Page_Views_Shared_AsyncCombobox_cshtml()
        {
        }
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        public override void Execute()
        {
            WriteLiteral("<select");
            WriteAttr("id", Model.Id);
            WriteAttr("name", Model.Name);
            // The async-combobox class is always present. With a null CssClass the concatenation
            // gives "async-combobox ", and Trim drops the trailing space.
            WriteAttr("class", ("async-combobox " + Model.CssClass).Trim());
            WriteAttr("data-url", Model.Url);
            WriteAttr("data-selvalue", Model.SelValue);
            WriteLiteral(">");
            // With an empty or null SelValue, the select is written with no options at all.
            if (!string.IsNullOrEmpty(Model.SelValue))
            {
                WriteLiteral("<option selected=\"selected\"");
                WriteAttr("value", Model.SelValue);
                WriteLiteral(">");
                // Write HTML-encodes the text. The value attribute is encoded by WriteAttribute.
                Write(Model.SelValue);
                WriteLiteral("</option>");
            }
            WriteLiteral("</select>");
        }

        /// <summary>
        /// Razor's WriteAttribute omits the whole attribute when the single value is null or false,
        /// and writes name="name" for true. A null Id, for example, produces no id attribute at
        /// all.
        /// </summary>
        private void WriteAttr(string name, object value)
        {
            WriteAttribute(name, Tuple.Create(" " + name + "=\"", 0), Tuple.Create("\"", 0),
                Tuple.Create(Tuple.Create("", 0), Tuple.Create<object, int>(value, 0), false));
        }
    }
}
