/*
 * Holds one article in private fields, each read and written through a pair of overloaded methods,
 * and moves it between those fields and the tbl_artikel table over the connection from
 * AppContext.GetInstance().GetConnection(). LoadRecord fills the fields from one row, SaveAll
 * inserts them and UpdateRecord writes them back. TransferToLedger reloads a row and copies its
 * values into RecordEditor as a line item. Other methods shift the Bestellmenge or Bestand column
 * by a delta, check codes and IDs, and fill lists for the interface. Each method that builds an
 * OleDb command or adapter runs it in a try block that logs through ErrorLogger and returns a
 * default instead of throwing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using Kasse;

public sealed class Product
{
	private string code = string.Empty;
	private string name = string.Empty;
	/// <summary>
	/// Read from WarengrpID; minStock, unit and location below come from BestBelegPreis, BPVoll and
	/// VKPreis1 in the same way.
	/// </summary>
	private int stock;
	private int minStock;
	private int unit;
	private int location;
	/// <summary>
	/// Read from VKPreis2; the following floats map in order to VKPreis3, VKPreis4, Rabatt,
	/// Rabatt2, Rabatt3, Rabatt4 and MwSt.
	/// </summary>
	private float costPrice;
	private float salePrice;
	private float discount;
	private float taxRate;
	private float weight;
	private float margin;
	private float total;
	private float balance;

	public Product()
	{

	}

	/// <summary>
	/// Setters store the value without any check, and nothing reaches the database until SaveAll or
	/// UpdateRecord runs.
	/// </summary>
	public string Code()
	{
		return code;
	}
	public void Code(string Wert)
	{
		code = Wert;
	}
	public string Name()
	{
		return name;
	}
	public void Name(string Wert)
	{
		name = Wert;
	}
	public int Stock()
	{
		return stock;
	}
	public void Stock(int Wert)
	{
		stock = Wert;
	}
	public int MinStock()
	{
		return minStock;
	}
	public void MinStock(int Wert)
	{
		minStock = Wert;
	}
	public int Unit()
	{
		return unit;
	}
	public void Unit(int Wert)
	{
		unit = Wert;
	}
	public int Location()
	{
		return location;
	}
	public void Location(int Wert)
	{
		location = Wert;
	}

	public float CostPrice()
	{
		return costPrice;
	}
	public void CostPrice(float Wert)
	{
		costPrice = Wert;
	}
	public float SalePrice()
	{
		return salePrice;
	}
	public void SalePrice(float Wert)
	{
		salePrice = Wert;
	}
	public float Discount()
	{
		return discount;
	}
	public void Discount(float Wert)
	{
		discount = Wert;
	}
	public float TaxRate()
	{
		return taxRate;
	}
	public void TaxRate(float Wert)
	{
		taxRate = Wert;
	}
	public float Weight()
	{
		return weight;
	}
	public void Weight(float Wert)
	{
		weight = Wert;
	}
	public float Margin()
	{
		return margin;
	}
	public void Margin(float Wert)
	{
		margin = Wert;
	}
	public float Total()
	{
		return total;
	}

	public void Total(float Wert)
	{
		total = Wert;
	}

	public float Balance()
	{
		return balance;
	}

	public void Balance(float Wert)
	{
		balance = Wert;
	}

	// Liest Datenbank für Dropdownliste Warengruppen aus
	public KDataTable LoadTable()
	{
		// Returns all tbl_warengrp rows sorted by Bezeichnung, or null after a logged failure, so
		// a caller must check for null before binding the result.
		KDataTable table = default(KDataTable);
		OleDbDataAdapter adapter = default(OleDbDataAdapter);

		try
		{
			// Query formulieren
			string SQL = "SELECT * FROM tbl_warengrp order by Bezeichnung";
			table = new KDataTable();
			adapter = new OleDbDataAdapter(SQL, AppContext.GetInstance().GetConnection());
			adapter.Fill(table);

			return table;
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
			return null;
		}
	}

	// Speichert Artikel in Datenbank
	public void SaveAll()
	{

		try
		{
			string SQL;
			OleDbCommand OleDbCommand;
			// Only code and name are bound as parameters; the twelve numeric fields are
			// concatenated as quoted text, so each float reaches the database in the current
			// culture's ToString form, for example 2,5 where the culture uses a comma.
			SQL = "INSERT INTO tbl_artikel (ArtCode, Bezeichnung, WarengrpID, BestBelegPreis, BPVoll,	VKPreis1, VKPreis2, VKPreis3, VKPreis4, Rabatt, Rabatt2, Rabatt3, Rabatt4, MwSt) VALUES (" + "?, " + "?, " + "'" + stock + "', " + "'" + minStock + "', " + "'" + unit + "', " + "'" + location + "', " + "'" + costPrice + "', " + "'" + salePrice + "', " + "'" + discount + "', " + "'" + taxRate + "', " + "'" + weight + "', " + "'" + margin + "', " + "'" + total + "', " + "'" + balance + "'" + ")";

			OleDbCommand = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
			// OleDb fills ? placeholders by position and ignores the parameter names, so these
			// calls must stay in the order ArtCode, Bezeichnung.
			OleDbCommand.Parameters.AddWithValue("@ArtCode", code ?? string.Empty);
			OleDbCommand.Parameters.AddWithValue("@Bezeichnung", name ?? string.Empty);
			OleDbCommand.ExecuteNonQuery();
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
		}
	}

	// Aktualisiert Artikel in Datenbank
	public void UpdateRecord(int ArtikelID)
	{

		try
		{
			string SQL;
			OleDbCommand OleDbCommand;
			// ArtCode is not in the SET list, so an article keeps the code it was inserted with;
			// the four int fields and ArtikelID are concatenated, and the nine ? marks take the
			// values added below in order.
			SQL = "UPDATE tbl_artikel SET " + "Bezeichnung = ?, " + "WarengrpID = " + stock + ", " + "BestBelegPreis = " + minStock + ", " + "BPVoll = " + unit + ", " + "VKPreis1 = " + location + ", " + "VKPreis2 = ?, " + "VKPreis3 = ?, " + "VKPreis4 = ?, " + "Rabatt = ?, " + "Rabatt2 = ?, " + "Rabatt3 = ?, " + "Rabatt4 = ?, " + "MwSt = ?" + " WHERE ArtikelID = " + ArtikelID + "";

			OleDbCommand = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
			OleDbCommand.Parameters.AddWithValue("@Bezeichnung", name ?? string.Empty);
			OleDbCommand.Parameters.AddWithValue("@VKPreis2", costPrice);
			OleDbCommand.Parameters.AddWithValue("@VKPreis3", salePrice);
			OleDbCommand.Parameters.AddWithValue("@VKPreis4", discount);
			OleDbCommand.Parameters.AddWithValue("@Rabatt", taxRate);
			OleDbCommand.Parameters.AddWithValue("@Rabatt2", weight);
			OleDbCommand.Parameters.AddWithValue("@Rabatt3", margin);
			OleDbCommand.Parameters.AddWithValue("@Rabatt4", total);
			OleDbCommand.Parameters.AddWithValue("@MwSt", balance);
			OleDbCommand.ExecuteNonQuery();
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
		}
	}

	public void DeleteRecord(int ArtikelID)
	{

		try
		{
			string SQL;
			OleDbCommand OleDbCommand;
			// Removes the article row only; tbl_depart rows carrying the same ArtikelID are not
			// touched here, and Sale.DeleteDetail is the method that deletes those.
			SQL = "DELETE FROM tbl_artikel WHERE ArtikelID = " + ArtikelID + "";
			OleDbCommand = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
			OleDbCommand.ExecuteNonQuery();
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
		}
	}

	// Liest Artikel aus der Datenbank ein
	public void LoadRecord(int ArtikelID)
	{
		// The reader is declared outside the try so the finally block can close it on both paths;
		// an open reader would keep the shared connection busy for later commands.
		OleDbDataReader OleDbDataReader = null;

		try
		{
			string SQL = "SELECT * FROM tbl_artikel WHERE ArtikelID = " + ArtikelID + "";
			OleDbCommand OleDbCommand = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
			OleDbDataReader = OleDbCommand.ExecuteReader();

			if (OleDbDataReader != null)
			{
				// Only the first row is read; when no row matches, every field keeps its previous
				// value, so a reused instance can still hold an earlier article.
				if ((OleDbDataReader.Read()))
				{
					code = OleDbDataReader["ArtCode"].ToString();
					name = OleDbDataReader["Bezeichnung"].ToString();
					unit = ValueParser.ToInt(OleDbDataReader["BPVoll"].ToString());
					stock = ValueParser.ToInt(OleDbDataReader["WarengrpID"].ToString());
					minStock = ValueParser.ToInt(OleDbDataReader["BestBelegPreis"].ToString());
					location = ValueParser.ToInt(OleDbDataReader["VKPreis1"].ToString());
					costPrice = ValueParser.ToFloat(OleDbDataReader["VKPreis2"].ToString());
					salePrice = ValueParser.ToFloat(OleDbDataReader["VKPreis3"].ToString());
					discount = ValueParser.ToFloat(OleDbDataReader["VKPreis4"].ToString());
					taxRate = ValueParser.ToFloat(OleDbDataReader["Rabatt"].ToString());
					weight = ValueParser.ToFloat(OleDbDataReader["Rabatt2"].ToString());
					margin = ValueParser.ToFloat(OleDbDataReader["Rabatt3"].ToString());
					total = ValueParser.ToFloat(OleDbDataReader["Rabatt4"].ToString());
					balance = ValueParser.ToFloat(OleDbDataReader["MwSt"].ToString());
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

	// Bucht Einspeisung nach Einstiegpreis, sollte vorher Produkt in Datenbank angelegt worden sein
	public bool TransferToLedger(int ArtikelID)
	{
		// Loads the article first, so values set on this instance beforehand are replaced whenever
		// the row exists.
		LoadRecord(ArtikelID);

		// total holds the Rabatt4 column; zero or a negative value, including a fresh instance
		// whose row was not found, returns false and leaves RecordEditor untouched.
		if (total > 0)
		{
			RecordEditor.GetInstance().ResetFields();

			RecordEditor.GetInstance().SetItemName(code);
			RecordEditor.GetInstance().SetNote(name);

			RecordEditor.GetInstance().SetWeight(costPrice);
			RecordEditor.GetInstance().SetWidth(salePrice);
			RecordEditor.GetInstance().SetHeight(discount);
			RecordEditor.GetInstance().SetUnitPrice(taxRate);
			RecordEditor.GetInstance().SetDiscount(weight);
			RecordEditor.GetInstance().SetRate(margin);

			RecordEditor.GetInstance().SetGrade(unit);
			RecordEditor.GetInstance().SetSequence(stock);
			RecordEditor.GetInstance().SetPosition(minStock);
			RecordEditor.GetInstance().SetKind(location);

			// For an existing line the amount rises by one and the total becomes TaxRate times the
			// new amount; an amount of 2 and a Rabatt value of 4.5 give amount 3 and total 13.5.
			if (RecordEditor.GetInstance().ItemExists(ArtikelID))
			{
				RecordEditor.GetInstance().SetAmount(RecordEditor.GetInstance().GetItemAmount(ArtikelID) + 1f);
				RecordEditor.GetInstance().SetTotal(TaxRate() * RecordEditor.GetInstance().GetAmount());
				RecordEditor.GetInstance().UpdateItemByNumber(ArtikelID);
			}
			else
			{
				// A new line gets amount 1 and a total of one TaxRate, and InsertItem receives the
				// editor's item-table row count plus one, for example 4 when three rows exist.
				RecordEditor.GetInstance().SetItemNumber(ArtikelID);
				RecordEditor.GetInstance().SetAmount(1f);
				RecordEditor.GetInstance().SetTotal(TaxRate());

				RecordEditor.GetInstance().InsertItem(RecordEditor.GetInstance().GetItemTable().Rows.Count + 1);
			}
			return true;
		}
		return false;
	}

	public void AddStockQuantity(int ArtikelID, float Menge)
	{

		try
		{
			if (Exists(ArtikelID))
			{
				string SQL = "SELECT Bestellmenge FROM tbl_Artikel WHERE ArtikelID = " + ArtikelID + "";
				OleDbCommand OleDbCommand = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
				// A DBNull Bestellmenge becomes an empty string, which float.Parse rejects, so the
				// exception is logged and no update is written.
				float Alt = float.Parse(OleDbCommand.ExecuteScalar().ToString());
				Alt = Alt + Menge;

				// The result is clamped at zero, so a stored 5 with Menge -8 is saved as 0 rather
				// than -3.
				if (Alt < 0)
				{
					Alt = 0;
				}

				SQL = "UPDATE tbl_Artikel SET " + "Bestellmenge = ?" + " WHERE ArtikelID = " + ArtikelID + "";
				OleDbCommand = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
				OleDbCommand.Parameters.AddWithValue("@Bestellmenge", Alt);
				OleDbCommand.ExecuteNonQuery();
			}
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
		}
	}

	public void RemoveStockQuantity(int ArtikelID, float Menge)
	{
		try
		{
			if (Exists(ArtikelID))
			{
				string SQL = "SELECT Bestellmenge FROM tbl_Artikel WHERE ArtikelID = " + ArtikelID + "";
				OleDbCommand OleDbCommand = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
				float Alt = float.Parse(OleDbCommand.ExecuteScalar().ToString());
				// Same steps as AddStockQuantity with Menge subtracted; a stored 5 minus 8 is also
				// clamped and saved as 0.
				Alt = Alt - Menge;

				if (Alt < 0)
				{
					Alt = 0;
				}

				SQL = "UPDATE tbl_Artikel SET " + "Bestellmenge = ?" + " WHERE ArtikelID = " + ArtikelID + "";
				OleDbCommand = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
				OleDbCommand.Parameters.AddWithValue("@Bestellmenge", Alt);
				OleDbCommand.ExecuteNonQuery();
			}
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
		}
	}

	public void AddStockValue(int ArtikelID, float Menge)
	{
		try
		{
			if (Exists(ArtikelID))
			{
				string SQL = "SELECT Bestand FROM tbl_Artikel WHERE ArtikelID = " + ArtikelID + "";
				OleDbCommand OleDbCommand = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
				float Alt = float.Parse(OleDbCommand.ExecuteScalar().ToString());
				Alt = Alt + Menge;

				if (Alt < 0)
				{
					Alt = 0;
				}

				SQL = "UPDATE tbl_Artikel SET " + "Bestand = ?" + " WHERE ArtikelID = " + ArtikelID + "";
				OleDbCommand = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
				OleDbCommand.Parameters.AddWithValue("@Bestand", Alt);
				OleDbCommand.ExecuteNonQuery();
			}
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
		}
	}

	public void RemoveStockValue(int ArtikelID, float Menge)
	{
		try
		{
			if (Exists(ArtikelID))
			{
				string SQL = "SELECT Bestand FROM tbl_Artikel WHERE ArtikelID = " + ArtikelID + "";
				OleDbCommand OleDbCommand = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
				float Alt = float.Parse(OleDbCommand.ExecuteScalar().ToString());
				// Works like AddStockQuantity but on the Bestand column with Menge subtracted and
				// the same clamp, so Bestand 10 minus 2.5 is saved as 7.5 and 10 minus 12 as 0.
				Alt = Alt - Menge;

				if (Alt < 0)
				{
					Alt = 0;
				}

				SQL = "UPDATE tbl_Artikel SET " + "Bestand = ?" + " WHERE ArtikelID = " + ArtikelID + "";
				OleDbCommand = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
				OleDbCommand.Parameters.AddWithValue("@Bestand", Alt);
				OleDbCommand.ExecuteNonQuery();
			}
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
		}
	}

	// Prüft ob der Artikelcode in der Datenbank bereits vergeben ist
	public bool IsCodeAvailable(string ArtCode)
	{
		try
		{
			string SQL = "SELECT ArtikelID FROM tbl_artikel WHERE ArtCode = ?";
			OleDbCommand OleDbCommand = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
			OleDbCommand.Parameters.AddWithValue("@ArtCode", ArtCode ?? string.Empty);
			// The code counts as free only when no row matches; a failed query also returns false,
			// so an error makes every code look taken.
			if (OleDbCommand.ExecuteScalar() != null)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
			return false;
		}
	}

	// Liest die ArtikelID mit angegebenen ArtCode und Warengruppe aus
	public int LookupId(string ArtCode, string Warengruppe)
	{
		try
		{
			string SQL = "SELECT ArtikelID FROM tbl_artikel WHERE ArtCode = ?" + " AND WarengrpID = ?";
			OleDbCommand OleDbCommand = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
			OleDbCommand.Parameters.AddWithValue("@ArtCode", ArtCode ?? string.Empty);
			OleDbCommand.Parameters.AddWithValue("@WarengrpID", Warengruppe ?? string.Empty);
			// ExecuteScalar runs twice, once for the null check and once for the value, and both
			// return the ArtikelID of the first matching row.
			if (OleDbCommand.ExecuteScalar() != null)
			{
				int gefundeneID = ValueParser.ToInt(OleDbCommand.ExecuteScalar().ToString());

				// A found ID below 3500 is replaced by GetHighestArtikelId, which returns at least
				// 3500 unless it fails; a match with ID 120 yields the table maximum, or 3500 if
				// that maximum is also lower.
				if (gefundeneID < 3500)
				{
					gefundeneID = GetHighestArtikelId();
				}

				return gefundeneID;
			}
			else
			{
				return 0;
			}
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
			return 0;
		}
	}

	// Gibt die höchste Artikelnummer zurück, wenn die vorhandene Artikelnummer kleiner 3500 ist, dann fängt die Artikelnummer mit 3500 an
	public int GetHighestArtikelId()
	{
		try
		{
			string SQL = "SELECT Max(ArtikelID) as Prozedur FROM tbl_artikel";
			OleDbCommand OleDbCommand = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
			// Max over an empty table yields DBNull rather than null, so this check passes and
			// ToInt receives an empty string; the result is then raised to 3500 if lower, so a
			// maximum of 1200 returns 3500 and 4100 returns 4100.
			if (OleDbCommand.ExecuteScalar() != null)
			{
				int NaechsteArtID = ValueParser.ToInt(OleDbCommand.ExecuteScalar().ToString());
				if (NaechsteArtID < 3500)
				{
					NaechsteArtID = 3500;
				}
				return NaechsteArtID;
			}
			else
			{
				return 0;
			}
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
			return 0;
		}
	}

	// Prüft ob der Artikel vorhanden ist
	public bool Exists(int ArtikelID)
	{
		try
		{
			string SQL = "SELECT * FROM tbl_Artikel WHERE ArtikelID = " + ArtikelID + "";
			OleDbCommand OleDbCommand = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
			// ExecuteScalar returns the first column of the first row, so any matching row gives
			// true; a query error is logged and gives false.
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

	public void BindCombo(System.Windows.Forms.Control Control, int WarengrpID)
	{

		try
		{
			string SQL = "SELECT * FROM tbl_artikel WHERE WarengrpID = " + WarengrpID + " order by Bezeichnung";
			OleDbDataAdapter SQLDA = new OleDbDataAdapter(SQL, AppContext.GetInstance().GetConnection());
			DataTable Tabelle = new DataTable();
			SQLDA.Fill(Tabelle);
			// The blank row inserted at index 0 gives the combo box an empty first entry before
			// the articles.
			System.Data.DataRow leerzeile = Tabelle.NewRow();
			Tabelle.Rows.InsertAt(leerzeile, 0);

			if (SQLDA != null)
			{
				// Only a ComboBox is bound, with Bezeichnung as the displayed text; any other
				// control is left unchanged.
				if (Control is System.Windows.Forms.ComboBox)
				{
					((System.Windows.Forms.ComboBox)Control).DisplayMember = "Bezeichnung";
					((System.Windows.Forms.ComboBox)Control).DataSource = Tabelle;
				}
			}
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
		}
	}


}
