using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

public sealed class MainMenu : System.Windows.Forms.Form
{
    private System.Windows.Forms.Button listSalesRepButton;
    private System.Windows.Forms.Button listAllCustomersButton;
    private System.Windows.Forms.Button listDepartmentsButton;
    private System.Windows.Forms.Button listColorsButton;
    private System.Windows.Forms.Button damageReportButton;
    private System.Windows.Forms.Button settingsButton;
    private System.Windows.Forms.Button custGroup1Button;
    private System.Windows.Forms.Button custGroup4Button;
    private System.Windows.Forms.Button custGroup3Button;
    private System.Windows.Forms.Button custGroup2Button;
    private System.Windows.Forms.LinkLabel linkLabel;
    private System.Windows.Forms.Label systemTextLabel;
    private System.Windows.Forms.Panel mainPanel;
    private System.Windows.Forms.Label userLabel;
    private System.Windows.Forms.Button eanButton;
    private System.Windows.Forms.Button privatButton;
    private System.Windows.Forms.Button cashUpButton;
    private System.Windows.Forms.Button outputsButton;
    private System.Windows.Forms.Button sizesButton;
    private System.Windows.Forms.Button inputsButton;
    private System.Windows.Forms.Button bgButton;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components;

    private System.Windows.Forms.Button depGroup1Button;
    private System.Windows.Forms.Button depGroup2Button;
    private System.Windows.Forms.Button custGroup5Button;

    public MainMenu()
    {
        // The field is set before anything else, so GetInstance returns the form that Main creates
        // rather than building a second one.
        instance = this;
        // Visual styles are enabled before InitializeComponent creates any controls, so the
        // buttons are drawn with them.
        Application.EnableVisualStyles();
        Application.DoEvents();

        InitializeComponent();

        // The folder and settings files are created before ApplyProfile runs and shows the start
        // dialog.
        PrepareFiles();
        ApplyProfile();
    }

    private static MainMenu instance = null;

    private static readonly object instanceLock = new object();

