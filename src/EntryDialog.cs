using System;
using System.Windows.Forms;

/// <summary>
/// Books one cash-book entry of its role's type: date, amount and text. A new entry goes through
/// Sale.Register (a tbl_buchung header and its tbl_depart row, which carries the type); an entry
/// opened from the cash book (SetId, SetReference = its tbl_depart row) is loaded and written back
/// through Sale.LoadById and Sale.UpdateRecord.
/// </summary>
public sealed class EntryDialog : DialogForm
{
    /// <summary>
    /// The eight entry types (their numbers are stored with the entry), and the roles of the item
    /// editor.
    /// </summary>
    public enum UserRole
    {
        Privat = 1,
        Rezept = 2,
        Zuzahlung = 3,
        EigenAnteil = 4,
        Vk = 5,
        Kv = 6,
        Bg = 7,
        Sozialamt = 8,
        Normal,
        RezeptKorr,
        Artikel
    }

    /// <summary>
    /// The field that has the focus when the dialog opens; Waehlen selects the amount, so that
    /// typing replaces it.
    /// </summary>
    public enum EntryField
    {
        Waehlen
    }

    private readonly TextBox dateTextBox = new TextBox();
    private readonly TextBox amountTextBox = new TextBox();
    private readonly TextBox textTextBox = new TextBox();
    private UserRole role = UserRole.Privat;
    private EntryField? field;
    private int id;
    private int reference;

    public EntryDialog(string caption) : base(caption)
    {
        Button saveButton = new Button();
        saveButton.Name = "saveButton";
        saveButton.Click += new EventHandler(SaveButton_Click);
        dateTextBox.Name = "dateTextBox";
        amountTextBox.Name = "amountTextBox";
        textTextBox.Name = "textTextBox";
        AddRow("Datum", dateTextBox);
        AddRow("Betrag", amountTextBox);
        AddRow("Text", textTextBox);
        AddButtons(saveButton, "Speichern", "Abbrechen");
        dateTextBox.Text = DateTime.Now.ToShortDateString();
        StartPosition = FormStartPosition.CenterScreen;
        BackColor = AppResources.FormBackColor;
        Load += new EventHandler(EntryDialog_Load);
        Closed += new EventHandler(EntryDialog_Closed);
    }

    public void SetRole(UserRole role)
    {
        this.role = role;
    }

    public void SetId(int id)
    {
        this.id = id;
    }

    public void SetReference(int reference)
    {
        this.reference = reference;
    }

    public void SetField(EntryField field)
    {
        this.field = field;
    }

    private void EntryDialog_Load(object sender, EventArgs e)
    {
        if (id != 0)
        {
            Sale sale = new Sale();
            sale.LoadById(reference);
            dateTextBox.Text = sale.Date();
            amountTextBox.Text = ValueParser.FormatAmount(sale.Amount());
            textTextBox.Text = sale.Remarks();
        }
        if (field == EntryField.Waehlen)
        {
            ActiveControl = amountTextBox;
            amountTextBox.SelectAll();
        }
    }

    /// <summary>
    /// A date that is no date, or an amount that is empty or no number, is refused with a message
    /// and nothing is stored.
    /// </summary>
    private void SaveButton_Click(object sender, EventArgs e)
    {
        if (!ValueParser.IsDate(dateTextBox.Text))
        {
            MessageBox.Show("Bitte ein gültiges Datum eingeben.", Text);
            return;
        }
        if (!ValueParser.IsNumeric(amountTextBox.Text))
        {
            MessageBox.Show("Bitte einen Betrag eingeben.", Text);
            return;
        }
        Sale sale = new Sale();
        if (id != 0)
        {
            sale.LoadById(reference);
        }
        sale.Date(DateTime.Parse(dateTextBox.Text).ToShortDateString());
        sale.Amount(ValueParser.ToFloat(amountTextBox.Text));
        sale.Remarks(textTextBox.Text);
        if (id != 0)
        {
            sale.UpdateRecord(reference);
        }
        else
        {
            sale.Reference(((int)role).ToString());
            sale.Register(true);
        }
        Close();
    }

    private void EntryDialog_Closed(object sender, EventArgs e)
    {
        MainMenu.GetInstance().Visible = true;
    }
}
