/*
 * A dialog for entering a new record or editing an existing one, with purchase and sale prices as
 * net and gross pairs, their rates, a quantity, and four lookup selections (unit, group, subgroup,
 * location). The constructor stores the record id, mode and role, and FormLoaded reads them.
 * Depending on the mode, FormLoaded either fills in defaults or loads the record and locks the
 * code, group and subgroup. While the user types, the KeyUp, TextChanged and selection handlers
 * keep net, gross, totals, the subgroup list and the generated code in step. SaveClicked validates
 * the input, then writes it either through the shared RecordEditor instance or through a new
 * Product, depending on the mode, and finally reloads the item table and closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
public sealed partial class EntryEditorForm : Form
{
    /// <summary>
    /// Chains with record id 0, the form used for the two new-entry modes, where no existing record
    /// is loaded.
    /// </summary>
    public EntryEditorForm(FormMode mode, EntryDialog.UserRole role) : this(0, mode, role) {}
    /// <summary>
    /// Any exception during setup, including loading the icon, is logged and swallowed, so the form
    /// can still be shown. If the icon load throws, the three fields below are never assigned and
    /// keep their defaults: Cj_Verkauf, 0 and Normal.
    /// </summary>
    public EntryEditorForm(int recordId, FormMode mode, EntryDialog.UserRole role)
    {
        try
        {
            this.InitializeComponent();
            base.Icon = new System.Drawing.Icon(AppResources.IconPath);
            // These must be set before the form is shown, because the Load handler decides
            // everything from mode and recordId.
            this.recordId = recordId; this.mode = mode; this.role = role;
        } catch (Exception ex) {
            ErrorLogger.Log(ex);
        }
    }
    /// <summary>
    /// Builds the controls, applies each control's localized resources under its resolved name key,
    /// and wires the handlers. KeyUp goes on the four price boxes, TextChanged on the two rate
    /// combos and the quantity box, and SelectedIndexChanged on the group and subgroup combos.
    /// Layout stays suspended until every control has been added to its panel.
    /// </summary>
    void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryEditorForm));
        this.purchaseGrossTextBox = new System.Windows.Forms.TextBox(); this.label1 = new System.Windows.Forms.Label();
        this.nameTextBox = new System.Windows.Forms.TextBox(); this.label2 = new System.Windows.Forms.Label();
        this.codeTextBox = new System.Windows.Forms.TextBox(); this.label3 = new System.Windows.Forms.Label();
        this.cancelButton = new System.Windows.Forms.Button(); this.saveButton = new System.Windows.Forms.Button();
        this.saleRateComboBox = new System.Windows.Forms.ComboBox(); this.label4 = new System.Windows.Forms.Label();
        this.purchaseNetTextBox = new System.Windows.Forms.TextBox(); this.label5 = new System.Windows.Forms.Label();
        this.quantityTextBox = new System.Windows.Forms.TextBox(); this.label6 = new System.Windows.Forms.Label();
        this.purchaseTotalTextBox = new System.Windows.Forms.TextBox(); this.label7 = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label(); this.buttonPanel = new System.Windows.Forms.Panel();
        this.label9 = new System.Windows.Forms.Label(); this.mainPanel = new System.Windows.Forms.Panel();
        this.label10 = new System.Windows.Forms.Label(); this.subgroupComboBox = new System.Windows.Forms.ComboBox();
        this.extraLabel = new System.Windows.Forms.Label(); this.extraTextBox = new System.Windows.Forms.TextBox();
        this.label11 = new System.Windows.Forms.Label(); this.saleTotalTextBox = new System.Windows.Forms.TextBox();
        this.label12 = new System.Windows.Forms.Label(); this.purchaseRateComboBox = new System.Windows.Forms.ComboBox();
        this.label13 = new System.Windows.Forms.Label(); this.locationComboBox = new System.Windows.Forms.ComboBox();
        this.label14 = new System.Windows.Forms.Label(); this.label15 = new System.Windows.Forms.Label();
        this.groupComboBox = new System.Windows.Forms.ComboBox(); this.unitComboBox = new System.Windows.Forms.ComboBox();
        this.label16 = new System.Windows.Forms.Label(); this.saleGrossTextBox = new System.Windows.Forms.TextBox();
        this.saleNetTextBox = new System.Windows.Forms.TextBox(); this.label17 = new System.Windows.Forms.Label();
        this.buttonPanel.SuspendLayout(); this.mainPanel.SuspendLayout(); this.SuspendLayout();
        // purchaseGrossTextBox
        resources.ApplyResources(this.purchaseGrossTextBox, StringResolver.Lookup(-1358703464));
        this.purchaseGrossTextBox.Name = StringResolver.Lookup(-1358703464);
        this.purchaseGrossTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PurchaseGrossKeyUp);
        // label1
        resources.ApplyResources(this.label1, StringResolver.Lookup(-1358736600));
        this.label1.Name = StringResolver.Lookup(-1358736600);
        // nameTextBox
        resources.ApplyResources(this.nameTextBox, StringResolver.Lookup(-1358737404));
        this.nameTextBox.Name = StringResolver.Lookup(-1358737404);
        // label2
        resources.ApplyResources(this.label2, StringResolver.Lookup(-1358737081));
        this.label2.Name = StringResolver.Lookup(-1358737081);
        // codeTextBox
        resources.ApplyResources(this.codeTextBox, StringResolver.Lookup(-1358702281));
        this.codeTextBox.Name = StringResolver.Lookup(-1358702281);
        // label3
        resources.ApplyResources(this.label3, StringResolver.Lookup(-1358737055));
        this.label3.Name = StringResolver.Lookup(-1358737055);
        // cancelButton
        resources.ApplyResources(this.cancelButton, StringResolver.Lookup(-1358731199));
        this.cancelButton.Name = StringResolver.Lookup(-1358731199);
        this.cancelButton.Click += new System.EventHandler(this.CancelClicked);
        // saveButton
        resources.ApplyResources(this.saveButton, StringResolver.Lookup(-1358731185));
        this.saveButton.Name = StringResolver.Lookup(-1358731185);
        this.saveButton.Click += new System.EventHandler(this.SaveClicked);
        // saleRateComboBox
        resources.ApplyResources(this.saleRateComboBox, StringResolver.Lookup(-1358702266));
        this.saleRateComboBox.Items.AddRange(new object[] {
                                                  resources.GetString(StringResolver.Lookup(-1358702248)),
                                                  resources.GetString(StringResolver.Lookup(-1358702224)),
                                                  resources.GetString(StringResolver.Lookup(-1358702197)),
                                                  resources.GetString(StringResolver.Lookup(-1358702174)),
                                                  resources.GetString(StringResolver.Lookup(-1358702147))});
        this.saleRateComboBox.Name = StringResolver.Lookup(-1358702266);
        this.saleRateComboBox.TextChanged += new System.EventHandler(this.RateChanged);
        // label4
        resources.ApplyResources(this.label4, StringResolver.Lookup(-1358736357));
        this.label4.Name = StringResolver.Lookup(-1358736357);
        // purchaseNetTextBox
        resources.ApplyResources(this.purchaseNetTextBox, StringResolver.Lookup(-1358703446));
        this.purchaseNetTextBox.Name = StringResolver.Lookup(-1358703446);
        this.purchaseNetTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PurchaseNetKeyUp);
        // label5
        resources.ApplyResources(this.label5, StringResolver.Lookup(-1358737334));
        this.label5.Name = StringResolver.Lookup(-1358737334);
        // quantityTextBox
        resources.ApplyResources(this.quantityTextBox, StringResolver.Lookup(-1358737122));
        this.quantityTextBox.Name = StringResolver.Lookup(-1358737122);
        this.quantityTextBox.TextChanged += new System.EventHandler(this.QuantityChanged);
        // label6
        resources.ApplyResources(this.label6, StringResolver.Lookup(-1358737366));
        this.label6.Name = StringResolver.Lookup(-1358737366);
        // purchaseTotalTextBox
        this.purchaseTotalTextBox.BackColor = System.Drawing.Color.Gainsboro;
        resources.ApplyResources(this.purchaseTotalTextBox, StringResolver.Lookup(-1358702124));
        this.purchaseTotalTextBox.Name = StringResolver.Lookup(-1358702124);
        this.purchaseTotalTextBox.ReadOnly = true;
        // label7
        resources.ApplyResources(this.label7, StringResolver.Lookup(-1358741046));
        this.label7.Name = StringResolver.Lookup(-1358741046);
        // label8
        resources.ApplyResources(this.label8, StringResolver.Lookup(-1358741373));
        this.label8.Name = StringResolver.Lookup(-1358741373);
        // buttonPanel
        this.buttonPanel.Controls.Add(this.cancelButton);
        this.buttonPanel.Controls.Add(this.saveButton);
        resources.ApplyResources(this.buttonPanel, StringResolver.Lookup(-1358737302));
        this.buttonPanel.Name = StringResolver.Lookup(-1358737302);
        // label9
        resources.ApplyResources(this.label9, StringResolver.Lookup(-1358733344));
        this.label9.Name = StringResolver.Lookup(-1358733344);
        // mainPanel
        this.mainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.mainPanel.Controls.Add(this.label10);
        this.mainPanel.Controls.Add(this.subgroupComboBox);
        this.mainPanel.Controls.Add(this.extraLabel);
        this.mainPanel.Controls.Add(this.extraTextBox);
        this.mainPanel.Controls.Add(this.label11);
        this.mainPanel.Controls.Add(this.saleTotalTextBox);
        this.mainPanel.Controls.Add(this.label12);
        this.mainPanel.Controls.Add(this.purchaseRateComboBox);
        this.mainPanel.Controls.Add(this.label13);
        this.mainPanel.Controls.Add(this.locationComboBox);
        this.mainPanel.Controls.Add(this.label14);
        this.mainPanel.Controls.Add(this.label15);
        this.mainPanel.Controls.Add(this.groupComboBox);
        this.mainPanel.Controls.Add(this.unitComboBox);
        this.mainPanel.Controls.Add(this.label16);
        this.mainPanel.Controls.Add(this.saleGrossTextBox);
        this.mainPanel.Controls.Add(this.saleNetTextBox);
        this.mainPanel.Controls.Add(this.label17);
        this.mainPanel.Controls.Add(this.nameTextBox);
        this.mainPanel.Controls.Add(this.label2);
        this.mainPanel.Controls.Add(this.label8);
        this.mainPanel.Controls.Add(this.codeTextBox);
        this.mainPanel.Controls.Add(this.label3);
        this.mainPanel.Controls.Add(this.label7);
        this.mainPanel.Controls.Add(this.purchaseTotalTextBox);
        this.mainPanel.Controls.Add(this.label5);
        this.mainPanel.Controls.Add(this.purchaseGrossTextBox);
        this.mainPanel.Controls.Add(this.saleRateComboBox);
        this.mainPanel.Controls.Add(this.label9);
        this.mainPanel.Controls.Add(this.label6);
        this.mainPanel.Controls.Add(this.label4);
        this.mainPanel.Controls.Add(this.purchaseNetTextBox);
        this.mainPanel.Controls.Add(this.label1);
        this.mainPanel.Controls.Add(this.quantityTextBox);
        resources.ApplyResources(this.mainPanel, StringResolver.Lookup(-1358736627));
        this.mainPanel.Name = StringResolver.Lookup(-1358736627);
        // label10
        resources.ApplyResources(this.label10, StringResolver.Lookup(-1358741328));
        this.label10.Name = StringResolver.Lookup(-1358741328);
        // subgroupComboBox
        this.subgroupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        resources.ApplyResources(this.subgroupComboBox, StringResolver.Lookup(-1358703516));
        this.subgroupComboBox.Name = StringResolver.Lookup(-1358703516);
        this.subgroupComboBox.SelectedIndexChanged += new System.EventHandler(this.SubgroupChanged);
        // extraLabel
        resources.ApplyResources(this.extraLabel, StringResolver.Lookup(-1358702106));
        this.extraLabel.Name = StringResolver.Lookup(-1358702106);
        // extraTextBox
        resources.ApplyResources(this.extraTextBox, StringResolver.Lookup(-1358703496));
        this.extraTextBox.Name = StringResolver.Lookup(-1358703496);
        // label11
        resources.ApplyResources(this.label11, StringResolver.Lookup(-1358741215));
        this.label11.Name = StringResolver.Lookup(-1358741215);
        // saleTotalTextBox
        this.saleTotalTextBox.BackColor = System.Drawing.Color.Gainsboro;
        resources.ApplyResources(this.saleTotalTextBox, StringResolver.Lookup(-1358702090));
        this.saleTotalTextBox.Name = StringResolver.Lookup(-1358702090);
        this.saleTotalTextBox.ReadOnly = true;
        // label12
        resources.ApplyResources(this.label12, StringResolver.Lookup(-1358733655));
        this.label12.Name = StringResolver.Lookup(-1358733655);
        // purchaseRateComboBox
        resources.ApplyResources(this.purchaseRateComboBox, StringResolver.Lookup(-1358702584));
        this.purchaseRateComboBox.Items.AddRange(new object[] {
                                                  resources.GetString(StringResolver.Lookup(-1358702566)),
                                                  resources.GetString(StringResolver.Lookup(-1358702542)),
                                                  resources.GetString(StringResolver.Lookup(-1358702515)),
                                                  resources.GetString(StringResolver.Lookup(-1358702492)),
                                                  resources.GetString(StringResolver.Lookup(-1358702465))});
        this.purchaseRateComboBox.Name = StringResolver.Lookup(-1358702584);
        this.purchaseRateComboBox.TextChanged += new System.EventHandler(this.RateChanged);
        // label13
        resources.ApplyResources(this.label13, StringResolver.Lookup(-1358741243));
        this.label13.Name = StringResolver.Lookup(-1358741243);
        // locationComboBox
        this.locationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        resources.ApplyResources(this.locationComboBox, StringResolver.Lookup(-1358702442));
        this.locationComboBox.Name = StringResolver.Lookup(-1358702442);
        // label14
        resources.ApplyResources(this.label14, StringResolver.Lookup(-1358733799));
        this.label14.Name = StringResolver.Lookup(-1358733799);
        // label15
        resources.ApplyResources(this.label15, StringResolver.Lookup(-1358733813));
        this.label15.Name = StringResolver.Lookup(-1358733813);
        // groupComboBox
        this.groupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        resources.ApplyResources(this.groupComboBox, StringResolver.Lookup(-1358702421));
        this.groupComboBox.Name = StringResolver.Lookup(-1358702421);
        this.groupComboBox.SelectedIndexChanged += new System.EventHandler(this.GroupChanged);
        // unitComboBox
        this.unitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        resources.ApplyResources(this.unitComboBox, StringResolver.Lookup(-1358703396));
        this.unitComboBox.Name = StringResolver.Lookup(-1358703396);
        // label16
        resources.ApplyResources(this.label16, StringResolver.Lookup(-1358733329));
        this.label16.Name = StringResolver.Lookup(-1358733329);
        // saleGrossTextBox
        resources.ApplyResources(this.saleGrossTextBox, StringResolver.Lookup(-1358731156));
        this.saleGrossTextBox.Name = StringResolver.Lookup(-1358731156);
        this.saleGrossTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SaleGrossKeyUp);
        // saleNetTextBox
        resources.ApplyResources(this.saleNetTextBox, StringResolver.Lookup(-1358731138));
        this.saleNetTextBox.Name = StringResolver.Lookup(-1358731138);
        this.saleNetTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SaleNetKeyUp);
        // label17
        resources.ApplyResources(this.label17, StringResolver.Lookup(-1358733315));
        this.label17.Name = StringResolver.Lookup(-1358733315);
        // EntryEditorForm
        resources.ApplyResources(this, StringResolver.Lookup(-1358740707));
        this.Controls.Add(this.mainPanel);
        this.Controls.Add(this.buttonPanel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringResolver.Lookup(-1358702403);
        this.ShowInTaskbar = false;
        this.Load += new System.EventHandler(this.FormLoaded);
        this.buttonPanel.ResumeLayout(false);
        this.mainPanel.ResumeLayout(false);
        this.mainPanel.PerformLayout();
        this.ResumeLayout(false);

    }
    /// <summary>
    /// Disposes the component container only when called from Dispose() and the container exists,
    /// then lets the base form release its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Runs once when the form loads: it fills the lookups, then either sets defaults for a new
    /// entry or loads an existing record. Exceptions are logged and the form stays open.
    /// </summary>
    void FormLoaded(object sender, EventArgs e)
    {
        try
        {
            // The extra field starts hidden in every mode, and only Aenderung_Verkauf shows it
            // again below.
            this.extraLabel.Visible = false;
            this.extraTextBox.Visible = false;
            // 130 is the width used while the extra field is hidden; Aenderung_Verkauf narrows it
            // to 81 when it shows that field.
            this.locationComboBox.Width = 130;
            // All three lookups, plus the group list, must be filled before any SelectedIndex or
            // SelectedValue assignment below, or those assignments have no items to match.
            new LookupLoader().FillLookup(this.unitComboBox, false);
            new GroupRepository().BindListControl(this.groupComboBox, false);
            new LookupData().FillControl(this.locationComboBox, false);
            if (this.mode == FormMode.Cj_Verkauf || this.mode == FormMode.Nj_Verkauf)
            {
                // Setting Text raises TextChanged, which runs RateChanged and recomputes nets and
                // totals from whatever the price boxes hold at that moment.
                this.purchaseRateComboBox.Text = AppResources.DefaultTaxRate;
                this.saleRateComboBox.Text = AppResources.DefaultTaxRate;
                if (this.locationComboBox.Items.Count > 0)
                {
                    this.locationComboBox.SelectedIndex = 0;
                }
                if (this.groupComboBox.Items.Count > 0)
                {
                    // Selecting a group can raise GroupChanged, which rebinds the subgroup list
                    // for that group. A resulting subgroup selection then generates the code in
                    // these new-entry modes.
                    this.groupComboBox.SelectedIndex = 0;
                }
                if (this.unitComboBox.Items.Count > 0)
                {
                    this.unitComboBox.SelectedIndex = 0;
                }
            } else {
                if (this.mode == FormMode.Aenderung_Verkauf)
                {
                    this.extraLabel.Visible = true;
                    this.extraTextBox.Visible = true;
                    this.locationComboBox.Width = 81;
                    // Passing true reads the record through Product, while Aenderung_Lager below
                    // passes false to read it through RecordEditor.
                    this.LoadRecord(this.recordId, true);
                } else if (this.mode == FormMode.Aenderung_Lager) {
                    this.LoadRecord(this.recordId, false);
                }
                // In both edit modes the code and the group/subgroup pair are fixed, which is also
                // why SubgroupChanged never rewrites the code here.
                this.codeTextBox.ReadOnly = true;
                this.groupComboBox.Enabled = false;
                this.subgroupComboBox.Enabled = false;
                // Must run after LoadRecord: it recomputes both nets and both totals from the
                // loaded gross prices, rates and quantity.
                this.QuantityChanged(null, null);
            }
        } catch (Exception ex) {
            ErrorLogger.Log(ex);
        }
    }
    /// <summary>
    /// Closes without saving; nothing has been written, because all writes happen only in
    /// SaveClicked.
    /// </summary>
    void CancelClicked(object sender, EventArgs e) {this.Close();}
    /// <summary>
    /// Validates, then writes by mode. Cj_Verkauf inserts and Aenderung_Lager updates through the
    /// RecordEditor singleton; Nj_Verkauf saves and Aenderung_Verkauf updates a new Product. An
    /// exception anywhere is logged and skips the reload and Close, leaving the form open.
    /// </summary>
    void SaveClicked(object sender, EventArgs e)
    {
        try
        {
            if (!this.ValidateInput()) {return;}
            switch (this.mode)
            {
                case FormMode.Cj_Verkauf:
                    // The singleton is shared state, so its fields are cleared before this entry's
                    // values are set.
                    RecordEditor.GetInstance().ResetFields();
                    RecordEditor.GetInstance().SetItemNumber(-1);
                    RecordEditor.GetInstance().SetItemName(this.codeTextBox.Text);
                    RecordEditor.GetInstance().SetNote(this.nameTextBox.Text);
                    RecordEditor.GetInstance().SetDiscount(ValueParser.ToFloat(this.purchaseRateComboBox.Text));
                    RecordEditor.GetInstance().SetRate(ValueParser.ToFloat(this.saleRateComboBox.Text));
                    RecordEditor.GetInstance().SetAmount(ValueParser.ToFloat(this.quantityTextBox.Text));
                    // Normal and RezeptKorr store prices through ToRoundedFloat; every other role
                    // stores the plain ToFloat values.
                    if (this.role == EntryDialog.UserRole.Normal || this.role == EntryDialog.UserRole.RezeptKorr)
                    {
                        RecordEditor.GetInstance().SetWeight(ValueParser.ToRoundedFloat(this.purchaseNetTextBox.Text));
                        RecordEditor.GetInstance().SetWidth(ValueParser.ToRoundedFloat(this.saleNetTextBox.Text));
                        RecordEditor.GetInstance().SetHeight(ValueParser.ToRoundedFloat(this.purchaseGrossTextBox.Text));
                        RecordEditor.GetInstance().SetUnitPrice(ValueParser.ToRoundedFloat(this.saleGrossTextBox.Text));
                        // The total is derived from the values just stored rather than from the
                        // boxes. For example, a unit price of 2.5 and an amount of 3 give 7.5,
                        // which is converted to a string and passed through ToRoundedFloat.
                        RecordEditor.GetInstance().SetTotal(ValueParser.ToRoundedFloat(System.Convert.ToString(RecordEditor.GetInstance().GetUnitPrice() * RecordEditor.GetInstance().GetAmount())));
                    } else {
                        RecordEditor.GetInstance().SetWeight(ValueParser.ToFloat(this.purchaseNetTextBox.Text));
                        RecordEditor.GetInstance().SetWidth(ValueParser.ToFloat(this.saleNetTextBox.Text));
                        RecordEditor.GetInstance().SetHeight(ValueParser.ToFloat(this.purchaseGrossTextBox.Text));
                        RecordEditor.GetInstance().SetUnitPrice(ValueParser.ToFloat(this.saleGrossTextBox.Text));
                        RecordEditor.GetInstance().SetTotal(RecordEditor.GetInstance().GetUnitPrice() * RecordEditor.GetInstance().GetAmount());
                    }
                    // If a combo has no selected value, SelectedValue is null and ToString throws;
                    // the catch logs it and nothing is inserted.
                    RecordEditor.GetInstance().SetGrade(ValueParser.ToInt(this.unitComboBox.SelectedValue.ToString()));
                    RecordEditor.GetInstance().SetSequence(ValueParser.ToInt(this.groupComboBox.SelectedValue.ToString()));
                    RecordEditor.GetInstance().SetPosition(ValueParser.ToInt(this.subgroupComboBox.SelectedValue.ToString()));
                    RecordEditor.GetInstance().SetKind(ValueParser.ToInt(this.locationComboBox.SelectedValue.ToString()));
                    // The position passed is one past the current row count, so a table with 4
                    // rows receives the new item as 5.
                    RecordEditor.GetInstance().InsertItem(RecordEditor.GetInstance().GetItemTable().Rows.Count + 1);
                    break;
                case FormMode.Nj_Verkauf:
                    Product newProduct = new Product();
                    newProduct.Code(codeTextBox.Text); newProduct.Name(nameTextBox.Text);
                    newProduct.Weight(ValueParser.ToFloat(this.purchaseRateComboBox.Text));
                    newProduct.Margin(ValueParser.ToFloat(this.saleRateComboBox.Text));
                    newProduct.Total(ValueParser.ToFloat(this.quantityTextBox.Text));
                    newProduct.Balance(ValueParser.ToFloat(this.extraTextBox.Text));
                    if (this.role == EntryDialog.UserRole.Normal || this.role == EntryDialog.UserRole.RezeptKorr)
                    {
                        newProduct.CostPrice(ValueParser.ToRoundedFloat(purchaseNetTextBox.Text)); newProduct.SalePrice(ValueParser.ToRoundedFloat(saleNetTextBox.Text)); newProduct.Discount(ValueParser.ToRoundedFloat(purchaseGrossTextBox.Text)); newProduct.TaxRate(ValueParser.ToRoundedFloat(saleGrossTextBox.Text));
                    }
                    else
                    {
                        newProduct.CostPrice(ValueParser.ToFloat(purchaseNetTextBox.Text)); newProduct.SalePrice(ValueParser.ToFloat(saleNetTextBox.Text)); newProduct.Discount(ValueParser.ToFloat(purchaseGrossTextBox.Text)); newProduct.TaxRate(ValueParser.ToFloat(saleGrossTextBox.Text));
                    }
                    newProduct.Unit(ValueParser.ToInt(unitComboBox.SelectedValue.ToString()));
                    newProduct.Stock(ValueParser.ToInt(groupComboBox.SelectedValue.ToString()));
                    newProduct.MinStock(ValueParser.ToInt(subgroupComboBox.SelectedValue.ToString()));
                    newProduct.Location(ValueParser.ToInt(locationComboBox.SelectedValue.ToString()));
                    // Unlike the RecordEditor modes, the Product modes also store the extra
                    // field's value through Balance.
                    newProduct.SaveAll();
                    break;
                case FormMode.Aenderung_Lager:
                    RecordEditor.GetInstance().ResetFields();
                    RecordEditor.GetInstance().SetNote(this.nameTextBox.Text);
                    RecordEditor.GetInstance().SetDiscount(ValueParser.ToFloat(this.purchaseRateComboBox.Text));
                    RecordEditor.GetInstance().SetRate(ValueParser.ToFloat(this.saleRateComboBox.Text));
                    RecordEditor.GetInstance().SetAmount(ValueParser.ToFloat(this.quantityTextBox.Text));
                    if (this.role == EntryDialog.UserRole.Normal || this.role == EntryDialog.UserRole.RezeptKorr)
                    {
                        RecordEditor.GetInstance().SetWeight(ValueParser.ToRoundedFloat(this.purchaseNetTextBox.Text));
                        RecordEditor.GetInstance().SetWidth(ValueParser.ToRoundedFloat(this.saleNetTextBox.Text));
                        RecordEditor.GetInstance().SetHeight(ValueParser.ToRoundedFloat(this.purchaseGrossTextBox.Text));
                        RecordEditor.GetInstance().SetUnitPrice(ValueParser.ToRoundedFloat(this.saleGrossTextBox.Text));
                        RecordEditor.GetInstance().SetTotal(ValueParser.ToRoundedFloat(System.Convert.ToString(RecordEditor.GetInstance().GetUnitPrice() * RecordEditor.GetInstance().GetAmount())));
                    } else {
                        RecordEditor.GetInstance().SetWeight(ValueParser.ToFloat(this.purchaseNetTextBox.Text));
                        RecordEditor.GetInstance().SetWidth(ValueParser.ToFloat(this.saleNetTextBox.Text));
                        RecordEditor.GetInstance().SetHeight(ValueParser.ToFloat(this.purchaseGrossTextBox.Text));
                        RecordEditor.GetInstance().SetUnitPrice(ValueParser.ToFloat(this.saleGrossTextBox.Text));
                        RecordEditor.GetInstance().SetTotal(RecordEditor.GetInstance().GetUnitPrice() * RecordEditor.GetInstance().GetAmount());
                    }
                    RecordEditor.GetInstance().SetGrade(ValueParser.ToInt(this.unitComboBox.SelectedValue.ToString()));
                    RecordEditor.GetInstance().SetSequence(ValueParser.ToInt(this.groupComboBox.SelectedValue.ToString()));
                    RecordEditor.GetInstance().SetPosition(ValueParser.ToInt(this.subgroupComboBox.SelectedValue.ToString()));
                    RecordEditor.GetInstance().SetKind(ValueParser.ToInt(this.locationComboBox.SelectedValue.ToString()));
                    // Updates the record loaded in FormLoaded, since recordId was set by the
                    // constructor and again by LoadRecord.
                    RecordEditor.GetInstance().UpdateItem(this.recordId);
                    break;
                case FormMode.Aenderung_Verkauf:
                    Product product = new Product();
                    product.Name(this.nameTextBox.Text);
                    product.Weight(ValueParser.ToFloat(this.purchaseRateComboBox.Text));
                    product.Margin(ValueParser.ToFloat(this.saleRateComboBox.Text));
                    product.Total(ValueParser.ToFloat(this.quantityTextBox.Text));
                    product.Balance(ValueParser.ToFloat(this.extraTextBox.Text));
                    if (this.role == EntryDialog.UserRole.Normal || this.role == EntryDialog.UserRole.RezeptKorr)
                    {
                        product.CostPrice(ValueParser.ToRoundedFloat(purchaseNetTextBox.Text)); product.SalePrice(ValueParser.ToRoundedFloat(saleNetTextBox.Text)); product.Discount(ValueParser.ToRoundedFloat(purchaseGrossTextBox.Text)); product.TaxRate(ValueParser.ToRoundedFloat(saleGrossTextBox.Text));
                    }
                    else
                    {
                        product.CostPrice(ValueParser.ToFloat(purchaseNetTextBox.Text)); product.SalePrice(ValueParser.ToFloat(saleNetTextBox.Text)); product.Discount(ValueParser.ToFloat(purchaseGrossTextBox.Text)); product.TaxRate(ValueParser.ToFloat(saleGrossTextBox.Text));
                    }
                    product.Unit(ValueParser.ToInt(unitComboBox.SelectedValue.ToString()));
                    product.Stock(ValueParser.ToInt(groupComboBox.SelectedValue.ToString()));
                    product.MinStock(ValueParser.ToInt(subgroupComboBox.SelectedValue.ToString()));
                    product.Location(ValueParser.ToInt(locationComboBox.SelectedValue.ToString()));
                    product.UpdateRecord(this.recordId);
                    break;
            }
            // Runs after every mode, including the Product ones, so the shared item table shows
            // the change before the dialog closes.
            RecordEditor.GetInstance().GetItemTable().Reload(sender, e);
            this.Close();
        } catch (Exception ex) {
            ErrorLogger.Log(ex);
        }
    }
    /// <summary>
    /// Checks run in a fixed order, and the first failure shows its message and returns false, so
    /// only one problem is reported per click.
    /// </summary>
    bool ValidateInput()
    {
        // All six price and rate inputs must be numeric; a single shared message covers any of
        // them.
        if (!ValueParser.IsNumeric(this.purchaseRateComboBox.Text) || !ValueParser.IsNumeric(this.saleRateComboBox.Text) || !ValueParser.IsNumeric(this.purchaseNetTextBox.Text) || !ValueParser.IsNumeric(this.purchaseGrossTextBox.Text) || !ValueParser.IsNumeric(this.saleGrossTextBox.Text) || !ValueParser.IsNumeric(this.saleNetTextBox.Text))
        {
            MessageBox.Show(StringResolver.Lookup(-1358730477));
            return false;
        }
        if (!ValueParser.IsNumeric(this.quantityTextBox.Text))
        {
            MessageBox.Show(StringResolver.Lookup(-1358730455));
            return false;
        }
        // Quantity is checked for numeric form first and then for sign, so "-2" passes the first
        // check and fails here with the same message.
        if (ValueParser.ToFloat(this.quantityTextBox.Text) < 0)
        {
            MessageBox.Show(StringResolver.Lookup(-1358730455));
            return false;
        }
        // The extra value may not be negative, and this is checked even when the field is hidden.
        if (ValueParser.ToFloat(this.extraTextBox.Text) < 0)
        {
            MessageBox.Show(StringResolver.Lookup(-1358702387));
            return false;
        }
        if (this.nameTextBox.Text == string.Empty)
        {
            MessageBox.Show(StringResolver.Lookup(-1358730434));
            return false;
        }
        // The combos are checked by their displayed Text, which is empty when nothing is selected
        // because of their DropDownList style.
        if (this.locationComboBox.Text == string.Empty)
        {
            MessageBox.Show(StringResolver.Lookup(-1358702353));
            return false;
        }
        if (this.groupComboBox.Text == string.Empty)
        {
            MessageBox.Show(StringResolver.Lookup(-1358701822));
            return false;
        }
        if (this.subgroupComboBox.Text == string.Empty)
        {
            MessageBox.Show(StringResolver.Lookup(-1358701793));
            return false;
        }
        if (this.unitComboBox.Text == string.Empty)
        {
            MessageBox.Show(StringResolver.Lookup(-1358701770));
            return false;
        }
        // Uniqueness and format of the code are checked only for new entries with a non-empty
        // code. Edit modes keep their read-only loaded code unchecked.
        if (this.codeTextBox.Text != string.Empty)
        {
            if (this.mode == FormMode.Cj_Verkauf || this.mode == FormMode.Nj_Verkauf)
            {
                Product product = new Product();
                if (!product.IsCodeAvailable(codeTextBox.Text))
                {
                    MessageBox.Show(StringResolver.Lookup(-1358701745));
                    return false;
                }
                if (ValueParser.IsValidCode(codeTextBox.Text) == false)
                {
                    MessageBox.Show(StringResolver.Lookup(-1358701708));
                    return false;
                }
            }
        }
        return true;
    }
    /// <summary>
    /// Copies one stored record into the controls, from Product when isProduct is true and
    /// otherwise from the RecordEditor singleton. Exceptions are logged and leave the controls
    /// partly filled.
    /// </summary>
    void LoadRecord(int recordId, bool isProduct)
    {
        try
        {
            this.recordId = recordId;
            if (isProduct)
            {
                var product = new Product(); product.LoadRecord(this.recordId);
                // Group must be set before subgroup, because selecting the group rebinds the
                // subgroup list and the subgroup value must exist in that list.
                this.unitComboBox.SelectedValue = product.Unit(); this.locationComboBox.SelectedValue = product.Location();
                this.groupComboBox.SelectedValue = product.Stock(); this.subgroupComboBox.SelectedValue = product.MinStock();
                this.codeTextBox.Text = product.Code(); this.nameTextBox.Text = product.Name();
                this.purchaseNetTextBox.Text = ValueParser.FormatAmount(product.CostPrice()); this.saleNetTextBox.Text = ValueParser.FormatAmount(product.SalePrice());
                this.purchaseGrossTextBox.Text = ValueParser.FormatAmount(product.Discount()); this.saleGrossTextBox.Text = ValueParser.FormatAmount(product.TaxRate());
                this.purchaseRateComboBox.Text = product.Weight().ToString(); this.saleRateComboBox.Text = product.Margin().ToString();
                // Setting the rate and quantity texts raises their TextChanged handlers, so nets
                // and totals are recomputed as the values arrive.
                this.quantityTextBox.Text = product.Total().ToString(); this.extraTextBox.Text = product.Balance().ToString();
            } else {
                RecordEditor.GetInstance().LoadItem(this.recordId);
                this.unitComboBox.SelectedValue = RecordEditor.GetInstance().GetGrade(); this.locationComboBox.SelectedValue = RecordEditor.GetInstance().GetKind();
                this.groupComboBox.SelectedValue = RecordEditor.GetInstance().GetSequence(); this.subgroupComboBox.SelectedValue = RecordEditor.GetInstance().GetPosition();
                this.codeTextBox.Text = RecordEditor.GetInstance().GetItemName(); this.nameTextBox.Text = RecordEditor.GetInstance().GetNote();
                this.purchaseNetTextBox.Text = ValueParser.FormatAmount(RecordEditor.GetInstance().GetWeight()); this.saleNetTextBox.Text= ValueParser.FormatAmount(RecordEditor.GetInstance().GetWidth());
                this.purchaseGrossTextBox.Text = ValueParser.FormatAmount(RecordEditor.GetInstance().GetHeight()); this.saleGrossTextBox.Text = ValueParser.FormatAmount(RecordEditor.GetInstance().GetUnitPrice());
                this.purchaseRateComboBox.Text = RecordEditor.GetInstance().GetDiscount().ToString(); this.saleRateComboBox.Text = RecordEditor.GetInstance().GetRate().ToString();
                // The sale total comes from the stored total, while the purchase total is
                // recomputed.
                this.quantityTextBox.Text = RecordEditor.GetInstance().GetAmount().ToString(); this.saleTotalTextBox.Text = ValueParser.FormatAmount(RecordEditor.GetInstance().GetTotal());
                // For example, a stored value of 4 from GetHeight and an amount of 3 show a
                // purchase total of 12.
                float purchaseTotal = RecordEditor.GetInstance().GetHeight() * RecordEditor.GetInstance().GetAmount();
                this.purchaseTotalTextBox.Text = ValueParser.FormatAmount(purchaseTotal);
            }
        } catch (Exception ex) {
            ErrorLogger.Log(ex);
        }
    }
    /// <summary>
    /// Derives the gross from the typed net and the purchase rate and shows it; the total is that
    /// gross times the quantity, so a gross of 12 and a quantity of 3 give 36.
    /// </summary>
    void PurchaseNetKeyUp(object sender, KeyEventArgs e)
    {
        float gross = ValueParser.GrossFromNet(ValueParser.ToFloat(this.purchaseNetTextBox.Text), ValueParser.ToFloat(this.purchaseRateComboBox.Text));
        this.purchaseGrossTextBox.Text = gross.ToString();
        float total = gross * ValueParser.ToFloat(this.quantityTextBox.Text);
        this.purchaseTotalTextBox.Text = ValueParser.FormatAmount(total);
    }
    /// <summary>
    /// Derives the net from the typed gross, then recomputes a gross from that net for the total.
    /// The gross box itself is left as typed so the user's input is not overwritten.
    /// </summary>
    void PurchaseGrossKeyUp(object sender, KeyEventArgs e)
    {
        float net = ValueParser.NetFromGross(ValueParser.ToFloat(this.purchaseGrossTextBox.Text), ValueParser.ToFloat(this.purchaseRateComboBox.Text));
        float gross = ValueParser.GrossFromNet(net, ValueParser.ToFloat(this.purchaseRateComboBox.Text));
        this.purchaseNetTextBox.Text = net.ToString();
        float total = gross * ValueParser.ToFloat(this.quantityTextBox.Text);
        this.purchaseTotalTextBox.Text = ValueParser.FormatAmount(total);
    }
    /// <summary>
    /// Sale-side mirror of PurchaseNetKeyUp, using the sale rate and writing the sale gross and
    /// sale total.
    /// </summary>
    void SaleNetKeyUp(object sender, KeyEventArgs e)
    {
        float gross = ValueParser.GrossFromNet(ValueParser.ToFloat(this.saleNetTextBox.Text), ValueParser.ToFloat(this.saleRateComboBox.Text));
        this.saleGrossTextBox.Text = gross.ToString();
        float total = gross * ValueParser.ToFloat(this.quantityTextBox.Text);
        this.saleTotalTextBox.Text = ValueParser.FormatAmount(total);
    }
    /// <summary>
    /// Sale-side mirror of PurchaseGrossKeyUp: the typed gross is kept, and the net and total are
    /// derived from it.
    /// </summary>
    void SaleGrossKeyUp(object sender, KeyEventArgs e)
    {
        float net = ValueParser.NetFromGross(ValueParser.ToFloat(this.saleGrossTextBox.Text), ValueParser.ToFloat(this.saleRateComboBox.Text));
        float gross = ValueParser.GrossFromNet(net, ValueParser.ToFloat(this.saleRateComboBox.Text));
        this.saleNetTextBox.Text = net.ToString();
        float total = gross * ValueParser.ToFloat(this.quantityTextBox.Text);
        this.saleTotalTextBox.Text = ValueParser.FormatAmount(total);
    }
    /// <summary>
    /// Recomputes from the gross side of both pairs, so the gross prices stay fixed while nets and
    /// totals follow the new quantity. Null arguments suffice because the handlers ignore them.
    /// </summary>
    void QuantityChanged(object sender, EventArgs e)
    {
        this.PurchaseGrossKeyUp(null, null);
        this.SaleGrossKeyUp(null, null);
    }
    /// <summary>
    /// Shared by both rate combos; both sides are recomputed even when only one rate changed.
    /// </summary>
    void RateChanged(object sender, EventArgs e)
    {
        this.PurchaseGrossKeyUp(null, null);
        this.SaleGrossKeyUp(null, null);
    }
    /// <summary>
    /// Rebinds the subgroup list to the selected group's id, which clears any previous subgroup
    /// choice. This throws when no group is selected.
    /// </summary>
    void GroupChanged(object sender, EventArgs e)
    {
        new DataAccess().BindListControl(this.subgroupComboBox, ValueParser.ToInt(this.groupComboBox.SelectedValue.ToString()), false);
    }
    /// <summary>
    /// Only the two new-entry modes generate a code. It is the group id, then the subgroup id, then
    /// one more than LookupId's result; for example, "3", "12" and a lookup of 7 give "3128".
    /// </summary>
    void SubgroupChanged(object sender, EventArgs e)
    {
        if (this.mode == FormMode.Cj_Verkauf || this.mode == FormMode.Nj_Verkauf)
        {
            int lastId =
                new Product().LookupId(this.groupComboBox.SelectedValue.ToString(), this.subgroupComboBox.SelectedValue.ToString());
            this.codeTextBox.Text = this.groupComboBox.SelectedValue.ToString() +
                this.subgroupComboBox.SelectedValue.ToString() + (lastId + 1);
        }
    }
    /// <summary>
    /// These defaults apply until the constructor assigns the real values, and they remain if the
    /// constructor fails before doing so.
    /// </summary>
    FormMode mode = FormMode.Cj_Verkauf; int recordId = 0; EntryDialog.UserRole role = EntryDialog.UserRole.Normal;
    System.Windows.Forms.Label label1, label2, label3;
    System.Windows.Forms.Button cancelButton, saveButton;
    System.Windows.Forms.TextBox nameTextBox, codeTextBox;
    System.Windows.Forms.Label label4, label5;
    System.Windows.Forms.TextBox quantityTextBox;
    System.Windows.Forms.Label label6, label7, label8;
    System.Windows.Forms.Panel buttonPanel;
    System.Windows.Forms.Label label9;
    System.Windows.Forms.Panel mainPanel;
    System.Windows.Forms.TextBox purchaseGrossTextBox, purchaseNetTextBox;
    System.Windows.Forms.Label label16;
    System.Windows.Forms.TextBox saleGrossTextBox, saleNetTextBox;
    System.Windows.Forms.Label label17;
    System.Windows.Forms.ComboBox groupComboBox;
    System.Windows.Forms.Label label15, label14;
    System.Windows.Forms.ComboBox saleRateComboBox;
    System.Windows.Forms.Label label12;
    System.Windows.Forms.ComboBox purchaseRateComboBox;
    System.Windows.Forms.Label label13;
    System.Windows.Forms.TextBox purchaseTotalTextBox;
    System.Windows.Forms.Label label11;
    System.Windows.Forms.TextBox saleTotalTextBox;
    System.Windows.Forms.ComboBox locationComboBox, unitComboBox;
    System.Windows.Forms.Label label10;
    System.Windows.Forms.ComboBox subgroupComboBox;
    /// <summary>
    /// The extra label and box are shown only in Aenderung_Verkauf, yet every save mode except the
    /// RecordEditor ones reads the box.
    /// </summary>
    System.Windows.Forms.Label extraLabel;
    System.Windows.Forms.TextBox extraTextBox;
    System.ComponentModel.Container components;
}
