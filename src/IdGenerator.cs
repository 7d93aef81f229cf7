using System;
using System.Data.OleDb;

internal sealed class IdGenerator : RecordBase
{
    public IdGenerator()
    {
    }

    /// <summary>
    /// Returns one more than the stored value from the query. If the query gives an empty result or
    /// the second looked-up value, it starts at 5000. An error is logged and reaches the caller.
    /// </summary>
    public static int NextNumber()
    {
        try
        {
            string sqlString = StringResolver.Lookup(-1358733509);
            OleDbCommand cmd = new OleDbCommand(sqlString, AppContext.GetInstance().GetConnection());
            // The query is run up to three times. A document saved in between can change the
            // result between the checks and the parse.
            if ((cmd.ExecuteScalar().ToString() != string.Empty) &&
                (cmd.ExecuteScalar().ToString() != StringResolver.Lookup(-1358737106)))
            {
                return int.Parse(cmd.ExecuteScalar().ToString()) + 1;
            }
            return 5000;
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
            throw;
        }
    }
}
