using System.Windows.Forms;

/// <summary>
/// Edits one user: short name (GetName), password (GetPassword) and access level
/// (GetAccessLevel). GetName gives "" when the dialog was cancelled.
/// </summary>
public sealed class EntryEditDialog : DialogForm
{
    private readonly TextBox nameTextBox = new TextBox();
    private readonly TextBox passwordTextBox = new TextBox();
    private readonly ComboBox accessLevelComboBox = new ComboBox();

    public EntryEditDialog() : base("Benutzer")
    {
        Button okButton = new Button();
        okButton.DialogResult = DialogResult.OK;
        AddRow("Kürzel", nameTextBox);
        AddRow("Passwort", passwordTextBox);
        AddRow("Zugriff", accessLevelComboBox);
        AddButtons(okButton, "OK", "Abbrechen");
        passwordTextBox.PasswordChar = '*';
        // The levels MainMenu knows: all buttons, groups, entries only.
        accessLevelComboBox.Items.AddRange(new object[] { "TheCashUp", "Groups", "" });
    }

    public void SetValues(string name, string password, string accessLevel)
    {
        nameTextBox.Text = name;
        passwordTextBox.Text = password;
        accessLevelComboBox.Text = accessLevel;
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

    public string GetPassword()
    {
        return passwordTextBox.Text;
    }

    public string GetAccessLevel()
    {
        return accessLevelComboBox.Text;
    }
}
