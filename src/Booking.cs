using System;
using System.Data.OleDb;

/// <summary>
/// The cash book's views. Each one lists the entries of some entry types (see Booking).
/// </summary>
public enum CategoryKind
{
    informationstand,
    EinnahmenLang,
    EinnahmenKurz,
    ansichtLang,
    ansichtKurz,
    betragsleiste,
    eingabenpruefung,
    kostenuebersicht,
    kostenuebersicht_vk,
    kostenuebersicht_kv,
    kontrolleingabe,
    abschlussliste,
    kontrolleachtung,
    kontrolleachtung1,
    kontrolleachtung2
}

/// <summary>
/// One receipt or cash-book booking in tbl_buchung: the header of a sale (InvoiceForm) or of an
/// entry (Sale.Register, whose tbl_depart row carries the entry's type, text and amount). Also
/// reads the cash book's lists from both tables.
/// </summary>
public sealed class Booking
{
    // Dates are stored as the current culture shows them (de-DE, dd.MM.yyyy); this turns them
    // into yyyyMMdd, so that they sort and compare as dates.
    private const string SortableDate = "substr(d.Datum, 7, 4) || substr(d.Datum, 4, 2) || substr(d.Datum, 1, 2)";

    // tbl_depart keeps amounts as text in the current culture ("2,5").
    private const string Amount = "CAST(REPLACE(d.Funds, ',', '.') AS REAL)";

    private string date = DateTime.Now.ToShortDateString();
    private string time = DateTime.Now.ToShortTimeString();
    private string comment = string.Empty;
    private int customerNumber;
    private int paymentMethod;
    private int registerId;
    private float discount;
    private float paidAmount;
    private float netTotal;
    private float taxTotal;
    private float grossTotal;
    private int status;
    private int type;
    private string receiptNumber = string.Empty;

    public string GetDate() { return date; }
    public void SetDate(string value) { date = value; }

    public string GetTime() { return time; }
    public void SetTime(string value) { time = value; }

    public void SetComment(string value) { comment = value; }

    public void SetCustomerNumber(int value) { customerNumber = value; }

    public void SetPaymentMethod(int value) { paymentMethod = value; }

    public int GetRegisterId() { return registerId; }
    public void SetRegisterId(int value) { registerId = value; }

    public void SetDiscount(float value) { discount = value; }

    public void SetPaidAmount(float value) { paidAmount = value; }

    public void SetNetTotal(float value) { netTotal = value; }

    public void SetTaxTotal(float value) { taxTotal = value; }

    public void SetGrossTotal(float value) { grossTotal = value; }

    public void SetStatus(int value) { status = value; }

    public void SetType(int value) { type = value; }

    /// <summary>
    /// The number that Save gave the receipt, "" before it is saved.
    /// </summary>
    public string GetReceiptNumber() { return receiptNumber; }

