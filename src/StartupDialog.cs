using System;
using System.Windows.Forms;

/// <summary>
/// The login: a user of tbl_user and the password, checked through DataAccess2. A login sets
/// DataAccess2.SuccessMessage to the user's access level and DataAccess2.ErrorMessage to the
/// short name; closing the dialog without a login ends the program.
/// </summary>
public sealed class StartupDialog : Form
{
    private readonly ComboBox userComboBox = new ComboBox();
    private readonly TextBox passwordTextBox = new TextBox();
    private readonly Button loginButton = new Button();
    private readonly Button exitButton = new Button();
    private bool loggedIn;

    public StartupDialog(CompanyProfile profile)
    {
        Label userLabel = new Label();
        userLabel.Text = "Benutzer";
        userLabel.SetBounds(12, 15, 80, 16);
        userComboBox.SetBounds(100, 12, 172, 21);
        userComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        userComboBox.Name = "userComboBox";
        Label passwordLabel = new Label();
        passwordLabel.Text = "Passwort";
        passwordLabel.SetBounds(12, 43, 80, 16);
        passwordTextBox.SetBounds(100, 40, 172, 20);
        passwordTextBox.PasswordChar = '*';
        passwordTextBox.Name = "passwordTextBox";
        loginButton.SetBounds(116, 76, 75, 24);
        loginButton.Text = "Anmelden";
        loginButton.Name = "loginButton";
        loginButton.Click += new EventHandler(LoginButton_Click);
        exitButton.SetBounds(197, 76, 75, 24);
        exitButton.Text = "Beenden";
        exitButton.DialogResult = DialogResult.Cancel;
        Controls.AddRange(new Control[] { userLabel, userComboBox, passwordLabel, passwordTextBox, loginButton, exitButton });
        AcceptButton = loginButton;
        CancelButton = exitButton;
        ClientSize = new System.Drawing.Size(284, 112);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = profile.GetCompanyName() == string.Empty ? "Anmeldung" : "Anmeldung - " + profile.GetCompanyName();
        userComboBox.DisplayMember = "Kurzbezeich";
        userComboBox.DataSource = new DataAccess2().LoadTable();
    }

    private void LoginButton_Click(object sender, EventArgs e)
    {
        DataAccess2 users = new DataAccess2();
        if (!users.MatchesValue(userComboBox.Text, passwordTextBox.Text))
        {
            MessageBox.Show("Benutzer oder Passwort falsch.", Text);
            passwordTextBox.Clear();
            return;
        }
        DataAccess2.ErrorMessage = userComboBox.Text;
        DataAccess2.SuccessMessage = users.GetValue(userComboBox.Text);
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
