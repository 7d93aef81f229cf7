using System.Windows.Forms;

/// <summary>
/// The item box that EntryForm declares; the program calls no members of it.
/// </summary>
public sealed class ItemLookup : UserControl
{
}
