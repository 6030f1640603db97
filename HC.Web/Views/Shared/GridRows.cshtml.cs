/*
 * Writes one table row per item in the model's data, and fills each row's cells by rendering the
 * GridColumns partial with the current item placed in ViewBag.OneRow.
 */
namespace ASP
{
    using System;
    using System.Linq;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using HC.Web.Models.Shared;

    /// <summary>
    /// The rows of one page: a row per item, keyed by the primary column, its cells from GridColumns.
    /// </summary>
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/GridRows.cshtml")]
    public class _Page_Views_Shared_GridRows_cshtml : System.Web.Mvc.WebViewPage<GridModel>
    {
        public _Page_Views_Shared_GridRows_cshtml()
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
            // Only the first primary column counts; with none, rows are written without a
            // data-key.
            GridColumns primary = Model.Columns.FirstOrDefault(c => c.IsPrimary);
            foreach (object row in Model.Data)
            {
                WriteLiteral("<tr");
                if (primary != null)
                {
                    // Reads the key by reflection, so every row's type needs a public property
                    // named by the primary column's ColName.
                    WriteAttribute("data-key", Tuple.Create(" data-key=\"", 0), Tuple.Create("\"", 0),
                        Tuple.Create(Tuple.Create("", 0), Tuple.Create<object, int>(row.GetType().GetProperty(primary.ColName).GetValue(row), 0), false));
                }
                WriteLiteral(">");
                // The partial shares this view's ViewBag, so this must be set before the call to
                // hand it the current item.
                ViewBag.OneRow = row;
                Html.RenderPartial("GridColumns", Model);
                WriteLiteral("</tr>\r\n");
            }
        }
    }
}
