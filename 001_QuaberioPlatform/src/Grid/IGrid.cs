/*
 * Describes a grid and its columns: paging, width, key and sort fields, an optional checkbox
 * column, and per-column display, filter and style settings. IGrid.Columns has no setter, so
 * columns are added to the list it returns.
 */
using System;
using System.Collections.Generic;

namespace Quaberio.Platform.Grid
{
    public interface IGrid
    {
        //Comunes
        string Id { get; set; }
        bool ContainGroupBox { get; set; }
        bool ShowCheckboxColumn { get; set; }
        int Width { get; set; }
        int RowsPerPage { get; set; }
        IList<IGridColumn> Columns { get; }
        string KeyFieldName { get; set; }
        string SortingFieldNames { get; set; }
        bool HasEnabledRows { get; set; }
    }
    
    /// <summary>
    /// One grid column. Type picks a GridColumnType and IsKey marks it as a key column.
    /// </summary>
    public interface IGridColumn
    {
        string FieldName { get; set; }
        string DisplayName { get; set; }
        bool Visible { get; set; }
        GridColumnType Type { get; set; }
        bool ContainFilter { get; set; }
        bool IsKey { get; set; }
        int Width { get; set; }
        string DisplayFormatString { get; set; }
        string ToolTip { get; set; }
        // for dropdown columns
        IDictionary<string, Object> Items { get; set; }
        // for mutualism dependant columns
        IDictionary<string, string> MutualismValues { get; set; }
        string ColumnStyle { get; set; }
    }
}
