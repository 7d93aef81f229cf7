/*
 * Holds one editable record as private fields with paired Get/Set methods and moves data to and
 * from the database through the shared connection. Save and update build SQL from those fields,
 * while load reads rows and pushes each column into the RecordEditor singleton. Further methods
 * insert, delete, test, count and sum rows keyed by a record id and a link id, and fill a
 * ComboBox. Every query is assembled from StringResolver fragments; exceptions are logged through
 * ErrorLogger and turned into null, false, zero or a silent return.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

public sealed class RecordModel
{
    private int _number;
    private int _quantity;
    private int _minimum;
    private int _maximum;
    private int _stock;
    private int _position;
    private float _unitPrice;
    private float _taxRate;
    private float _discount;
    private float _surcharge;
    private float _cost;
    private float _margin;
    private float _weight;
    private float _total;
    /// <summary>
    /// _name and _code start empty rather than null, so EscapeSql receives a string even when
    /// SaveRecord runs before any setter, unless a setter stores null.
    /// </summary>
    private string _name = string.Empty;
    private string _code = string.Empty;

    public RecordModel()
    {
    }

    #region Properties
    /// <summary>
    /// Plain accessors with no validation; the values land unchanged in the SQL that SaveRecord and
    /// UpdateRecord build.
    /// </summary>
    public int GetNumber() { return _number; }
    public void SetNumber(int value) { _number = value; }

    public string GetName() { return _name; }
    public void SetName(string value) { _name = value; }

    public string GetCode() { return _code; }
    public void SetCode(string value) { _code = value; }

    public int GetQuantity() { return _quantity; }
    public void SetQuantity(int value) { _quantity = value; }

    public int GetMinimum() { return _minimum; }
    public void SetMinimum(int value) { _minimum = value; }

    public int GetMaximum() { return _maximum; }
    public void SetMaximum(int value) { _maximum = value; }

    public int GetStock() { return _stock; }
    public void SetStock(int value) { _stock = value; }

    public int GetPosition() { return _position; }
    public void SetPosition(int value) { _position = value; }

    public float GetUnitPrice() { return _unitPrice; }
    public void SetUnitPrice(float value) { _unitPrice = value; }

    public float GetTaxRate() { return _taxRate; }
    public void SetTaxRate(float value) { _taxRate = value; }

    public float GetDiscount() { return _discount; }
    public void SetDiscount(float value) { _discount = value; }

    public float GetSurcharge() { return _surcharge; }
    public void SetSurcharge(float value) { _surcharge = value; }

    public float GetCost() { return _cost; }
    public void SetCost(float value) { _cost = value; }

    public float GetMargin() { return _margin; }
    public void SetMargin(float value) { _margin = value; }

    public float GetTotal() { return _total; }
    public void SetTotal(float value) { _total = value; }

    public float GetWeight() { return _weight; }
    public void SetWeight(float value) { _weight = value; }
    #endregion

    #region LoadAll
    /// <summary>
    /// Fills a Kasse.KDataTable with the full result of one fixed query. On failure the caller
    /// receives null, not an empty table.
    /// </summary>
    public Kasse.KDataTable LoadAll()
    {
        try
        {
            string sqlString = StringResolver.Lookup(-1358727583);
            Kasse.KDataTable table = new Kasse.KDataTable();

            OleDbDataAdapter dba = new OleDbDataAdapter(sqlString, AppContext.GetInstance().GetConnection());
            dba.Fill(table);

            return table;
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            return null;
        }
    }
    #endregion

    #region SearchRecords
    /// <summary>
    /// Both strings are escaped and spliced into the query, followed by the fixed integers 1, 4, 1
    /// and 2 between further fragments. The result comes back as a Kasse.KDataTable typed as
    /// DataTable, or as null on error.
    /// </summary>
    public DataTable SearchRecords(string search, string filter)
    {
        try
        {
            string sqlString = StringResolver.Lookup(-1358726856) + ValueParser.EscapeSql(search) +
                               StringResolver.Lookup(-1358727063) + ValueParser.EscapeSql(filter) +
                               StringResolver.Lookup(-1358727028) + 1 +
                               StringResolver.Lookup(-1358726990) + 4 +
                               StringResolver.Lookup(-1358726954) + 1 +
                               StringResolver.Lookup(-1358726918) + 2 +
                               StringResolver.Lookup(-1358726370);

            Kasse.KDataTable table = new Kasse.KDataTable();
            OleDbDataAdapter dba = new OleDbDataAdapter(sqlString, AppContext.GetInstance().GetConnection());
            dba.Fill(table);

            return table;
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            return null;
        }
    }
    #endregion

    #region SaveRecord
    /// <summary>
    /// Writes every field in one statement, each separated by the same resolved fragment. The order
    /// is number, name, code, quantity, minimum, maximum, stock, position, unit price, tax rate,
    /// discount, surcharge, cost, margin, weight, total. Floats are appended through ToString with
    /// the current culture, so 2.5 is written as 2,5 under a culture whose decimal separator is a
    /// comma.
    /// </summary>
    public void SaveRecord()
    {
        try
        {
            string sqlString = StringResolver.Lookup(-1358726318) + _number +
                               StringResolver.Lookup(-1358734904) + ValueParser.EscapeSql(_name) +
                               StringResolver.Lookup(-1358734904) + ValueParser.EscapeSql(_code) +
                               StringResolver.Lookup(-1358734904) + _quantity +
                               StringResolver.Lookup(-1358734904) + _minimum +
                               StringResolver.Lookup(-1358734904) + _maximum +
                               StringResolver.Lookup(-1358734904) + _stock +
                               StringResolver.Lookup(-1358734904) + _position +
                               StringResolver.Lookup(-1358734904) + _unitPrice +
                               StringResolver.Lookup(-1358734904) + _taxRate +
                               StringResolver.Lookup(-1358734904) + _discount +
                               StringResolver.Lookup(-1358734904) + _surcharge +
                               StringResolver.Lookup(-1358734904) + _cost +
                               StringResolver.Lookup(-1358734904) + _margin +
                               StringResolver.Lookup(-1358734904) + _weight +
                               StringResolver.Lookup(-1358734904) + _total +
                               StringResolver.Lookup(-1358734891);

            OleDbCommand command = new OleDbCommand(sqlString, AppContext.GetInstance().GetConnection());
            command.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
        }
    }
    #endregion

    #region UpdateRecord
    /// <summary>
    /// Sets every field except _number and _quantity and matches the row by the id passed in, not
    /// by _number.
    /// </summary>
    public void UpdateRecord(int id)
    {
        try
        {
            string sqlString = StringResolver.Lookup(-1358726626) +
                               StringResolver.Lookup(-1358726594) + ValueParser.EscapeSql(_name) +
                               StringResolver.Lookup(-1358726576) + ValueParser.EscapeSql(_code) +
                               StringResolver.Lookup(-1358726549) + _minimum +
                               StringResolver.Lookup(-1358726527) + _maximum +
                               StringResolver.Lookup(-1358726503) + _stock +
                               StringResolver.Lookup(-1358726480) + _position +
                               StringResolver.Lookup(-1358726455) + _unitPrice +
                               StringResolver.Lookup(-1358726436) + _taxRate +
                               StringResolver.Lookup(-1358726413) + _discount +
                               StringResolver.Lookup(-1358725879) + _surcharge +
                               StringResolver.Lookup(-1358725857) + _cost +
                               StringResolver.Lookup(-1358725837) + _margin +
                               StringResolver.Lookup(-1358725817) + _weight +
                               StringResolver.Lookup(-1358725797) + _total +
                               StringResolver.Lookup(-1358735839) + id +
                               StringResolver.Lookup(-1358735105);

            OleDbCommand command = new OleDbCommand(sqlString, AppContext.GetInstance().GetConnection());
            // The affected-row count is discarded, so an id with no matching row raises no error.
            command.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
        }
    }
    #endregion

    #region LoadRecord
    /// <summary>
    /// Reads every row returned for the id. For each row it clears the RecordEditor singleton,
    /// copies the columns into it and ends with InsertItem, so with several rows the editor is
    /// reset before each one and InsertItem runs once per row. The fields of this RecordModel are
    /// not touched.
    /// </summary>
    public void LoadRecord(int id)
    {
        OleDbDataReader reader = null;
        try
        {
            string sqlString = StringResolver.Lookup(-1358725777) + id + StringResolver.Lookup(-1358736439);
            OleDbCommand command = new OleDbCommand(sqlString, AppContext.GetInstance().GetConnection());
            reader = command.ExecuteReader();

            if (reader != null)
            {
                while (reader.Read())
                {
                    RecordEditor.GetInstance().ResetFields();
                    // Each column goes through ToString before ValueParser converts it, so the
                    // setters receive parsed ints or floats rather than raw database types.
                    RecordEditor.GetInstance().SetItemNumber(ValueParser.ToInt(reader[StringResolver.Lookup(-1358740682)].ToString()));
                    RecordEditor.GetInstance().SetGrade(ValueParser.ToInt(reader[StringResolver.Lookup(-1358725723)].ToString()));
                    RecordEditor.GetInstance().SetKind(ValueParser.ToInt(reader[StringResolver.Lookup(-1358725705)].ToString()));
                    RecordEditor.GetInstance().SetSequence(ValueParser.ToInt(reader[StringResolver.Lookup(-1358725689)].ToString()));
                    RecordEditor.GetInstance().SetPosition(ValueParser.ToInt(reader[StringResolver.Lookup(-1358725676)].ToString()));
                    RecordEditor.GetInstance().SetUnitPrice(ValueParser.ToFloat(reader[StringResolver.Lookup(-1358740603)].ToString()));
                    RecordEditor.GetInstance().SetWidth(ValueParser.ToFloat(reader[StringResolver.Lookup(-1358740951)].ToString()));
                    RecordEditor.GetInstance().SetHeight(ValueParser.ToFloat(reader[StringResolver.Lookup(-1358725657)].ToString()));
                    RecordEditor.GetInstance().SetWeight(ValueParser.ToFloat(reader[StringResolver.Lookup(-1358725644)].ToString()));
                    RecordEditor.GetInstance().SetDiscount(ValueParser.ToFloat(reader[StringResolver.Lookup(-1358726142)].ToString()));
                    RecordEditor.GetInstance().SetRate(ValueParser.ToFloat(reader[StringResolver.Lookup(-1358740618)].ToString()));
                    RecordEditor.GetInstance().SetAmount(ValueParser.ToFloat(reader[StringResolver.Lookup(-1358736764)].ToString()));
                    // The total is computed, not read: the column also passed to SetUnitPrice
                    // times the column passed to SetAmount, so 2.5 and 4 give 10.
                    RecordEditor.GetInstance().SetTotal(
                        ValueParser.ToFloat(reader[StringResolver.Lookup(-1358740603)].ToString()) *
                        ValueParser.ToFloat(reader[StringResolver.Lookup(-1358736764)].ToString()));
                    RecordEditor.GetInstance().SetNote(reader[StringResolver.Lookup(-1358736800)].ToString());
                    RecordEditor.GetInstance().SetItemName(reader[StringResolver.Lookup(-1358740652)].ToString());
                    RecordEditor.GetInstance().SetCategory(ValueParser.ToInt(reader[StringResolver.Lookup(-1358740667)].ToString()));
                    RecordEditor.GetInstance().InsertItem(ValueParser.ToInt(reader[StringResolver.Lookup(-1358736538)].ToString()));
                }
            }
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
        }
        finally
        {
            // Closing in finally releases the reader even when a read or a setter throws. This
            // matters because an open reader on the shared connection blocks further commands on
            // it.
            if (reader != null)
            {
                reader.Close();
            }
        }
    }
    #endregion

    #region Links
    /// <summary>
    /// Inserts a row pairing the two ids, with recordId placed before linkId in the text.
    /// </summary>
    public void InsertLink(int recordId, int linkId)
    {
        try
        {
            string sqlString = StringResolver.Lookup(-1358726127) + recordId +
                               StringResolver.Lookup(-1358726079) + linkId +
                               StringResolver.Lookup(-1358736439);

            OleDbCommand command = new OleDbCommand(sqlString, AppContext.GetInstance().GetConnection());
            command.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
        }
    }

    /// <summary>
    /// Deletes by id alone and reports nothing back; a failure is only logged.
    /// </summary>
    public void DeleteRecord(int id)
    {
        try
        {
            string sqlString = StringResolver.Lookup(-1358726056) + id + StringResolver.Lookup(-1358736439);

            OleDbCommand command = new OleDbCommand(sqlString, AppContext.GetInstance().GetConnection());
            command.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
        }
    }

    /// <summary>
    /// linkId comes before recordId in the query text, the reverse of the parameter order. A
    /// non-null scalar means a match, and an error reads as no match.
    /// </summary>
    public bool HasLink(int recordId, int linkId)
    {
        try
        {
            string sqlString = StringResolver.Lookup(-1358726004) + linkId +
                               StringResolver.Lookup(-1358725949) + recordId +
                               StringResolver.Lookup(-1358735105);

            OleDbCommand command = new OleDbCommand(sqlString, AppContext.GetInstance().GetConnection());

            return command.ExecuteScalar() != null;
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            return false;
        }
    }

    /// <summary>
    /// Shares the middle and closing fragments with HasLink and differs only in the opening query
    /// string, so it too returns true for any non-null scalar.
    /// </summary>
    public bool HasDuplicate(int recordId, int linkId)
    {
        try
        {
            string sqlString = StringResolver.Lookup(-1358725923) + linkId +
                               StringResolver.Lookup(-1358725949) + recordId +
                               StringResolver.Lookup(-1358735105);

            OleDbCommand command = new OleDbCommand(sqlString, AppContext.GetInstance().GetConnection());

            return command.ExecuteScalar() != null;
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            return false;
        }
    }

    /// <summary>
    /// Returns the scalar as an int via ValueParser.ToInt. If no row comes back, the null scalar
    /// throws on ToString and 0 is returned.
    /// </summary>
    public int GetCount(int recordId, int linkId)
    {
        try
        {
            string sqlString = StringResolver.Lookup(-1358725356) + linkId +
                               StringResolver.Lookup(-1358725949) + recordId +
                               StringResolver.Lookup(-1358735105);

            OleDbCommand command = new OleDbCommand(sqlString, AppContext.GetInstance().GetConnection());

            return ValueParser.ToInt(command.ExecuteScalar().ToString());
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            return 0;
        }
    }

    /// <summary>
    /// Works like GetCount but parses with ValueParser.ToFloat. It closes with the fragment used by
    /// LoadRecord and DeleteRecord instead of the one the other link queries use. Errors give 0f.
    /// </summary>
    public float GetAmount(int recordId, int linkId)
    {
        try
        {
            string sqlString = StringResolver.Lookup(-1358725304) + linkId +
                               StringResolver.Lookup(-1358725949) + recordId +
                               StringResolver.Lookup(-1358736439);

            OleDbCommand command = new OleDbCommand(sqlString, AppContext.GetInstance().GetConnection());

            return ValueParser.ToFloat(command.ExecuteScalar().ToString());
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            return 0f;
        }
    }
    #endregion

    #region FillComboBox
    /// <summary>
    /// A blank row is always inserted at index 0 before binding, so the combo box shows an empty
    /// first entry. Only DisplayMember is set here, and controls that are not a ComboBox are left
    /// unbound.
    /// </summary>
    public void FillComboBox(Control ctrl, int id)
    {
        try
        {
            string sqlString = StringResolver.Lookup(-1358725248) + id + StringResolver.Lookup(-1358725184);
            OleDbDataAdapter dba = new OleDbDataAdapter(sqlString, AppContext.GetInstance().GetConnection());

            DataTable table = new DataTable();
            dba.Fill(table);

            DataRow dr = table.NewRow();
            table.Rows.InsertAt(dr, 0);

            if (dba != null && ctrl is ComboBox)
            {
                ((ComboBox)ctrl).DisplayMember = StringResolver.Lookup(-1358736800);
                ((ComboBox)ctrl).DataSource = table;
            }
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
        }
    }
    #endregion
}
