using System;
using System.Windows.Forms;

/// <summary>
/// The login: a user of tbl_user and the password, checked through UserRepository. A login sets
/// UserRepository.CurrentAccessLevel to the user's access level and UserRepository.CurrentShortName
/// to the short name; closing the dialog without a login ends the program.
/// </summary>
public sealed class StartupDialog : DialogForm
{
    private readonly ComboBox userComboBox = new ComboBox();
    private readonly TextBox passwordTextBox = new TextBox();
    private bool loggedIn;

    public StartupDialog(CompanyProfile profile)
        : base(profile.GetCompanyName() == string.Empty ? "Anmeldung" : "Anmeldung - " + profile.GetCompanyName())
    {
        Button loginButton = new Button();
        loginButton.Name = "loginButton";
        loginButton.Click += new EventHandler(LoginButton_Click);
        userComboBox.Name = "userComboBox";
        userComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        passwordTextBox.Name = "passwordTextBox";
        passwordTextBox.PasswordChar = '*';
        AddRow("Benutzer", userComboBox);
        AddRow("Passwort", passwordTextBox);
        AddButtons(loginButton, "Anmelden", "Beenden");
        StartPosition = FormStartPosition.CenterScreen;
        userComboBox.DisplayMember = "Kurzbezeich";
        userComboBox.DataSource = new UserRepository().LoadTable();
    }

    private void LoginButton_Click(object sender, EventArgs e)
    {
        UserRepository users = new UserRepository();
        if (!users.PasswordMatches(userComboBox.Text, passwordTextBox.Text))
        {
            MessageBox.Show("Benutzer oder Passwort falsch.", Text);
            passwordTextBox.Clear();
            return;
        }
        UserRepository.CurrentShortName = userComboBox.Text;
        UserRepository.CurrentAccessLevel = users.GetAccessLevel(userComboBox.Text);
        loggedIn = true;
        Close();
    }

    protected override void OnClosed(EventArgs e)
    {
        base.OnClosed(e);
        if (!loggedIn)
        {
            Environment.Exit(0);
        }
    }
}
