/*
 * Declares an abstract record base holding private int and float fields, a kind code, name, text
 * and note strings, a count, and date and time strings taken from the clock at construction. Five
 * sealed record types derive from it and add nothing. SequenceCounter also derives from it but
 * only supplies two static methods that compute the next receipt and invoice numbers from a scalar
 * query on the shared connection.
 */
using System;
using System.Data.OleDb;

#region Records
internal abstract class RecordBase
{
    private int _id;
    private int _number;
    private int _itemNumber;
    private int _userNumber;
    private float _price;
    private float _amount;
    private float _tax;
    private float _discount;
    private float _net;
    private float _gross;
    private float _paid;
    private int _kind;
    /// <summary>
    /// Captured once per instance when it is created, and formatted with the current culture's
    /// short date and time patterns.
    /// </summary>
    private string _date = DateTime.Now.ToShortDateString();
    private string _time = DateTime.Now.ToShortTimeString();
    private string _name = string.Empty;
    private string _text = string.Empty;
    private string _note = string.Empty;
    private int _count = 1;

    protected RecordBase()
    {
    }
}

internal sealed class StandardRecord : RecordBase
{
    public StandardRecord()
    {
    }
}

internal sealed class BulkRecord : RecordBase
{
    public BulkRecord()
    {
    }
}

internal sealed class TaxRecord : RecordBase
{
    public TaxRecord()
    {
    }
}

internal sealed class DiscountRecord : RecordBase
{
    public DiscountRecord()
    {
    }
}

internal sealed class ReportRecord : RecordBase
{
    public ReportRecord()
    {
    }
}
#endregion

#region Counter
internal sealed class SequenceCounter : RecordBase
{
    public SequenceCounter()
    {
    }

    /// <summary>
    /// If the scalar is empty or equals the string resolved by StringResolver, numbering starts at
    /// 150000. Otherwise the stored value plus one is returned, so 150041 gives 150042. A null
    /// scalar throws on ToString, and non-numeric text throws in int.Parse.
    /// </summary>
    public static int NextReceiptNumber()
    {
        try
        {
            string sqlString = StringResolver.Lookup(-1358735810);
            OleDbCommand command = new OleDbCommand(sqlString, AppContext.GetInstance().GetConnection());

            if (command.ExecuteScalar().ToString() == string.Empty ||
                command.ExecuteScalar().ToString() == StringResolver.Lookup(-1358737106))
            {
                return 150000;
            }

            return int.Parse(command.ExecuteScalar().ToString()) + 1;
        }
        catch (Exception ex)
        {
            // No number is handed out on an error, so none is given twice.
            ErrorLogger.Log(ex);
            throw;
        }
    }

    /// <summary>
    /// Same scheme with a start value of 100000, so a stored 100009 yields 100010.
    /// </summary>
    public static int NextInvoiceNumber()
    {
        try
        {
            string sqlString = StringResolver.Lookup(-1358735738);
            OleDbCommand command = new OleDbCommand(sqlString, AppContext.GetInstance().GetConnection());

            if (command.ExecuteScalar().ToString() == string.Empty ||
                command.ExecuteScalar().ToString() == StringResolver.Lookup(-1358737106))
            {
                return 100000;
            }

            return int.Parse(command.ExecuteScalar().ToString()) + 1;
        }
        catch (Exception ex)
        {
            // No number is handed out on an error, so none is given twice.
            ErrorLogger.Log(ex);
            throw;
        }
    }
}
#endregion
