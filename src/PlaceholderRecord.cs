/// <summary>
/// Has no members of its own except a public parameterless constructor.
/// </summary>
internal sealed class PlaceholderRecord : RecordBase
{
    public PlaceholderRecord()
    {
    }
}
