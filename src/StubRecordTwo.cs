/*
 * Declares a sealed RecordBase2 subtype that adds a constructor and an empty Refresh.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

public sealed class StubRecordTwo : RecordBase2
{
    public StubRecordTwo()
    {
    }
    public void Refresh()
    {
    }
}
