/*
 * Renders the cells of a single grid row taken from ViewBag.OneRow. Cell values are read by
 * reflection, and a property the row lacks yields null, which renders as an empty cell. Button
 * visibility and evaluated labels run through a DynamicExpresso interpreter with the row bound as
 * Obj. The interpreter is created once and used for every button of the row.
 */
namespace ASP
{
    using System;
    using System.Web.Mvc;
    using DynamicExpresso;
    using HC.Web.Models.Shared;

    /// <summary>
    /// The cells of one row (ViewBag.OneRow): the primary column's DataCols as hidden fields the
    /// buttons' script reads, a cell per column, and the buttons whose ShowIf holds for the row.
    /// ShowIf, and DisplayText where EvalDisplayText is set, are C# expressions over the row as Obj.
    /// </summary>
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/GridColumns.cshtml")]
    public class _Page_Views_Shared_GridColumns_cshtml : System.Web.Mvc.WebViewPage<GridModel>
    {
        public _Page_Views_Shared_GridColumns_cshtml()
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
            // With no row in ViewBag, the page writes nothing at all.
            object row = ViewBag.OneRow;
            if (row == null)
            {
                return;
            }
            // The variable is declared with the row's runtime type, so expressions can use its
            // properties directly, as in Obj.Status == "Active".
            var interpreter = new Interpreter().SetVariable("Obj", row, row.GetType());
            foreach (GridColumns column in Model.Columns)
            {
                if (!column.IsPrimary)
                {
                    WriteLiteral("<td>");
                    // Write encodes the value, and a null value writes an empty cell.
                    Write(Value(row, column.ColName));
                    WriteLiteral("</td>");
                    continue;
                }
                WriteLiteral("<td class=\"hidden\">");
                // DataCols is a comma list. "Id, Name" yields two hidden inputs named "Id" and
                // "Name", since each name is trimmed before it is used as the input name and the
                // property name.
                foreach (string name in (column.DataCols ?? column.ColName).Split(','))
                {
                    WriteLiteral("<input type=\"hidden\"");
                    // Convert.ToString below turns a null property value into an empty string, so
                    // every hidden input gets a value attribute.
                    WriteAttribute("name", Tuple.Create(" name=\"", 0), Tuple.Create("\"", 0),
                        Tuple.Create(Tuple.Create("", 0), Tuple.Create<object, int>(name.Trim(), 0), false));
                    // As text: Razor writes a bool attribute as value="value" or leaves it out.
                    WriteAttribute("value", Tuple.Create(" value=\"", 0), Tuple.Create("\"", 0),
                        Tuple.Create(Tuple.Create("", 0), Tuple.Create<object, int>(Convert.ToString(Value(row, name.Trim())), 0), false));
                    WriteLiteral(" />");
                }
                WriteLiteral("</td>");
            }
            WriteLiteral("<td class=\"text-right\">");
            foreach (ButtonModel button in Model.Buttons)
            {
                // A button with a non-empty ShowIf appears only when its expression evaluates to
                // true for this row. An expression the interpreter cannot parse or resolve throws,
                // which stops the render.
                if (!string.IsNullOrEmpty(button.ShowIf) && !interpreter.Eval<bool>(button.ShowIf))
                {
                    continue;
                }
                WriteLiteral("<button type=\"button\" class=\"btn btn-white btn-xs\"");
                WriteAttribute("name", Tuple.Create(" name=\"", 0), Tuple.Create("\"", 0),
                    Tuple.Create(Tuple.Create("", 0), Tuple.Create<object, int>(button.Name, 0), false));
                // Onclick is written as given, attribute-encoded, for every row. Per-row data is
                // read by the script from the hidden inputs.
                WriteAttribute("onclick", Tuple.Create(" onclick=\"", 0), Tuple.Create("\"", 0),
                    Tuple.Create(Tuple.Create("", 0), Tuple.Create<object, int>(button.Onclick, 0), false));
                WriteLiteral(">");
                if (!string.IsNullOrEmpty(button.Image))
                {
                    WriteLiteral("<img alt=\"\"");
                    // Image is a file name under ~/Content/images/. Url.Content resolves it
                    // against the application root.
                    WriteAttribute("src", Tuple.Create(" src=\"", 0), Tuple.Create("\"", 0),
                        Tuple.Create(Tuple.Create("", 0), Tuple.Create<object, int>(Url.Content("~/Content/images/" + button.Image), 0), false));
                    WriteLiteral(" /> ");
                }
                // With EvalDisplayText set, the label is computed per row. For example,
                // Obj.IsActive ? "Disable" : "Enable".
                Write(button.EvalDisplayText ? interpreter.Eval<string>(button.DisplayText) : button.DisplayText);
                WriteLiteral("</button> ");
            }
            WriteLiteral("</td>");
        }

        /// <summary>
        /// Looks up a public property by exact, case-sensitive name on the row's runtime type. It
        /// returns null when no such property exists, so a misspelt column renders an empty cell
        /// instead of failing.
        /// </summary>
        private static object Value(object row, string name)
        {
            var property = row.GetType().GetProperty(name);
            return property == null ? null : property.GetValue(row);
        }
    }
}
