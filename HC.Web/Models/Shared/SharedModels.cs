/*
 * Plain view models handed to the shared partials: the async combobox, the path picker, the grid,
 * breadcrumbs and resource statistics. The grid models work as a set. Grid.cshtml reads Columns,
 * Pages and the sort fields to build the header and paging state. GridColumns.cshtml reads Columns
 * and Buttons once for every row in Data, finding each value by reflection on a property name.
 */
namespace HC.Web.Models.Shared
{
    using System.Collections.Generic;

    /// <summary>
    /// Rendered by AsyncCombobox.cshtml. SelValue is written both as data-selvalue and as the text
    /// of the initial selected option.
    /// </summary>
    public class AsyncComboboxModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
        public string SelValue { get; set; }
        public string CssClass { get; set; }
    }

    /// <summary>
    /// Settings of a path picker: the machine to browse and what it may pick.
    /// </summary>
    public class BrowseModel
    {
        public string SelectedValue { get; set; }
        public string Ip { get; set; }
        public string ServerType { get; set; }
        public bool SkipFiles { get; set; }
        public string ServerId { get; set; }
        public bool RemoteServer { get; set; }
        public string IsVirtualization { get; set; }
        public string AuthUser { get; set; }
        public string AuthPass { get; set; }
        public string Version { get; set; }
    }

    public class GridModel
    {
        /// <summary>
        /// A column marked IsPrimary gets no header. It is rendered as a hidden cell of inputs
        /// named by DataCols, or by ColName when DataCols is null.
        /// </summary>
        public List<GridColumns> Columns { get; set; }
        /// <summary>
        /// Rows are untyped objects. Cells read the public property whose name matches ColName, and
        /// an empty list makes the grid show NoRecordMessage.
        /// </summary>
        public List<object> Data { get; set; }
        public string PostbackUrl { get; set; }
        public string NoRecordMessage { get; set; }
        public GridPages Pages { get; set; }
        public string CurSortField { get; set; }
        public string CurSortOrder { get; set; }
        public List<ButtonModel> Buttons { get; set; }
    }

    public class GridColumns
    {
        public bool IsPrimary { get; set; }
        public string ColName { get; set; }
        public string DataCols { get; set; }
        public string DisplayName { get; set; }
    }

    public class GridPages
    {
        /// <summary>
        /// The grid shows its "more" link while CurPage * PageSize &lt; TotalRecords. For example,
        /// page 2 of size 10 with 25 records gives 20 &lt; 25, so the link appears.
        /// </summary>
        public int TotalRecords { get; set; }
        public int CurPage { get; set; }
        public int PageSize { get; set; }
    }

    public class ButtonModel
    {
        public string Name { get; set; }
        public string DisplayText { get; set; }
        /// <summary>
        /// A C# expression evaluated against the row, which is bound as Obj. A null or empty ShowIf
        /// shows the button on every row.
        /// </summary>
        public string ShowIf { get; set; }
        public string Onclick { get; set; }
        public string Image { get; set; }
        /// <summary>
        /// When true, DisplayText is evaluated as an expression over Obj instead of being written
        /// as literal text.
        /// </summary>
        public bool EvalDisplayText { get; set; }
    }

    /// <summary>
    /// One step of a breadcrumb trail.
    /// </summary>
    public class MultiBCModel
    {
        public string Text { get; set; }
        public string Url { get; set; }
    }

    public class ResourceStatsListModel
    {
        public List<ResourceStatsModel> ResourceStats { get; set; }
        public List<ResourceStatsModel> CompositeResourceStats { get; set; }
        public int TotalResourceStatsRecords { get; set; }
        public int TotalCompositeResourceStatsRecords { get; set; }
    }

    public class ResourceStatsModel
    {
        public string ResourceName { get; set; }
        public int AllocatedQuantity { get; set; }
        public int UsedQuantity { get; set; }
        public int SoldQuantity { get; set; }
        public int TotalCount { get; set; }
    }
}
