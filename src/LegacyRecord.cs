/// <summary>
/// Adds no members to RecordBase beyond a public parameterless constructor.
/// </summary>
internal sealed class LegacyRecord : RecordBase
{
    public LegacyRecord()
    {
    }
}
