/*
 * Holds one company's details in memory and copies them to and from the first row returned by a
 * single OLE DB query on the shared AppContext connection. SaveProfile fills a table from that
 * query, updates its first row or creates one when the table is empty, and writes the result back
 * through SaveTable. LoadProfile reads the same row back into the fields. The logo is stored as
 * JPEG bytes: ImageToBytes encodes it on save, LoadProfile decodes it, and WriteProfileFile copies
 * the stored bytes to a file. Errors in the database methods are logged and swallowed, so callers
 * get no signal that a save or load failed.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

/// <summary>
/// A new instance has empty strings in every text field, no logo and isDefault false, and it reads
/// nothing from the database until LoadProfile is called.
/// </summary>
public sealed class CompanyProfile
{
    private bool isDefault;

    /// <summary>
    /// Null until SetLogo or LoadProfile assigns it. Saving while it is still null makes
    /// ImageToBytes log an error and return null for the logo column.
    /// </summary>
    private Image logo;

    /// <summary>
    /// Each text field starts as an empty string rather than null. LoadProfile fills them with
    /// ToString on each column, so a DBNull column also comes back as an empty string.
    /// </summary>
    private string companyName = string.Empty;

    private string address = string.Empty;

    private string city = string.Empty;

    private string state = string.Empty;

    private string zipCode = string.Empty;

    private string phone = string.Empty;

    private string fax = string.Empty;

    private string email = string.Empty;

    private string website = string.Empty;

    private string taxNumber = string.Empty;

    private string legalName = string.Empty;

    private string tradeName = string.Empty;

    private string registration = string.Empty;

    private string bankName = string.Empty;

    private string accountNumber = string.Empty;

    private string currency = string.Empty;

    private string contactName = string.Empty;

    private string contactTitle = string.Empty;

    private string mode = string.Empty;

    private string footer = string.Empty;

    private string notes = string.Empty;

    public CompanyProfile()
    {
    }

    public string GetCompanyName()
    {
        return this.companyName;
    }

    public void SetCompanyName(string s)
    {
        this.companyName = s;
    }

    public string GetAddress()
    {
        return this.address;
    }

    public void SetAddress(string s)
    {
        this.address = s;
    }

    public string GetCity()
    {
        return this.city;
    }

    public void SetCity(string s)
    {
        this.city = s;
    }

    public string GetState()
    {
        return this.state;
    }

    public void SetState(string s)
    {
        this.state = s;
    }

    public string GetZipCode()
    {
        return this.zipCode;
    }

    public void SetZipCode(string s)
    {
        this.zipCode = s;
    }

    public string GetPhone()
    {
        return this.phone;
    }

    public void SetPhone(string s)
    {
        this.phone = s;
    }

    public string GetFax()
    {
        return this.fax;
    }

    public void SetFax(string s)
    {
        this.fax = s;
    }

    public string GetEmail()
    {
        return this.email;
    }

    public void SetEmail(string s)
    {
        this.email = s;
    }

    public string GetWebsite()
    {
        return this.website;
    }

    public void SetWebsite(string s)
    {
        this.website = s;
    }

    public string GetTaxNumber()
    {
        return this.taxNumber;
    }

    public void SetTaxNumber(string s)
    {
        this.taxNumber = s;
    }

    public string GetLegalName()
    {
        return this.legalName;
    }

    public void SetLegalName(string s)
    {
        this.legalName = s;
    }

    public string GetTradeName()
    {
        return this.tradeName;
    }

    public void SetTradeName(string s)
    {
        this.tradeName = s;
    }

    public string GetRegistration()
    {
        return this.registration;
    }

    public void SetRegistration(string s)
    {
        this.registration = s;
    }

    public string GetBankName()
    {
        return this.bankName;
    }

    public void SetBankName(string s)
    {
        this.bankName = s;
    }

    public string GetAccountNumber()
    {
        return this.accountNumber;
    }

    public void SetAccountNumber(string s)
    {
        this.accountNumber = s;
    }

    public Image GetLogo()
    {
        return this.logo;
    }

    /// <summary>
    /// The image is kept as given. SaveProfile re-encodes it as JPEG on every save, so a logo set
    /// in another format comes back from LoadProfile as a JPEG image.
    /// </summary>
    public void SetLogo(Image s)
    {
        this.logo = s;
    }

    public string GetCurrency()
    {
        return this.currency;
    }

    public void SetCurrency(string s)
    {
        this.currency = s;
    }

    public bool GetIsDefault()
    {
        return this.isDefault;
    }

    /// <summary>
    /// The flag is stored in a column that LoadProfile casts back with (bool), so that column must
    /// hold a boolean value.
    /// </summary>
    public void SetIsDefault(bool x)
    {
        this.isDefault = x;
    }

    public string GetContactName()
    {
        return this.contactName;
    }

    public void SetContactName(string s)
    {
        this.contactName = s;
    }

    public string GetContactTitle()
    {
        return this.contactTitle;
    }

    public void SetContactTitle(string s)
    {
        this.contactTitle = s;
    }

    public string GetMode()
    {
        return this.mode;
    }

    public void SetMode(string s)
    {
        this.mode = s;
    }

    public string GetFooter()
    {
        return this.footer;
    }

    public void SetFooter(string s)
    {
        this.footer = s;
    }

    public string GetNotes()
    {
        return this.notes;
    }

    public void SetNotes(string s)
    {
        this.notes = s;
    }

    /// <summary>
    /// SaveProfile, LoadProfile, ReadLogoBytes and SaveTable all use the same looked-up select
    /// text, so the row written here is the one LoadProfile later reads. Any failure, including one
    /// in the final update, is only logged.
    /// </summary>
    public void SaveProfile()
    {
        try
        {
            Kasse.KDataTable dt = new Kasse.KDataTable();

            OleDbDataAdapter da =
                new OleDbDataAdapter(
                    StringResolver.Lookup(-1358725123), AppContext.GetInstance().GetConnection());
            // The table holds whatever rows the query returns, and only the first row is ever
            // used.
            da.Fill(dt);
            DataRow dr;
            // NewRow creates a detached row with the table's columns but does not add it, so
            // Rows.Count stays 0 until the Add below.
            if (dt.Rows.Count < 1)
            {
                dr = dt.NewRow();
            }
            else
            {
                dr = dt.Rows[0];
            }

            // Every field is written, including empty strings. A save therefore overwrites every
            // stored column of the row; there is no partial update.
            dr[StringResolver.Lookup(-1358739978)] = this.legalName;
            dr[StringResolver.Lookup(-1358725608)] = this.tradeName;
            dr[StringResolver.Lookup(-1358737719)] = this.phone;
            dr[StringResolver.Lookup(-1358740370)] = this.companyName;
            dr[StringResolver.Lookup(-1358725598)] = this.registration;
            dr[StringResolver.Lookup(-1358737677)] = this.state;
            dr[StringResolver.Lookup(-1358737687)] = this.city;
            dr[StringResolver.Lookup(-1358725586)] = this.address;
            dr[StringResolver.Lookup(-1358737729)] = this.zipCode;
            dr[StringResolver.Lookup(-1358725572)] = this.fax;
            dr[StringResolver.Lookup(-1358737699)] = this.email;
            dr[StringResolver.Lookup(-1358737709)] = this.website;
            dr[StringResolver.Lookup(-1358737754)] = this.taxNumber;
            dr[StringResolver.Lookup(-1358734476)] = this.bankName;
            dr[StringResolver.Lookup(-1358725558)] = this.accountNumber;
            dr[StringResolver.Lookup(-1358725544)] = this.currency;
            dr[StringResolver.Lookup(-1358725528)] = this.isDefault;
            dr[StringResolver.Lookup(-1358725512)] = this.contactName;
            dr[StringResolver.Lookup(-1358739534)] = this.contactTitle;
            dr[StringResolver.Lookup(-1358725500)] = this.mode;
            dr[StringResolver.Lookup(-1358725482)] = this.footer;
            dr[StringResolver.Lookup(-1358725461)] = this.notes;
            dr[StringResolver.Lookup(-1358738957)] = ImageToBytes(this.logo, ImageFormat.Jpeg);
            // This test is still true only when the row came from NewRow, because the detached row
            // has not changed the count. An existing row is already in the table and must not be
            // added again.
            if (dt.Rows.Count < 1)
            {
                dt.Rows.Add(dr);
            }

            // SaveTable builds its own adapter on the same query to send the added or modified row
            // to the database.
            this.SaveTable(dt);
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
        }
    }

    /// <summary>
    /// Leaves all fields unchanged if the table is empty. An empty flag column reads as false.
    /// </summary>
    public void LoadProfile()
    {
        try
        {
            Kasse.KDataTable dt = new Kasse.KDataTable();
            OleDbDataAdapter da =
                new OleDbDataAdapter(StringResolver.Lookup(-1358725123), AppContext.GetInstance().GetConnection());
            da.Fill(dt);
            if (dt.Rows.Count < 1)
            {
                return;
            }

            DataRow dr = dt.Rows[0];
            if (dr == null)
            {
                return;
            }

            // Fields are assigned one at a time in this order. If a later step throws, such as the
            // boolean cast or the logo decode, the fields already assigned keep their new values,
            // the rest keep their old ones, and the error is only logged.
            this.legalName = dr[StringResolver.Lookup(-1358739978)].ToString();
            this.tradeName = dr[StringResolver.Lookup(-1358725608)].ToString();
            this.phone = dr[StringResolver.Lookup(-1358737719)].ToString();
            this.companyName = dr[StringResolver.Lookup(-1358740370)].ToString();
            this.registration = dr[StringResolver.Lookup(-1358725598)].ToString();
            this.state = dr[StringResolver.Lookup(-1358737677)].ToString();
            this.city = dr[StringResolver.Lookup(-1358737687)].ToString();
            this.address = dr[StringResolver.Lookup(-1358725586)].ToString();
            this.zipCode = dr[StringResolver.Lookup(-1358737729)].ToString();
            this.fax = dr[StringResolver.Lookup(-1358725572)].ToString();
            this.email = dr[StringResolver.Lookup(-1358737699)].ToString();
            this.website = dr[StringResolver.Lookup(-1358737709)].ToString();
            this.taxNumber = dr[StringResolver.Lookup(-1358737754)].ToString();
            this.bankName = dr[StringResolver.Lookup(-1358734476)].ToString();
            this.accountNumber = dr[StringResolver.Lookup(-1358725558)].ToString();
            // The && stops before the cast when the column is DBNull, because casting DBNull.Value
            // to bool would throw.
            this.isDefault = dr[StringResolver.Lookup(-1358725528)] != DBNull.Value && (bool)dr[StringResolver.Lookup(-1358725528)];
            this.currency = dr[StringResolver.Lookup(-1358725544)].ToString();
            this.contactName = dr[StringResolver.Lookup(-1358725512)].ToString();
            this.contactTitle = dr[StringResolver.Lookup(-1358739534)].ToString();
            this.mode = dr[StringResolver.Lookup(-1358725500)].ToString();
            this.notes = dr[StringResolver.Lookup(-1358725461)].ToString();
            this.footer = dr[StringResolver.Lookup(-1358725482)].ToString();
            // When the logo column is empty, the logo already in memory is kept.
            if (dr[StringResolver.Lookup(-1358738957)] != null && dr[StringResolver.Lookup(-1358738957)] != DBNull.Value)
            {
                byte[] logoBytes = (byte[])dr[StringResolver.Lookup(-1358738957)];
                // The stream is never closed, because an Image created with Image.FromStream needs
                // its stream to stay open for as long as the image is used.
                MemoryStream ms = new MemoryStream();
                ms.Write(logoBytes, 0, logoBytes.Length);
                this.logo = Image.FromStream(ms);
            }
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
        }
    }

    /// <summary>
    /// Copies the logo bytes stored in the database, not the in-memory logo field, to the file at
    /// AppResources.LogoPath. FileMode.Create makes the file or truncates an existing one before
    /// anything is written. There is no catch, so errors reach the caller. When no logo is stored,
    /// ReadLogoBytes returns null and BinaryWriter.Write throws ArgumentNullException, leaving an
    /// empty file.
    /// </summary>
    public void WriteProfileFile()
    {
        FileStream fs = new FileStream(AppResources.LogoPath, FileMode.Create);
        BinaryWriter bw = new BinaryWriter(fs);
        try
        {
            bw.Write(this.ReadLogoBytes());
        }
        finally
        {
            fs.Close();
            bw.Close();
        }
    }

    /// <summary>
    /// Runs its own query instead of reading this.logo, so it returns the last saved bytes even if
    /// SetLogo was called since. It returns null for an empty table, an empty logo column or any
    /// error.
    /// </summary>
    private byte[] ReadLogoBytes()
    {
        try
        {
            Kasse.KDataTable dt = new Kasse.KDataTable();
            OleDbDataAdapter da =
                new OleDbDataAdapter(StringResolver.Lookup(-1358725123), AppContext.GetInstance().GetConnection());
            da.Fill(dt);
            if (dt.Rows.Count < 1)
            {
                return null;
            }

            DataRow dr = dt.Rows[0];
            if (dr == null)
            {
                return null;
            }

            if (dr[StringResolver.Lookup(-1358738957)] != null && dr[StringResolver.Lookup(-1358738957)] != DBNull.Value)
            {
                return (byte[])dr[StringResolver.Lookup(-1358738957)];
            }
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
            return null;
        }

        return null;
    }

    /// <summary>
    /// Encodes the image as JPEG into a memory buffer and returns the buffer's bytes through
    /// ToArray. A null image or a failed encode is logged and yields null.
    /// </summary>
    private static byte[] ImageToBytes(Image image, ImageFormat format)
    {
        try
        {
            byte[] byteArray;
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Jpeg);
                byteArray = ms.ToArray();
                ms.Close();
            }

            return byteArray;
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
        }

        return null;
    }

    /// <summary>
    /// Creates a fresh adapter on the same select, and the command builder derives the insert and
    /// update statements from it. Updating an existing row requires the select to include a primary
    /// key or a unique column. AcceptChanges runs only if Update succeeds, and a failure is only
    /// logged.
    /// </summary>
    private void SaveTable(Kasse.KDataTable dt)
    {
        try
        {
            OleDbDataAdapter da =
                new OleDbDataAdapter(StringResolver.Lookup(-1358725123), AppContext.GetInstance().GetConnection());
            OleDbCommandBuilder cb = new OleDbCommandBuilder(da);
            da.Update(dt);
            dt.AcceptChanges();
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
        }
    }
}
