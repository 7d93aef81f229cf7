/*
 * Reads and writes tbl_user rows over the connection from
 * AppContext.GetInstance().GetConnection(), keyed either by UserID or by the Kurzbezeich short
 * name. LoadTable and BindList load the qry_user query sorted by Nachname, either as a table or
 * bound to a ListBox or ComboBox. The lookup and check methods each return one column or a yes/no
 * answer, fall back to 0, an empty string, false or "0" when nothing matches or the query fails,
 * and log failures through ErrorLogger.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using Kasse;

public sealed class UserRepository
{
	/// <summary>
	/// Static, so one value is shared by every caller; this class only declares these two fields
	/// and never assigns them.
	/// </summary>
	public static string CurrentAccessLevel;

	public static string CurrentShortName;

	public UserRepository()
	{

	}

	/// <summary>
	/// Returns all qry_user rows sorted by Nachname, or null after a logged failure.
	/// </summary>
	public KDataTable LoadTable()
	{
		KDataTable table = default(KDataTable);
		OleDbDataAdapter adapter = default(OleDbDataAdapter);

		try
		{
			string SQL = "SELECT * FROM qry_user order by Nachname";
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

	public void BindList(System.Windows.Forms.Control Control, bool Leerzeile_einfuegen)
	{

		OleDbDataAdapter SQLDA = default(OleDbDataAdapter);
		DataTable Tabelle = default(DataTable);
		try
		{
			string SQL = "SELECT * FROM qry_user order by Nachname";
			SQLDA = new OleDbDataAdapter(SQL, AppContext.GetInstance().GetConnection());
			Tabelle = new DataTable();
			SQLDA.Fill(Tabelle);

			// The optional blank row at index 0 gives the list an empty first choice.
			if (Leerzeile_einfuegen == true)
			{
				System.Data.DataRow leerzeile = Tabelle.NewRow();
				Tabelle.Rows.InsertAt(leerzeile, 0);
			}

			if (SQLDA != null)
			{

				// ValueMember and DisplayMember are set before DataSource; a control that is
				// neither a ListBox nor a ComboBox is left unbound.
				if (Control is System.Windows.Forms.ListBox)
				{
					((System.Windows.Forms.ListBox)Control).ValueMember = "UserID";
					((System.Windows.Forms.ListBox)Control).DisplayMember = "Bezeichnung";
					((System.Windows.Forms.ListBox)Control).DataSource = Tabelle;
				}
				else if (Control is System.Windows.Forms.ComboBox)
				{
					((System.Windows.Forms.ComboBox)Control).ValueMember = "UserID";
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

	public int LookupId(string Kurzbezeich)
	{
		try
		{
			string SQL = "SELECT UserID FROM tbl_user WHERE Kurzbezeich = ?";
			OleDbCommand command = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
			command.Parameters.AddWithValue("@Kurzbezeich", Kurzbezeich ?? string.Empty);
			// With no matching short name ExecuteScalar returns null and ToString throws, so the
			// catch logs it and returns 0; 0 therefore means no match or a failure.
			return ValueParser.ToInt(command.ExecuteScalar().ToString());
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
			return 0;
		}
	}

	public string LookupName(int UserID)
	{
		try
		{
			string SQL = "SELECT Bezeichnung FROM tbl_user WHERE UserID = " + UserID + "";
			OleDbCommand command = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
			// A missing UserID throws on ToString and returns an empty string after logging; a
			// DBNull Bezeichnung returns an empty string directly.
			return command.ExecuteScalar().ToString();
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
			return string.Empty;
		}
	}

	public void InsertRecord(string Kurzbezeich, string Passwort, string AccessLevel)
	{
		try
		{
			// Bezeichnung is not set here; UpdateRecord is the method that writes it.
			string SQL = "INSERT INTO tbl_user (Kurzbezeich, Passwort, AccessLevel) VALUES (?, ?, ?)";
			OleDbCommand command = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
			command.Parameters.AddWithValue("@Kurzbezeich", Kurzbezeich ?? string.Empty);
			command.Parameters.AddWithValue("@Passwort", Passwort ?? string.Empty);
			command.Parameters.AddWithValue("@AccessLevel", AccessLevel ?? string.Empty);
			command.ExecuteNonQuery();
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
		}
	}

	public void UpdateRecord(int UserID, string Passwort, string AccessLevel, string Bezeichnung)
	{
		try
		{
			// Kurzbezeich is not in the SET list, so a user's short name stays as inserted; the
			// three ? values follow the order of the calls below.
			string SQL = "UPDATE tbl_user SET " + "Passwort = ?, AccessLevel = ?, Bezeichnung = ?" + " WHERE UserID = " + UserID + "";
			OleDbCommand command = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
			command.Parameters.AddWithValue("@Passwort", Passwort ?? string.Empty);
			command.Parameters.AddWithValue("@AccessLevel", AccessLevel ?? string.Empty);
			command.Parameters.AddWithValue("@Bezeichnung", Bezeichnung ?? string.Empty);
			command.ExecuteNonQuery();
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
		}
	}

	public void DeleteRecord(int UserID)
	{
		try
		{
			string SQL = "DELETE FROM tbl_user WHERE UserID = " + UserID + "";
			OleDbCommand command = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
			command.ExecuteNonQuery();
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
		}
	}

	public bool Exists(string Kurzbezeich)
	{
		try
		{
			string SQL = "SELECT UserID FROM tbl_user WHERE Kurzbezeich = ?";
			OleDbCommand command = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
			command.Parameters.AddWithValue("@Kurzbezeich", Kurzbezeich ?? string.Empty);
			if (command.ExecuteScalar() != null)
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

	public bool PasswordMatches(string Kurzbezeich, string Passwort)
	{
		try
		{
			string SQL = "SELECT Passwort FROM tbl_user WHERE Kurzbezeich = ?";
			OleDbCommand command = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
			command.Parameters.AddWithValue("@Kurzbezeich", Kurzbezeich ?? string.Empty);
			if (command.ExecuteScalar() != null)
			{
				string Gespeichert = command.ExecuteScalar().ToString();
				// string.Equals compares ordinally and case-sensitively; a null Passwort throws
				// inside the try and yields false.
				if (Passwort.Equals(Gespeichert))
				{
					return true;
				}
				else
				{
					return false;
				}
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

	public string GetAccessLevel(string Kurzbezeich)
	{
		try
		{
			string SQL = "SELECT AccessLevel FROM tbl_user WHERE Kurzbezeich = ?";
			OleDbCommand command = new OleDbCommand(SQL, AppContext.GetInstance().GetConnection());
			command.Parameters.AddWithValue("@Kurzbezeich", Kurzbezeich ?? string.Empty);
			// Returns the stored level as text, or "0" for an unknown short name or a failed
			// query, so "0" also stands for no user.
			if (command.ExecuteScalar() != null)
			{

				return command.ExecuteScalar().ToString();
			}
			else
			{
				return "0";
			}
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
			return "0";
		}
	}
}
