using System.Windows.Forms;

/// <summary>
/// Asks for one text. GetText gives "" when the dialog was cancelled.
/// </summary>
public sealed class InputDialog : DialogForm
{
    private readonly TextBox textBox = new TextBox();

    public InputDialog() : base("Eingabe")
    {
        Button okButton = new Button();
        okButton.DialogResult = DialogResult.OK;
        AddRow("Text", textBox);
        AddButtons(okButton, "OK", "Abbrechen");
    }

    public string GetText()
    {
        return DialogResult == DialogResult.OK ? textBox.Text : string.Empty;
    }

    public void SetText(string text)
    {
        textBox.Text = text;
    }
}