    public static MainMenu GetInstance()
    {
        lock (instanceLock)
        {
            if (instance == null)
                instance = new MainMenu();
            return instance;
        }
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainMenu));
        this.listSalesRepButton = new System.Windows.Forms.Button();
        this.listAllCustomersButton = new System.Windows.Forms.Button();
        this.listDepartmentsButton = new System.Windows.Forms.Button();
        this.listColorsButton = new System.Windows.Forms.Button();
        this.damageReportButton = new System.Windows.Forms.Button();
        this.settingsButton = new System.Windows.Forms.Button();
        this.custGroup1Button = new System.Windows.Forms.Button();
        this.eanButton = new System.Windows.Forms.Button();
        this.privatButton = new System.Windows.Forms.Button();
        this.custGroup4Button = new System.Windows.Forms.Button();
        this.custGroup3Button = new System.Windows.Forms.Button();
        this.custGroup2Button = new System.Windows.Forms.Button();
        this.linkLabel = new System.Windows.Forms.LinkLabel();
        this.userLabel = new System.Windows.Forms.Label();
        this.systemTextLabel = new System.Windows.Forms.Label();
        this.mainPanel = new System.Windows.Forms.Panel();
        this.custGroup5Button = new System.Windows.Forms.Button();
        this.depGroup1Button = new System.Windows.Forms.Button();
        this.depGroup2Button = new System.Windows.Forms.Button();
        this.outputsButton = new System.Windows.Forms.Button();
        this.sizesButton = new System.Windows.Forms.Button();
        this.inputsButton = new System.Windows.Forms.Button();
        this.bgButton = new System.Windows.Forms.Button();
        this.cashUpButton = new System.Windows.Forms.Button();
        this.mainPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // listSalesRepButton
        // 
        this.listSalesRepButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.listSalesRepButton, "list_sales_rep");
        this.listSalesRepButton.Name = "list_sales_rep";
        this.listSalesRepButton.UseVisualStyleBackColor = false;
        this.listSalesRepButton.Click += new System.EventHandler(this.ListSalesRep_Click);
        // 
        // listAllCustomersButton
        // 
        this.listAllCustomersButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.listAllCustomersButton, "listAllCust");
        this.listAllCustomersButton.Name = "listAllCust";
        this.listAllCustomersButton.UseVisualStyleBackColor = false;
        this.listAllCustomersButton.Click += new System.EventHandler(this.AllCustomers_Click);
        // 
        // listDepartmentsButton
        // 
        this.listDepartmentsButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.listDepartmentsButton, "listAllDepartments");
        this.listDepartmentsButton.Name = "listAllDepartments";
        this.listDepartmentsButton.UseVisualStyleBackColor = false;
        this.listDepartmentsButton.Click += new System.EventHandler(this.EigenAnteil_Click);
        // 
        // listColorsButton
        // 
        this.listColorsButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.listColorsButton, "listAllColors");
        this.listColorsButton.Name = "listAllColors";
        this.listColorsButton.UseVisualStyleBackColor = false;
        this.listColorsButton.Click += new System.EventHandler(this.Zuzahlung_Click);
        // 
        // damageReportButton
        // 
        this.damageReportButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.damageReportButton, "bu_Damagereport");
        this.damageReportButton.Name = "bu_Damagereport";
        this.damageReportButton.UseVisualStyleBackColor = false;
        this.damageReportButton.Click += new System.EventHandler(this.DamageReport_Click);
        // 
        // settingsButton
        // 
        this.settingsButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.settingsButton, "All_Records_order");
        this.settingsButton.Name = "All_Records_order";
        this.settingsButton.UseVisualStyleBackColor = false;
        this.settingsButton.Click += new System.EventHandler(this.Settings_Click);
        // 
        // custGroup1Button
        // 
        this.custGroup1Button.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.custGroup1Button, "CustGrp1Button");
        this.custGroup1Button.Name = "CustGrp1Button";
        this.custGroup1Button.UseVisualStyleBackColor = false;
        this.custGroup1Button.Click += new System.EventHandler(this.CustGroup1_Click);
        // 
        // eanButton
        // 
        this.eanButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.eanButton, "button_EAN");
        this.eanButton.Name = "button_EAN";
        this.eanButton.UseVisualStyleBackColor = false;
        this.eanButton.Click += new System.EventHandler(this.Rezept_Click);
        // 
        // privatButton
        // 
        this.privatButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.privatButton, "menu_gassi");
        this.privatButton.Name = "menu_gassi";
        this.privatButton.UseVisualStyleBackColor = false;
        this.privatButton.Click += new System.EventHandler(this.Privat_Click);
        // 
        // custGroup4Button
        // 
        this.custGroup4Button.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.custGroup4Button, "CustGrp4Button");
        this.custGroup4Button.Name = "CustGrp4Button";
        this.custGroup4Button.UseVisualStyleBackColor = false;
        this.custGroup4Button.Click += new System.EventHandler(this.CustGroup4_Click);
        // 
        // custGroup3Button
        // 
        this.custGroup3Button.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.custGroup3Button, "CustGrp3Button");
        this.custGroup3Button.Name = "CustGrp3Button";
        this.custGroup3Button.UseVisualStyleBackColor = false;
        this.custGroup3Button.Click += new System.EventHandler(this.CustGroup3_Click);
        // 
        // custGroup2Button
        // 
        this.custGroup2Button.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.custGroup2Button, "CustGrp2Button");
        this.custGroup2Button.Name = "CustGrp2Button";
        this.custGroup2Button.UseVisualStyleBackColor = false;
        this.custGroup2Button.Click += new System.EventHandler(this.CustGroup2_Click);
        // 
        // linkLabel
        // 
        resources.ApplyResources(this.linkLabel, "linkLabel8");
        this.linkLabel.ForeColor = System.Drawing.Color.White;
        this.linkLabel.Name = "linkLabel8";
        this.linkLabel.TabStop = true;
        this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_LinkClicked);
        // 
        // userLabel
        // 
        resources.ApplyResources(this.userLabel, "userLabel");
        this.userLabel.ForeColor = System.Drawing.Color.White;
        this.userLabel.Name = "userLabel";
        // 
        // systemTextLabel
        // 
        resources.ApplyResources(this.systemTextLabel, "SystemText");
        this.systemTextLabel.ForeColor = System.Drawing.Color.White;
        this.systemTextLabel.Name = "SystemText";
        // 
        // mainPanel
        // 
        resources.ApplyResources(this.mainPanel, "panel1");
        this.mainPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(190)))), ((int)(((byte)(240)))));
        this.mainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.mainPanel.Controls.Add(this.custGroup5Button);
        this.mainPanel.Controls.Add(this.depGroup1Button);
        this.mainPanel.Controls.Add(this.depGroup2Button);
        this.mainPanel.Controls.Add(this.outputsButton);
        this.mainPanel.Controls.Add(this.sizesButton);
        this.mainPanel.Controls.Add(this.inputsButton);
        this.mainPanel.Controls.Add(this.bgButton);
        this.mainPanel.Controls.Add(this.cashUpButton);
        this.mainPanel.Controls.Add(this.custGroup3Button);
        this.mainPanel.Controls.Add(this.settingsButton);
        this.mainPanel.Controls.Add(this.listAllCustomersButton);
        this.mainPanel.Controls.Add(this.listDepartmentsButton);
        this.mainPanel.Controls.Add(this.listColorsButton);
        this.mainPanel.Controls.Add(this.damageReportButton);
        this.mainPanel.Controls.Add(this.eanButton);
        this.mainPanel.Controls.Add(this.privatButton);
        this.mainPanel.Controls.Add(this.linkLabel);
        this.mainPanel.Controls.Add(this.custGroup1Button);
        this.mainPanel.Controls.Add(this.custGroup4Button);
        this.mainPanel.Controls.Add(this.listSalesRepButton);
        this.mainPanel.Controls.Add(this.userLabel);
        this.mainPanel.Controls.Add(this.systemTextLabel);
        this.mainPanel.Controls.Add(this.custGroup2Button);
        this.mainPanel.Name = "panel1";
        // 
        // custGroup5Button
        // 
        this.custGroup5Button.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.custGroup5Button, "CustGrp5Button");
        this.custGroup5Button.Name = "CustGrp5Button";
        this.custGroup5Button.UseVisualStyleBackColor = false;
        this.custGroup5Button.Click += new System.EventHandler(this.CustGroup5_Click);
        // 
        // depGroup1Button
        // 
        this.depGroup1Button.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.depGroup1Button, "bu_Dep_Grp_1");
        this.depGroup1Button.Name = "bu_Dep_Grp_1";
        this.depGroup1Button.UseVisualStyleBackColor = false;
        this.depGroup1Button.Click += new System.EventHandler(this.Vk_Click);
        // 
        // depGroup2Button
        // 
        this.depGroup2Button.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.depGroup2Button, "bu_Dep_Grp_2");
        this.depGroup2Button.Name = "bu_Dep_Grp_2";
        this.depGroup2Button.UseVisualStyleBackColor = false;
        this.depGroup2Button.Click += new System.EventHandler(this.Kv_Click);
        // 
        // outputsButton
        // 
        this.outputsButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.outputsButton, "ausg√§nge");
        this.outputsButton.Name = "ausg√§nge";
        this.outputsButton.UseVisualStyleBackColor = false;
        this.outputsButton.Click += new System.EventHandler(this.Outputs_Click);
        // 
        // sizesButton
        // 
        this.sizesButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.sizesButton, "bc_5");
        this.sizesButton.Name = "bc_5";
        this.sizesButton.UseVisualStyleBackColor = false;
        this.sizesButton.Click += new System.EventHandler(this.Sozialamt_Click);
        // 
        // inputsButton
        // 
        this.inputsButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.inputsButton, "eingänge");
        this.inputsButton.Name = "eingänge";
        this.inputsButton.UseVisualStyleBackColor = false;
        this.inputsButton.Click += new System.EventHandler(this.Inputs_Click);
        // 
        // bgButton
        // 
        this.bgButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.bgButton, "bc_1");
        this.bgButton.Name = "bc_1";
        this.bgButton.UseVisualStyleBackColor = false;
        this.bgButton.Click += new System.EventHandler(this.Bg_Click);
        // 
        // cashUpButton
        // 
        this.cashUpButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.cashUpButton, "TheCashUp");
        this.cashUpButton.Name = "TheCashUp";
        this.cashUpButton.UseVisualStyleBackColor = false;
        this.cashUpButton.Click += new System.EventHandler(this.CashUp_Click);
        // 
        // MainMenu
        // 
        resources.ApplyResources(this, "$this");
        this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(140)))), ((int)(((byte)(240)))));
        this.Controls.Add(this.mainPanel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.Name = "MainMenu";
        this.Load += new System.EventHandler(this.MainMenu_Load);
        this.Closed += new System.EventHandler(this.MainMenu_Closed);
        this.mainPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Windows Forms requires a single-threaded apartment on the UI thread.
    /// </summary>
    [STAThread]

    private static void Main()
    {
        Application.Run(new MainMenu());
    }

    private void ApplyProfile()
    {
        try
        {
            // Any exception here, including the missing-DLL one below, is logged and ends the
            // process with exit code 0, so the menu never opens.
            if (AppContext.GetInstance().DatabaseExists())
            {
                CompanyProfile profile = new CompanyProfile();
                profile.LoadProfile();
                // The stored value is used as a culture name. An empty value falls back to de-DE.
                // A name CultureInfo does not recognise throws, which reaches the catch below and
                // exits.
                if (profile.GetCurrency() != string.Empty)
                {
                    CultureInfo CI = new CultureInfo(profile.GetCurrency());
                    // This runs after InitializeComponent, so this form keeps the texts of the UI
                    // culture that was active then. Only forms created from here on, such as the
                    // start dialog and the lists, use the new culture.
                    System.Threading.Thread.CurrentThread.CurrentCulture = CI;
                    System.Threading.Thread.CurrentThread.CurrentUICulture = CI;
                }
                else
                {
                    CultureInfo CI = new CultureInfo("de-DE");
                    System.Threading.Thread.CurrentThread.CurrentCulture = CI;
                    System.Threading.Thread.CurrentThread.CurrentUICulture = CI;
                }
                AppResources.ContactName = profile.GetContactName();
                AppResources.Footer = profile.GetFooter();
                AppResources.Notes = profile.GetNotes();

                // The stored slogan is kept only when it equals ModeCustom; any other value is replaced
                // by ModeStandard.
                if (profile.GetSlogan() == AppResources.ModeCustom)
                    AppResources.CurrentMode = profile.GetSlogan();
                else
                    AppResources.CurrentMode = AppResources.ModeStandard;

                this.Text = "Kasse";
                userLabel.Text = "Kasse";
                StartupDialog login = new StartupDialog(profile);
                // The start dialog is modal and runs inside the constructor, so it closes before
                // Application.Run shows the menu. The icon is set only after it closes.
                login.ShowDialog();
                this.Icon = new System.Drawing.Icon(AppResources.IconPath);

                if (ClosingCheck.DebugMode)
                    this.Text = this.Text + " [Debug Mode V1.5.0148-003]";
            }
            else
            {
                throw new System.Exception("Missing DLL File:\n" + AppResources.LogPath);
            }
        }
        catch (System.Exception ex)
        {
            ErrorLogger.Log(ex);
            System.Environment.Exit(0);
        }
    }

    private void PrepareFiles()
    {
        // let's check if the initial directory exists, if not lets create it...
        if (!System.IO.Directory.Exists(AppResources.DataFolder))
        {
            System.IO.Directory.CreateDirectory(AppResources.DataFolder);
        }

        // let's check if the initial program file exists, if not lets copy it...
        if (!System.IO.File.Exists(AppResources.ConfigPath))
        {
            // Each step runs only when its target is missing, so existing files are never
            // overwritten. File.Copy throws if the source is missing, and nothing here catches it,
            // so the error leaves the constructor.
            System.IO.File.Copy(AppDomain.CurrentDomain.BaseDirectory + "Kasse.exe.config", AppResources.ConfigPath);
        }

        if (!System.IO.File.Exists(AppResources.SettingsPath))
        {
            SettingsWriter iniFile = new SettingsWriter(AppResources.SettingsPath);
            // The LogText entry is written only when the settings file is first created.
            iniFile.WriteValue("Development", "LogText", AppResources.LogPath);
        }

        if (!System.IO.File.Exists(AppResources.DatabasePath))
        {
            System.IO.File.Copy(AppResources.TemplatePath, AppResources.DatabasePath);
        }
    }

    private void MainMenu_Load(object sender, EventArgs e)
    {

        // "" hides nine buttons and shrinks the form. "Groups" hides two. "TheCashUp", or any
        // other value, leaves the designer layout unchanged.
        switch (UserRepository.CurrentAccessLevel)
        {
            case "":
                {
                    eanButton.Visible = false;
                    listSalesRepButton.Visible = false;
                    settingsButton.Visible = false;
                    listDepartmentsButton.Visible = false;
                    listColorsButton.Visible = false;
                    custGroup2Button.Visible = false;
                    custGroup4Button.Visible = false;
                    custGroup1Button.Visible = false;
                    custGroup3Button.Visible = false;

                    this.Height = 220;
                    // Hidden buttons keep their Location and size, so their slots can still be
                    // reused. The customers button is moved first, because the next line reads its
                    // new X. It takes the EAN slot, and damage report then goes to that X at the
                    // departments row.
                    listAllCustomersButton.SetBounds(eanButton.Location.X, eanButton.Location.Y, eanButton.Width, eanButton.Height);
                    damageReportButton.SetBounds(listAllCustomersButton.Location.X, listDepartmentsButton.Location.Y, eanButton.Width, eanButton.Height);
                }
                break;
            case "Groups":
                {
                    listSalesRepButton.Visible = false;
                    settingsButton.Visible = false;

                    // Both buttons move into the outputs row, taking the Bg and sizes
                    // columns.
                    listAllCustomersButton.SetBounds(bgButton.Location.X, outputsButton.Location.Y, bgButton.Width, bgButton.Height);
                    damageReportButton.SetBounds(sizesButton.Location.X, outputsButton.Location.Y, sizesButton.Width, sizesButton.Height);
                }
                break;
            case "TheCashUp":
                {

                }
                break;
        }
    }

    private void CashUp_Click(object sender, EventArgs e)
    {
        // The menu is hidden and never shown again here. When the dialog closes, the menu stays
        // hidden.
        this.Hide();
        // The button's current, culture-dependent text is passed to the opened form, as in the
        // handlers below.
        InvoiceForm cashSale = new InvoiceForm(cashUpButton.Text);
        cashSale.ShowDialog();
    }

    private void Privat_Click(object sender, EventArgs e)
    {
        this.Hide();
        EntryDialog dialog = new EntryDialog(privatButton.Text);
        dialog.SetRole(EntryDialog.UserRole.Privat);
        dialog.ShowDialog();
    }

    private void Rezept_Click(object sender, EventArgs e)
    {
        this.Hide();
        EntryDialog dialog = new EntryDialog(eanButton.Text);
        dialog.SetRole(EntryDialog.UserRole.Rezept);
        dialog.ShowDialog();
    }

    private void Zuzahlung_Click(object sender, EventArgs e)
    {
        this.Hide();
        EntryDialog dialog = new EntryDialog(listColorsButton.Text);
        dialog.SetRole(EntryDialog.UserRole.Zuzahlung);
        dialog.ShowDialog();
    }

    private void EigenAnteil_Click(object sender, EventArgs e)
    {
        this.Hide();
        EntryDialog dialog = new EntryDialog(listDepartmentsButton.Text);
        dialog.SetRole(EntryDialog.UserRole.EigenAnteil);
        dialog.ShowDialog();
    }

    private void Vk_Click(object sender, EventArgs e)
    {
        this.Hide();
        EntryDialog dialog = new EntryDialog(depGroup1Button.Text);
        dialog.SetRole(EntryDialog.UserRole.Vk);
        dialog.ShowDialog();
    }

    private void Kv_Click(object sender, EventArgs e)
    {
        this.Hide();
        EntryDialog dialog = new EntryDialog(depGroup2Button.Text);
        dialog.SetRole(EntryDialog.UserRole.Kv);
        dialog.ShowDialog();
    }

    private void Bg_Click(object sender, EventArgs e)
    {
        this.Hide();
        EntryDialog dialog = new EntryDialog(bgButton.Text);
        dialog.SetRole(EntryDialog.UserRole.Bg);
        dialog.ShowDialog();
    }

    private void Sozialamt_Click(object sender, EventArgs e)
    {
        this.Hide();
        EntryDialog dialog = new EntryDialog(sizesButton.Text);
        dialog.SetRole(EntryDialog.UserRole.Sozialamt);
        dialog.ShowDialog();
    }
    private void Settings_Click(object sender, EventArgs e)
    {
        this.Hide();
        SettingsForm settings = new SettingsForm();
        settings.ShowDialog();
    }

    private void AllCustomers_Click(object sender, EventArgs e)
    {
        this.Hide();
        Kasse.CustListView customerList = new Kasse.CustListView();
        // All list windows open at a fixed 950 x 600.
        customerList.Width = 950;
        customerList.Height = 600;
        customerList.ShowDialog();
    }

    private void ListSalesRep_Click(object sender, EventArgs e)
    {
        this.Hide();
        MainForm formListSalesRep = new MainForm();
        formListSalesRep.Width = 950;
        formListSalesRep.Height = 600;
        formListSalesRep.ShowDialog();
    }

    private void CustGroup1_Click(object sender, EventArgs e)
    {
        this.Hide();
        CashBookForm cashBook = new CashBookForm(CashBookForm.StartView.informationen, custGroup1Button.Text);
        cashBook.Width = 950;
        cashBook.Height = 600;
        cashBook.ShowDialog();
    }

    private void CustGroup2_Click(object sender, EventArgs e)
    {
        this.Hide();
        CashBookForm cashBook = new CashBookForm(CashBookForm.StartView.EinnahmenKurz, custGroup2Button.Text);
        cashBook.Width = 950;
        cashBook.Height = 600;
        cashBook.ShowDialog();
    }

    private void CustGroup3_Click(object sender, EventArgs e)
    {
        this.Hide();
        CashBookForm cashBook = new CashBookForm(CashBookForm.StartView.kontrolleingabe, custGroup3Button.Text);
        cashBook.Width = 950;
        cashBook.Height = 600;
        cashBook.ShowDialog();
    }

    private void CustGroup4_Click(object sender, EventArgs e)
    {
        this.Hide();
        CashBookForm cashBook = new CashBookForm(CashBookForm.StartView.abschlussliste, custGroup4Button.Text);
        cashBook.Width = 950;
        cashBook.Height = 600;
        cashBook.ShowDialog();
    }

    private void Inputs_Click(object sender, EventArgs e) // inputs
    {
        this.Hide();
        CashBookForm cashBook = new CashBookForm(CashBookForm.StartView.EinnahmenLang, inputsButton.Text);
        cashBook.Width = 950;
        cashBook.Height = 600;
        cashBook.ShowDialog();
    }

    private void Outputs_Click(object sender, EventArgs e)
    {
        this.Hide();
        CashBookForm cashBook = new CashBookForm(CashBookForm.StartView.kostenuebersicht, outputsButton.Text);
        cashBook.Width = 950;
        cashBook.Height = 600;
        cashBook.ShowDialog();
    }

    private void CustGroup5_Click(object sender, EventArgs e)
    {
        this.Hide();
        CashBookForm cashBook = new CashBookForm(CashBookForm.StartView.kontrolleachtung, custGroup5Button.Text);
        cashBook.Width = 950;
        cashBook.Height = 600;
        cashBook.ShowDialog();
    }

    private void DamageReport_Click(object sender, EventArgs e)
    {
        this.Hide();
        EntryForm bookingReport = new EntryForm();
        bookingReport.Width = 950;
        bookingReport.Height = 600;
        bookingReport.ShowDialog();
    }

    private void MainMenu_Closed(object sender, EventArgs e)
    {
        // Closing the menu ends the whole process with code 0, including any other open windows.
        System.Environment.Exit(0);
    }

    private void LinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
        // The label text from the resources is handed to the shell, which opens it with the
        // program registered for it.
        System.Diagnostics.Process.Start(linkLabel.Text);
    }
} // class

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class StringResources
{

    private static global::System.Resources.ResourceManager resourceMan;

    private static global::System.Globalization.CultureInfo resourceCulture;

    internal StringResources()
    {
    }

    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    internal static global::System.Resources.ResourceManager GetResourceManager()
    {
        // The ResourceManager is created on first use and cached afterwards. It reads resources
        // under the base name "Kasse.MainMenu" from this assembly.
        if ((object.ReferenceEquals(resourceMan, null)))
        {
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Kasse.MainMenu", typeof(StringResources).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }

    /// <summary>
    ///   Overrides the current thread's CurrentUICulture property for all
    ///   resource lookups using this strongly typed resource class.
    /// </summary>

    internal static global::System.Globalization.CultureInfo GetCulture()
    {
        // Returns null until SetCulture is called.
        return resourceCulture;
    }

    internal static void SetCulture(global::System.Globalization.CultureInfo culture)
    {
        resourceCulture = culture;
    }
}
