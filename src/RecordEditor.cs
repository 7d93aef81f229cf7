/*
 * Keeps an in-memory item table and a catalog table, both loaded once at construction, plus one
 * set of fields that acts as an editing buffer. Callers set the fields, then InsertItem or the
 * update methods copy them into a row, and LoadItem copies a row back into the fields. Nothing
 * reaches the database until SaveEntries writes each live row through RecordModel.
 * ApplyAdjustments and RemoveItemsFromStock change stock through Product from the same rows. A
 * static instance is shared through GetInstance.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;

public sealed class RecordEditor
{
    /// <summary>
    /// Written to the item number column. A value of -1 there marks a line without an article:
    /// SaveEntries matches such lines by id, and both stock methods skip them.
    /// </summary>
    private int itemNumber;

    private int category;

    private int sequence;

    private int position;

    private int grade;

    private int kind;

    private float weight;

    private float width;

    private float height;

    private float unitPrice;

    private float discount;

    private float rate;

    /// <summary>
    /// Written to the amount column. ApplyAdjustments and RemoveItemsFromStock read that column as
    /// the stock quantity, and SaveEntries passes it to the record's SetWeight.
    /// </summary>
    private float amount;

    /// <summary>
    /// Stored as set. LoadItem recomputes it from unitPrice and amount instead of reading the
    /// stored column.
    /// </summary>
    private float total;

    /// <summary>
    /// Every constructor call assigns this field, not only GetInstance, so the last RecordEditor
    /// created is the one GetInstance returns.
    /// </summary>
    private static RecordEditor instance;

    private Kasse.KDataTable itemTable;

    private Kasse.KDataTable catalogTable;

    private string itemName = String.Empty;

    private string note = String.Empty;

    private Hashtable attributes = new Hashtable();

    public RecordEditor()
    {
        RecordEditor.instance = this;
        // LoadTable logs and returns null when its query fails, and calling Load on that null then
        // throws out of the constructor.
        this.itemTable = this.LoadTable().Load();
        this.catalogTable = new Product().LoadTable().Load();
    }

    /// <summary>
    /// Creates the shared editor on first use, and that first call loads both tables from the
    /// database.
    /// </summary>
    public static RecordEditor GetInstance()
    {
        if (RecordEditor.instance == null)
        {
            RecordEditor.instance = new RecordEditor();
        }

        return RecordEditor.instance;
    }

    public Kasse.KDataTable GetItemTable()
    {
        return this.itemTable;
    }

    public Kasse.KDataTable GetCatalogTable()
    {
        return this.catalogTable;
    }

    public Hashtable GetAttributes()
    {
        return this.attributes;
    }

    public int GetItemNumber()
    {
        return this.itemNumber;
    }

    public void SetItemNumber(int n)
    {
        this.itemNumber = n;
    }

    public string GetItemName()
    {
        return this.itemName;
    }

    public void SetItemName(string s)
    {
        this.itemName = s;
    }

    public string GetNote()
    {
        return this.note;
    }

    public void SetNote(string s)
    {
        this.note = s;
    }

    public int GetCategory()
    {
        return this.category;
    }

    public void SetCategory(int n)
    {
        this.category = n;
    }

    public int GetSequence()
    {
        return this.sequence;
    }

    public void SetSequence(int n)
    {
        this.sequence = n;
    }

    public int GetPosition()
    {
        return this.position;
    }

    public void SetPosition(int n)
    {
        this.position = n;
    }

    public int GetGrade()
    {
        return this.grade;
    }

    public void SetGrade(int n)
    {
        this.grade = n;
    }

    public int GetKind()
    {
        return this.kind;
    }

    public void SetKind(int n)
    {
        this.kind = n;
    }

    public float GetWeight()
    {
        return this.weight;
    }

    public void SetWeight(float n)
    {
        this.weight = n;
    }

    public float GetWidth()
    {
        return this.width;
    }

    public void SetWidth(float n)
    {
        this.width = n;
    }

    public float GetHeight()
    {
        return this.height;
    }

    public void SetHeight(float n)
    {
        this.height = n;
    }

    public float GetUnitPrice()
    {
        return this.unitPrice;
    }

    public void SetUnitPrice(float n)
    {
        this.unitPrice = n;
    }

    public float GetDiscount()
    {
        return this.discount;
    }

    public void SetDiscount(float n)
    {
        this.discount = n;
    }

    public float GetRate()
    {
        return this.rate;
    }

    public void SetRate(float n)
    {
        this.rate = n;
    }

    public float GetTotal()
    {
        return this.total;
    }

    public void SetTotal(float n)
    {
        this.total = n;
    }

    public float GetAmount()
    {
        return this.amount;
    }

    public void SetAmount(float n)
    {
        this.amount = n;
    }

    /// <summary>
    /// Fills a new table from the looked-up query on the shared connection. After logging a
    /// failure, it returns null.
    /// </summary>
    private Kasse.KDataTable LoadTable()
    {
        try
        {
            string command = StringResolver.Lookup(-1358725156);
            Kasse.KDataTable dt = new Kasse.KDataTable();
            OleDbDataAdapter da = new OleDbDataAdapter(command, AppContext.GetInstance().GetConnection());
            da.Fill(dt);
            return dt;
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
            return null;
        }
    }

    /// <summary>
    /// Adds a row built from the current field values to the in-memory table only; nothing reaches
    /// the database until SaveEntries runs. The id is not checked, so calling this twice with the
    /// same id adds two rows.
    /// </summary>
    public void InsertItem(int id)
    {
        try
        {
            DataRow row = this.GetItemTable().NewRow();
            // The id has its own column, separate from the item number. UpdateItem, DeleteItem and
            // LoadItem find rows by this id, while UpdateItemByNumber, ItemExists and
            // GetItemAmount search the item number column.
            row[StringResolver.Lookup(-1358736538)] = id;
            row[StringResolver.Lookup(-1358740682)] = this.itemNumber;
            row[StringResolver.Lookup(-1358740652)] = this.itemName;
            row[StringResolver.Lookup(-1358736800)] = this.note;
            row[StringResolver.Lookup(-1358740667)] = this.category;
            row[StringResolver.Lookup(-1358725689)] = this.sequence;
            row[StringResolver.Lookup(-1358725676)] = this.position;
            row[StringResolver.Lookup(-1358725723)] = this.grade;
            row[StringResolver.Lookup(-1358725705)] = this.kind;
            row[StringResolver.Lookup(-1358725644)] = this.weight;
            row[StringResolver.Lookup(-1358740951)] = this.width;
            row[StringResolver.Lookup(-1358725657)] = this.height;
            row[StringResolver.Lookup(-1358740603)] = this.unitPrice;
            row[StringResolver.Lookup(-1358726142)] = this.discount;
            row[StringResolver.Lookup(-1358740618)] = this.rate;
            row[StringResolver.Lookup(-1358736764)] = this.amount;
            row[StringResolver.Lookup(-1358740578)] = this.total;
            GetItemTable().Rows.Add(row);
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
        }
    }

    /// <summary>
    /// Copies the buffer into the row with this id, leaving that row's item number and name
    /// unchanged. When FindRow gives null, nothing changes. The change stays in memory until
    /// SaveEntries runs.
    /// </summary>
    public void UpdateItem(int id)
    {
        try
        {
            DataRow row = this.GetItemTable().FindRow(StringResolver.Lookup(-1358736538), id);
            if (row == null)
            {
                return;
            }

            row[StringResolver.Lookup(-1358736800)] = this.note;
            row[StringResolver.Lookup(-1358740667)] = this.category;
            row[StringResolver.Lookup(-1358725689)] = this.sequence;
            row[StringResolver.Lookup(-1358725676)] = this.position;
            row[StringResolver.Lookup(-1358725723)] = this.grade;
            row[StringResolver.Lookup(-1358725705)] = this.kind;
            row[StringResolver.Lookup(-1358725644)] = this.weight;
            row[StringResolver.Lookup(-1358740951)] = this.width;
            row[StringResolver.Lookup(-1358725657)] = this.height;
            row[StringResolver.Lookup(-1358740603)] = this.unitPrice;
            row[StringResolver.Lookup(-1358726142)] = this.discount;
            row[StringResolver.Lookup(-1358740618)] = this.rate;
            row[StringResolver.Lookup(-1358736764)] = this.amount;
            row[StringResolver.Lookup(-1358740578)] = this.total;
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
        }
    }

    /// <summary>
    /// Makes the same copy as UpdateItem but finds the row through the item number column. The
    /// row's item number and name are left as they are.
    /// </summary>
    public void UpdateItemByNumber(int number)
    {
        try
        {
            DataRow row = this.GetItemTable().FindRow(StringResolver.Lookup(-1358740682), number);
            if (row == null)
            {
                return;
            }

            row[StringResolver.Lookup(-1358736800)] = this.note;
            row[StringResolver.Lookup(-1358740667)] = this.category;
            row[StringResolver.Lookup(-1358725689)] = this.sequence;
            row[StringResolver.Lookup(-1358725676)] = this.position;
            row[StringResolver.Lookup(-1358725723)] = this.grade;
            row[StringResolver.Lookup(-1358725705)] = this.kind;
            row[StringResolver.Lookup(-1358725644)] = this.weight;
            row[StringResolver.Lookup(-1358740951)] = this.width;
            row[StringResolver.Lookup(-1358725657)] = this.height;
            row[StringResolver.Lookup(-1358740603)] = this.unitPrice;
            row[StringResolver.Lookup(-1358726142)] = this.discount;
            row[StringResolver.Lookup(-1358740618)] = this.rate;
            row[StringResolver.Lookup(-1358736764)] = this.amount;
            row[StringResolver.Lookup(-1358740578)] = this.total;
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
        }
    }

    /// <summary>
    /// Delete removes a row added since the last AcceptChanges at once and only marks a loaded row
    /// as deleted. Either way, Select in the save and stock methods no longer returns it, and
    /// SaveEntries never removes the stored record.
    /// </summary>
    public void DeleteItem(int id)
    {
        try
        {
            DataRow row = this.GetItemTable().FindRow(StringResolver.Lookup(-1358736538), id);
            if (row == null)
            {
                return;
            }

            row.Delete();
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
        }
    }

    /// <summary>
    /// Clear removes every row outright instead of marking rows deleted. A later SaveEntries
    /// therefore finds nothing to write, and stored records stay as they were.
    /// </summary>
    public void ClearItemTable()
    {
        try
        {
            itemTable.Clear();
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
        }
    }

    /// <summary>
    /// Puts every buffer field back to its starting value, zero for numbers and an empty string for
    /// text. Both tables are left untouched.
    /// </summary>
    public void ResetFields()
    {
        this.itemNumber = 0;
        this.itemName = string.Empty;
        this.note = string.Empty;
        this.category = 0;
        this.sequence = 0;
        this.position = 0;
        this.grade = 0;
        this.kind = 0;
        this.weight = 0;
        this.width = 0;
        this.height = 0;
        this.unitPrice = 0;
        this.discount = 0;
        this.rate = 0;
        this.amount = 0;
        this.total = 0;
    }

    /// <summary>
    /// Fills the buffer through ValueParser from the row with this id. A missing row leaves the
    /// buffer as it was.
    /// </summary>
    public void LoadItem(int id)
    {
        try
        {
            DataRow dr = this.GetItemTable().FindRow(StringResolver.Lookup(-1358736538), id);
            if (dr != null)
            {
                this.itemNumber = ValueParser.ToInt(dr[StringResolver.Lookup(-1358740682)].ToString());
                this.itemName = dr[StringResolver.Lookup(-1358740652)].ToString();
                this.note = dr[StringResolver.Lookup(-1358736800)].ToString();
                this.category = ValueParser.ToInt(dr[StringResolver.Lookup(-1358740667)].ToString());
                this.grade = ValueParser.ToInt(dr[StringResolver.Lookup(-1358725723)].ToString());
                this.sequence = ValueParser.ToInt(dr[StringResolver.Lookup(-1358725689)].ToString());
                this.position = ValueParser.ToInt(dr[StringResolver.Lookup(-1358725676)].ToString());
                this.kind = ValueParser.ToInt(dr[StringResolver.Lookup(-1358725705)].ToString());
                this.weight = ValueParser.ToFloat(dr[StringResolver.Lookup(-1358725644)].ToString());
                this.width = ValueParser.ToFloat(dr[StringResolver.Lookup(-1358740951)].ToString());
                this.height = ValueParser.ToFloat(dr[StringResolver.Lookup(-1358725657)].ToString());
                this.unitPrice = ValueParser.ToFloat(dr[StringResolver.Lookup(-1358740603)].ToString());
                this.discount = ValueParser.ToFloat(dr[StringResolver.Lookup(-1358726142)].ToString());
                this.rate = ValueParser.ToFloat(dr[StringResolver.Lookup(-1358740618)].ToString());
                this.amount = ValueParser.ToFloat(dr[StringResolver.Lookup(-1358736764)].ToString());
                // The total is computed rather than read: a unit price of 2.5 and an amount of 4
                // give 10, whatever the stored total column holds.
                this.total = this.unitPrice * this.amount;
            }
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
        }
    }

    /// <summary>
    /// Searches by item number, not by id. It returns false on error as well as when no row is
    /// found.
    /// </summary>
    public bool ItemExists(int number)
    {
        try
        {
            DataRow dr = this.GetItemTable().FindRow(StringResolver.Lookup(-1358740682), number);
            if (dr != null)
            {
                return true;
            }

            return false;
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
            return false;
        }
    }

    /// <summary>
    /// Writes each in-memory item to the booking's stored records. Rows with item number
    /// -1 are matched by their row id, and all other rows by booking and item number, so an
    /// existing record is updated and a new one is saved. When negate is set, the price, tax,
    /// discount, surcharge and total fields are stored negated, while cost and margin keep their
    /// sign.
    /// </summary>
    public void SaveEntries(int bookingNumber, bool append, bool negate)
    {
        try
        {
            if (this.GetItemTable().Rows.Count > 0)
            {
                RecordModel record;
                // Select leaves out the lines that DeleteItem marked deleted, which can no longer
                // be read.
                foreach (DataRow dr in this.GetItemTable().Select())
                {
                    // A new RecordModel is made for each row, so no value from the previous line
                    // carries over.
                    record = new RecordModel();
                    record.SetNumber(ValueParser.ToInt(dr[StringResolver.Lookup(-1358740682)].ToString()));
                    record.SetName(dr[StringResolver.Lookup(-1358740652)].ToString());
                    // Columns go to record setters as follows: the note column to SetCode, grade
                    // to SetStock, sequence to SetMinimum, position to SetMaximum and kind to
                    // SetPosition. The category column is not passed on.
                    record.SetCode(dr[StringResolver.Lookup(-1358736800)].ToString());
                    record.SetStock(ValueParser.ToInt(dr[StringResolver.Lookup(-1358725723)].ToString()));
                    record.SetMinimum(ValueParser.ToInt(dr[StringResolver.Lookup(-1358725689)].ToString()));
                    record.SetMaximum(ValueParser.ToInt(dr[StringResolver.Lookup(-1358725676)].ToString()));
                    record.SetPosition(ValueParser.ToInt(dr[StringResolver.Lookup(-1358725705)].ToString()));

                    if (negate)
                    {
                        // In both branches, the column written from weight goes to SetUnitPrice,
                        // width to SetTaxRate, height to SetDiscount, unitPrice to SetSurcharge,
                        // discount to SetCost, rate to SetMargin and total to SetTotal.
                        record.SetUnitPrice(ValueParser.ToNegatedFloat(dr[StringResolver.Lookup(-1358725644)].ToString()));
                        record.SetTaxRate(ValueParser.ToNegatedFloat(dr[StringResolver.Lookup(-1358740951)].ToString()));
                        record.SetDiscount(ValueParser.ToNegatedFloat(dr[StringResolver.Lookup(-1358725657)].ToString()));
                        record.SetSurcharge(ValueParser.ToNegatedFloat(dr[StringResolver.Lookup(-1358740603)].ToString()));
                        record.SetCost(ValueParser.ToFloat(dr[StringResolver.Lookup(-1358726142)].ToString()));
                        record.SetMargin(ValueParser.ToFloat(dr[StringResolver.Lookup(-1358740618)].ToString()));
                        record.SetTotal(ValueParser.ToNegatedFloat(dr[StringResolver.Lookup(-1358740578)].ToString()));
                    }
                    else
                    {
                        record.SetUnitPrice(ValueParser.ToFloat(dr[StringResolver.Lookup(-1358725644)].ToString()));
                        record.SetTaxRate(ValueParser.ToFloat(dr[StringResolver.Lookup(-1358740951)].ToString()));
                        record.SetDiscount(ValueParser.ToFloat(dr[StringResolver.Lookup(-1358725657)].ToString()));
                        record.SetSurcharge(ValueParser.ToFloat(dr[StringResolver.Lookup(-1358740603)].ToString()));
                        record.SetCost(ValueParser.ToFloat(dr[StringResolver.Lookup(-1358726142)].ToString()));
                        record.SetMargin(ValueParser.ToFloat(dr[StringResolver.Lookup(-1358740618)].ToString()));
                        record.SetTotal(ValueParser.ToFloat(dr[StringResolver.Lookup(-1358740578)].ToString()));
                    }

                    // The amount column becomes the record's weight, and the booking number is
                    // passed through SetQuantity.
                    record.SetWeight(ValueParser.ToFloat(dr[StringResolver.Lookup(-1358736764)].ToString()));
                    record.SetQuantity(bookingNumber);

                    if (ValueParser.ToInt(dr[StringResolver.Lookup(-1358740682)].ToString()) == -1)
                    {
                        if (record.HasLink(bookingNumber, ValueParser.ToInt(dr[StringResolver.Lookup(-1358736538)].ToString())))
                        {
                            record.UpdateRecord(ValueParser.ToInt(dr[StringResolver.Lookup(-1358736538)].ToString()));
                        }
                        else
                        {
                            record.SaveRecord();
                        }
                    }
                    else if (record.HasDuplicate(bookingNumber, ValueParser.ToInt(dr[StringResolver.Lookup(-1358740682)].ToString())))
                    {
                        // For an article line already stored, the record to update is the one that
                        // GetCount returns for this booking and item number.
                        record.UpdateRecord(record.GetCount(bookingNumber, ValueParser.ToInt(dr[StringResolver.Lookup(-1358740682)].ToString())));
                    }
                    else
                    {
                        record.SaveRecord();
                    }
                }
            }
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
        }
    }

    /// <summary>
    /// Changes stock by the difference between each line's amount and the amount already stored for
    /// it. For example, stored 3 and now 5 takes 2 more out of quantity stock, or adds 2 by value
    /// when byValue is set. Lines not yet stored apply their full amount. Call this before
    /// SaveEntries overwrites the stored amounts, or no difference is found.
    /// </summary>
    public void ApplyAdjustments(int bookingNumber, bool byValue)
    {
        try
        {
            if (GetInstance().GetItemTable().Rows.Count > 0)
            {
                Product product = new Product();
                // A single RecordModel serves only as the target of the HasDuplicate and GetAmount
                // queries for every row.
                RecordModel record = new RecordModel();
                int articleNumber;
                float current, previous;
                foreach (DataRow dr in this.itemTable.Select())
                {
                    articleNumber = ValueParser.ToInt(dr[StringResolver.Lookup(-1358740682)].ToString());
                    // Lines without an article, with item number -1, leave stock untouched.
                    if (articleNumber != -1)
                    {
                        // Only when this booking already stores the article is there a previous
                        // amount to compare against.
                        if (record.HasDuplicate(bookingNumber, articleNumber))
                        {
                            current = ValueParser.ToFloat(dr[StringResolver.Lookup(-1358736764)].ToString());
                            previous = record.GetAmount(bookingNumber, articleNumber);
                            // When the two amounts are equal, neither branch runs and stock is
                            // unchanged.
                            if (current > previous)
                            {
                                if (!byValue)
                                {
                                    product.RemoveStockQuantity(articleNumber, current - previous);
                                }
                                else
                                {
                                    product.AddStockValue(articleNumber, current - previous);
                                }
                            }
                            else if (previous > current)
                            {
                                if (!byValue)
                                {
                                    product.AddStockQuantity(articleNumber, previous - current);
                                }
                                else
                                {
                                    product.RemoveStockValue(articleNumber, previous - current);
                                }
                            }
                        }
                        else if (!byValue)
                        {
                            product.RemoveStockQuantity(articleNumber, ValueParser.ToFloat(dr[StringResolver.Lookup(-1358736764)].ToString()));
                        }
                        else
                        {
                            product.AddStockValue(articleNumber, ValueParser.ToFloat(dr[StringResolver.Lookup(-1358736764)].ToString()));
                        }
                    }
                }
            }
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
        }
    }

    /// <summary>
    /// Takes each article line's full amount out of both quantity stock and value stock; an amount
    /// of 3 lowers both by 3. It skips lines with item number -1 and articles that Product.Exists
    /// does not find. Unlike ApplyAdjustments, it ignores what is already stored, so calling it
    /// twice removes the stock twice.
    /// </summary>
    public void RemoveItemsFromStock()
    {
        try
        {
            if (GetInstance().GetItemTable().Rows.Count > 0)
            {
                Product product = new Product();
                int articleNumber;
                float quantity;
                foreach (DataRow dr in this.itemTable.Select())
                {
                    articleNumber = ValueParser.ToInt(dr[StringResolver.Lookup(-1358740682)].ToString());
                    if (articleNumber != -1 && product.Exists(articleNumber))
                    {
                        quantity = ValueParser.ToFloat(dr[StringResolver.Lookup(-1358736764)].ToString());
                        product.RemoveStockQuantity(articleNumber, quantity);
                        product.RemoveStockValue(articleNumber, quantity);
                    }
                }
            }
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
        }
    }

    /// <summary>
    /// Reads the amount column of the row found by item number. It returns 0 both when no row
    /// matches and on error, so a zero result does not prove the line exists.
    /// </summary>
    public float GetItemAmount(int number)
    {
        try
        {
            DataRow dr = this.GetItemTable().FindRow(StringResolver.Lookup(-1358740682), number);
            if (dr != null)
            {
                return ValueParser.ToFloat(dr[StringResolver.Lookup(-1358736764)].ToString());
            }

            return 0.0F;
        }
        catch (Exception err)
        {
            ErrorLogger.Log(err);
            return 0.0F;
        }
    }
}
