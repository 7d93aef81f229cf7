/*
 * Declares a sealed RecordBase2 subtype that adds only a parameterless constructor.
 */
using System.Net.Mail;

public sealed class StubRecordSix : RecordBase2
{
    public StubRecordSix()
    {
    }
}
