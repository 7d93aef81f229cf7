/*
 * Builds OLE DB commands by joining StringResolver text with an escaped string value or an id, and
 * runs them on the shared connection. The write methods and LoadTable log their errors and return
 * nothing or null. ReadValues passes any error to its caller without logging it.
 */
using System;
using System.Collections;
using System.Data.OleDb;

public sealed class DatabaseQueries
{
    public DatabaseQueries()
    {
    }

    /// <summary>
    /// Doubles single quotes so that a value such as it's is sent as it''s. A null value stays
    /// null.
    /// </summary>
    private static string EscapeSql(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    public void InsertValue(string value)
    {
        try
        {
            string command = StringResolver.Lookup(-1358732422) + EscapeSql(value) +
                             StringResolver.Lookup(-1358738165);
            OleDbCommand cmd = new OleDbCommand(command, AppContext.GetInstance().GetConnection());
            cmd.ExecuteNonQuery();
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
        }
    }

    public void UpdateFieldById(int id, string value)
    {
        try
        {
            // Two looked-up pieces come before the escaped value, and the id is joined unquoted.
            string command =
                StringResolver.Lookup(-1358732368) + StringResolver.Lookup(-1358732337) + EscapeSql(value) +
                StringResolver.Lookup(-1358738101) + id + StringResolver.Lookup(-1358735820);
            OleDbCommand cmd = new OleDbCommand(command, AppContext.GetInstance().GetConnection());
            cmd.ExecuteNonQuery();
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
        }
    }

    public void DeleteWhere(string value)
    {
        try
        {
            string command = StringResolver.Lookup(-1358732317) + EscapeSql(value) +
                             StringResolver.Lookup(-1358736439);
            OleDbCommand cmd = new OleDbCommand(command, AppContext.GetInstance().GetConnection());
            cmd.ExecuteNonQuery();
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
        }
    }

    /// <summary>
    /// Returns null on failure, so callers must check the result before using the table.
    /// </summary>
    public Kasse.KDataTable LoadTable()
    {
        try
        {
            string command = StringResolver.Lookup(-1358732790);
            Kasse.KDataTable dt = new Kasse.KDataTable();
            OleDbDataAdapter da = new OleDbDataAdapter(command, AppContext.GetInstance().GetConnection());
            da.Fill(dt);
            return dt;
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
            return null;
        }
    }

    /// <summary>
    /// Returns one string per row in reader order. ToString turns DBNull into an empty string.
    /// Errors are rethrown without logging.
    /// </summary>
    public ArrayList ReadValues()
    {
        try
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = AppContext.GetInstance().GetConnection();
            cmd.CommandText = StringResolver.Lookup(-1358732757);
            OleDbDataReader dtrReader = cmd.ExecuteReader();
            ArrayList values = new ArrayList();
            while (dtrReader.Read())
            {
                values.Add(dtrReader[StringResolver.Lookup(-1358732720)].ToString());
            }

            dtrReader.Close();

            return values;
        }
        catch (Exception)
        {
            throw;
        }
    }
}
