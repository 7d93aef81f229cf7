/*
 * This is the main menu window of a cash-register program. Main runs it, and the constructor first
 * creates any missing data files, then applies the stored company profile: culture, shared texts,
 * mode, a startup dialog and the icon. The Load handler then hides or moves buttons according to
 * the current access level. Every button hides the menu and opens a modal form or dialog for one
 * area. Closing the menu ends the whole process. StringResources holds a lazily created
 * ResourceManager for this form's resources and a culture value that can be set and read back.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

public sealed class MainMenu : System.Windows.Forms.Form
{
    private System.Windows.Forms.Button listSalesRepButton;
    private System.Windows.Forms.Button listAllCustomersButton;
    private System.Windows.Forms.Button eigenAnteilButton;
    private System.Windows.Forms.Button zuzahlungButton;
    private System.Windows.Forms.Button bookingReportButton;
    private System.Windows.Forms.Button settingsButton;
    private System.Windows.Forms.Button informationenButton;
    private System.Windows.Forms.Button abschlusslisteButton;
    private System.Windows.Forms.Button kontrolleingabeButton;
    private System.Windows.Forms.Button einnahmenKurzButton;
    private System.Windows.Forms.LinkLabel linkLabel;
    private System.Windows.Forms.Label systemTextLabel;
    private System.Windows.Forms.Panel mainPanel;
    private System.Windows.Forms.Label userLabel;
    private System.Windows.Forms.Button rezeptButton;
    private System.Windows.Forms.Button privatButton;
    private System.Windows.Forms.Button cashUpButton;
    private System.Windows.Forms.Button outputsButton;
    private System.Windows.Forms.Button sozialamtButton;
    private System.Windows.Forms.Button inputsButton;
    private System.Windows.Forms.Button bgButton;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components;

    private System.Windows.Forms.Button vkButton;
    private System.Windows.Forms.Button kvButton;
    private System.Windows.Forms.Button kontrolleachtungButton;

    public MainMenu()
    {
        // The singleton field is set before anything else, so GetInstance returns this form even
        // when Main created it directly rather than through GetInstance.
        instance = this;
        // EnableVisualStyles is called before InitializeComponent creates the controls, so the
        // buttons are built with visual styles enabled.
        Application.EnableVisualStyles();
        Application.DoEvents();

        InitializeComponent();

        // PrepareFiles runs before ApplyProfile, which reads the stored profile. PrepareFiles has
        // no try block, so a failing directory or copy step throws out of the constructor instead
        // of reaching ApplyProfile's logging catch.
        PrepareFiles();
        // InitializeComponent has already applied resource texts, so the culture set here applies
        // to forms and formatting from this point on, not to the texts already on this menu.
        ApplyProfile();
    }

    /// <summary>
    /// This field is written by the constructor and by GetInstance. Once set, it is never cleared
    /// in this class.
    /// </summary>
    private static MainMenu instance = null;

    /// <summary>
    /// This lock guards only the check-and-create in GetInstance, not the direct construction done
    /// in Main.
    /// </summary>
    private static readonly object instanceLock = new object();

    /// <summary>
    /// Returns the existing menu, or creates one while holding the lock. Creating it runs
    /// ApplyProfile, so the modal startup dialog is shown while the lock is held.
    /// </summary>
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
        this.eigenAnteilButton = new System.Windows.Forms.Button();
        this.zuzahlungButton = new System.Windows.Forms.Button();
        this.bookingReportButton = new System.Windows.Forms.Button();
        this.settingsButton = new System.Windows.Forms.Button();
        this.informationenButton = new System.Windows.Forms.Button();
        this.rezeptButton = new System.Windows.Forms.Button();
        this.privatButton = new System.Windows.Forms.Button();
        this.abschlusslisteButton = new System.Windows.Forms.Button();
        this.kontrolleingabeButton = new System.Windows.Forms.Button();
        this.einnahmenKurzButton = new System.Windows.Forms.Button();
        this.linkLabel = new System.Windows.Forms.LinkLabel();
        this.userLabel = new System.Windows.Forms.Label();
        this.systemTextLabel = new System.Windows.Forms.Label();
        this.mainPanel = new System.Windows.Forms.Panel();
        this.kontrolleachtungButton = new System.Windows.Forms.Button();
        this.vkButton = new System.Windows.Forms.Button();
        this.kvButton = new System.Windows.Forms.Button();
        this.outputsButton = new System.Windows.Forms.Button();
        this.sozialamtButton = new System.Windows.Forms.Button();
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
        // eigenAnteilButton
        // 
        this.eigenAnteilButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.eigenAnteilButton, "listAllDepartments");
        this.eigenAnteilButton.Name = "listAllDepartments";
        this.eigenAnteilButton.UseVisualStyleBackColor = false;
        this.eigenAnteilButton.Click += new System.EventHandler(this.EigenAnteil_Click);
        // 
        // zuzahlungButton
        // 
        this.zuzahlungButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.zuzahlungButton, "listAllColors");
        this.zuzahlungButton.Name = "listAllColors";
        this.zuzahlungButton.UseVisualStyleBackColor = false;
        this.zuzahlungButton.Click += new System.EventHandler(this.Zuzahlung_Click);
        // 
        // bookingReportButton
        // 
        this.bookingReportButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.bookingReportButton, "bu_Damagereport");
        this.bookingReportButton.Name = "bu_Damagereport";
        this.bookingReportButton.UseVisualStyleBackColor = false;
        this.bookingReportButton.Click += new System.EventHandler(this.BookingReport_Click);
        // 
        // settingsButton
        // 
        this.settingsButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.settingsButton, "All_Records_order");
        this.settingsButton.Name = "All_Records_order";
        this.settingsButton.UseVisualStyleBackColor = false;
        this.settingsButton.Click += new System.EventHandler(this.Settings_Click);
        // 
        // informationenButton
        // 
        this.informationenButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.informationenButton, "CustGrp1Button");
        this.informationenButton.Name = "CustGrp1Button";
        this.informationenButton.UseVisualStyleBackColor = false;
        this.informationenButton.Click += new System.EventHandler(this.Informationen_Click);
        // 
        // rezeptButton
        // 
        this.rezeptButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.rezeptButton, "button_EAN");
        this.rezeptButton.Name = "button_EAN";
        this.rezeptButton.UseVisualStyleBackColor = false;
        this.rezeptButton.Click += new System.EventHandler(this.Rezept_Click);
        // 
        // privatButton
        // 
        this.privatButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.privatButton, "menu_gassi");
        this.privatButton.Name = "menu_gassi";
        this.privatButton.UseVisualStyleBackColor = false;
        this.privatButton.Click += new System.EventHandler(this.Privat_Click);
        // 
        // abschlusslisteButton
        // 
        this.abschlusslisteButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.abschlusslisteButton, "CustGrp4Button");
        this.abschlusslisteButton.Name = "CustGrp4Button";
        this.abschlusslisteButton.UseVisualStyleBackColor = false;
        this.abschlusslisteButton.Click += new System.EventHandler(this.Abschlussliste_Click);
        // 
        // kontrolleingabeButton
        // 
        this.kontrolleingabeButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.kontrolleingabeButton, "CustGrp3Button");
        this.kontrolleingabeButton.Name = "CustGrp3Button";
        this.kontrolleingabeButton.UseVisualStyleBackColor = false;
        this.kontrolleingabeButton.Click += new System.EventHandler(this.Kontrolleingabe_Click);
        // 
        // einnahmenKurzButton
        // 
        this.einnahmenKurzButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.einnahmenKurzButton, "CustGrp2Button");
        this.einnahmenKurzButton.Name = "CustGrp2Button";
        this.einnahmenKurzButton.UseVisualStyleBackColor = false;
        this.einnahmenKurzButton.Click += new System.EventHandler(this.EinnahmenKurz_Click);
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
        this.mainPanel.Controls.Add(this.kontrolleachtungButton);
        this.mainPanel.Controls.Add(this.vkButton);
        this.mainPanel.Controls.Add(this.kvButton);
        this.mainPanel.Controls.Add(this.outputsButton);
        this.mainPanel.Controls.Add(this.sozialamtButton);
        this.mainPanel.Controls.Add(this.inputsButton);
        this.mainPanel.Controls.Add(this.bgButton);
        this.mainPanel.Controls.Add(this.cashUpButton);
        this.mainPanel.Controls.Add(this.kontrolleingabeButton);
        this.mainPanel.Controls.Add(this.settingsButton);
        this.mainPanel.Controls.Add(this.listAllCustomersButton);
        this.mainPanel.Controls.Add(this.eigenAnteilButton);
        this.mainPanel.Controls.Add(this.zuzahlungButton);
        this.mainPanel.Controls.Add(this.bookingReportButton);
        this.mainPanel.Controls.Add(this.rezeptButton);
        this.mainPanel.Controls.Add(this.privatButton);
        this.mainPanel.Controls.Add(this.linkLabel);
        this.mainPanel.Controls.Add(this.informationenButton);
        this.mainPanel.Controls.Add(this.abschlusslisteButton);
        this.mainPanel.Controls.Add(this.listSalesRepButton);
        this.mainPanel.Controls.Add(this.userLabel);
        this.mainPanel.Controls.Add(this.systemTextLabel);
        this.mainPanel.Controls.Add(this.einnahmenKurzButton);
        this.mainPanel.Name = "panel1";
        // 
        // kontrolleachtungButton
        // 
        this.kontrolleachtungButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.kontrolleachtungButton, "CustGrp5Button");
        this.kontrolleachtungButton.Name = "CustGrp5Button";
        this.kontrolleachtungButton.UseVisualStyleBackColor = false;
        this.kontrolleachtungButton.Click += new System.EventHandler(this.Kontrolleachtung_Click);
        // 
        // vkButton
        // 
        this.vkButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.vkButton, "bu_Dep_Grp_1");
        this.vkButton.Name = "bu_Dep_Grp_1";
        this.vkButton.UseVisualStyleBackColor = false;
        this.vkButton.Click += new System.EventHandler(this.Vk_Click);
        // 
        // kvButton
        // 
        this.kvButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.kvButton, "bu_Dep_Grp_2");
        this.kvButton.Name = "bu_Dep_Grp_2";
        this.kvButton.UseVisualStyleBackColor = false;
        this.kvButton.Click += new System.EventHandler(this.Kv_Click);
        // 
        // outputsButton
        // 
        this.outputsButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.outputsButton, "ausg√§nge");
        this.outputsButton.Name = "ausg√§nge";
        this.outputsButton.UseVisualStyleBackColor = false;
        this.outputsButton.Click += new System.EventHandler(this.Outputs_Click);
        // 
        // sozialamtButton
        // 
        this.sozialamtButton.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.sozialamtButton, "bc_5");
        this.sozialamtButton.Name = "bc_5";
        this.sozialamtButton.UseVisualStyleBackColor = false;
        this.sozialamtButton.Click += new System.EventHandler(this.Sozialamt_Click);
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
        // Managed components are disposed only on an explicit Dispose, not during finalization.
        // The base class then releases the window itself.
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
    /// Windows Forms needs a single-threaded apartment on the UI thread for dialogs and other
    /// COM-based features.
    /// </summary>
    [STAThread]

    private static void Main()
    {
        // Run shows the menu and pumps messages until it closes, but MainMenu_Closed ends the
        // process first.
        Application.Run(new MainMenu());
    }

    /// <summary>
    /// Applies the profile only when the database check passes. Every failure, including an unknown
    /// culture name, a missing icon file or the thrown exception below, is logged, and then the
    /// process exits.
    /// </summary>
    private void ApplyProfile()
    {
        try
        {
            if (AppContext.GetInstance().DatabaseExists())
            {
                CompanyProfile profile = new CompanyProfile();
                profile.LoadProfile();
                if (profile.GetCurrency() != string.Empty)
                {
                    // The profile's currency value is used as a culture name. An empty value falls
                    // back to de-DE. A name CultureInfo does not know throws here and ends in the
                    // catch.
                    CultureInfo CI = new CultureInfo(profile.GetCurrency());
                    // Both cultures are set, so number and date formatting and resource lookups on
                    // this thread follow the same culture.
                    System.Threading.Thread.CurrentThread.CurrentCulture = CI;
                    System.Threading.Thread.CurrentThread.CurrentUICulture = CI;
                }
                else
                {
                    CultureInfo CI = new CultureInfo("de-DE");
                    System.Threading.Thread.CurrentThread.CurrentCulture = CI;
                    System.Threading.Thread.CurrentThread.CurrentUICulture = CI;
                }
                // These shared static values are filled before the startup dialog opens, so that
                // dialog and later forms can read them.
                AppResources.ContactName = profile.GetContactName();
                AppResources.Footer = profile.GetFooter();
                AppResources.Notes = profile.GetNotes();

                // The stored mode is kept only when it equals ModeCustom; any other value is replaced
                // by ModeStandard.
                if (profile.GetMode() == AppResources.ModeCustom)
                    AppResources.CurrentMode = profile.GetMode();
                else
                    AppResources.CurrentMode = AppResources.ModeStandard;

                this.Text = "Kasse";
                userLabel.Text = "Kasse";
                // ShowDialog blocks until the startup dialog closes. Only after that are the icon
                // and debug title set.
                StartupDialog login = new StartupDialog(profile);
                login.ShowDialog();
                this.Icon = new System.Drawing.Icon(AppResources.IconPath);

                // In debug mode, a fixed suffix is added to the title set above.
                if (ClosingCheck.DebugMode)
                    this.Text = this.Text + " [Debug Mode V1.5.0148-003]";
            }
            else
            {
                // A failed database check is turned into an exception, so it goes through the same
                // log-and-exit path as every other failure.
                throw new System.Exception("Missing DLL File:\n" + AppResources.LogPath);
            }
        }
        catch (System.Exception ex)
        {
            ErrorLogger.Log(ex);
            // The process ends with exit code 0 even after an error. The menu is never shown.
            System.Environment.Exit(0);
        }
    }

    /// <summary>
    /// Each step acts only when its target is missing, so existing files are never overwritten. The
    /// folder is created first, then the config copy, the settings file and the database copy. A
    /// missing source file makes File.Copy throw.
    /// </summary>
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
            // The config file is copied from the folder holding the running executable.
            System.IO.File.Copy(AppDomain.CurrentDomain.BaseDirectory + "Kasse.exe.config", AppResources.ConfigPath);
        }

        if (!System.IO.File.Exists(AppResources.SettingsPath))
        {
            // A new settings file gets one entry, LogText in the Development section, set to the
            // log path.
            SettingsWriter iniFile = new SettingsWriter(AppResources.SettingsPath);
            iniFile.WriteValue("Development", "LogText", AppResources.LogPath);
        }

        if (!System.IO.File.Exists(AppResources.DatabasePath))
        {
            // The database starts as a copy of the template file.
            System.IO.File.Copy(AppResources.TemplatePath, AppResources.DatabasePath);
        }
    }

    /// <summary>
    /// Adjusts the menu by access level. The empty level gets the smallest menu, "Groups" loses two
    /// buttons, and "TheCashUp" and any unlisted value leave the designer layout unchanged.
    /// </summary>
    private void MainMenu_Load(object sender, EventArgs e)
    {

        switch (UserRepository.CurrentAccessLevel)
        {
            case "":
                {
                    rezeptButton.Visible = false;
                    listSalesRepButton.Visible = false;
                    settingsButton.Visible = false;
                    eigenAnteilButton.Visible = false;
                    zuzahlungButton.Visible = false;
                    einnahmenKurzButton.Visible = false;
                    abschlusslisteButton.Visible = false;
                    informationenButton.Visible = false;
                    kontrolleingabeButton.Visible = false;

                    // Shrinks the form to 220 pixels high for this reduced set of buttons.
                    this.Height = 220;
                    // Hidden buttons keep their Location and size, so their slots can still be
                    // reused. The customers button is moved first, because the next line reads its
                    // new X. It takes the Rezept slot, and the booking report then goes to that X at
                    // the EigenAnteil row.
                    listAllCustomersButton.SetBounds(rezeptButton.Location.X, rezeptButton.Location.Y, rezeptButton.Width, rezeptButton.Height);
                    bookingReportButton.SetBounds(listAllCustomersButton.Location.X, eigenAnteilButton.Location.Y, rezeptButton.Width, rezeptButton.Height);
                }
                break;
            case "Groups":
                {
                    // This level keeps the Rezept, EigenAnteil, Zuzahlung and cash-book buttons,
                    // and hides only the sales-rep list and settings.
                    listSalesRepButton.Visible = false;
                    settingsButton.Visible = false;

                    // Both buttons move into the outputs row, taking the Bg and Sozialamt
                    // columns.
                    listAllCustomersButton.SetBounds(bgButton.Location.X, outputsButton.Location.Y, bgButton.Width, bgButton.Height);
                    bookingReportButton.SetBounds(sozialamtButton.Location.X, outputsButton.Location.Y, sozialamtButton.Width, sozialamtButton.Height);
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
        // Each handler hides the menu before calling ShowDialog, which blocks the handler until
        // the opened window closes.
        this.Hide();
        // The button's own text is passed as the opened form's title.
        InvoiceForm cashSale = new InvoiceForm(cashUpButton.Text);
        cashSale.ShowDialog();
    }

    private void Privat_Click(object sender, EventArgs e)
    {
        this.Hide();
        EntryDialog dialog = new EntryDialog(privatButton.Text);
        // The role is set before ShowDialog, so the dialog already knows which kind of entry it
        // handles when it first appears. The other EntryDialog handlers follow the same pattern
        // and differ only in role and title.
        dialog.SetRole(EntryDialog.UserRole.Privat);
        dialog.ShowDialog();
    }

    private void Rezept_Click(object sender, EventArgs e)
    {
        this.Hide();
        EntryDialog dialog = new EntryDialog(rezeptButton.Text);
        dialog.SetRole(EntryDialog.UserRole.Rezept);
        dialog.ShowDialog();
    }

    private void Zuzahlung_Click(object sender, EventArgs e)
    {
        this.Hide();
        EntryDialog dialog = new EntryDialog(zuzahlungButton.Text);
        dialog.SetRole(EntryDialog.UserRole.Zuzahlung);
        dialog.ShowDialog();
    }

    private void EigenAnteil_Click(object sender, EventArgs e)
    {
        this.Hide();
        EntryDialog dialog = new EntryDialog(eigenAnteilButton.Text);
        dialog.SetRole(EntryDialog.UserRole.EigenAnteil);
        dialog.ShowDialog();
    }

    private void Vk_Click(object sender, EventArgs e)
    {
        this.Hide();
        EntryDialog dialog = new EntryDialog(vkButton.Text);
        dialog.SetRole(EntryDialog.UserRole.Vk);
        dialog.ShowDialog();
    }

    private void Kv_Click(object sender, EventArgs e)
    {
        this.Hide();
        EntryDialog dialog = new EntryDialog(kvButton.Text);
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
        EntryDialog dialog = new EntryDialog(sozialamtButton.Text);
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
        // The list window gets a fixed 950 by 600 size before it is shown, as do the other list
        // and cash-book windows below.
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

    private void Informationen_Click(object sender, EventArgs e)
    {
        this.Hide();
        // Every cash-book handler opens the same form type. The StartView value picks the first
        // view, and the button text becomes its title.
        CashBookForm cashBook = new CashBookForm(CashBookForm.StartView.informationen, informationenButton.Text);
        cashBook.Width = 950;
        cashBook.Height = 600;
        cashBook.ShowDialog();
    }

    private void EinnahmenKurz_Click(object sender, EventArgs e)
    {
        this.Hide();
        CashBookForm cashBook = new CashBookForm(CashBookForm.StartView.EinnahmenKurz, einnahmenKurzButton.Text);
        cashBook.Width = 950;
        cashBook.Height = 600;
        cashBook.ShowDialog();
    }

    private void Kontrolleingabe_Click(object sender, EventArgs e)
    {
        this.Hide();
        CashBookForm cashBook = new CashBookForm(CashBookForm.StartView.kontrolleingabe, kontrolleingabeButton.Text);
        cashBook.Width = 950;
        cashBook.Height = 600;
        cashBook.ShowDialog();
    }

    private void Abschlussliste_Click(object sender, EventArgs e)
    {
        this.Hide();
        CashBookForm cashBook = new CashBookForm(CashBookForm.StartView.abschlussliste, abschlusslisteButton.Text);
        cashBook.Width = 950;
        cashBook.Height = 600;
        cashBook.ShowDialog();
    }

    private void Inputs_Click(object sender, EventArgs e) // inputs
    {
        this.Hide();
        // The inputs button opens the cash book in its EinnahmenLang view.
        CashBookForm cashBook = new CashBookForm(CashBookForm.StartView.EinnahmenLang, inputsButton.Text);
        cashBook.Width = 950;
        cashBook.Height = 600;
        cashBook.ShowDialog();
    }

    private void Outputs_Click(object sender, EventArgs e)
    {
        this.Hide();
        // The outputs button opens the cash book in its kostenuebersicht view.
        CashBookForm cashBook = new CashBookForm(CashBookForm.StartView.kostenuebersicht, outputsButton.Text);
        cashBook.Width = 950;
        cashBook.Height = 600;
        cashBook.ShowDialog();
    }

    private void Kontrolleachtung_Click(object sender, EventArgs e)
    {
        this.Hide();
        CashBookForm cashBook = new CashBookForm(CashBookForm.StartView.kontrolleachtung, kontrolleachtungButton.Text);
        cashBook.Width = 950;
        cashBook.Height = 600;
        cashBook.ShowDialog();
    }

    private void BookingReport_Click(object sender, EventArgs e)
    {
        this.Hide();
        EntryForm bookingReport = new EntryForm();
        bookingReport.Width = 950;
        bookingReport.Height = 600;
        bookingReport.ShowDialog();
    }

    private void MainMenu_Closed(object sender, EventArgs e)
    {
        // Closing the menu exits the process at once, which also closes any other window still
        // open.
        System.Environment.Exit(0);
    }

    private void LinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
        // The label's text is handed to the shell, which opens it with the default handler for
        // that kind of text.
        System.Diagnostics.Process.Start(linkLabel.Text);
    }
} // class

/// <summary>
/// This class only creates and caches the ResourceManager for this form's resources and stores a
/// culture value.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class StringResources
{

    /// <summary>
    /// This field stays null until GetResourceManager is first called.
    /// </summary>
    private static global::System.Resources.ResourceManager resourceMan;

    /// <summary>
    /// This field stays null until SetCulture is called. In this class it is only stored and
    /// returned.
    /// </summary>
    private static global::System.Globalization.CultureInfo resourceCulture;

    internal StringResources()
    {
    }

    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    internal static global::System.Resources.ResourceManager GetResourceManager()
    {
        // The ResourceManager is created on first use and reused on every later call.
        if ((object.ReferenceEquals(resourceMan, null)))
        {
            // The manager looks up resources embedded under the base name Kasse.MainMenu in this
            // class's assembly.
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
        // Returns null until SetCulture has been called.
        return resourceCulture;
    }

    internal static void SetCulture(global::System.Globalization.CultureInfo culture)
    {
        resourceCulture = culture;
    }
}
