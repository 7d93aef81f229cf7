using System.Windows.Forms;

/// <summary>
/// The print window that EntryForm declares; the program calls no members of it.
/// </summary>
public sealed class PrintForm : Form
{
}
