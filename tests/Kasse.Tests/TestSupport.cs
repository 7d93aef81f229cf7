using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets its own data folder (XDG_CONFIG_HOME) with a copy of the template database, and
/// runs its windows on the one UI thread.
/// </summary>
public abstract class TestSupport
{
    private static readonly BlockingCollection<Action> uiWork = new BlockingCollection<Action>();

    static TestSupport()
    {
        // The test host's base directory lacks the closing separator that Kasse.exe's has, and
        // MainMenu joins it to "Kasse.exe.config" as it is.
        string config = AppDomain.CurrentDomain.BaseDirectory + "Kasse.exe.config";
        if (!File.Exists(config))
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Kasse.exe.config"), config);
        }
        Thread ui = new Thread(() => { foreach (Action work in uiWork.GetConsumingEnumerable()) work(); });
        ui.IsBackground = true;
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
    }

    protected readonly string Folder = Path.Combine(Path.GetTempPath(), "kasse-test-" + Guid.NewGuid().ToString("N"));

    /// <summary>
    /// A fresh data folder; with database, the template copied into it as the program's database.
    /// </summary>
    protected TestSupport(bool database = true)
    {
        Directory.CreateDirectory(Folder);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Folder);
        AppResources.DatabasePath = null;
        AppContext.GetInstance().Reload();
        UserRepository.CurrentAccessLevel = null;
        UserRepository.CurrentShortName = null;
        if (database)
        {
            Directory.CreateDirectory(AppResources.DataFolder);
            File.Copy(AppResources.TemplatePath, AppResources.DatabasePath);
        }
        CultureInfo german = new CultureInfo("de-DE");
        Thread.CurrentThread.CurrentCulture = german;
        Ui(() => Thread.CurrentThread.CurrentCulture = german);
    }

    /// <summary>
    /// Runs the work on the UI thread and hands back its exception, if any.
    /// </summary>
    protected static void Ui(Action work)
    {
        Exception error = null;
        using (ManualResetEventSlim done = new ManualResetEventSlim())
        {
            uiWork.Add(() => { try { work(); } catch (Exception e) { error = e; } finally { done.Set(); } });
            Assert.True(done.Wait(TimeSpan.FromSeconds(60)), "UI work timed out");
        }
        if (error != null) throw new Exception("UI work failed", error);
    }

    /// <summary>
    /// Runs the steps one after another, each on the first visible open form that the step's type
    /// fits, while the caller's modal windows run. Call before the ShowDialog that opens them;
    /// disposing the timer drops a step whose form never came.
    /// </summary>
    protected static System.Windows.Forms.Timer WhenShown<T>(Action<T> step) where T : Form
    {
        return WhenShown<T>(f => true, step);
    }

    protected static System.Windows.Forms.Timer WhenShown<T>(Func<T, bool> fits, Action<T> step) where T : Form
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 50;
        timer.Tick += (s, e) =>
        {
            T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && fits(f));
            if (form != null)
            {
                timer.Stop();
                timer.Dispose();
                step(form);
            }
        };
        timer.Start();
        return timer;
    }

    /// <summary>
    /// Closes the message box that the action leads to and gives its text.
    /// </summary>
    protected static string MessageOf(Action action)
    {
        string text = null;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 50;
        timer.Tick += (s, e) =>
        {
            Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
            if (box != null)
            {
                timer.Stop();
                timer.Dispose();
                // Mono's message box draws its text; it keeps it in this field.
                text = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box);
                box.Close();
            }
        };
        timer.Start();
        action();
        return text;
    }

    /// <summary>
    /// Starts the program as Main does, up to the shown menu, logging in through the login dialog.
    /// The menu is never closed: closing it ends the process.
    /// </summary>
    protected static MainMenu Start(string user, string password)
    {
        MainMenu menu = null;
        Ui(() =>
        {
            WhenShown<StartupDialog>(login =>
            {
                ComboBox users = Control<ComboBox>(login, "userComboBox");
                users.SelectedIndex = users.FindStringExact(user);
                Control<TextBox>(login, "passwordTextBox").Text = password;
                Control<Button>(login, "loginButton").PerformClick();
            });
            menu = new MainMenu();
            menu.Show();
        });
        return menu;
    }

    /// <summary>
    /// Books a cash-book entry of the type as EntryDialog does.
    /// </summary>
    protected static void Entry(string date, EntryDialog.UserRole type, float amount, string text)
    {
        Sale sale = new Sale();
        sale.Date(date);
        sale.Amount(amount);
        sale.Remarks(text);
        sale.Reference(((int)type).ToString());
        sale.Register(true);
    }

    protected static T Control<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true).Single();
    }

    /// <summary>
    /// A value read straight from the database file.
    /// </summary>
    protected static object Scalar(string sql)
    {
        using (SqliteConnection connection = new SqliteConnection("Data Source=" + AppResources.DatabasePath))
        {
            connection.Open();
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                return command.ExecuteScalar();
            }
        }
    }
}
