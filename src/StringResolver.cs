using System.Globalization;

/// <summary>
/// Stands for the program's own strings (SQL, column and control names, captions, messages), which
/// the code refers to by number. Those strings are not part of this source, so a lookup gives its
/// key as text: each hidden string stays distinct, and nothing typed by the user is ever joined
/// into SQL that runs.
/// </summary>
public static class StringResolver
{
    public static string Lookup(int key)
    {
        return key.ToString(CultureInfo.InvariantCulture);
    }
}
