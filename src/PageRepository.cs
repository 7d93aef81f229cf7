using System;
using System.Collections;
using System.Data.OleDb;

/// <summary>
/// Reads and changes the pages (the texts that the profile's notes choose from) in tbl_seiten.
/// Like DatabaseQueries, the edits log their errors and GetNames passes them on.
/// </summary>
public sealed class PageRepository
{
    public Kasse.KDataTable LoadTable()
    {
        try
        {
            Kasse.KDataTable table = new Kasse.KDataTable();
            new OleDbDataAdapter("SELECT SeiteID, Bezeichnung FROM tbl_seiten ORDER BY Bezeichnung", AppContext.GetInstance().GetConnection()).Fill(table);
            return table;
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            return null;
        }
    }

    /// <summary>
    /// The names of all pages, in name order. Errors reach the caller.
    /// </summary>
    public ArrayList GetNames()
    {
        ArrayList names = new ArrayList();
        foreach (System.Data.DataRow row in LoadTable().Rows)
        {
            names.Add(row["Bezeichnung"].ToString());
        }
        return names;
    }

    public void Insert(string name)
    {
        AppContext.GetInstance().Execute("INSERT INTO tbl_seiten (Bezeichnung) VALUES (?)", name);
    }

    public void Update(int id, string name)
    {
        AppContext.GetInstance().Execute("UPDATE tbl_seiten SET Bezeichnung = ? WHERE SeiteID = ?", name, id);
    }

    /// <summary>
    /// Takes the id as the grid shows it.
    /// </summary>
    public void Delete(string id)
    {
        AppContext.GetInstance().Execute("DELETE FROM tbl_seiten WHERE SeiteID = ?", ValueParser.ToInt(id));
    }
}
