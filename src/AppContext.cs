using System;
using System.Data.OleDb;
using System.IO;

/// <summary>
/// Holds the one connection to the database file at AppResources.DatabasePath. The connection is
/// opened on first use and stays open until Reload drops it.
/// </summary>
public sealed class AppContext
{
    private static AppContext instance;

    private OleDbConnection connection;

    private AppContext()
    {
    }

    public static AppContext GetInstance()
    {
        if (instance == null)
        {
            instance = new AppContext();
        }
        return instance;
    }

    public OleDbConnection GetConnection()
    {
        if (connection == null)
        {
            connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + AppResources.DatabasePath);
            connection.Open();
        }
        return connection;
    }

    /// <summary>
    /// A command on the connection, with the values bound to its "?" placeholders in order.
    /// </summary>
    public OleDbCommand CreateCommand(string sql, params object[] values)
    {
        OleDbCommand command = new OleDbCommand(sql, GetConnection());
        foreach (object value in values)
        {
            command.Parameters.AddWithValue("?", value);
        }
        return command;
    }

    /// <summary>
    /// Runs an edit through CreateCommand; an error is logged and goes no further.
    /// </summary>
    public void Execute(string sql, params object[] values)
    {
        try
        {
            CreateCommand(sql, values).ExecuteNonQuery();
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
        }
    }

    public bool DatabaseExists()
    {
        return File.Exists(AppResources.DatabasePath);
    }

    /// <summary>
    /// Closes the connection, so that the next call opens the database file anew (after another
    /// file was selected or restored).
    /// </summary>
    public void Reload()
    {
        if (connection != null)
        {
            connection.Close();
            connection = null;
        }
    }

    /// <summary>
    /// Takes the saved profile's texts and mode into AppResources.
    /// </summary>
    public void Refresh()
    {
        CompanyProfile profile = new CompanyProfile();
        profile.LoadProfile();
        AppResources.ContactName = profile.GetContactName();
        AppResources.Footer = profile.GetFooter();
        AppResources.Notes = profile.GetNotes();
        AppResources.CurrentMode = profile.GetMode() == AppResources.ModeCustom ? AppResources.ModeCustom : AppResources.ModeStandard;
    }
}
