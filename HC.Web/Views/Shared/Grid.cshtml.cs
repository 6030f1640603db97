/*
 * Renders a grid. The outer div's data-* attributes record the postback URL, sort field and order,
 * current page, page size and total. The header has one sort link per non-primary column, marked
 * with an icon on the current sort column. GridRows fills the body from the same model. After the
 * table comes the empty message when Data has no rows, and a "more" link when records remain
 * beyond the current page.
 */
namespace ASP
{
    using System;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using HC.Web.Models.Shared;

    /// <summary>
    /// The whole grid: a sortable header, the first page of rows (GridRows), the message when there
    /// is no row, and a link to the next page. Its data-* attributes tell the grid script where
    /// and how to ask for more.
    /// </summary>
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/Grid.cshtml")]
    public class _Page_Views_Shared_Grid_cshtml : System.Web.Mvc.WebViewPage<GridModel>
    {
        public _Page_Views_Shared_Grid_cshtml()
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
            WriteLiteral("<div class=\"grid\"");
            // A null value leaves the data attribute out entirely. For example, a grid with no
            // CurSortField has no data-sort on its div.
            WriteData("url", Model.PostbackUrl);
            WriteData("sort", Model.CurSortField);
            WriteData("order", Model.CurSortOrder);
            WriteData("page", Model.Pages.CurPage);
            WriteData("pagesize", Model.Pages.PageSize);
            WriteData("total", Model.Pages.TotalRecords);
            WriteLiteral(">\r\n<table class=\"table table-striped table-hover\">\r\n<thead><tr>");
            foreach (GridColumns column in Model.Columns)
            {
                // The primary column has no header. GridColumns renders its cell hidden.
                if (column.IsPrimary)
                {
                    continue;
                }
                WriteLiteral("<th><a href=\"#\" class=\"grid-sort\"");
                WriteData("sort", column.ColName);
                WriteLiteral(">");
                Write(column.DisplayName);
                // The comparison ignores case, so a column "name" matches a sort field "Name". The
                // descending icon appears only for "DESC" in any case; every other order, null
                // included, shows the ascending icon.
                if (string.Equals(column.ColName, Model.CurSortField, StringComparison.OrdinalIgnoreCase))
                {
                    WriteLiteral(string.Equals(Model.CurSortOrder, "DESC", StringComparison.OrdinalIgnoreCase)
                        ? " <i class=\"fa fa-sort-desc\"></i>" : " <i class=\"fa fa-sort-asc\"></i>");
                }
                WriteLiteral("</a></th>");
            }
            // The trailing empty header sits above the buttons cell that GridColumns adds to each
            // row.
            WriteLiteral("<th></th></tr></thead>\r\n<tbody class=\"grid-rows\">\r\n");
            // RenderPartial writes straight into this page's output with the same model, which is
            // why it is not wrapped in Write.
            Html.RenderPartial("GridRows", Model);
            WriteLiteral("</tbody>\r\n</table>\r\n");
            // With no rows, the table and header are still written, and the message follows them.
            if (Model.Data.Count == 0)
            {
                WriteLiteral("<p class=\"grid-empty\">");
                Write(Model.NoRecordMessage);
                WriteLiteral("</p>\r\n");
            }
            // CurPage counts from 1. Page 2 of size 10 with 25 records gives 20 < 25, so the link
            // shows; with 20 records, 20 < 20 is false and it is hidden.
            if (Model.Pages.CurPage * Model.Pages.PageSize < Model.Pages.TotalRecords)
            {
                WriteLiteral("<a href=\"#\" class=\"grid-more btn btn-white btn-block\"><i class=\"fa fa-angle-double-down\"></i></a>\r\n");
            }
            WriteLiteral("</div>\r\n");
        }

        /// <summary>
        /// Prefixes the name with "data-" and inherits WriteAttribute's rule of skipping null or
        /// false values.
        /// </summary>
        private void WriteData(string name, object value)
        {
            WriteAttribute("data-" + name, Tuple.Create(" data-" + name + "=\"", 0), Tuple.Create("\"", 0),
                Tuple.Create(Tuple.Create("", 0), Tuple.Create<object, int>(value, 0), false));
        }
    }
}
