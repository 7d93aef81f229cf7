using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

/// <summary>
/// Reads and changes the item groups in tbl_warengrp. Each method logs its errors and returns a
/// fallback value instead of throwing.
/// </summary>
public sealed class GroupRepository
{
    /// <summary>
    /// Binds a ListBox or ComboBox to the groups (value WarengrpID, text Bezeichnung); with
    /// blankFirst a blank first row lets the user choose none.
    /// </summary>
    public void BindListControl(Control control, bool blankFirst)
    {
        try
        {
            OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT WarengrpID, Bezeichnung FROM tbl_warengrp ORDER BY Bezeichnung", AppContext.GetInstance().GetConnection());
            DataTable table = new DataTable();
            adapter.Fill(table);
            if (blankFirst)
            {
                table.Rows.InsertAt(table.NewRow(), 0);
            }
            ListControl list = control as ListControl;
            if (list != null)
            {
                list.ValueMember = "WarengrpID";
                list.DisplayMember = "Bezeichnung";
                list.DataSource = table;
            }
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
        }
    }

    public bool Exists(string name)
    {
        return LookupId(name) != 0;
    }

    /// <summary>
    /// The group's number, 0 when there is no group of that name.
    /// </summary>
    public int LookupId(string name)
    {
        try
        {
            object id = AppContext.GetInstance().CreateCommand("SELECT WarengrpID FROM tbl_warengrp WHERE Bezeichnung = ?", name).ExecuteScalar();
            return id == null ? 0 : ValueParser.ToInt(id.ToString());
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            return 0;
        }
    }

    public void AddRecord(string name)
    {
        AppContext.GetInstance().Execute("INSERT INTO tbl_warengrp (Bezeichnung) VALUES (?)", name);
    }

    public void SaveRecord(int id, string name)
    {
        AppContext.GetInstance().Execute("UPDATE tbl_warengrp SET Bezeichnung = ? WHERE WarengrpID = ?", name, id);
    }

    public void DeleteById(int id)
    {
        AppContext.GetInstance().Execute("DELETE FROM tbl_warengrp WHERE WarengrpID = ?", id);
    }

    /// <summary>
    /// Whether an item still belongs to the group. On an error it answers true, so a failed check
    /// counts as "in use".
    /// </summary>
    public bool ReferenceExists(string name)
    {
        try
        {
            return AppContext.GetInstance().CreateCommand(
                "SELECT a.ArtikelID FROM tbl_artikel a INNER JOIN tbl_warengrp w ON a.WarengrpID = w.WarengrpID WHERE w.Bezeichnung = ?",
                name).ExecuteScalar() != null;
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            return true;
        }
    }
}
