using System;
using System.Windows.Forms;

/// <summary>
/// A period: a from date and a to date, with one notice when either of them changes.
/// </summary>
public sealed class DetailPanel : UserControl
{
    public delegate void ChangedHandler(object sender, EventArgs e);

    private readonly TextBox fromTextBox = new TextBox();
    private readonly TextBox toTextBox = new TextBox();

    public DetailPanel()
    {
        Label fromLabel = new Label();
        fromLabel.Text = "Von";
        fromLabel.SetBounds(0, 4, 30, 16);
        fromTextBox.SetBounds(30, 0, 90, 20);
        Label toLabel = new Label();
        toLabel.Text = "Bis";
        toLabel.SetBounds(130, 4, 30, 16);
        toTextBox.SetBounds(160, 0, 90, 20);
        Controls.AddRange(new Control[] { fromLabel, fromTextBox, toLabel, toTextBox });
        Size = new System.Drawing.Size(255, 24);
    }

    public void AddChangedHandler(ChangedHandler handler)
    {
        fromTextBox.TextChanged += new EventHandler(handler);
        toTextBox.TextChanged += new EventHandler(handler);
    }

    /// <summary>
    /// The from date as typed, or "" while it is no date (an open end).
    /// </summary>
    public string GetFromDate()
    {
        return ValueParser.IsDate(fromTextBox.Text) ? fromTextBox.Text : string.Empty;
    }

    public string GetToDate()
    {
        return ValueParser.IsDate(toTextBox.Text) ? toTextBox.Text : string.Empty;
    }
}
