using System;
using System.Windows.Forms;

/// <summary>
/// Edits one user: short name (GetName), password (GetDetail) and access level (GetExtra). GetName
/// gives "" when the dialog was cancelled.
/// </summary>
public sealed class EntryEditDialog : Form
{
    private readonly TextBox nameTextBox = new TextBox();
    private readonly TextBox passwordTextBox = new TextBox();
    private readonly ComboBox accessLevelComboBox = new ComboBox();
    private readonly Button okButton = new Button();
    private readonly Button cancelButton = new Button();

    public EntryEditDialog()
    {
        AddRow("Kürzel", nameTextBox, 12);
        AddRow("Passwort", passwordTextBox, 40);
        AddRow("Zugriff", accessLevelComboBox, 68);
        passwordTextBox.PasswordChar = '*';
        // The levels MainMenu knows: all buttons, groups, entries only.
        accessLevelComboBox.Items.AddRange(new object[] { "TheCashUp", "Groups", "" });
        okButton.SetBounds(116, 104, 75, 24);
        okButton.Text = "OK";
        okButton.DialogResult = DialogResult.OK;
        cancelButton.SetBounds(197, 104, 75, 24);
        cancelButton.Text = "Abbrechen";
        cancelButton.DialogResult = DialogResult.Cancel;
        Controls.AddRange(new Control[] { okButton, cancelButton });
        AcceptButton = okButton;
        CancelButton = cancelButton;
        ClientSize = new System.Drawing.Size(284, 140);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Benutzer";
    }

    private void AddRow(string caption, Control input, int top)
    {
        Label label = new Label();
        label.Text = caption;
        label.SetBounds(12, top + 3, 80, 16);
        input.SetBounds(100, top, 172, 20);
        Controls.Add(label);
        Controls.Add(input);
    }

    public void SetValues(string name, string detail, string extra)
    {
        nameTextBox.Text = name;
        passwordTextBox.Text = detail;
        accessLevelComboBox.Text = extra;
    }

    /// <summary>
    /// The default user keeps its access level.
    /// </summary>
    public void MarkAsDefault()
    {
        accessLevelComboBox.Enabled = false;
    }

    public string GetName()
    {
        return DialogResult == DialogResult.OK ? nameTextBox.Text : string.Empty;
    }

    public string GetDetail()
    {
        return passwordTextBox.Text;
    }

    public string GetExtra()
    {
        return accessLevelComboBox.Text;
    }
}
