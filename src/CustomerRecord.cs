/*
 * Holds one customer's twelve text fields in memory and moves them to and from the T_Kunden table
 * over the shared OleDb connection from AppContext. SaveNewRecord and UpdateRecord build SQL from
 * the current field values, so the setters must run first; LoadRecord goes the other way and
 * overwrites the fields from one stored row. LoadTable returns the whole table for display. Every
 * database method catches its exceptions, sends them to ErrorLogger and hands back a fallback
 * (null, 0 or nothing) instead of throwing.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

public sealed class CustomerRecord
{
    /// <summary>
    /// Every field starts as String.Empty, so a record saved without any setter calls writes empty
    /// strings into every column. A field set to null also ends up as an empty value in the SQL,
    /// because C# string concatenation treats null as empty.
    /// </summary>
    string neukundeAnrede = String.Empty;
    string neukundeVorname = String.Empty;
    string neukundeNachname = String.Empty;
    string neukundeStrasse = String.Empty;
    string neukundeOrt = String.Empty;
    string neukundeBundesland = String.Empty;
    string neukundePostleitzahl = String.Empty;
    string neukundeTelefon = String.Empty;
    string neukundeEmail = String.Empty;
    string neukundeLand = String.Empty;
    string neukundeNotiz = String.Empty;
    string neukundeBemerkung = String.Empty;

    /// <summary>
    /// The field initializers do all the setup, so nothing is needed here.
    /// </summary>
    public CustomerRecord()
    {

    }

    #region Zugriff

    /// <summary>
    /// The setters store the value exactly as given; quote doubling happens only later, when
    /// SaveNewRecord or UpdateRecord builds its SQL text.
    /// </summary>
    public string GetTitle()
    {
        return neukundeAnrede;
    }
    public void SetTitle(string value)
    {
        neukundeAnrede = value;
    }
    public string GetFirstName()
    {
        return neukundeVorname;
    }
    public void SetFirstName(string value)
    {
        neukundeVorname = value;
    }
    public string GetLastName()
    {
        return neukundeNachname;
    }
    public void SetLastName(string value)
    {
        neukundeNachname = value;
    }
    public string GetStreet()
    {
        return neukundeStrasse;
    }
    public void SetStreet(string value)
    {
        neukundeStrasse = value;
    }
    public string GetCity()
    {
        return neukundeOrt;
    }
    public void SetCity(string value)
    {
        neukundeOrt = value;
    }
    public string GetRegion()
    {
        return neukundeBundesland;
    }
    public void SetRegion(string value)
    {
        neukundeBundesland = value;
    }
    public string GetPostalCode()
    {
        return neukundePostleitzahl;
    }
    public void SetPostalCode(string value)
    {
        neukundePostleitzahl = value;
    }
    public string GetPhone()
    {
        return neukundeTelefon;
    }
    public void SetPhone(string value)
    {
        neukundeTelefon = value;
    }
    public string GetEmail()
    {
        return neukundeEmail;
    }
    public void SetEmail(string value)
    {
        neukundeEmail = value;
    }
    public string GetCountry()
    {
        return neukundeLand;
    }
    public void SetCountry(string value)
    {
        neukundeLand = value;
    }
    public string GetNotes()
    {
        return neukundeNotiz;
    }
    public void SetNotes(string value)
    {
        neukundeNotiz = value;
    }
    public string GetRemarks()
    {
        return neukundeBemerkung;
    }
    public void SetRemarks(string value)
    {
        neukundeBemerkung = value;
    }

    #endregion

    // -------------------------------------------
    // Hochkommas in Texten für die SQL-Anweisung verdoppeln
    // -------------------------------------------
    private static string EscapeSql(string wert)
    {
        // Null is returned unchanged rather than escaped; the concatenation that follows then
        // treats it as an empty string.
        if (wert == null)
        {
            return wert;
        }
        // Doubling each single quote keeps the value inside its quoted SQL literal, for example
        // O'Brien becomes O''Brien.
        return wert.Replace("'", "''");
    }

    // -------------------------------------------
    // Abrufen der Kundendatenbank in der die neuen Kunden gespeichert weden
    // -------------------------------------------
    public Kasse.KDataTable LoadTable()
    {
        try
        {
            // Rows come back sorted by Kundennummer, and nothing filters on Zustand, so customers
            // marked as deleted by DeleteRecord are still included.
            string sSQL = "SELECT * FROM T_Kunden ORDER BY Kundennummer;";
            // adapter.Fill accepts this object, so Kasse.KDataTable is a DataTable; Fill infers
            // its columns from the query result.
            Kasse.KDataTable adoKunden = new Kasse.KDataTable();
            OleDbDataAdapter adapter = new OleDbDataAdapter(sSQL, AppContext.GetInstance().GetConnection());
            // Adapter gefüllt
            adapter.Fill(adoKunden);
            // Adapter freigeben
            adapter.Dispose();

            return adoKunden;
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            // Callers get null instead of an empty table when the query fails, so they must check
            // for null before binding or iterating.
            return null;
        }
    }

    // -------------------------------------------
    // Speichern der eingegebenen Daten in die Kundendatenbank
    // und Rückgabe der höchsten Kundennummer
    // -------------------------------------------
    public int SaveNewRecord()
    {
        try
        {
            // The twelve escaped values are joined by "', '" and closed with "');" after the
            // prefix from StringResolver. Their order here, from Anrede to Bemerkung, has to match
            // the column order that the prefix expects; reordering these lines would put values
            // into the wrong columns.
            string sSQL = StringResolver.Lookup(-1358738257) +
                                        EscapeSql(neukundeAnrede) +
                                        "', '" + EscapeSql(neukundeVorname) +
                                        "', '" + EscapeSql(neukundeNachname) +
                                        "', '" + EscapeSql(neukundeStrasse) +
                                        "', '" + EscapeSql(neukundeOrt) +
                                        "', '" + EscapeSql(neukundeBundesland) +
                                        "', '" + EscapeSql(neukundePostleitzahl) +
                                        "', '" + EscapeSql(neukundeTelefon) +
                                        "', '" + EscapeSql(neukundeEmail) +
                                        "', '" + EscapeSql(neukundeLand) +
                                        "', '" + EscapeSql(neukundeNotiz) +
                                        "', '" + EscapeSql(neukundeBemerkung) +
                                        "');";

            OleDbCommand adoBefehl = new OleDbCommand(sSQL, AppContext.GetInstance().GetConnection());
            adoBefehl.ExecuteNonQuery();

            // After the insert, the highest Kundennummer in the table is read back and returned as
            // this record's number. Its text form is converted with ValueParser.ToInt.
            OleDbCommand maxQuery = new OleDbCommand("SELECT max(Kundennummer) AS max FROM T_Kunden;", AppContext.GetInstance().GetConnection());
            return ValueParser.ToInt(maxQuery.ExecuteScalar().ToString());
        }

        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            // Zero is the failure result; it is returned whether the insert or the max query
            // threw.
            return 0;
        }
    }

    // -------------------------------------------
    // Kunde in der Datenbank aktualisieren
    // -------------------------------------------
    public void UpdateRecord(int KundenNummer)
    {
        try
        {
            // Each StringResolver fragment comes before one escaped field value. The closing
            // literal starts with the quote that ends the last value, then appends KundenNummer
            // without quotes because it is an int; for example, 42 gives "WHERE Kundennummer =
            // 42;".
            string sSQL = "UPDATE T_Kunden SET " +
                            StringResolver.Lookup(-1358737574) + EscapeSql(neukundeAnrede) +
                            StringResolver.Lookup(-1358737555) + EscapeSql(neukundeVorname) +
                            StringResolver.Lookup(-1358737538) + EscapeSql(neukundeNachname) +
                            StringResolver.Lookup(-1358737519) + EscapeSql(neukundeStrasse) +
                            StringResolver.Lookup(-1358737501) + EscapeSql(neukundeOrt) +
                            StringResolver.Lookup(-1358737479) + EscapeSql(neukundeBundesland) +
                            StringResolver.Lookup(-1358737464) + EscapeSql(neukundePostleitzahl) +
                            StringResolver.Lookup(-1358737445) + EscapeSql(neukundeTelefon) +
                            StringResolver.Lookup(-1358737430) + EscapeSql(neukundeEmail) +
                            StringResolver.Lookup(-1358737409) + EscapeSql(neukundeLand) +
                            StringResolver.Lookup(-1358737901) + EscapeSql(neukundeNotiz) +
                            StringResolver.Lookup(-1358737886) + EscapeSql(neukundeBemerkung) +
                            "' WHERE Kundennummer = " + KundenNummer + ";";

            OleDbCommand adoBefehl = new OleDbCommand(sSQL, AppContext.GetInstance().GetConnection());
            adoBefehl.ExecuteNonQuery();
        }

        catch (Exception ex)
        {
            // Failures are only logged; the caller gets no signal that the row was left unchanged.
            ErrorLogger.Log(ex);
        }
    }

    // -------------------------------------------
    // Löschen eines Kunden
    // -------------------------------------------
    public void DeleteRecord(int KundenNummer)
    {
        try
        {
            // Nothing is removed from the table: the row stays and only its Zustand column is set
            // to 'deleted'. LoadTable and LoadRecord do not filter on Zustand, so the row can
            // still be read.
            string sSQL = "UPDATE T_Kunden SET Zustand = 'deleted'" +
                        " WHERE Kundennummer = " + KundenNummer + ";";

            OleDbCommand adoBefehl = new OleDbCommand(sSQL, AppContext.GetInstance().GetConnection());
            adoBefehl.ExecuteNonQuery();
        }

        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
        }
    }

    // -------------------------------------------
    // Abrufen der Daten bereits eingegebener Kunden
    // -------------------------------------------
    public void LoadRecord(int KundenNummer)
    {
        OleDbDataReader adoReader = null;

        try
        {
            // The int parameter is concatenated without quotes, so the match is on the numeric
            // key.
            string sSQL = "SELECT * FROM T_Kunden WHERE Kundennummer = " + KundenNummer + ";";

            OleDbCommand adoBefehl = new OleDbCommand(sSQL, AppContext.GetInstance().GetConnection());
            adoReader = adoBefehl.ExecuteReader();

            if (adoReader != null)
            {
                // Only the first row is read. When no row matches, Read returns false and every
                // field keeps its earlier value, so a reused instance can still show the previous
                // customer.
                if (adoReader.Read())
                {
                    // Columns are looked up by names resolved through StringResolver. ToString
                    // turns a DBNull column into an empty string, and the assignment order does
                    // not matter because each field is set independently.
                    neukundeAnrede = adoReader[StringResolver.Lookup(-1358737791)].ToString();
                    neukundeStrasse = adoReader[StringResolver.Lookup(-1358737780)].ToString();
                    neukundeOrt = adoReader[StringResolver.Lookup(-1358737767)].ToString();
                    neukundeVorname = adoReader[StringResolver.Lookup(-1358740370)].ToString();
                    neukundeNachname = adoReader[StringResolver.Lookup(-1358737754)].ToString();
                    neukundeLand = adoReader[StringResolver.Lookup(-1358737744)].ToString();
                    neukundeBundesland = adoReader[StringResolver.Lookup(-1358737729)].ToString();
                    neukundePostleitzahl = adoReader[StringResolver.Lookup(-1358737719)].ToString();
                    neukundeTelefon = adoReader[StringResolver.Lookup(-1358737709)].ToString();
                    neukundeEmail = adoReader[StringResolver.Lookup(-1358737699)].ToString();
                    neukundeNotiz = adoReader[StringResolver.Lookup(-1358737687)].ToString();
                    neukundeBemerkung = adoReader[StringResolver.Lookup(-1358737677)].ToString();
                }
            }
        }

        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
        }
        finally
        {
            // The reader is closed here on both the success path and the error path, so the shared
            // connection is not left with an open reader.
            if (adoReader != null)
            {
                adoReader.Close();
            }
        }
    }
}
