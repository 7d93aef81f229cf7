using System;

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
            return AppContext.GetInstance().CreateCommand(
                "SELECT BuchungID FROM tbl_buchung WHERE Bemerkung = ? AND Datum = ?", "Abschluss", DateTime.Now.ToShortDateString()).ExecuteScalar() != null;
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            return false;
        }
    }
}
