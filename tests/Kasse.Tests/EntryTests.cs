/*
 * Drives EntryDialog on the UI thread as a user would: text boxes are filled by control name, the
 * save button is clicked, and the result is read back through Booking's lists or straight from the
 * tables. Each WhenShown step is queued before the click or ShowDialog that opens the modal
 * dialog, because the UI thread stays inside that call until the dialog closes.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Cash-book entries booked and edited through EntryDialog.
/// </summary>
public class EntryTests : TestSupport
{
    private static void Fill(EntryDialog dialog, string date, string amount, string text)
    {
        Control<TextBox>(dialog, "dateTextBox").Text = date;
        Control<TextBox>(dialog, "amountTextBox").Text = amount;
        Control<TextBox>(dialog, "textTextBox").Text = text;
    }

    private static DataRow[] Listed(CategoryKind kind)
    {
        return new Booking().GetList(kind).Rows.Cast<DataRow>().ToArray();
    }

    [Fact]
    public void TheEntryButtonsBookEntriesOfTheirTypes()
    {
        MainMenu menu = Start("admin", "admin");
        Ui(() =>
        {
            // Each step must end its dialog, here by saving, for the click that opened it to
            // return so that the next step can be queued.
            WhenShown<EntryDialog>(d => { Fill(d, "14.12.2026", "12,50", "Bargeld"); Control<Button>(d, "saveButton").PerformClick(); });
            Control<Button>(menu, "menu_gassi").PerformClick();
            WhenShown<EntryDialog>(d => { Fill(d, "15.12.2026", "3", "Amt"); Control<Button>(d, "saveButton").PerformClick(); });
            Control<Button>(menu, "bc_5").PerformClick();
        });

        DataRow privat = Listed(CategoryKind.betragsleiste).Single();
        // menu_gassi is expected to book type "1" and bc_5 type "8". Under de-DE, "12,50" is read
        // as 12.5.
        Assert.Equal(new object[] { "1", "14.12.2026", "Bargeld", 12.5 }, new[] { privat["Art"], privat["Datum"], privat["Text"], privat["Betrag"] });
        // The time column must be filled, though no time was entered.
        Assert.False(string.IsNullOrEmpty(privat["Zeit"].ToString()));
        DataRow welfare = Listed(CategoryKind.kontrolleachtung2).Single();
        Assert.Equal(new object[] { "8", "Amt", 3.0 }, new[] { welfare["Art"], welfare["Text"], welfare["Betrag"] });
        Assert.Equal(2, Listed(CategoryKind.informationstand).Length);
        Assert.True(menu.Visible);
    }

    /// <summary>
    /// 31.02.2026 is no real date, and both an empty and a non-numeric amount get the same refusal.
    /// </summary>
    [Theory]
    [InlineData("31.02.2026", "1", "Bitte ein gültiges Datum eingeben.")]
    [InlineData("14.12.2026", "", "Bitte einen Betrag eingeben.")]
    [InlineData("14.12.2026", "zehn", "Bitte einen Betrag eingeben.")]
    public void AWrongDateOrAmountIsRefusedAndNothingStored(string date, string amount, string refusal)
    {
        Start("admin", "admin");
        string message = null;
        bool stayed = false;
        Ui(() =>
        {
            EntryDialog dialog = new EntryDialog("Privat");
            WhenShown<EntryDialog>(d =>
            {
                Fill(d, date, amount, "x");
                message = MessageOf(() => Control<Button>(d, "saveButton").PerformClick());
                stayed = d.Visible;
                // A refused save leaves the dialog open, so the step closes it itself, or
                // ShowDialog would not return.
                d.Close();
            });
            dialog.ShowDialog();
        });
        Assert.Equal(refusal, message);
        Assert.True(stayed);
        // Neither table gains a row, so a refused save writes nothing.
        Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM tbl_depart"));
        Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM tbl_buchung"));
    }

    [Fact]
    public void AnEntryOpenedFromTheCashBookShowsItsValuesAndIsSavedBack()
    {
        Entry("01.12.2026", EntryDialog.UserRole.Rezept, 7.5f, "alt");
        DataRow entry = Listed(CategoryKind.kontrolleingabe).Single();
        Start("admin", "admin");

        string[] shown = null;
        Ui(() =>
        {
            EntryDialog dialog = new EntryDialog("Rezept");
            // BuchungID and DepartID come from the stored list row. With EntryField.Waehlen, the
            // dialog is expected to load and show that entry.
            dialog.SetId(System.Convert.ToInt32(entry["BuchungID"]));
            dialog.SetReference(System.Convert.ToInt32(entry["DepartID"]));
            dialog.SetField(EntryDialog.EntryField.Waehlen);
            dialog.SetRole(EntryDialog.UserRole.Rezept);
            WhenShown<EntryDialog>(d =>
            {
                shown = new[] { "dateTextBox", "amountTextBox", "textTextBox" }.Select(n => Control<TextBox>(d, n).Text).ToArray();
                Fill(d, "02.12.2026", "9,25", "neu");
                Control<Button>(d, "saveButton").PerformClick();
            });
            dialog.ShowDialog();
        });

        // The stored 7.5 is shown with two decimals and a comma.
        Assert.Equal(new[] { "01.12.2026", "7,50", "alt" }, shown);
        DataRow saved = Listed(CategoryKind.kontrolleingabe).Single();
        Assert.Equal(new object[] { "02.12.2026", "neu", 9.25, entry["DepartID"] }, new[] { saved["Datum"], saved["Text"], saved["Betrag"], saved["DepartID"] });
        // Saving back updates the entry in place: still one header and the same DepartID.
        Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM tbl_buchung"));
    }
}
