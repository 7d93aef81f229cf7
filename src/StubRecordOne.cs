/*
 * Declares a sealed RecordBase2 subtype that adds only a parameterless constructor.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

public sealed class StubRecordOne : RecordBase2
{
    public StubRecordOne()
    {
    }
}