    /// <summary>
    /// Stores the header and returns its new number, 0 when it could not be stored.
    /// </summary>
    public int Save()
    {
        try
        {
            AppContext.GetInstance().CreateCommand(
                "INSERT INTO tbl_buchung (Datum, Zeit, Bemerkung, KundenNr, Zahlart, KassenID, Rabatt, Bezahlt, Netto, Steuer, Brutto, Status, Typ) " +
                "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                date, time, comment, customerNumber, paymentMethod, registerId, discount, paidAmount, netTotal, taxTotal, grossTotal, status, type).ExecuteNonQuery();
            OleDbCommand max = AppContext.GetInstance().CreateCommand("SELECT max(BuchungID) FROM tbl_buchung");
            int number = ValueParser.ToInt(max.ExecuteScalar().ToString());
            receiptNumber = number.ToString();
            return number;
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            return 0;
        }
    }

    /// <summary>
    /// Whether any receipt was made out to this customer. On an error it answers true, so that a
    /// customer is not deleted on a failed check.
    /// </summary>
    public bool HasInvoices(int customerNumber)
    {
        try
        {
            return AppContext.GetInstance().CreateCommand("SELECT BuchungID FROM tbl_buchung WHERE KundenNr = ?", customerNumber).ExecuteScalar() != null;
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            return true;
        }
    }

    public void DeleteEntry(int id)
    {
        AppContext.GetInstance().Execute("DELETE FROM tbl_buchung WHERE BuchungID = ?", id);
    }

    /// <summary>
    /// The entry types (EntryDialog.UserRole) that a view lists; informationstand lists all.
    /// </summary>
    private static EntryDialog.UserRole[] TypesOf(CategoryKind kind)
    {
        switch (kind)
        {
            case CategoryKind.EinnahmenLang: return new[] { EntryDialog.UserRole.Privat, EntryDialog.UserRole.Rezept, EntryDialog.UserRole.Zuzahlung, EntryDialog.UserRole.EigenAnteil };
            case CategoryKind.ansichtLang: return new[] { EntryDialog.UserRole.Privat, EntryDialog.UserRole.Rezept };
            case CategoryKind.ansichtKurz: return new[] { EntryDialog.UserRole.Zuzahlung, EntryDialog.UserRole.EigenAnteil };
            case CategoryKind.EinnahmenKurz: return new[] { EntryDialog.UserRole.Privat, EntryDialog.UserRole.Zuzahlung };
            case CategoryKind.betragsleiste: return new[] { EntryDialog.UserRole.Privat };
            case CategoryKind.eingabenpruefung: return new[] { EntryDialog.UserRole.Zuzahlung };
            case CategoryKind.kostenuebersicht: return new[] { EntryDialog.UserRole.Vk, EntryDialog.UserRole.Kv };
            case CategoryKind.kostenuebersicht_vk: return new[] { EntryDialog.UserRole.Vk };
            case CategoryKind.kostenuebersicht_kv: return new[] { EntryDialog.UserRole.Kv };
            case CategoryKind.kontrolleingabe: return new[] { EntryDialog.UserRole.Rezept };
            case CategoryKind.abschlussliste: return new[] { EntryDialog.UserRole.EigenAnteil };
            case CategoryKind.kontrolleachtung: return new[] { EntryDialog.UserRole.Bg, EntryDialog.UserRole.Sozialamt };
            case CategoryKind.kontrolleachtung1: return new[] { EntryDialog.UserRole.Bg };
            case CategoryKind.kontrolleachtung2: return new[] { EntryDialog.UserRole.Sozialamt };
            default: return new EntryDialog.UserRole[0];
        }
    }

    /// <summary>
    /// The entries of the view's types, oldest first: header number, tbl_depart row, type, date,
    /// time, text and amount. Null on an error.
    /// </summary>
    public Kasse.KDataTable GetList(CategoryKind kind)
    {
        try
        {
            EntryDialog.UserRole[] types = TypesOf(kind);
            string where = string.Empty;
            if (types.Length > 0)
            {
                where = " WHERE d.Bezeichnung IN (" + string.Join(", ", Array.ConvertAll(types, t => "?")) + ")";
            }
            OleDbCommand command = AppContext.GetInstance().CreateCommand(
                "SELECT b.BuchungID, d.DepartID, d.Bezeichnung AS Art, d.Datum, b.Zeit, d.MengeLiefer AS Text, " + Amount + " AS Betrag, b.Status " +
                "FROM tbl_buchung b INNER JOIN tbl_depart d ON d.ArtikelID = b.BuchungID" + where +
                " ORDER BY " + SortableDate + ", b.Zeit, d.DepartID",
                Array.ConvertAll(types, t => (object)((int)t).ToString()));
            Kasse.KDataTable table = new Kasse.KDataTable();
            new OleDbDataAdapter(command).Fill(table);
            return table;
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            return null;
        }
    }

    /// <summary>
    /// The sum of the entries booked before today, as an amount text.
    /// </summary>
    public string GetOpeningBalance()
    {
        try
        {
            OleDbCommand command = AppContext.GetInstance().CreateCommand(
                "SELECT total(" + Amount + ") FROM tbl_depart d WHERE " + SortableDate + " < ?", DateTime.Today.ToString("yyyyMMdd"));
            return ValueParser.FormatAmount(Convert.ToSingle(command.ExecuteScalar()));
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
            return ValueParser.FormatAmount(0f);
        }
    }
}
