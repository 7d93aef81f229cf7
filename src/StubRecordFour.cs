/*
 * Declares a sealed RecordBase2 subtype that adds only a parameterless constructor.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

public sealed class StubRecordFour : RecordBase2
{
    public StubRecordFour()
    {
    }
}
