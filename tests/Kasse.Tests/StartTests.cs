/*
 * Checks the start with no database copied in: the first start makes its config, settings and
 * database files, the login refuses a wrong password, and the user's access level decides which
 * menu buttons are hidden. Hidden reads each listed button's Visible on the UI thread, which owns
 * the menu's controls.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The start: first-run files, the login and the menu of the user's access level.
/// </summary>
public class StartTests : TestSupport
{
    /// <summary>
    /// Every name must match exactly one control in MainMenu, since Control uses Single.
    /// </summary>
    private static readonly string[] MenuButtons =
    {
        "TheCashUp", "menu_gassi", "bu_Dep_Grp_1", "bu_Dep_Grp_2", "button_EAN", "bc_1", "bc_5", "CustGrp5Button",
        "listAllColors", "listAllDepartments", "list_sales_rep", "All_Records_order", "ausg√§nge", "eingänge",
        "CustGrp1Button", "CustGrp2Button", "CustGrp3Button", "CustGrp4Button", "listAllCust", "bu_Damagereport"
    };

    public StartTests() : base(database: false)
    {
    }

    private static string[] Hidden(MainMenu menu)
    {
        string[] hidden = null;
        Ui(() => hidden = MenuButtons.Where(name => !Control<Button>(menu, name).Visible).ToArray());
        return hidden;
    }

    [Fact]
    public void FirstStartMakesItsFilesRefusesAWrongPasswordAndOpensTheWholeMenu()
    {
        MainMenu menu = null;
        string refusal = null;
        bool loginStayed = false;
        Ui(() =>
        {
            WhenShown<StartupDialog>(login =>
            {
                // The user box is left at its default, which is expected to accept the password
                // admin.
                Control<TextBox>(login, "passwordTextBox").Text = "falsch";
                refusal = MessageOf(() => Control<Button>(login, "loginButton").PerformClick());
                loginStayed = login.Visible;
                Control<TextBox>(login, "passwordTextBox").Text = "admin";
                Control<Button>(login, "loginButton").PerformClick();
            });
            // The login step runs while new MainMenu() or Show blocks, so one of them shows the
            // login modally.
            menu = new MainMenu();
            menu.Show();
        });

        Assert.Equal("Benutzer oder Passwort falsch.", refusal);
        Assert.True(loginStayed);
        Assert.True(File.Exists(AppResources.ConfigPath));
        Assert.Contains("LogText=" + AppResources.LogPath, File.ReadAllText(AppResources.SettingsPath));
        Assert.True(File.Exists(Path.Combine(AppResources.DataFolder, "Kasse.db")));
        // admin is expected to get the level TheCashUp, under which no listed button is hidden.
        Assert.Equal("TheCashUp", UserRepository.CurrentAccessLevel);
        Assert.Equal("admin", UserRepository.CurrentShortName);
        Assert.Empty(Hidden(menu));
    }

    [Fact]
    public void TheStartUsesTheDatabasePathSavedInTheSettingsAndKeepsTheFile()
    {
        string elsewhere = Path.Combine(Folder, "anderswo.db");
        Directory.CreateDirectory(AppResources.DataFolder);
        // The settings window saves a chosen database so.
        new SettingsWriter(AppResources.SettingsPath).WriteValue(StringResolver.Lookup(-1358729887), StringResolver.Lookup(-1358729874), elsewhere);

        Start("admin", "admin");

        Assert.True(File.Exists(elsewhere));
        Assert.False(File.Exists(Path.Combine(AppResources.DataFolder, "Kasse.db")));
        // With a saved database path, the first start writes no LogText entry into the settings.
        Assert.DoesNotContain("LogText", File.ReadAllText(AppResources.SettingsPath));
    }

    /// <summary>
    /// An empty level hides nine buttons and "Groups" hides two. The expected names are split at
    /// spaces and compared in name order, like the hidden ones.
    /// </summary>
    [Theory]
    [InlineData("", "button_EAN list_sales_rep All_Records_order listAllDepartments listAllColors CustGrp2Button CustGrp4Button CustGrp1Button CustGrp3Button")]
    [InlineData("Groups", "list_sales_rep All_Records_order")]
    public void TheAccessLevelHidesButtons(string level, string hidden)
    {
        Directory.CreateDirectory(AppResources.DataFolder);
        // The template is copied by hand so the user can be inserted before the start.
        File.Copy(AppResources.TemplatePath, AppResources.DatabasePath);
        new UserRepository().InsertRecord("kasse", "1", level);

        MainMenu menu = Start("kasse", "1");

        Assert.Equal(hidden.Split(' ').OrderBy(n => n), Hidden(menu).OrderBy(n => n));
    }
}
