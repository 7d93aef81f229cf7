/// <summary>
/// Base of the StubRecord types, which have no members of their own.
/// </summary>
public abstract class RecordBase2
{
    protected RecordBase2()
    {
    }
}
