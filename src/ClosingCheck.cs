using System;
using System.Data.OleDb;

/// <summary>
/// Tells whether the register is closed for today: a closing is a tbl_buchung row with the
/// comment "Abschluss" and today's date.
/// </summary>
public sealed class ClosingCheck
{
    /// <summary>
    /// Debug mode shows the build in the menu's title. It is off.
    /// </summary>
    public static bool DebugMode = false;

    /// <summary>
    /// On an error it answers false, so that a failed check does not stop a sale.
    /// </summary>
    public bool IsClosed()
    {
        try
        {
            OleDbCommand command = new OleDbCommand("SELECT BuchungID FROM tbl_buchung WHERE Bemerkung = ? AND Datum = ?", AppContext.GetInstance().GetConnection());
            command.Parameters.AddWithValue("@Bemerkung", "Abschluss");
            command.Parameters.AddWithValue("@Datum", DateTime.Now.ToShortDateString());
            return command.ExecuteScalar() != null;
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            return false;
        }
    }
}
