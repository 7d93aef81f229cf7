/*
 * Wraps single OLE DB commands whose SQL text comes from StringResolver, joined with the caller's
 * values and run on the shared AppContext connection. String arguments go through EscapeSql, while
 * ids are joined as plain numbers. Each method catches its own errors, logs them and returns a
 * fallback: 0, an empty string, false, or true in ReferenceExists. A failure can therefore look
 * like an ordinary result.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

internal sealed class DataAccess
{
    public DataAccess()
    {
    }

    /// <summary>
    /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example,
    /// it's becomes it''s. A null value stays null, and joining null into the command adds nothing.
    /// </summary>
    private static string EscapeSql(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Binds a ListBox or ComboBox to the rows for this id. When blankRow is set, a blank first row is
    /// inserted so that no choice can be shown. Controls of any other type are left unbound.
    /// </summary>
    public void BindListControl(Control cb, int id, bool blankRow)
    {
        try
        {
            // The id is an int, so it is joined without quotes or escaping.
            string command = StringResolver.Lookup(-1358725442) + id + StringResolver.Lookup(-1358725393);
            OleDbDataAdapter da = new OleDbDataAdapter(command, AppContext.GetInstance().GetConnection());
            System.Data.DataTable dt = new System.Data.DataTable();
            da.Fill(dt);
            // Every column of the inserted row is DBNull, so it shows as an empty entry and its
            // value member is DBNull.
            if (blankRow)
            {
                DataRow newRow = dt.NewRow();
                dt.Rows.InsertAt(newRow, 0);
            }

            if (da != null)
            {
                // The value and display members are set before DataSource, so the control binds to
                // those columns from the start.
                if (cb is ListBox)
                {
                    ((ListBox)cb).ValueMember = StringResolver.Lookup(-1358736538);
                    ((ListBox)cb).DisplayMember = StringResolver.Lookup(-1358733048);
                    ((ListBox)cb).DataSource = dt;
                }
                else if (cb is ComboBox)
                {
                    ((ComboBox)cb).ValueMember = StringResolver.Lookup(-1358736538);
                    ((ComboBox)cb).DisplayMember = StringResolver.Lookup(-1358733048);
                    ((ComboBox)cb).DataSource = dt;
                }
            }
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
        }
    }

    /// <summary>
    /// ExecuteScalar returns null when the query returns no rows, and the ToString call then throws
    /// into the catch. A name with no match therefore returns 0, the same as a failed query.
    /// </summary>
    public int LookupId(string name)
    {
        try
        {
            string command = StringResolver.Lookup(-1358733029) + EscapeSql(name) +
                             StringResolver.Lookup(-1358736024);
            OleDbCommand cmd = new OleDbCommand(command, AppContext.GetInstance().GetConnection());

            return ValueParser.ToInt(cmd.ExecuteScalar().ToString());
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
            return 0;
        }
    }

    /// <summary>
    /// As in LookupId, an empty result makes ToString throw, so both no match and an error return
    /// an empty string.
    /// </summary>
    public string LookupName(int id)
    {
        try
        {
            string command = StringResolver.Lookup(-1358732977) + id +
                             StringResolver.Lookup(-1358736439);
            OleDbCommand cmd = new OleDbCommand(command, AppContext.GetInstance().GetConnection());

            return cmd.ExecuteScalar().ToString();
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
            return string.Empty;
        }
    }

    /// <summary>
    /// Nothing here checks for an existing entry; Exists answers that separately.
    /// </summary>
    public void InsertName(string name, int parentId)
    {
        try
        {
            string command = StringResolver.Lookup(-1358732928) + EscapeSql(name) + StringResolver.Lookup(-1358739230) +
                             parentId + StringResolver.Lookup(-1358732863);
            OleDbCommand cmd = new OleDbCommand(command, AppContext.GetInstance().GetConnection());
            cmd.ExecuteNonQuery();
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
        }
    }

    /// <summary>
    /// Joins the escaped name, the parent id and the id into the looked-up text and runs it with
    /// ExecuteNonQuery, ignoring the count of affected rows.
    /// </summary>
    public void SaveRecord(int id, string name, int parentId)
    {
        try
        {
            string command =
                StringResolver.Lookup(-1358732856) + EscapeSql(name) + StringResolver.Lookup(-1358732814) +
                parentId + StringResolver.Lookup(-1358733306) + id + StringResolver.Lookup(-1358735820);
            OleDbCommand cmd = new OleDbCommand(command, AppContext.GetInstance().GetConnection());
            cmd.ExecuteNonQuery();
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
        }
    }

    public void DeleteById(int id)
    {
        try
        {
            string command = StringResolver.Lookup(-1358733285) + id + StringResolver.Lookup(-1358736439);
            OleDbCommand cmd = new OleDbCommand(command, AppContext.GetInstance().GetConnection());
            cmd.ExecuteNonQuery();
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
        }
    }

    /// <summary>
    /// Returns true whenever the query returns a row, because ExecuteScalar gives null only for an
    /// empty result. A DBNull first column still counts as found.
    /// </summary>
    public bool Exists(string name, int parentId)
    {
        try
        {
            string command = StringResolver.Lookup(-1358733245) + EscapeSql(name) +
                             StringResolver.Lookup(-1358733185) + parentId +
                             StringResolver.Lookup(-1358736439);
            OleDbCommand cmd = new OleDbCommand(command, AppContext.GetInstance().GetConnection());
            return cmd.ExecuteScalar() != null;
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
            return false;
        }
    }

    /// <summary>
    /// The second query runs only when the first returned no rows, so true means at least one of
    /// the two queries returned a row. Any error also returns true, so a failed check reads as
    /// referenced.
    /// </summary>
    public bool ReferenceExists(int id)
    {
        try
        {
            bool test = false;
            string command = StringResolver.Lookup(-1358733164) + id + StringResolver.Lookup(-1358736439);
            OleDbCommand cmd1 = new OleDbCommand(command, AppContext.GetInstance().GetConnection());
            if (cmd1.ExecuteScalar() != null)
            {
                test = true;
            }

            if (test == false)
            {
                command = StringResolver.Lookup(-1358732534) + id + StringResolver.Lookup(-1358736439);
                OleDbCommand cmd2 = new OleDbCommand(command, AppContext.GetInstance().GetConnection());
                if (cmd2.ExecuteScalar() != null)
                {
                    test = true;
                }
            }

            return test;
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
            return true;
        }
    }
}
