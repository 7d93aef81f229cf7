using System;
using System.Windows.Forms;

/// <summary>
/// Asks for one text. GetText gives "" when the dialog was cancelled.
/// </summary>
public sealed class InputDialog : Form
{
    private readonly TextBox textBox = new TextBox();
    private readonly Button okButton = new Button();
    private readonly Button cancelButton = new Button();

    public InputDialog()
    {
        textBox.SetBounds(12, 12, 260, 20);
        okButton.SetBounds(116, 44, 75, 24);
        okButton.Text = "OK";
        okButton.DialogResult = DialogResult.OK;
        cancelButton.SetBounds(197, 44, 75, 24);
        cancelButton.Text = "Abbrechen";
        cancelButton.DialogResult = DialogResult.Cancel;
        Controls.AddRange(new Control[] { textBox, okButton, cancelButton });
        AcceptButton = okButton;
        CancelButton = cancelButton;
        ClientSize = new System.Drawing.Size(284, 80);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Eingabe";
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
