using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A DataGrid bound to a DataTable: its columns are declared by name (a table style built with
/// AddGridTableStyle, the Add...Column methods and ApplyTableStyle), and it answers for the rows
/// that its filter lets through.
/// </summary>
public sealed class CustomDataGrid : DataGrid
{
    private DataGridTableStyle tableStyle;
    private Point lastMouseDown;

    public void AddGridTableStyle(string mappingName)
    {
        tableStyle = new DataGridTableStyle();
        tableStyle.MappingName = mappingName;
    }

    /// <summary>
    /// A width of 0 keeps the column hidden while its values stay readable by name.
    /// </summary>
    public void AddTextBoxColumnStyle(string columnName, string headerText, int width)
    {
        AddColumnStyle(columnName, headerText, width, string.Empty, HorizontalAlignment.Left);
    }

    /// <summary>
    /// A right-aligned column shown with two decimals.
    /// </summary>
    public void AddAmountColumn(string columnName, string headerText, int width)
    {
        AddColumnStyle(columnName, headerText, width, "N2", HorizontalAlignment.Right);
    }

    private void AddColumnStyle(string columnName, string headerText, int width, string format, HorizontalAlignment alignment)
    {
        DataGridTextBoxColumn column = new DataGridTextBoxColumn();
        column.MappingName = columnName;
        column.HeaderText = headerText;
        column.Width = width;
        column.Format = format;
        column.Alignment = alignment;
        column.NullText = string.Empty;
        tableStyle.GridColumnStyles.Add(column);
    }

    public void ApplyTableStyle()
    {
        TableStyles.Clear();
        TableStyles.Add(tableStyle);
    }

    /// <summary>
    /// The position of the named column in the table style, or -1.
    /// </summary>
    public int GetColumnIndex(string columnName)
    {
        return tableStyle == null ? -1 : tableStyle.GridColumnStyles.IndexOf(tableStyle.GridColumnStyles[columnName]);
    }

    private DataView GetView()
    {
        DataTable table = DataSource as DataTable;
        return table == null ? null : table.DefaultView;
    }

    /// <summary>
    /// Sets the row filter and gives the filtered view; null when the filter is no valid
    /// expression or the grid holds no table.
    /// </summary>
    public DataView GetFilteredView(string filter)
    {
        DataView view = GetView();
        if (view == null)
        {
            return null;
        }
        try
        {
            view.RowFilter = filter;
            return view;
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            view.RowFilter = string.Empty;
            return null;
        }
    }

    public void SetFilter(string filter)
    {
        GetFilteredView(filter);
    }

    /// <summary>
    /// The rows that the filter lets through, in the order shown.
    /// </summary>
    public DataRow[] GetFilteredRows()
    {
        List<DataRow> rows = new List<DataRow>();
        DataView view = GetView();
        if (view != null)
        {
            foreach (DataRowView row in view)
            {
                rows.Add(row.Row);
            }
        }
        return rows.ToArray();
    }

    public int GetRowCount()
    {
        DataView view = GetView();
        return view == null ? 0 : view.Count;
    }

    public bool HasCurrentRow()
    {
        return GetRowCount() > 0 && CurrentRowIndex >= 0;
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        lastMouseDown = e.Location;
        base.OnMouseDown(e);
    }

    /// <summary>
    /// Whether the last click fell on a row (a cell or its row header), not on a caption or an
    /// empty area.
    /// </summary>
    public bool IsRowClicked()
    {
        HitTestType type = HitTest(lastMouseDown).Type;
        return type == HitTestType.Cell || type == HitTestType.RowHeader;
    }
}
