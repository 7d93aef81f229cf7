/*
 * Serves the T_Kategorie lookup list, which pairs a numeric Nr with a text Bezeichnung. It fills
 * list controls from it, maps between Nr and Bezeichnung, and inserts, renames, deletes and checks
 * for entries. Each method builds its SQL from StringResolver fragments or literals, runs it on
 * the shared connection from AppContext, logs any exception to ErrorLogger and returns a fallback
 * (0, empty string, false or true) instead of throwing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

public sealed class LookupData
{
    public LookupData()
    { 

    }

    // -------------------------------------------
    // Hochkommas in Texten für die SQL-Anweisung verdoppeln
    // -------------------------------------------
    private static string EscapeSql(string wert)
    {
        if (wert == null)
        {
            return wert;
        }
        return wert.Replace("'", "''");
    }

    // -------------------------------------------
    // Fülle eine Liste
    // -------------------------------------------
    #region

    public void FillControl(Control ListeEinzufuegen, bool Leer)
    {
        try
        {
            // The query result must contain columns named Nr and Bezeichnung, because the controls
            // below bind to those names.
            string sSQL = StringResolver.Lookup(-1358728809);

            // In einem Adapter wird der SQL-String gefüllt
            OleDbDataAdapter adapter = new OleDbDataAdapter(sSQL, AppContext.GetInstance().GetConnection());

            // Tabelle wird erstellt
            DataTable EinfuegeTabelle = new DataTable();
            // Adapter wird der Tabelle zugeteilt
            adapter.Fill(EinfuegeTabelle);

            // Wird die Leerzeile benötigt, dann wird sie gestezt 
            if (Leer)
            {
                // The new row has every column set to DBNull. Inserting it at index 0 makes the
                // first list item blank, so the control can show "nothing selected".
                DataRow leerZeile = EinfuegeTabelle.NewRow();
                EinfuegeTabelle.Rows.InsertAt(leerZeile, 0);
            }
            // Adapter gefüllt
            if (adapter != null)
            {
                // Only ListBox and ComboBox are bound; any other Control is silently left
                // unchanged. ValueMember and DisplayMember are set before DataSource.
                if (ListeEinzufuegen is ListBox)
                {
                    ((ListBox)ListeEinzufuegen).ValueMember = "Nr";
                    ((ListBox)ListeEinzufuegen).DisplayMember = "Bezeichnung";
                    ((ListBox)ListeEinzufuegen).DataSource = EinfuegeTabelle;
                }
                else if (ListeEinzufuegen is ComboBox)
                {
                    ((ComboBox)ListeEinzufuegen).ValueMember = "Nr";
                    ((ComboBox)ListeEinzufuegen).DisplayMember = "Bezeichnung";
                    ((ComboBox)ListeEinzufuegen).DataSource = EinfuegeTabelle;
                }
            }
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
        }
    }
    #endregion

    // -------------------------------------------
    // Rückgabe der ID der Bezeichnung
    // -------------------------------------------
    #region
    public int FindIdByName(string Bezeichnung)
    {
        try
        {
            // When no category matches, ExecuteScalar returns null, the ToString call throws, and
            // the catch returns 0. When several rows share the name, only the first row's Nr is
            // used.
            string sSQL = "SELECT Nr FROM T_Kategorie WHERE Bezeichnung = '" + EscapeSql(Bezeichnung) + "';";

            OleDbCommand adoBefehl = new OleDbCommand(sSQL, AppContext.GetInstance().GetConnection());
            return ValueParser.ToInt(adoBefehl.ExecuteScalar().ToString());
        }

        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            return 0;
        }
    }
    #endregion

    // -------------------------------------------
    // Rückgabe Bezeichnung der ID
    // -------------------------------------------
    #region
    public string FindNameById(int ID)
    {
        try
        {
            string sSQL = "SELECT Bezeichnung FROM T_Kategorie WHERE Nr = " + ID + ";";
            OleDbCommand adoBefehl = new OleDbCommand(sSQL, AppContext.GetInstance().GetConnection());

            // A missing Nr also ends up in the catch, through the null result, and returns
            // String.Empty, the same result as a database error.
            return adoBefehl.ExecuteScalar().ToString();
        }

        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            return String.Empty;
        }
    }
    #endregion

    // -------------------------------------------
    // Anlegen eines Eintrags mit der Bezeichnung
    // -------------------------------------------
    #region
    public void InsertName(string Bezeichnung)
    {
        try
        {
            // The escaped name sits between two StringResolver fragments; nothing checks for
            // duplicates, so callers can use Exists first.
            string sSQL = StringResolver.Lookup(-1358729176) + EscapeSql(Bezeichnung) + StringResolver.Lookup(-1358738165);

            OleDbCommand adoBefehl = new OleDbCommand(sSQL, AppContext.GetInstance().GetConnection());
            adoBefehl.ExecuteNonQuery();
        }

        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
        }
    }
    #endregion

    // -------------------------------------------
    // Ändern der Bezeichnung einer ID
    // -------------------------------------------
    #region
    public void UpdateNameById(int ID, string Bezeichnung)
    {
        try
        {
            // The fragments surround the escaped name and the unquoted int ID; a failure is logged
            // and nothing changes.
            string sSQL = StringResolver.Lookup(-1358729121) +
                          StringResolver.Lookup(-1358729093) + EscapeSql(Bezeichnung) +
                          StringResolver.Lookup(-1358738101) + ID +
                          StringResolver.Lookup(-1358735820);

            OleDbCommand adoBefehl = new OleDbCommand(sSQL, AppContext.GetInstance().GetConnection());
            adoBefehl.ExecuteNonQuery();
        }

        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
        }
    }
    #endregion

    // -------------------------------------------
    // Löschen eines Eintrags
    // -------------------------------------------
    #region
    public void DeleteEntry(string Eintrag)
    {
        try
        {
            // The entry is chosen by its text, not by Nr, so every row the resulting statement
            // matches is affected.
            string sSQL = StringResolver.Lookup(-1358729073) + EscapeSql(Eintrag) + StringResolver.Lookup(-1358735097);
 
            OleDbCommand adoBefehl = new OleDbCommand(sSQL, AppContext.GetInstance().GetConnection());
            adoBefehl.ExecuteNonQuery();        
        }

        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
        }
    }
    #endregion

    // -------------------------------------------
    // Suche, ob vorhandene ...
    // -------------------------------------------
    #region
    public bool Exists(string Bezeichnung)
    {
        try
        {
            string sSQL = StringResolver.Lookup(-1358729025) + EscapeSql(Bezeichnung) + StringResolver.Lookup(-1358736024);

            OleDbCommand adoBefehl = new OleDbCommand(sSQL, AppContext.GetInstance().GetConnection());
            // Any returned row counts as found: a DBNull value in the first column is still
            // non-null, so it also gives true. Errors give false.
            if (adoBefehl.ExecuteScalar() != null)
                return true;
            else
                return false;
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            return false;
        }
    }

    // Suche mit zwei Abfragen; im Fehlerfall wird true geliefert
    public bool ExistsAnywhere(string Bezeichnung)
    {
        try
        {
            bool vorhanden = false;
            // Uses the same suffix fragment as Exists, but with a different prefix fragment, so it
            // runs a different query.
            string sSQL = StringResolver.Lookup(-1358728967) + EscapeSql(Bezeichnung) + StringResolver.Lookup(-1358736024);
            OleDbCommand adoBefehl = new OleDbCommand(sSQL, AppContext.GetInstance().GetConnection());

            if (adoBefehl.ExecuteScalar() != null)
                vorhanden = true;

            // The second query runs only when the first found nothing, so a hit in the first query
            // saves a round trip.
            if (!vorhanden)
            {
                sSQL = StringResolver.Lookup(-1358728341) + EscapeSql(Bezeichnung) + StringResolver.Lookup(-1358736024);
                OleDbCommand adoBefehl2 = new OleDbCommand(sSQL, AppContext.GetInstance().GetConnection());

                if (adoBefehl2.ExecuteScalar() != null)
                    vorhanden = true;
            }

            return vorhanden;
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            // Unlike Exists, a failure here reports the name as present, so callers cannot tell a
            // database error from a real match.
            return true;
        }
    }


    #endregion
}
