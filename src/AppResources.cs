using System;
using System.Drawing;
using System.IO;

/// <summary>
/// Paths, colours and the profile-derived texts and modes that the whole program shares. The data
/// folder lies under the user's application data folder; the template database, the icon and the
/// default logo lie beside Kasse.exe.
/// </summary>
public static class AppResources
{
    private static string databasePath;

    public static string DataFolder
    {
        get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Kasse"); }
    }

    public static string ConfigPath
    {
        get { return Path.Combine(DataFolder, "Kasse.exe.config"); }
    }

    public static string SettingsPath
    {
        get { return Path.Combine(DataFolder, "Kasse.ini"); }
    }

    public static string LogPath
    {
        get { return Path.Combine(DataFolder, "Kasse.log"); }
    }

    public static string LogoPath
    {
        get { return Path.Combine(DataFolder, "logo.jpg"); }
    }

    public static string TemplatePath
    {
        get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Kasse.db"); }
    }

    public static string IconPath
    {
        get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Kasse.ico"); }
    }

    public static string DefaultLogoPath
    {
        get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logo.jpg"); }
    }

    /// <summary>
    /// Starts at the path saved in the settings file (SettingsForm writes it there), else at the
    /// database in the data folder.
    /// </summary>
    public static string DatabasePath
    {
        get
        {
            if (databasePath == null)
            {
                databasePath = new SettingsWriter(SettingsPath).ReadValue(StringResolver.Lookup(-1358729887), StringResolver.Lookup(-1358729874))
                    ?? Path.Combine(DataFolder, "Kasse.db");
            }
            return databasePath;
        }
        set { databasePath = value; }
    }

    public static readonly Color FormBackColor = Color.FromArgb(90, 140, 240);
    public static readonly Color PanelBackColor = Color.FromArgb(140, 190, 240);
    public static readonly Color ButtonColor = SystemColors.Control;
    public static readonly Color ActiveButtonColor = Color.FromArgb(255, 220, 120);

    public const string DefaultTaxRate = "19";

    public const string ModeCustom = "Individuell";
    public const string ModeStandard = "Standard";
    public const string ModeExtended = "Erweitert";

    public static string CurrentMode = ModeStandard;
    public static string ContactName = string.Empty;
    public static string Footer = string.Empty;
    public static string Notes = string.Empty;
}
