/*
 * Wraps a small set of lookup queries: it fills a ListBox or ComboBox from a query, turns a name
 * into an id and an id back into a name, inserts, renames and deletes rows, and checks whether a
 * name is present using one or two queries. Each method builds its SQL by concatenating strings
 * resolved from StringResolver with values passed through ValueParser.EscapeSql. It runs the SQL
 * on the shared connection from AppContext.GetInstance() and logs any exception through
 * ErrorLogger instead of rethrowing, returning a fallback value where the method has one.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

public sealed class LookupLoader
{
    public LookupLoader()
    {
    }

    /// <summary>
    /// Loads the whole query result into a new DataTable and binds it. With blankRow set, an empty
    /// row is inserted at index 0 before binding, so the list starts with a blank entry. Controls
    /// other than ListBox or ComboBox are left untouched, and both control types use the same two
    /// resolved column names for value and display.
    /// </summary>
    public void FillLookup(Control ctrl, bool blankRow)
    {
        try
        {
            string sqlString = StringResolver.Lookup(-1358728184);

            System.Data.OleDb.OleDbDataAdapter dba =
                new System.Data.OleDb.OleDbDataAdapter(sqlString, AppContext.GetInstance().GetConnection());

            DataTable table = new DataTable();

            dba.Fill(table);
            if (blankRow)
            {
                DataRow dr = table.NewRow();
                table.Rows.InsertAt(dr, 0);
            }

            if (table != null)
            {
                if (ctrl is ListBox)
                {
                    ((ListBox)ctrl).ValueMember = StringResolver.Lookup(-1358736538);
                    ((ListBox)ctrl).DisplayMember = StringResolver.Lookup(-1358728133);
                    ((ListBox)ctrl).DataSource = table;
                }
                else if (ctrl is ComboBox)
                {
                    ((ComboBox)ctrl).Items.Add(string.Empty);
                    ((ComboBox)ctrl).ValueMember = StringResolver.Lookup(-1358736538);
                    ((ComboBox)ctrl).DisplayMember = StringResolver.Lookup(-1358728133);
                    ((ComboBox)ctrl).DataSource = table;
                }
            }
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
        }
    }

    #region Get
    /// <summary>
    /// Returns the first column of the first row as an int through ValueParser.ToInt. When no row
    /// matches, ExecuteScalar returns null and the ToString call throws, so the catch logs it and
    /// the caller gets 0.
    /// </summary>
    public int LookupIdByCode(string Artikelname)
    {
        try
        {
            //SQL-String zusammenbauen
            string sqlString = StringResolver.Lookup(-1358728117) + ValueParser.EscapeSql(Artikelname) +
                               StringResolver.Lookup(-1358736024);

            // Új sql command
            System.Data.OleDb.OleDbCommand Befehl =
            new System.Data.OleDb.OleDbCommand(sqlString, AppContext.GetInstance().GetConnection());

            return ValueParser.ToInt(Befehl.ExecuteScalar().ToString());
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            return 0;
        }
    }

    /// <summary>
    /// The int id is appended as its decimal text with no escaping step. A missing row ends in the
    /// catch the same way and yields an empty string.
    /// </summary>
    public string LookupNameById(int Artikelnr)
    {
        try
        {
            //SQL-String zusammenbauen
            string sqlString = StringResolver.Lookup(-1358728068) + Artikelnr +
                               StringResolver.Lookup(-1358736439);

            // Új sql command
            System.Data.OleDb.OleDbCommand Befehl =
                new System.Data.OleDb.OleDbCommand(sqlString, AppContext.GetInstance().GetConnection());
            
            return Befehl.ExecuteScalar().ToString();
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            return string.Empty;
        }
    }

    #endregion Get

    #region Write
    /// <summary>
    /// Failures are only logged, so the caller gets no sign that the insert did not happen.
    /// </summary>
    public void InsertName(string name)
    {
        try
        {
            string sqlString = StringResolver.Lookup(-1358728018) + ValueParser.EscapeSql(name) +
                               StringResolver.Lookup(-1358738165);

            OleDbCommand Befehl = new OleDbCommand(sqlString, AppContext.GetInstance().GetConnection());
            Befehl.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
        }
    }

    public void UpdateNameById(int id, string name)
    {
        try
        {
            // Four resolved fragments frame the escaped name and the id, in that order. For id 7,
            // the text "7" lands between the third and fourth fragment.
            string sqlString = StringResolver.Lookup(-1358727963) +
                               StringResolver.Lookup(-1358727423) + ValueParser.EscapeSql(name) +
                               StringResolver.Lookup(-1358738101) + id +
                               StringResolver.Lookup(-1358735820);

            OleDbCommand Befehl = new OleDbCommand(sqlString, AppContext.GetInstance().GetConnection());
            Befehl.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
        }
    }

    public void DeleteByCode(string code)
    {
        try
        {
            string sqlString = StringResolver.Lookup(-1358727403) + ValueParser.EscapeSql(code) +
                               StringResolver.Lookup(-1358735097);

            OleDbCommand Befehl = new OleDbCommand(sqlString, AppContext.GetInstance().GetConnection());
            Befehl.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
        }
    }
    #endregion Write

    #region Exists
    /// <summary>
    /// Any non-null scalar counts as a hit, so a matching row whose first column holds DBNull still
    /// reports true, because DBNull.Value is not null.
    /// </summary>
    public bool Exists(string name)
    {
        try
        {
            string sqlString = StringResolver.Lookup(-1358727355) + ValueParser.EscapeSql(name) +
                               StringResolver.Lookup(-1358736024);

            OleDbCommand Befehl = new OleDbCommand(sqlString, AppContext.GetInstance().GetConnection());

            return Befehl.ExecuteScalar() != null;
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            return false;
        }
    }

    /// <summary>
    /// The second query runs only when the first finds nothing, so at most two round trips happen.
    /// Unlike Exists, an exception here yields true, so a failed check is reported as found.
    /// </summary>
    public bool ExistsAnywhere(string name)
    {
        try
        {
            bool found = false;

            string sqlString = StringResolver.Lookup(-1358727297) + ValueParser.EscapeSql(name) +
                               StringResolver.Lookup(-1358736024);
            OleDbCommand Befehl = new OleDbCommand(sqlString, AppContext.GetInstance().GetConnection());

            if (Befehl.ExecuteScalar() != null)
            {
                found = true;
            }

            if (!found)
            {
                sqlString = StringResolver.Lookup(-1358727181) + ValueParser.EscapeSql(name) +
                            StringResolver.Lookup(-1358736024);
                OleDbCommand second = new OleDbCommand(sqlString, AppContext.GetInstance().GetConnection());

                if (second.ExecuteScalar() != null)
                {
                    found = true;
                }
            }

            return found;
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            return true;
        }
    }
    #endregion Exists
}
