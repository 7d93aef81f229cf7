/// <summary>
/// A receipt in tbl_buchung, known by the number that Booking.Save gave it.
/// </summary>
public sealed class Receipt
{
    /// <summary>
    /// Marks the receipt of that number cancelled (status 0); the row stays.
    /// </summary>
    public void Cancel(string receiptNumber)
    {
        AppContext.GetInstance().Execute("UPDATE tbl_buchung SET Status = 0 WHERE BuchungID = ?", ValueParser.ToInt(receiptNumber));
    }
}
