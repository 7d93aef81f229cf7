/*
 * Holds one tbl_depart entry (a date, two text fields, a linked ID, an amount and a kind flag) in
 * private fields with getter and setter method pairs, and reads and writes it over the connection
 * from AppContext.GetInstance().GetConnection(). Save, UpdateRecord and UpdateRecordAlternate
 * write the fields, rounding amount first when kind is 2, and LoadById and LoadFromArchive fill
 * them from one row. Register first saves a Booking, stores its returned ID in id, sets kind from
 * the bNeg flag and then calls Save, so the order of those steps decides what the new row holds.
 * Failures are logged through ErrorLogger instead of thrown.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using Kasse;

public sealed class Sale
{
	/// <summary>
	/// The default is today's date in the current culture's short format, kept as text and bound as
	/// a string parameter.
	/// </summary>
	private string date = System.DateTime.Now.ToShortDateString();
	private string reference = string.Empty;
	private string remarks = string.Empty;
	/// <summary>
	/// Starts at -1 until a setter, a load method or Register assigns it; Save writes it into the
	/// ArtikelID column.
	/// </summary>
	private int id = -1;
	/// <summary>
	/// The load methods set kind only to 1 or 2, and every write method rounds amount when kind is
	/// 2.
	/// </summary>
	private int kind;
	private float amount;

	public Sale()
	{

	}

	public string Date()
	{
		return date;
	}

	public void Date(string WERT)
	{
		date = WERT;
	}

	public string Remarks()
	{
		return remarks;
	}

	public void Remarks(string WERT)
	{
		remarks = WERT;
	}

	public int Id()
	{
		return id;
	}

	public void Id(int WERT)
	{
		id = WERT;
	}

	public string Reference()
	{
		return reference;
	}

	public void Reference(string WERT)
	{
		reference = WERT;
	}

	public float Amount()
	{
		return amount;
	}

	public void Amount(float WERT)
	{
		amount = WERT;
	}

	public int Kind()
	{
		return kind;
	}

	public void Kind(int WERT)
	{
		kind = WERT;
	}

	// Liest Departtabelle in Grid ein
	public KDataTable LoadTable()
	{
		// Returns all rows of qry_depart, or null after a logged failure.
		KDataTable table = default(KDataTable);
		OleDbDataAdapter adapter = default(OleDbDataAdapter);

		try
		{
			// Query formulieren
			string SQLQry = "SELECT * FROM qry_depart";
			table = new KDataTable();
			adapter = new OleDbDataAdapter(SQLQry, AppContext.GetInstance().GetConnection());
			adapter.Fill(table);

			return table;
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
			return null;
		}
	}

	// Department schreiben
	public void Save()
	{

		try
		{

			// Rounding goes through the amount's text form and also replaces the value kept in the
			// field, not only the one written.
			if ((kind == 2))
			{
				//Decimal korrigieren falls vorhanden
				amount = ValueParser.ToRoundedFloat(amount.ToString());
			}
			string SQL;
			OleDbCommand OleDbCommand;
			// Datum, Bezeichnung and MengeLiefer take the three ? parameters in that order, filled
			// from date, reference and remarks; id and amount are concatenated as quoted text and
			// kind unquoted.
			SQL = "INSERT INTO tbl_depart (" + "Datum" + "," + "Bezeichnung" + ", " + "MengeLiefer" + ", " + "ArtikelID" + ", " + "Funds" + ", " + "CurTrans" + " " + ") VALUES (" + "?," + "?," + "?," + "'" + id + "'," + "'" + amount + "'," + "" + kind + "" + ")";
			OleDbCommand = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
			OleDbCommand.Parameters.AddWithValue("@Datum", date ?? string.Empty);
			OleDbCommand.Parameters.AddWithValue("@Bezeichnung", reference ?? string.Empty);
			OleDbCommand.Parameters.AddWithValue("@MengeLiefer", remarks ?? string.Empty);

			OleDbCommand.ExecuteNonQuery();
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
		}
	}

	public void UpdateRecord(int DepartID)
	{

		try
		{

			if ((kind == 2))
			{
				//Decimal korrigieren falls vorhanden
				amount = ValueParser.ToRoundedFloat(amount.ToString());
			}

			string SQL;
			OleDbCommand OleDbCommand;
			// Same mapping as Save, keyed on DepartID, but the ? order here is Bezeichnung,
			// MengeLiefer, Datum, so the AddWithValue calls below must follow it.
			SQL = "UPDATE tbl_depart SET " + "Bezeichnung = ?, " + "MengeLiefer = ?, " + "Datum = ?, " + "Funds = '" + amount + "', " + "ArtikelID = '" + id + "', " + "CurTrans = '" + kind + "'" + " WHERE DepartID = " + DepartID + "";

			OleDbCommand = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
			OleDbCommand.Parameters.AddWithValue("@Bezeichnung", reference ?? string.Empty);
			OleDbCommand.Parameters.AddWithValue("@MengeLiefer", remarks ?? string.Empty);
			OleDbCommand.Parameters.AddWithValue("@Datum", date ?? string.Empty);
			OleDbCommand.ExecuteNonQuery();
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
		}
	}

	public void UpdateRecordAlternate(int DepartID)
	{
		try
		{

			if ((kind == 2))
			{
				//Decimal korrigieren falls vorhanden
				amount = ValueParser.ToRoundedFloat(amount.ToString());
			}

			string SQL;
			OleDbCommand OleDbCommand;
			// Builds and runs the same statement with the same parameters as UpdateRecord.
			SQL = "UPDATE tbl_depart SET " + "Bezeichnung = ?, " + "MengeLiefer = ?, " + "Datum = ?, " + "Funds = '" + amount + "', " + "ArtikelID = '" + id + "', " + "CurTrans = '" + kind + "'" + " WHERE DepartID = " + DepartID + "";

			OleDbCommand = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
			OleDbCommand.Parameters.AddWithValue("@Bezeichnung", reference ?? string.Empty);
			OleDbCommand.Parameters.AddWithValue("@MengeLiefer", remarks ?? string.Empty);
			OleDbCommand.Parameters.AddWithValue("@Datum", date ?? string.Empty);
			OleDbCommand.ExecuteNonQuery();
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
		}
	}

	public void DeleteEntry(int DepartID)
	{
		try
		{
			string SQL;
			OleDbCommand OleDbCommand;
			SQL = "DELETE FROM tbl_depart WHERE DepartID = " + DepartID + "";
			OleDbCommand = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
			OleDbCommand.ExecuteNonQuery();
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
		}
	}

	public void DeleteDetail(int ArtikelID)
	{
		try
		{
			string SQL;
			OleDbCommand OleDbCommand;
			// Deletes every row whose ArtikelID matches, which can be more than one entry.
			SQL = "DELETE FROM tbl_depart WHERE ArtikelID = " + ArtikelID + "";
			OleDbCommand = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
			OleDbCommand.ExecuteNonQuery();
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
		}
	}

	// Erfragt ob Eintrag vorhanden ist
	public bool Exists(int DepartID)
	{
		try
		{
			string SQL = "SELECT DepartID FROM tbl_depart WHERE DepartID = " + DepartID + "";
			OleDbCommand OleDbCommand = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
			if (OleDbCommand.ExecuteScalar() != null)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
			return false;
		}
	}

	public bool IsConfirmed(int DepartID)
	{
		try
		{
			string SQL = "SELECT CurTrans FROM tbl_depart WHERE DepartID = " + DepartID + "";
			OleDbCommand OleDbCommand = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
			// Only a CurTrans reading as "1", the kind Register sets when bNeg is false, gives
			// true; a missing row, DBNull or any other value gives false.
			if ((OleDbCommand.ExecuteScalar() != null) && OleDbCommand.ExecuteScalar().ToString() == (1.ToString()))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
			return false;
		}
	}

	// Liest einen Datensatz aus
	public void LoadById(int DepartID)
	{
		OleDbDataReader OleDbDataReader = null;
		try
		{
			string SQL = "SELECT * FROM tbl_depart WHERE DepartID = " + DepartID + "";
			OleDbCommand OleDbCommand = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
			OleDbDataReader = OleDbCommand.ExecuteReader();

			if (OleDbDataReader != null)
			{
				// When no row matches, every field keeps its earlier value.
				if ((OleDbDataReader.Read()))
				{
					date = OleDbDataReader["Datum"].ToString();
					reference = OleDbDataReader["Bezeichnung"].ToString();
					remarks = OleDbDataReader["MengeLiefer"].ToString();
					id = ValueParser.ToInt(OleDbDataReader["ArtikelID"].ToString());
					amount = ValueParser.ToFloat(OleDbDataReader["Funds"].ToString());

					// kind changes only for CurTrans 2 or 1; any other value leaves the previous
					// kind in place.
					if ((OleDbDataReader["CurTrans"].ToString() == 2.ToString()))
					{
						kind = 2;
					}
					else if ((OleDbDataReader["CurTrans"].ToString() == 1.ToString()))
					{
						kind = 1;
					}
				}
			}
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
		}
		finally
		{
			if (OleDbDataReader != null)
			{
				OleDbDataReader.Close();
			}
		}
	}

	public void LoadFromArchive(int DepartID)
	{
		OleDbDataReader OleDbDataReader = null;
		try
		{
			// Reads the same table and columns as LoadById and fills the fields the same way.
			string SQL = "SELECT * FROM tbl_depart WHERE DepartID = " + DepartID + "";
			OleDbCommand OleDbCommand = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
			OleDbDataReader = OleDbCommand.ExecuteReader();

			if (OleDbDataReader != null)
			{
				if ((OleDbDataReader.Read()))
				{
					date = OleDbDataReader["Datum"].ToString();
					reference = OleDbDataReader["Bezeichnung"].ToString();
					remarks = OleDbDataReader["MengeLiefer"].ToString();
					id = ValueParser.ToInt(OleDbDataReader["ArtikelID"].ToString());
					amount = ValueParser.ToFloat(OleDbDataReader["Funds"].ToString());

					if ((OleDbDataReader["CurTrans"].ToString() == 2.ToString()))
					{
						kind = 2;
					}
					else if ((OleDbDataReader["CurTrans"].ToString() == 1.ToString()))
					{
						kind = 1;
					}

				}
			}
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
		}
		finally
		{
			if (OleDbDataReader != null)
			{
				OleDbDataReader.Close();
			}
		}
	}

	// Buchung anlegen und an Einspeisung übergeben
	public void Register(bool bNeg)
	{
		try
		{
			//Daten für die Artikelbewegung bereitstellen
			Booking booking = new Booking();
			// These values are the same for both branches: customer 0, the current time, no
			// discount and status 1.
			booking.SetCustomerNumber(0);
			booking.SetDate(date);
			booking.SetTime(System.DateTime.Now.ToShortTimeString());
			booking.SetDiscount(0f);
			booking.SetStatus(1);

			// Unterscheidung zwischen Preis in Mengeneinheit (+) / Betrag (-)
			if ((bNeg == true))
			{
				// With bNeg the amount is booked as is with type 1; otherwise it is rounded by
				// ValueParser.ToRoundedFloat and booked with type 2, while the field itself stays
				// unrounded.
				booking.SetNetTotal(amount);
				booking.SetGrossTotal(amount);
				booking.SetType(1);
				booking.SetComment("Direktbetrag");
			}
			else
			{
				booking.SetNetTotal(ValueParser.ToRoundedFloat(amount.ToString()));
				booking.SetGrossTotal(ValueParser.ToRoundedFloat(amount.ToString()));
				booking.SetType(2);
				booking.SetComment("Direktbetrag");
			}

			// Speichern der Buchung, Rückgabe der BuchungID
			id = booking.Save();

			// id now holds the value Booking.Save returned, so the depart row written next points
			// to that booking; bNeg gives kind 2, which makes Save round amount before writing,
			// and otherwise kind 1 writes it unrounded.
			if (bNeg == true)
			{
				kind = 2;
			}
			else
			{
				kind = 1;
			}

			// Depart in Tabelle hinzufügen
			Save();
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
		}
	}
}
