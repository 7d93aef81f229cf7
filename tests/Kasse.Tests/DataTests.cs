/*
 * Checks the data classes against the fresh copy of the template database that TestSupport's
 * constructor puts in place for each test. The classes covered are booking headers, cash-book
 * lists and the opening balance, the daily closing, groups, items, pages and users, plus the
 * failure path of the data access layer. Most tests write through the program's own classes and
 * read back either through them or straight from the file with Scalar. Amounts and dates are
 * German-formatted because the base constructor sets de-DE on the test thread and on the UI
 * thread.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using Xunit;

/// <summary>
/// The cash book's headers and lists (Booking), groups, pages and the database layer.
/// </summary>
public class DataTests : TestSupport
{
    /// <summary>
    /// Saves a header with status 1 and gives back Save's result, which the tests use as the
    /// header's BuchungID, as the receipt - 1 lookup in the closing test shows.
    /// </summary>
    private static int Header(string date, int customer = 0, string comment = "")
    {
        Booking header = new Booking();
        header.SetDate(date);
        header.SetCustomerNumber(customer);
        header.SetComment(comment);
        header.SetStatus(1);
        return header.Save();
    }

    [Fact]
    public void SaveNumbersHeadersInOrderAndKnowsCustomersWithReceipts()
    {
        int first = Header("01.12.2026", customer: 7);
        int second = Header("02.12.2026");
        // Consecutive saves are expected to get consecutive numbers.
        Assert.Equal(first + 1, second);
        Assert.True(new Booking().HasInvoices(7));
        Assert.False(new Booking().HasInvoices(8));
        // After its only header is deleted, customer 7 is expected to have no receipts.
        new Booking().DeleteEntry(first);
        Assert.False(new Booking().HasInvoices(7));
    }

    [Fact]
    public void ListsHoldTheEntriesOfTheirTypesByDateWithAmounts()
    {
        // The entries are booked out of date order, so the list must sort by date: 20.12.2026
        // comes ahead of 03.01.2027, though it was booked later.
        Entry("03.01.2027", EntryDialog.UserRole.Vk, 12.5f, "später");
        Entry("20.12.2026", EntryDialog.UserRole.Kv, 2f, "früher");
        Entry("21.12.2026", EntryDialog.UserRole.Privat, 5f, "privat");

        DataTable costs = new Booking().GetList(CategoryKind.kostenuebersicht);
        Assert.Equal(new[] { "früher", "später" }, costs.Rows.Cast<DataRow>().Select(r => r["Text"].ToString()));
        Assert.Equal(new[] { 2.0, 12.5 }, costs.Rows.Cast<DataRow>().Select(r => (double)r["Betrag"]));
        // Art holds the entry type as text, so an entry of type Vk is expected to show "5".
        Assert.Equal("5", new Booking().GetList(CategoryKind.kostenuebersicht_vk).Rows[0]["Art"]);
        // All three entries are expected in informationstand and none in kontrolleachtung.
        Assert.Equal(3, new Booking().GetList(CategoryKind.informationstand).Rows.Count);
        Assert.Equal(0, new Booking().GetList(CategoryKind.kontrolleachtung).Rows.Count);
    }

    [Fact]
    public void OpeningBalanceSumsTheEntriesBeforeToday()
    {
        Entry(DateTime.Today.AddDays(-40).ToShortDateString(), EntryDialog.UserRole.Rezept, 10.25f, "");
        Entry(DateTime.Today.AddDays(-1).ToShortDateString(), EntryDialog.UserRole.Bg, 1.5f, "");
        Entry(DateTime.Today.ToShortDateString(), EntryDialog.UserRole.Bg, 100f, "");
        // Only the two entries before today count: 10.25 + 1.5 = 11.75, written with a comma under
        // de-DE, and the 100 booked today is left out.
        Assert.Equal("11,75", new Booking().GetOpeningBalance());
    }

    [Fact]
    public void ClosingForTodayClosesTheRegisterAndCancelMarksTheReceipt()
    {
        Assert.False(new ClosingCheck().IsClosed());
        // A closing header dated yesterday leaves the register open; only one dated today closes
        // it.
        Header(DateTime.Now.AddDays(-1).ToShortDateString(), comment: "Abschluss");
        Assert.False(new ClosingCheck().IsClosed());
        int receipt = Header(DateTime.Now.ToShortDateString(), comment: "Abschluss");
        Assert.True(new ClosingCheck().IsClosed());

        new Receipt().Cancel(receipt.ToString());
        // Scalar gives Int64 for SQLite integers, hence 0L. Only the cancelled receipt drops to
        // status 0, and the header saved before it keeps the 1 that Header set.
        Assert.Equal(0L, Scalar("SELECT Status FROM tbl_buchung WHERE BuchungID = " + receipt));
        Assert.Equal(1L, Scalar("SELECT Status FROM tbl_buchung WHERE BuchungID = " + (receipt - 1)));
    }

    [Fact]
    public void GroupsAreAddedRenamedAndDeletedAndKnowTheirItems()
    {
        GroupRepository groups = new GroupRepository();
        groups.AddRecord("Bandagen");
        groups.AddRecord("Schuhe");
        int id = groups.LookupId("Bandagen");
        Assert.True(groups.Exists("Bandagen"));
        // LookupId gives 0 for a name that is not stored.
        Assert.Equal(0, groups.LookupId("Strümpfe"));

        // Renaming keeps the id: the old name is gone, and the new one resolves to the same id.
        groups.SaveRecord(id, "Strümpfe");
        Assert.False(groups.Exists("Bandagen"));
        Assert.Equal(id, groups.LookupId("Strümpfe"));

        Product item = new Product();
        item.Code("1");
        item.Stock(id);
        // An item saved with Stock set to the group's id makes ReferenceExists true for that
        // group. Schuhe has no such item.
        item.SaveAll();
        Assert.True(groups.ReferenceExists("Strümpfe"));
        Assert.False(groups.ReferenceExists("Schuhe"));

        System.Windows.Forms.ListBox list = new System.Windows.Forms.ListBox();
        groups.BindListControl(list, true);
        // With true, an empty row is expected ahead of the names, which come in name order.
        Assert.Equal(new[] { "", "Schuhe", "Strümpfe" }, ((DataTable)list.DataSource).Rows.Cast<DataRow>().Select(r => r["Bezeichnung"].ToString()));

        groups.DeleteById(groups.LookupId("Schuhe"));
        Assert.False(groups.Exists("Schuhe"));
    }

    [Fact]
    public void AnItemsPricesAndStockTakeDecimalAmounts()
    {
        Product item = new Product();
        item.Code("7");
        item.SalePrice(2.5f);
        item.SaveAll();
        // The new item's id is read back as the highest ArtikelID. The double cast is needed
        // because SQLite hands back an Int64.
        int id = (int)(long)Scalar("SELECT max(ArtikelID) FROM tbl_artikel");
        item.SalePrice(3.75f);
        item.UpdateRecord(id);
        Product saved = new Product();
        saved.LoadRecord(id);
        Assert.Equal(3.75f, saved.SalePrice());

        item.AddStockQuantity(id, 2.5f);
        item.AddStockQuantity(id, 1.25f);
        item.RemoveStockValue(id, 0.5f);
        item.AddStockValue(id, 1.5f);
        // The two quantities add up in Bestellmenge: 2.5 + 1.25 = 3.75.
        Assert.Equal(3.75f, Scalar("SELECT Bestellmenge FROM tbl_artikel WHERE ArtikelID = " + id));
        Assert.Equal(1.5f, Scalar("SELECT Bestand FROM tbl_artikel WHERE ArtikelID = " + id));
    }

    [Fact]
    public void PagesAreInsertedRenamedAndDeleted()
    {
        PageRepository pages = new PageRepository();
        pages.Insert("Rückseite");
        pages.Insert("Aushang");
        // GetNames is expected in name order, so Aushang comes first, though it was inserted
        // second.
        Assert.Equal(new object[] { "Aushang", "Rückseite" }, pages.GetNames().ToArray());

        DataRow first = pages.LoadTable().Rows[0];
        pages.Update(Convert.ToInt32(first["SeiteID"]), "Angebot");
        // For only Angebot to remain, LoadTable must list in the same order as GetNames, so
        // Aushang is renamed and Rückseite is deleted.
        pages.Delete(pages.LoadTable().Rows[1]["SeiteID"].ToString());
        Assert.Equal(new object[] { "Angebot" }, pages.GetNames().ToArray());
    }

    [Fact]
    public void UsersAreFoundByShortNameWithTheirPasswordAndLevel()
    {
        UserRepository users = new UserRepository();
        // The third argument is the user's access level, which GetAccessLevel gives back.
        users.InsertRecord("kasse1", "geheim", "Groups");
        Assert.True(users.Exists("kasse1"));
        Assert.False(users.Exists("kasse2"));
        Assert.True(users.PasswordMatches("kasse1", "geheim"));
        // The password check is case-sensitive, and an unknown user does not match, even with an
        // empty password.
        Assert.False(users.PasswordMatches("kasse1", "Geheim"));
        Assert.False(users.PasswordMatches("niemand", ""));
        Assert.Equal("Groups", users.GetAccessLevel("kasse1"));
        // An unknown user's level comes back as "0".
        Assert.Equal("0", users.GetAccessLevel("niemand"));
        Assert.Equal(users.LookupId("kasse1"), (int)(long)Scalar("SELECT UserID FROM tbl_user WHERE Kurzbezeich = 'kasse1'"));
        // Listed under the short name, since it was added without a name.
        Assert.Contains("kasse1", users.LoadTable().Rows.Cast<DataRow>().Select(r => r["Bezeichnung"].ToString()));
    }

    [Fact]
    public void HiddenSqlFailsWithItsFallbackButGivesNoNumber()
    {
        // The lookups swallow their SQL failure and return 0 or an empty string, while
        // NextReceiptNumber throws. The SqliteException is expected to be written to the log file.
        Assert.Equal(0, new DataAccess().LookupId("x"));
        Assert.Equal(string.Empty, new DataAccess().LookupName(1));
        Assert.ThrowsAny<Exception>(() => SequenceCounter.NextReceiptNumber());
        Assert.Contains("SqliteException", System.IO.File.ReadAllText(AppResources.LogPath));
    }
}
