/*
 * A tabbed settings dialog that fills its controls on Load from a company profile, user records,
 * pages, queries and two lookup lists, and writes changes back through the matching repository
 * classes. The company and extras fields are saved together by SaveButton_Click, which runs from
 * any of the three save buttons. It checks the contact title, builds a new CompanyProfile from the
 * controls, persists it, copies some values into AppResources and reloads the shared AppContext.
 * The database tab copies the database file for backup and restore, and records a newly chosen
 * database path in the settings file. Each list or grid tab adds, edits and deletes entries
 * through a dialog and reloads its control after every change, and closing the form makes the main
 * menu visible again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

public sealed class SettingsForm : System.Windows.Forms.Form {
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.Label label5;
	private System.Windows.Forms.Label label6;
	private System.Windows.Forms.Label label7;
	private System.Windows.Forms.Label label8;
	private System.Windows.Forms.Label label9;
	private System.Windows.Forms.Label label10;
	private System.Windows.Forms.Label label11;
	private System.Windows.Forms.PictureBox logoPictureBox;
	private System.Windows.Forms.Label label12;
	private System.Windows.Forms.Label label13;
	private System.Windows.Forms.TextBox cityTextBox;
	private System.Windows.Forms.TextBox addressTextBox;
	private System.Windows.Forms.TextBox companyNameTextBox;
	private System.Windows.Forms.TextBox phoneTextBox;
	private System.Windows.Forms.TextBox zipCodeTextBox;
	private System.Windows.Forms.TextBox stateTextBox;
	private System.Windows.Forms.TextBox tradeNameTextBox;
	private System.Windows.Forms.TextBox legalNameTextBox;
	private System.Windows.Forms.TextBox taxNumberTextBox;
	private System.Windows.Forms.TextBox registrationTextBox;
	private System.Windows.Forms.Button browseLogoButton;
	private System.Windows.Forms.TextBox bankNameTextBox;
	private System.Windows.Forms.Button saveButton;
	private System.Windows.Forms.Button closeButton;
	private System.Windows.Forms.TabControl tabControl;
	private System.Windows.Forms.TabPage companyTabPage;
	private System.Windows.Forms.TabPage extrasTabPage;
	private System.Windows.Forms.TabPage databaseTabPage;
	private System.Windows.Forms.OpenFileDialog openFileDialog;
	private System.Windows.Forms.SaveFileDialog saveFileDialog;
	private System.Windows.Forms.Button backupButton;
	private System.Windows.Forms.Button restoreButton;
	private System.Windows.Forms.Label label14;
	/// <summary>
	/// DropDownList, so only its three resource items can be chosen; indexes 0 to 2 map to currency
	/// strings through GetSelectedCurrency and GetCurrencyIndex.
	/// </summary>
	private System.Windows.Forms.ComboBox currencyComboBox;
	private System.Windows.Forms.CheckBox isDefaultCheckBox;
	private System.Windows.Forms.Button defaultLogoButton;
	private System.Windows.Forms.TabPage lookupTabPage;
	private System.Windows.Forms.TabPage pageEditorTabPage;
	private System.Windows.Forms.TabPage recordsTabPage;
	private System.Windows.Forms.TabPage lookupDataTabPage;
	private System.Windows.Forms.ListBox lookupListBox;
	private System.Windows.Forms.Button addLookupButton;
	private System.Windows.Forms.Button deleteLookupButton;
	private System.Windows.Forms.Button deleteRecordButton;
	private System.Windows.Forms.Button addRecordButton;
	private System.Windows.Forms.Button deleteLookupDataButton;
	private System.Windows.Forms.Button addLookupDataButton;
	private System.Windows.Forms.ListBox lookupDataListBox;
	private System.Windows.Forms.Label label15;
	private System.Windows.Forms.Label label16;
	private System.Windows.Forms.Label label17;
	private System.Windows.Forms.TextBox databasePathTextBox;
	private System.Windows.Forms.Button selectDatabaseButton;
	private System.Windows.Forms.Button editRecordButton;
	/// <summary>
	/// Read-only grid of user records; its current row supplies the id, name, password and access
	/// level that the edit and delete handlers read by column name.
	/// </summary>
	private CustomDataGrid recordsGrid;
	private System.Windows.Forms.GroupBox backupGroupBox;
	private System.Windows.Forms.Button editLookupButton;
	private System.Windows.Forms.Button editLookupDataButton;
	private System.Windows.Forms.ComboBox accountNumberComboBox;
	private System.Windows.Forms.TextBox websiteTextBox;
	private System.Windows.Forms.TextBox emailTextBox;
	private System.Windows.Forms.Label label18;
	private System.Windows.Forms.Label label19;
	private System.Windows.Forms.TextBox faxTextBox;
	private System.Windows.Forms.Label label20;
	private System.Windows.Forms.TabPage queriesTabPage;
	private CustomDataGrid queriesGrid;
	private System.Windows.Forms.Button editQueryButton;
	private System.Windows.Forms.Button deleteQueryButton;
	private System.Windows.Forms.Button addQueryButton;
	private System.Windows.Forms.TabPage pagesTabPage;
	private CustomDataGrid pagesGrid;
	private System.Windows.Forms.Button editPageButton;
	private System.Windows.Forms.Button deletePageButton;
	private System.Windows.Forms.Button addPageButton;
	private System.Windows.Forms.Label label21;
	private System.Windows.Forms.ComboBox contactNameComboBox;
	private System.Windows.Forms.ComboBox contactTitleComboBox;
	private System.Windows.Forms.Label label22;
	private System.Windows.Forms.Label label23;
	/// <summary>
	/// Index 0, 1 and 2 stand for ModeCustom, ModeStandard and ModeExtended, both when loading in
	/// SettingsForm_Load and when saving in SaveButton_Click.
	/// </summary>
	private System.Windows.Forms.ComboBox modeComboBox;
	private System.Windows.Forms.Label label24;
	private PageEditorPanel pageEditorPanel;
	private System.Windows.Forms.Button closeButton2;
	private System.Windows.Forms.Button saveButton2;
	private System.Windows.Forms.Button closeButton3;
	private System.Windows.Forms.Button saveButton3;
	/// <summary>
	/// Holds an empty entry followed by the query values added on Load; its DropDownStyle is left
	/// at the editable default, so typed text that matches no item is saved as is.
	/// </summary>
	private System.Windows.Forms.ComboBox footerComboBox;
	/// <summary>
	/// Holds an empty entry followed by the page names added on Load; like the footer box it is
	/// editable, and its Text is saved unchanged.
	/// </summary>
	private System.Windows.Forms.ComboBox notesComboBox;
	private System.Windows.Forms.Label label25;
	private System.Windows.Forms.Label label26;

	private System.ComponentModel.Container components = null;

	/// <summary>
	/// Any exception from building the controls or loading the icon is logged and swallowed, so the
	/// form is still created, possibly with missing controls or no icon.
	/// </summary>
	public SettingsForm() {
		try {
			this.InitializeComponent();
			this.Icon = new Icon(AppResources.IconPath);
		} catch(Exception ex) {
			ErrorLogger.Log(ex);
		}
	}

	/// <summary>
	/// Creates every control, applies its resources and wires its events. Layout is suspended and
	/// the grids and picture box are put into init mode before any property is set, and both are
	/// resumed only at the end, so the controls are not laid out over and over while half
	/// configured. Each control's resource key is the same lookup value as its Name. The save and
	/// close buttons on the company, extras and database tabs share one pair of handlers, and all
	/// three grids are read-only with a double-click handler.
	/// </summary>
	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
		this.cityTextBox = new System.Windows.Forms.TextBox();
		this.addressTextBox = new System.Windows.Forms.TextBox();
		this.companyNameTextBox = new System.Windows.Forms.TextBox();
		this.label1 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.phoneTextBox = new System.Windows.Forms.TextBox();
		this.zipCodeTextBox = new System.Windows.Forms.TextBox();
		this.stateTextBox = new System.Windows.Forms.TextBox();
		this.label4 = new System.Windows.Forms.Label();
		this.label5 = new System.Windows.Forms.Label();
		this.label6 = new System.Windows.Forms.Label();
		this.tradeNameTextBox = new System.Windows.Forms.TextBox();
		this.legalNameTextBox = new System.Windows.Forms.TextBox();
		this.taxNumberTextBox = new System.Windows.Forms.TextBox();
		this.label7 = new System.Windows.Forms.Label();
		this.label8 = new System.Windows.Forms.Label();
		this.label9 = new System.Windows.Forms.Label();
		this.registrationTextBox = new System.Windows.Forms.TextBox();
		this.label10 = new System.Windows.Forms.Label();
		this.label11 = new System.Windows.Forms.Label();
		this.logoPictureBox = new System.Windows.Forms.PictureBox();
		this.label12 = new System.Windows.Forms.Label();
		this.browseLogoButton = new System.Windows.Forms.Button();
		this.bankNameTextBox = new System.Windows.Forms.TextBox();
		this.label13 = new System.Windows.Forms.Label();
		this.saveButton = new System.Windows.Forms.Button();
		this.closeButton = new System.Windows.Forms.Button();
		this.tabControl = new System.Windows.Forms.TabControl();
		this.companyTabPage = new System.Windows.Forms.TabPage();
		this.faxTextBox = new System.Windows.Forms.TextBox();
		this.label20 = new System.Windows.Forms.Label();
		this.label19 = new System.Windows.Forms.Label();
		this.websiteTextBox = new System.Windows.Forms.TextBox();
		this.emailTextBox = new System.Windows.Forms.TextBox();
		this.label18 = new System.Windows.Forms.Label();
		this.extrasTabPage = new System.Windows.Forms.TabPage();
		this.label25 = new System.Windows.Forms.Label();
		this.label26 = new System.Windows.Forms.Label();
		this.footerComboBox = new System.Windows.Forms.ComboBox();
		this.notesComboBox = new System.Windows.Forms.ComboBox();
		this.closeButton2 = new System.Windows.Forms.Button();
		this.saveButton2 = new System.Windows.Forms.Button();
		this.modeComboBox = new System.Windows.Forms.ComboBox();
		this.label24 = new System.Windows.Forms.Label();
		this.label23 = new System.Windows.Forms.Label();
		this.contactTitleComboBox = new System.Windows.Forms.ComboBox();
		this.label22 = new System.Windows.Forms.Label();
		this.contactNameComboBox = new System.Windows.Forms.ComboBox();
		this.label21 = new System.Windows.Forms.Label();
		this.accountNumberComboBox = new System.Windows.Forms.ComboBox();
		this.defaultLogoButton = new System.Windows.Forms.Button();
		this.databaseTabPage = new System.Windows.Forms.TabPage();
		this.closeButton3 = new System.Windows.Forms.Button();
		this.saveButton3 = new System.Windows.Forms.Button();
		this.backupGroupBox = new System.Windows.Forms.GroupBox();
		this.backupButton = new System.Windows.Forms.Button();
		this.restoreButton = new System.Windows.Forms.Button();
		this.selectDatabaseButton = new System.Windows.Forms.Button();
		this.databasePathTextBox = new System.Windows.Forms.TextBox();
		this.label17 = new System.Windows.Forms.Label();
		this.isDefaultCheckBox = new System.Windows.Forms.CheckBox();
		this.currencyComboBox = new System.Windows.Forms.ComboBox();
		this.label14 = new System.Windows.Forms.Label();
		this.recordsTabPage = new System.Windows.Forms.TabPage();
		this.recordsGrid = new CustomDataGrid();
		this.editRecordButton = new System.Windows.Forms.Button();
		this.deleteRecordButton = new System.Windows.Forms.Button();
		this.addRecordButton = new System.Windows.Forms.Button();
		this.pageEditorTabPage = new System.Windows.Forms.TabPage();
		this.pageEditorPanel = new PageEditorPanel();
		this.lookupTabPage = new System.Windows.Forms.TabPage();
		this.editLookupButton = new System.Windows.Forms.Button();
		this.label15 = new System.Windows.Forms.Label();
		this.deleteLookupButton = new System.Windows.Forms.Button();
		this.addLookupButton = new System.Windows.Forms.Button();
		this.lookupListBox = new System.Windows.Forms.ListBox();
		this.lookupDataTabPage = new System.Windows.Forms.TabPage();
		this.editLookupDataButton = new System.Windows.Forms.Button();
		this.label16 = new System.Windows.Forms.Label();
		this.deleteLookupDataButton = new System.Windows.Forms.Button();
		this.addLookupDataButton = new System.Windows.Forms.Button();
		this.lookupDataListBox = new System.Windows.Forms.ListBox();
		this.pagesTabPage = new System.Windows.Forms.TabPage();
		this.editPageButton = new System.Windows.Forms.Button();
		this.deletePageButton = new System.Windows.Forms.Button();
		this.addPageButton = new System.Windows.Forms.Button();
		this.pagesGrid = new CustomDataGrid();
		this.queriesTabPage = new System.Windows.Forms.TabPage();
		this.queriesGrid = new CustomDataGrid();
		this.editQueryButton = new System.Windows.Forms.Button();
		this.deleteQueryButton = new System.Windows.Forms.Button();
		this.addQueryButton = new System.Windows.Forms.Button();
		this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
		this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
		((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
		this.tabControl.SuspendLayout();
		this.companyTabPage.SuspendLayout();
		this.extrasTabPage.SuspendLayout();
		this.databaseTabPage.SuspendLayout();
		this.backupGroupBox.SuspendLayout();
		this.recordsTabPage.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.recordsGrid)).BeginInit();
		this.pageEditorTabPage.SuspendLayout();
		this.lookupTabPage.SuspendLayout();
		this.lookupDataTabPage.SuspendLayout();
		this.pagesTabPage.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pagesGrid)).BeginInit();
		this.queriesTabPage.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.queriesGrid)).BeginInit();
		this.SuspendLayout();
		resources.ApplyResources(this.cityTextBox, StringResolver.Lookup(-1358733355));
		this.cityTextBox.Name = StringResolver.Lookup(-1358733355);
		resources.ApplyResources(this.addressTextBox, StringResolver.Lookup(-1358733374));
		this.addressTextBox.Name = StringResolver.Lookup(-1358733374);
		resources.ApplyResources(this.companyNameTextBox, StringResolver.Lookup(-1358755036));
		this.companyNameTextBox.Name = StringResolver.Lookup(-1358755036);
		resources.ApplyResources(this.label1, StringResolver.Lookup(-1358737334));
		this.label1.Name = StringResolver.Lookup(-1358737334);
		resources.ApplyResources(this.label2, StringResolver.Lookup(-1358737081));
		this.label2.Name = StringResolver.Lookup(-1358737081);
		resources.ApplyResources(this.label3, StringResolver.Lookup(-1358737055));
		this.label3.Name = StringResolver.Lookup(-1358737055);
		resources.ApplyResources(this.phoneTextBox, StringResolver.Lookup(-1358748450));
		this.phoneTextBox.Name = StringResolver.Lookup(-1358748450);
		resources.ApplyResources(this.zipCodeTextBox, StringResolver.Lookup(-1358748827));
		this.zipCodeTextBox.Name = StringResolver.Lookup(-1358748827);
		resources.ApplyResources(this.stateTextBox, StringResolver.Lookup(-1358733403));
		this.stateTextBox.Name = StringResolver.Lookup(-1358733403);
		resources.ApplyResources(this.label4, StringResolver.Lookup(-1358736600));
		this.label4.Name = StringResolver.Lookup(-1358736600);
		resources.ApplyResources(this.label5, StringResolver.Lookup(-1358736357));
		this.label5.Name = StringResolver.Lookup(-1358736357);
		resources.ApplyResources(this.label6, StringResolver.Lookup(-1358737366));
		this.label6.Name = StringResolver.Lookup(-1358737366);
		resources.ApplyResources(this.tradeNameTextBox, StringResolver.Lookup(-1358708271));
		this.tradeNameTextBox.Name = StringResolver.Lookup(-1358708271);
		resources.ApplyResources(this.legalNameTextBox, StringResolver.Lookup(-1358708260));
		this.legalNameTextBox.Name = StringResolver.Lookup(-1358708260);
		resources.ApplyResources(this.taxNumberTextBox, StringResolver.Lookup(-1358747557));
		this.taxNumberTextBox.Name = StringResolver.Lookup(-1358747557);
		resources.ApplyResources(this.label7, StringResolver.Lookup(-1358733344));
		this.label7.Name = StringResolver.Lookup(-1358733344);
		resources.ApplyResources(this.label8, StringResolver.Lookup(-1358741046));
		this.label8.Name = StringResolver.Lookup(-1358741046);
		resources.ApplyResources(this.label9, StringResolver.Lookup(-1358741373));
		this.label9.Name = StringResolver.Lookup(-1358741373);
		resources.ApplyResources(this.registrationTextBox, StringResolver.Lookup(-1358708242));
		this.registrationTextBox.Name = StringResolver.Lookup(-1358708242);
		resources.ApplyResources(this.label10, StringResolver.Lookup(-1358733329));
		this.label10.Name = StringResolver.Lookup(-1358733329);
		resources.ApplyResources(this.label11, StringResolver.Lookup(-1358733813));
		this.label11.Name = StringResolver.Lookup(-1358733813);
		this.logoPictureBox.BackColor = System.Drawing.Color.WhiteSmoke;
		this.logoPictureBox.BorderStyle = BorderStyle.FixedSingle;
		resources.ApplyResources(this.logoPictureBox, StringResolver.Lookup(-1358701833));
		this.logoPictureBox.Name = StringResolver.Lookup(-1358701833);
		this.logoPictureBox.TabStop = false;
		resources.ApplyResources(this.label12, StringResolver.Lookup(-1358733799));
		this.label12.Name = StringResolver.Lookup(-1358733799);
		resources.ApplyResources(this.browseLogoButton, StringResolver.Lookup(-1358708225));
		this.browseLogoButton.Name = StringResolver.Lookup(-1358708225);
		this.browseLogoButton.Click += new System.EventHandler(this.BrowseLogoButton_Click);
		resources.ApplyResources(this.bankNameTextBox, StringResolver.Lookup(-1358708723));
		this.bankNameTextBox.Name = StringResolver.Lookup(-1358708723);
		resources.ApplyResources(this.label13, StringResolver.Lookup(-1358733655));
		this.label13.Name = StringResolver.Lookup(-1358733655);
		resources.ApplyResources(this.saveButton, StringResolver.Lookup(-1358735935));
		this.saveButton.Name = StringResolver.Lookup(-1358735935);
		this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
		resources.ApplyResources(this.closeButton, StringResolver.Lookup(-1358744119));
		this.closeButton.Name = StringResolver.Lookup(-1358744119);
		this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
		this.tabControl.Controls.Add(this.companyTabPage);
		this.tabControl.Controls.Add(this.extrasTabPage);
		this.tabControl.Controls.Add(this.databaseTabPage);
		this.tabControl.Controls.Add(this.recordsTabPage);
		this.tabControl.Controls.Add(this.pageEditorTabPage);
		this.tabControl.Controls.Add(this.lookupTabPage);
		this.tabControl.Controls.Add(this.lookupDataTabPage);
		this.tabControl.Controls.Add(this.pagesTabPage);
		this.tabControl.Controls.Add(this.queriesTabPage);
		resources.ApplyResources(this.tabControl, StringResolver.Lookup(-1358708706));
		this.tabControl.Name = StringResolver.Lookup(-1358708706);
		this.tabControl.SelectedIndex = 0;
		this.companyTabPage.Controls.Add(this.closeButton);
		this.companyTabPage.Controls.Add(this.saveButton);
		this.companyTabPage.Controls.Add(this.faxTextBox);
		this.companyTabPage.Controls.Add(this.label20);
		this.companyTabPage.Controls.Add(this.label19);
		this.companyTabPage.Controls.Add(this.websiteTextBox);
		this.companyTabPage.Controls.Add(this.emailTextBox);
		this.companyTabPage.Controls.Add(this.label18);
		this.companyTabPage.Controls.Add(this.companyNameTextBox);
		this.companyTabPage.Controls.Add(this.taxNumberTextBox);
		this.companyTabPage.Controls.Add(this.label7);
		this.companyTabPage.Controls.Add(this.label8);
		this.companyTabPage.Controls.Add(this.label9);
		this.companyTabPage.Controls.Add(this.addressTextBox);
		this.companyTabPage.Controls.Add(this.registrationTextBox);
		this.companyTabPage.Controls.Add(this.label11);
		this.companyTabPage.Controls.Add(this.label1);
		this.companyTabPage.Controls.Add(this.label2);
		this.companyTabPage.Controls.Add(this.label3);
		this.companyTabPage.Controls.Add(this.phoneTextBox);
		this.companyTabPage.Controls.Add(this.zipCodeTextBox);
		this.companyTabPage.Controls.Add(this.stateTextBox);
		this.companyTabPage.Controls.Add(this.label4);
		this.companyTabPage.Controls.Add(this.label5);
		this.companyTabPage.Controls.Add(this.label6);
		this.companyTabPage.Controls.Add(this.tradeNameTextBox);
		this.companyTabPage.Controls.Add(this.legalNameTextBox);
		this.companyTabPage.Controls.Add(this.cityTextBox);
		resources.ApplyResources(this.companyTabPage, StringResolver.Lookup(-1358708688));
		this.companyTabPage.Name = StringResolver.Lookup(-1358708688);
		this.companyTabPage.UseVisualStyleBackColor = true;
		resources.ApplyResources(this.faxTextBox, StringResolver.Lookup(-1358708671));
		this.faxTextBox.Name = StringResolver.Lookup(-1358708671);
		resources.ApplyResources(this.label20, StringResolver.Lookup(-1358708656));
		this.label20.Name = StringResolver.Lookup(-1358708656);
		resources.ApplyResources(this.label19, StringResolver.Lookup(-1358741254));
		this.label19.Name = StringResolver.Lookup(-1358741254);
		resources.ApplyResources(this.websiteTextBox, StringResolver.Lookup(-1358745719));
		this.websiteTextBox.Name = StringResolver.Lookup(-1358745719);
		resources.ApplyResources(this.emailTextBox, StringResolver.Lookup(-1358703828));
		this.emailTextBox.Name = StringResolver.Lookup(-1358703828);
		resources.ApplyResources(this.label18, StringResolver.Lookup(-1358741243));
		this.label18.Name = StringResolver.Lookup(-1358741243);
		this.extrasTabPage.Controls.Add(this.label25);
		this.extrasTabPage.Controls.Add(this.label26);
		this.extrasTabPage.Controls.Add(this.footerComboBox);
		this.extrasTabPage.Controls.Add(this.notesComboBox);
		this.extrasTabPage.Controls.Add(this.closeButton2);
		this.extrasTabPage.Controls.Add(this.saveButton2);
		this.extrasTabPage.Controls.Add(this.modeComboBox);
		this.extrasTabPage.Controls.Add(this.label24);
		this.extrasTabPage.Controls.Add(this.label23);
		this.extrasTabPage.Controls.Add(this.contactTitleComboBox);
		this.extrasTabPage.Controls.Add(this.label22);
		this.extrasTabPage.Controls.Add(this.contactNameComboBox);
		this.extrasTabPage.Controls.Add(this.label21);
		this.extrasTabPage.Controls.Add(this.accountNumberComboBox);
		this.extrasTabPage.Controls.Add(this.defaultLogoButton);
		this.extrasTabPage.Controls.Add(this.bankNameTextBox);
		this.extrasTabPage.Controls.Add(this.label13);
		this.extrasTabPage.Controls.Add(this.label10);
		this.extrasTabPage.Controls.Add(this.logoPictureBox);
		this.extrasTabPage.Controls.Add(this.label12);
		this.extrasTabPage.Controls.Add(this.browseLogoButton);
		resources.ApplyResources(this.extrasTabPage, StringResolver.Lookup(-1358708642));
		this.extrasTabPage.Name = StringResolver.Lookup(-1358708642);
		this.extrasTabPage.UseVisualStyleBackColor = true;
		resources.ApplyResources(this.label25, StringResolver.Lookup(-1358708628));
		this.label25.Name = StringResolver.Lookup(-1358708628);
		resources.ApplyResources(this.label26, StringResolver.Lookup(-1358741328));
		this.label26.Name = StringResolver.Lookup(-1358741328);
		resources.ApplyResources(this.footerComboBox, StringResolver.Lookup(-1358741314));
		this.footerComboBox.Name = StringResolver.Lookup(-1358741314);
		resources.ApplyResources(this.notesComboBox, StringResolver.Lookup(-1358741291));
		this.notesComboBox.Name = StringResolver.Lookup(-1358741291);
		resources.ApplyResources(this.closeButton2, StringResolver.Lookup(-1358701912));
		this.closeButton2.Name = StringResolver.Lookup(-1358701912);
		this.closeButton2.Click += new System.EventHandler(this.CloseButton_Click);
		resources.ApplyResources(this.saveButton2, StringResolver.Lookup(-1358708614));
		this.saveButton2.Name = StringResolver.Lookup(-1358708614);
		this.saveButton2.Click += new System.EventHandler(this.SaveButton_Click);
		this.modeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.modeComboBox, StringResolver.Lookup(-1358708600));
		this.modeComboBox.Items.AddRange(new object[] {
		     resources.GetString(StringResolver.Lookup(-1358708575)),
		     resources.GetString(StringResolver.Lookup(-1358708548)),
		     resources.GetString(StringResolver.Lookup(-1358708518))});
		this.modeComboBox.Name = StringResolver.Lookup(-1358708600);
		resources.ApplyResources(this.label24, StringResolver.Lookup(-1358708488));
		this.label24.Name = StringResolver.Lookup(-1358708488);
		resources.ApplyResources(this.label23, StringResolver.Lookup(-1358707962));
		this.label23.Name = StringResolver.Lookup(-1358707962);
		resources.ApplyResources(this.contactTitleComboBox, StringResolver.Lookup(-1358707948));
		this.contactTitleComboBox.Items.AddRange(new object[] {
		     resources.GetString(StringResolver.Lookup(-1358707934)),
		     resources.GetString(StringResolver.Lookup(-1358707914)),
		     resources.GetString(StringResolver.Lookup(-1358707891)),
		     resources.GetString(StringResolver.Lookup(-1358707872)),
		     resources.GetString(StringResolver.Lookup(-1358707849)),
		     resources.GetString(StringResolver.Lookup(-1358707830))});
		this.contactTitleComboBox.Name = StringResolver.Lookup(-1358707948);
		resources.ApplyResources(this.label22, StringResolver.Lookup(-1358707807));
		this.label22.Name = StringResolver.Lookup(-1358707807);
		resources.ApplyResources(this.contactNameComboBox, StringResolver.Lookup(-1358731029));
		this.contactNameComboBox.Items.AddRange(new object[] {
		     resources.GetString(StringResolver.Lookup(-1358707793)),
		     resources.GetString(StringResolver.Lookup(-1358707771)),
		     resources.GetString(StringResolver.Lookup(-1358707750)),
		     resources.GetString(StringResolver.Lookup(-1358707725)),
		     resources.GetString(StringResolver.Lookup(-1358708216))});
		this.contactNameComboBox.Name = StringResolver.Lookup(-1358731029);
		resources.ApplyResources(this.label21, StringResolver.Lookup(-1358741342));
		this.label21.Name = StringResolver.Lookup(-1358741342);
		resources.ApplyResources(this.accountNumberComboBox, StringResolver.Lookup(-1358708191));
		this.accountNumberComboBox.Items.AddRange(new object[] {
		     resources.GetString(StringResolver.Lookup(-1358708176)),
		     resources.GetString(StringResolver.Lookup(-1358708151)),
		     resources.GetString(StringResolver.Lookup(-1358708127))});
		this.accountNumberComboBox.Name = StringResolver.Lookup(-1358708191);
		resources.ApplyResources(this.defaultLogoButton, StringResolver.Lookup(-1358736951));
		this.defaultLogoButton.Name = StringResolver.Lookup(-1358736951);
		this.defaultLogoButton.Click += new System.EventHandler(this.DefaultLogoButton_Click);
		this.databaseTabPage.Controls.Add(this.closeButton3);
		this.databaseTabPage.Controls.Add(this.saveButton3);
		this.databaseTabPage.Controls.Add(this.backupGroupBox);
		this.databaseTabPage.Controls.Add(this.selectDatabaseButton);
		this.databaseTabPage.Controls.Add(this.databasePathTextBox);
		this.databaseTabPage.Controls.Add(this.label17);
		this.databaseTabPage.Controls.Add(this.isDefaultCheckBox);
		this.databaseTabPage.Controls.Add(this.currencyComboBox);
		this.databaseTabPage.Controls.Add(this.label14);
		resources.ApplyResources(this.databaseTabPage, StringResolver.Lookup(-1358708103));
		this.databaseTabPage.Name = StringResolver.Lookup(-1358708103);
		this.databaseTabPage.UseVisualStyleBackColor = true;
		resources.ApplyResources(this.closeButton3, StringResolver.Lookup(-1358708085));
		this.closeButton3.Name = StringResolver.Lookup(-1358708085);
		this.closeButton3.Click += new System.EventHandler(this.CloseButton_Click);
		resources.ApplyResources(this.saveButton3, StringResolver.Lookup(-1358708071));
		this.saveButton3.Name = StringResolver.Lookup(-1358708071);
		this.saveButton3.Click += new System.EventHandler(this.SaveButton_Click);
		this.backupGroupBox.Controls.Add(this.backupButton);
		this.backupGroupBox.Controls.Add(this.restoreButton);
		resources.ApplyResources(this.backupGroupBox, StringResolver.Lookup(-1358708057));
		this.backupGroupBox.Name = StringResolver.Lookup(-1358708057);
		this.backupGroupBox.TabStop = false;
		resources.ApplyResources(this.backupButton, StringResolver.Lookup(-1358731185));
		this.backupButton.Name = StringResolver.Lookup(-1358731185);
		this.backupButton.Click += new System.EventHandler(this.BackupButton_Click);
		resources.ApplyResources(this.restoreButton, StringResolver.Lookup(-1358731199));
		this.restoreButton.Name = StringResolver.Lookup(-1358731199);
		this.restoreButton.Click += new System.EventHandler(this.RestoreButton_Click);
		resources.ApplyResources(this.selectDatabaseButton, StringResolver.Lookup(-1358708041));
		this.selectDatabaseButton.Name = StringResolver.Lookup(-1358708041);
		this.selectDatabaseButton.Click += new System.EventHandler(this.SelectDatabaseButton_Click);
		resources.ApplyResources(this.databasePathTextBox, StringResolver.Lookup(-1358708027));
		this.databasePathTextBox.Name = StringResolver.Lookup(-1358708027);
		resources.ApplyResources(this.label17, StringResolver.Lookup(-1358708013));
		this.label17.Name = StringResolver.Lookup(-1358708013);
		resources.ApplyResources(this.isDefaultCheckBox, StringResolver.Lookup(-1358707999));
		this.isDefaultCheckBox.Name = StringResolver.Lookup(-1358707999);
		this.currencyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.currencyComboBox, StringResolver.Lookup(-1358736373));
		this.currencyComboBox.Items.AddRange(new object[] {
		     resources.GetString(StringResolver.Lookup(-1358707983)),
		     resources.GetString(StringResolver.Lookup(-1358707449)),
		     resources.GetString(StringResolver.Lookup(-1358707428))});
		this.currencyComboBox.Name = StringResolver.Lookup(-1358736373);
		resources.ApplyResources(this.label14, StringResolver.Lookup(-1358733315));
		this.label14.Name = StringResolver.Lookup(-1358733315);
		this.recordsTabPage.Controls.Add(this.recordsGrid);
		this.recordsTabPage.Controls.Add(this.editRecordButton);
		this.recordsTabPage.Controls.Add(this.deleteRecordButton);
		this.recordsTabPage.Controls.Add(this.addRecordButton);
		resources.ApplyResources(this.recordsTabPage, StringResolver.Lookup(-1358707403));
		this.recordsTabPage.Name = StringResolver.Lookup(-1358707403);
		this.recordsTabPage.UseVisualStyleBackColor = true;
		this.recordsGrid.AllowDrop = true;
		resources.ApplyResources(this.recordsGrid, StringResolver.Lookup(-1358707390));
		this.recordsGrid.BackgroundColor = System.Drawing.SystemColors.Window;
		this.recordsGrid.BorderStyle = BorderStyle.None;
		this.recordsGrid.CaptionVisible = false;
		this.recordsGrid.DataMember = "";
		this.recordsGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
		this.recordsGrid.Name = StringResolver.Lookup(-1358707390);
		this.recordsGrid.ReadOnly = true;
		this.recordsGrid.RowHeadersVisible = false;
		this.recordsGrid.DoubleClick += new System.EventHandler(this.RecordsGrid_DoubleClick);
		resources.ApplyResources(this.editRecordButton, StringResolver.Lookup(-1358707372));
		this.editRecordButton.Name = StringResolver.Lookup(-1358707372);
		this.editRecordButton.Click += new System.EventHandler(this.EditRecordButton_Click);
		resources.ApplyResources(this.deleteRecordButton, StringResolver.Lookup(-1358707354));
		this.deleteRecordButton.Name = StringResolver.Lookup(-1358707354);
		this.deleteRecordButton.Click += new System.EventHandler(this.DeleteRecordButton_Click);
		resources.ApplyResources(this.addRecordButton, StringResolver.Lookup(-1358707335));
		this.addRecordButton.Name = StringResolver.Lookup(-1358707335);
		this.addRecordButton.Click += new System.EventHandler(this.AddRecordButton_Click);
		this.pageEditorTabPage.Controls.Add(this.pageEditorPanel);
		resources.ApplyResources(this.pageEditorTabPage, StringResolver.Lookup(-1358707320));
		this.pageEditorTabPage.Name = StringResolver.Lookup(-1358707320);
		this.pageEditorTabPage.UseVisualStyleBackColor = true;
		resources.ApplyResources(this.pageEditorPanel, StringResolver.Lookup(-1358707304));
		this.pageEditorPanel.Name = StringResolver.Lookup(-1358707304);
		this.lookupTabPage.Controls.Add(this.editLookupButton);
		this.lookupTabPage.Controls.Add(this.label15);
		this.lookupTabPage.Controls.Add(this.deleteLookupButton);
		this.lookupTabPage.Controls.Add(this.addLookupButton);
		this.lookupTabPage.Controls.Add(this.lookupListBox);
		resources.ApplyResources(this.lookupTabPage, StringResolver.Lookup(-1358707284));
		this.lookupTabPage.Name = StringResolver.Lookup(-1358707284);
		this.lookupTabPage.UseVisualStyleBackColor = true;
		resources.ApplyResources(this.editLookupButton, StringResolver.Lookup(-1358707263));
		this.editLookupButton.Name = StringResolver.Lookup(-1358707263);
		this.editLookupButton.Click += new System.EventHandler(this.EditLookupButton_Click);
		resources.ApplyResources(this.label15, StringResolver.Lookup(-1358741215));
		this.label15.Name = StringResolver.Lookup(-1358741215);
		resources.ApplyResources(this.deleteLookupButton, StringResolver.Lookup(-1358707245));
		this.deleteLookupButton.Name = StringResolver.Lookup(-1358707245);
		this.deleteLookupButton.Click += new System.EventHandler(this.DeleteLookupButton_Click);
		resources.ApplyResources(this.addLookupButton, StringResolver.Lookup(-1358707230));
		this.addLookupButton.Name = StringResolver.Lookup(-1358707230);
		this.addLookupButton.Click += new System.EventHandler(this.AddLookupButton_Click);
		resources.ApplyResources(this.lookupListBox, StringResolver.Lookup(-1358707211));
		this.lookupListBox.Name = StringResolver.Lookup(-1358707211);
		this.lookupDataTabPage.Controls.Add(this.editLookupDataButton);
		this.lookupDataTabPage.Controls.Add(this.label16);
		this.lookupDataTabPage.Controls.Add(this.deleteLookupDataButton);
		this.lookupDataTabPage.Controls.Add(this.addLookupDataButton);
		this.lookupDataTabPage.Controls.Add(this.lookupDataListBox);
		resources.ApplyResources(this.lookupDataTabPage, StringResolver.Lookup(-1358707703));
		this.lookupDataTabPage.Name = StringResolver.Lookup(-1358707703);
		this.lookupDataTabPage.UseVisualStyleBackColor = true;
		resources.ApplyResources(this.editLookupDataButton, StringResolver.Lookup(-1358707688));
		this.editLookupDataButton.Name = StringResolver.Lookup(-1358707688);
		this.editLookupDataButton.Click += new System.EventHandler(this.EditLookupDataButton_Click);
		resources.ApplyResources(this.label16, StringResolver.Lookup(-1358741403));
		this.label16.Name = StringResolver.Lookup(-1358741403);
		resources.ApplyResources(this.deleteLookupDataButton, StringResolver.Lookup(-1358707665));
		this.deleteLookupDataButton.Name = StringResolver.Lookup(-1358707665);
		this.deleteLookupDataButton.Click += new System.EventHandler(this.DeleteLookupDataButton_Click);
		resources.ApplyResources(this.addLookupDataButton, StringResolver.Lookup(-1358707645));
		this.addLookupDataButton.Name = StringResolver.Lookup(-1358707645);
		this.addLookupDataButton.Click += new System.EventHandler(this.AddLookupDataButton_Click);
		resources.ApplyResources(this.lookupDataListBox, StringResolver.Lookup(-1358707625));
		this.lookupDataListBox.Name = StringResolver.Lookup(-1358707625);
		this.pagesTabPage.Controls.Add(this.editPageButton);
		this.pagesTabPage.Controls.Add(this.deletePageButton);
		this.pagesTabPage.Controls.Add(this.addPageButton);
		this.pagesTabPage.Controls.Add(this.pagesGrid);
		resources.ApplyResources(this.pagesTabPage, StringResolver.Lookup(-1358707607));
		this.pagesTabPage.Name = StringResolver.Lookup(-1358707607);
		this.pagesTabPage.UseVisualStyleBackColor = true;
		resources.ApplyResources(this.editPageButton, StringResolver.Lookup(-1358707588));
		this.editPageButton.Name = StringResolver.Lookup(-1358707588);
		this.editPageButton.Click += new System.EventHandler(this.EditPageButton_Click);
		resources.ApplyResources(this.deletePageButton, StringResolver.Lookup(-1358707561));
		this.deletePageButton.Name = StringResolver.Lookup(-1358707561);
		this.deletePageButton.Click += new System.EventHandler(this.DeletePageButton_Click);
		resources.ApplyResources(this.addPageButton, StringResolver.Lookup(-1358707536));
		this.addPageButton.Name = StringResolver.Lookup(-1358707536);
		this.addPageButton.Click += new System.EventHandler(this.AddPageButton_Click);
		this.pagesGrid.AllowDrop = true;
		resources.ApplyResources(this.pagesGrid, StringResolver.Lookup(-1358707512));
		this.pagesGrid.BackgroundColor = System.Drawing.SystemColors.Window;
		this.pagesGrid.BorderStyle = BorderStyle.None;
		this.pagesGrid.CaptionVisible = false;
		this.pagesGrid.DataMember = "";
		this.pagesGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
		this.pagesGrid.Name = StringResolver.Lookup(-1358707512);
		this.pagesGrid.ReadOnly = true;
		this.pagesGrid.RowHeadersVisible = false;
		this.pagesGrid.DoubleClick += new System.EventHandler(this.PagesGrid_DoubleClick);
		this.queriesTabPage.Controls.Add(this.queriesGrid);
		this.queriesTabPage.Controls.Add(this.editQueryButton);
		this.queriesTabPage.Controls.Add(this.deleteQueryButton);
		this.queriesTabPage.Controls.Add(this.addQueryButton);
		resources.ApplyResources(this.queriesTabPage, StringResolver.Lookup(-1358707486));
		this.queriesTabPage.Name = StringResolver.Lookup(-1358707486);
		this.queriesTabPage.UseVisualStyleBackColor = true;
		this.queriesGrid.AllowDrop = true;
		resources.ApplyResources(this.queriesGrid, StringResolver.Lookup(-1358707465));
		this.queriesGrid.BackgroundColor = System.Drawing.SystemColors.Window;
		this.queriesGrid.BorderStyle = BorderStyle.None;
		this.queriesGrid.CaptionVisible = false;
		this.queriesGrid.DataMember = "";
		this.queriesGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
		this.queriesGrid.Name = StringResolver.Lookup(-1358707465);
		this.queriesGrid.ReadOnly = true;
		this.queriesGrid.RowHeadersVisible = false;
		this.queriesGrid.DoubleClick += new System.EventHandler(this.QueriesGrid_DoubleClick);
		resources.ApplyResources(this.editQueryButton, StringResolver.Lookup(-1358706929));
		this.editQueryButton.Name = StringResolver.Lookup(-1358706929);
		this.editQueryButton.Click += new System.EventHandler(this.EditQueryButton_Click);
		resources.ApplyResources(this.deleteQueryButton, StringResolver.Lookup(-1358706908));
		this.deleteQueryButton.Name = StringResolver.Lookup(-1358706908);
		this.deleteQueryButton.Click += new System.EventHandler(this.DeleteQueryButton_Click);
		resources.ApplyResources(this.addQueryButton, StringResolver.Lookup(-1358706881));
		this.addQueryButton.Name = StringResolver.Lookup(-1358706881);
		this.addQueryButton.Click += new System.EventHandler(this.AddQueryButton_Click);
		resources.ApplyResources(this, StringResolver.Lookup(-1358740707));
		this.Controls.Add(this.tabControl);
		this.FormBorderStyle = FormBorderStyle.FixedSingle;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringResolver.Lookup(-1358706859);
		this.Load += new System.EventHandler(this.SettingsForm_Load);
		this.Closed += new System.EventHandler(this.SettingsForm_Closed);
		((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
		this.tabControl.ResumeLayout(false);
		this.companyTabPage.ResumeLayout(false);
		this.companyTabPage.PerformLayout();
		this.extrasTabPage.ResumeLayout(false);
		this.extrasTabPage.PerformLayout();
		this.databaseTabPage.ResumeLayout(false);
		this.databaseTabPage.PerformLayout();
		this.backupGroupBox.ResumeLayout(false);
		this.recordsTabPage.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.recordsGrid)).EndInit();
		this.pageEditorTabPage.ResumeLayout(false);
		this.lookupTabPage.ResumeLayout(false);
		this.lookupDataTabPage.ResumeLayout(false);
		this.pagesTabPage.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.pagesGrid)).EndInit();
		this.queriesTabPage.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.queriesGrid)).EndInit();
		this.ResumeLayout(false);
	}

	/// <summary>
	/// The component container is disposed only when Dispose is called explicitly and the container
	/// exists; the base call always runs so the form and its child controls are still released.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if(disposing && this.components != null) {
			this.components.Dispose();
		}

		base.Dispose(disposing);
	}

	private void SettingsForm_Load(object sender,System.EventArgs e) {
		// Any exception aborts the rest of the load and is only logged, so fields after the
		// failing step stay empty or unselected.
		try {
			// User columns are, in order: id, password, name (250 wide) and access level (90 wide).
			// EditRecordButton_Click reads all four by name.
			this.recordsGrid.AddGridTableStyle("");
			// A width of 0 keeps a column in the grid's table style, where handlers can read it by
			// name, while leaving it no visible width on screen.
			this.recordsGrid.AddTextBoxColumnStyle(StringResolver.Lookup(-1358736538),"",0);
			this.recordsGrid.AddTextBoxColumnStyle(StringResolver.Lookup(-1358706841),"",0);
			this.recordsGrid.AddTextBoxColumnStyle(StringResolver.Lookup(-1358732673),StringResolver.Lookup(-1358754313),250);
			this.recordsGrid.AddTextBoxColumnStyle(StringResolver.Lookup(-1358706829),StringResolver.Lookup(-1358706817),90);
			// Each grid gets its table style and column styles before its DataSource is set, so
			// the styles are in place when the table is bound.
			this.recordsGrid.ApplyTableStyle();
			this.recordsGrid.DataSource = new UserRepository().LoadTable();
			// The pages and queries grids follow the same pattern: a zero-width id column plus one
			// visible column 300 wide.
			this.pagesGrid.AddGridTableStyle("");
			this.pagesGrid.AddTextBoxColumnStyle(StringResolver.Lookup(-1358736538),"",0);
			this.pagesGrid.AddTextBoxColumnStyle(StringResolver.Lookup(-1358736800),StringResolver.Lookup(-1358736782),300);
			this.pagesGrid.ApplyTableStyle();
			this.pagesGrid.DataSource = new PageRepository().LoadTable();
			this.queriesGrid.AddGridTableStyle("");
			this.queriesGrid.AddTextBoxColumnStyle(StringResolver.Lookup(-1358736538),"",0);
			this.queriesGrid.AddTextBoxColumnStyle(StringResolver.Lookup(-1358732720),StringResolver.Lookup(-1358706805),300);
			this.queriesGrid.ApplyTableStyle();
			this.queriesGrid.DataSource = new DatabaseQueries().LoadTable();
			// The profile is read once and its values are copied into the company and extras tabs;
			// the object is not kept after Load.
			CompanyProfile profile = new CompanyProfile();
			profile.LoadProfile();
			this.legalNameTextBox.Text =	profile.GetLegalName();
			this.tradeNameTextBox.Text =	profile.GetTradeName();
			this.phoneTextBox.Text =	profile.GetPhone();
			this.companyNameTextBox.Text =	profile.GetCompanyName();
			this.registrationTextBox.Text =	profile.GetRegistration();
			this.stateTextBox.Text =	profile.GetState();
			this.cityTextBox.Text =	profile.GetCity();
			this.addressTextBox.Text =	profile.GetAddress();
			this.zipCodeTextBox.Text =	profile.GetZipCode();
			this.emailTextBox.Text =	profile.GetEmail();
			this.websiteTextBox.Text =	profile.GetWebsite();
			this.faxTextBox.Text =	profile.GetFax();
			this.taxNumberTextBox.Text =	profile.GetTaxNumber();
			this.bankNameTextBox.Text =	profile.GetBankName();
			this.accountNumberComboBox.Text =	profile.GetAccountNumber();
			this.logoPictureBox.Image = profile.GetLogo();
			this.isDefaultCheckBox.Checked = profile.GetIsDefault();
			this.contactNameComboBox.Text =	profile.GetContactName();
			this.contactTitleComboBox.Text =	profile.GetContactTitle();
			// If the stored mode matches none of the three constants, no branch runs and the mode
			// box stays at SelectedIndex -1.
			if(profile.GetMode() == AppResources.ModeCustom) {
				this.modeComboBox.SelectedIndex = 0;
			} else if(profile.GetMode() == AppResources.ModeStandard) {
				this.modeComboBox.SelectedIndex = 1;
			} else if(profile.GetMode() == AppResources.ModeExtended) {
				this.modeComboBox.SelectedIndex = 2;
			}
			// A currency string that GetCurrencyIndex does not recognise falls back to index 0.
			this.currencyComboBox.SelectedIndex = this.GetCurrencyIndex(profile.GetCurrency());
			// Shows the path held in AppResources, which SelectDatabaseButton_Click updates when
			// another database is chosen.
			this.databasePathTextBox.Text = AppResources.DatabasePath;
			new LookupLoader().FillLookup(this.lookupListBox,false);
			new LookupData().FillControl(this.lookupDataListBox,false);
			// A leading empty item lets the user clear the notes or footer by choosing it.
			this.notesComboBox.Items.Add("");
			this.footerComboBox.Items.Add("");
			this.notesComboBox.Items.AddRange(new PageRepository().GetNames().ToArray());
			this.footerComboBox.Items.AddRange(new DatabaseQueries().ReadValues().ToArray());
			// Text is set only after the items exist, so a stored value equal to an item shows as
			// that item; other stored text still appears because these boxes are editable.
			this.notesComboBox.Text = profile.GetNotes();
			this.footerComboBox.Text = profile.GetFooter();

		} catch(Exception ex) { ErrorLogger.Log(ex); }
	}

	/// <summary>
	/// Shared by the close buttons on the company, extras and database tabs.
	/// </summary>
	private void CloseButton_Click(object sender , System.EventArgs e) {
		this.Close();
	}

	/// <summary>
	/// All three save buttons run this, so saving from any tab writes every field of both the
	/// company and extras tabs.
	/// </summary>
	private void SaveButton_Click(object sender , System.EventArgs e) {
		// A non-numeric contact title shows a message and returns, so nothing is saved and the
		// form stays open.
		if(!ValueParser.IsNumeric(this.contactTitleComboBox.Text)) {
			MessageBox.Show(StringResolver.Lookup(-1358706789));
			return;
		}
		// A new profile is filled from the current control values rather than reusing the one read
		// on Load.
		CompanyProfile profile = new CompanyProfile();
		profile.SetLegalName(this.legalNameTextBox.Text);
		profile.SetTradeName(this.tradeNameTextBox.Text);
		profile.SetPhone(this.phoneTextBox.Text);
		profile.SetEmail(this.emailTextBox.Text);
		profile.SetWebsite(this.websiteTextBox.Text);
		profile.SetFax(this.faxTextBox.Text);
		profile.SetCompanyName(this.companyNameTextBox.Text);
		profile.SetRegistration(this.registrationTextBox.Text);
		profile.SetState(this.stateTextBox.Text);
		profile.SetCity(this.cityTextBox.Text);
		profile.SetAddress(this.addressTextBox.Text);
		profile.SetZipCode(this.zipCodeTextBox.Text);
		profile.SetTaxNumber(this.taxNumberTextBox.Text);
		profile.SetBankName(this.bankNameTextBox.Text);
		profile.SetAccountNumber(this.accountNumberComboBox.Text);
		profile.SetContactName(this.contactNameComboBox.Text);
		profile.SetContactTitle(this.contactTitleComboBox.Text);
		// If no mode is selected, SetMode is never called and the profile keeps whatever
		// mode it held when it was created.
		if(this.modeComboBox.SelectedIndex == 0) {
			profile.SetMode(AppResources.ModeCustom);
		} else if(this.modeComboBox.SelectedIndex == 1) {
			profile.SetMode(AppResources.ModeStandard);
		} else if(this.modeComboBox.SelectedIndex == 2) {
			profile.SetMode(AppResources.ModeExtended);
		}
		// With no currency selected, GetSelectedCurrency returns an empty string, and that empty
		// string is what gets stored.
		profile.SetCurrency(this.GetSelectedCurrency());
		profile.SetIsDefault(this.isDefaultCheckBox.Checked);
		profile.SetFooter(this.footerComboBox.Text);
		profile.SetNotes(this.notesComboBox.Text);
		profile.SetLogo(this.logoPictureBox.Image);
		// SaveProfile runs first and WriteProfileFile second, both on the same filled profile.
		profile.SaveProfile();
		profile.WriteProfileFile();
		// AppResources keeps copies of the contact name, footer and notes, so other code can read
		// them without reloading the profile.
		AppResources.ContactName = this.contactNameComboBox.Text;
		AppResources.Footer = profile.GetFooter();
		AppResources.Notes = profile.GetNotes();
		// Only ModeCustom is kept as is. A saved ModeStandard or ModeExtended both set CurrentMode
		// to ModeStandard; for example, index 2 stores ModeExtended in the profile, but
		// CurrentMode becomes ModeStandard.
		if(profile.GetMode() == AppResources.ModeCustom) {
			AppResources.CurrentMode = profile.GetMode();
		} else {
			AppResources.CurrentMode = AppResources.ModeStandard;
		}
		// The shared AppContext is reloaded and then refreshed only after the profile has been
		// written, just before the form closes.
		AppContext.GetInstance().Reload();
		AppContext.GetInstance().Refresh();
		this.Close();		
	}

	/// <summary>
	/// FilterIndex is 1-based, so 2 preselects the second filter of the resolved filter string.
	/// </summary>
	private void BrowseLogoButton_Click(object sender , System.EventArgs e) {
		try {
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Title = StringResolver.Lookup(-1358706751);
			dialog.Filter = StringResolver.Lookup(-1358706733);
			dialog.FilterIndex = 2;
			dialog.RestoreDirectory = true;
			if(dialog.ShowDialog() == DialogResult.OK) {
				// Image.FromFile keeps the chosen file open while the image is in use, and this
				// image is later passed to SetLogo on save.
				this.logoPictureBox.Image = System.Drawing.Image.FromFile(dialog.FileName);
			}
			

		} catch(Exception ex) { ErrorLogger.Log(ex); }
	}

	/// <summary>
	/// A missing or unreadable default logo file is logged, and the current picture stays as it
	/// was.
	/// </summary>
	private void DefaultLogoButton_Click(object sender , System.EventArgs e) {
		try {
			this.logoPictureBox.Image = System.Drawing.Image.FromFile(AppResources.DefaultLogoPath);
		} catch(Exception ex) { ErrorLogger.Log(ex); }
	}

	/// <summary>
	/// Copies the current database file to the chosen path and overwrites any file already there;
	/// the database itself is only read.
	/// </summary>
	private void BackupButton_Click(object sender , System.EventArgs e) {
		try {
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Title = StringResolver.Lookup(-1358707189);
			dialog.Filter = StringResolver.Lookup(-1358729835);
			dialog.FilterIndex = 2;
			dialog.RestoreDirectory = true;
			if(dialog.ShowDialog() == DialogResult.OK) {
				System.IO.File.Copy(AppResources.DatabasePath , dialog.FileName,true);
				MessageBox.Show(StringResolver.Lookup(-1358707165));
			}

		} catch(Exception ex) { ErrorLogger.Log(ex); }
	}

	/// <summary>
	/// Overwrites the file at DatabasePath with the chosen file; the grids and lists already loaded
	/// on this form are not reloaded afterwards.
	/// </summary>
	private void RestoreButton_Click(object sender , System.EventArgs e) {
		try {
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Title = StringResolver.Lookup(-1358707139);
			dialog.Filter = StringResolver.Lookup(-1358729835);
			dialog.FilterIndex = 2;
			dialog.RestoreDirectory = true;
			if(dialog.ShowDialog() == DialogResult.OK) {
				System.IO.File.Copy(dialog.FileName , AppResources.DatabasePath,true);
				MessageBox.Show(StringResolver.Lookup(-1358707108));
			}
			

		} catch(Exception ex) { ErrorLogger.Log(ex); }
	}

	/// <summary>
	/// The chosen path is shown, then written to the settings file, then set on
	/// AppResources.DatabasePath. If WriteValue throws, AppResources keeps the old path, the text
	/// box already shows the new one, and the error is logged.
	/// </summary>
	private void SelectDatabaseButton_Click(object sender , System.EventArgs e) {
		try {
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Title = StringResolver.Lookup(-1358707074);
			dialog.Filter = StringResolver.Lookup(-1358729835);
			dialog.FilterIndex = 2;
			dialog.RestoreDirectory = true;
			if(dialog.ShowDialog() == DialogResult.OK) {
				this.databasePathTextBox.Text = dialog.FileName;
				SettingsWriter writer = new SettingsWriter(AppResources.SettingsPath);
				writer.WriteValue(StringResolver.Lookup(-1358729887),StringResolver.Lookup(-1358729874),dialog.FileName);
				AppResources.DatabasePath = this.databasePathTextBox.Text;
			}
			

		} catch(Exception ex) { ErrorLogger.Log(ex); }
	}

	/// <summary>
	/// Maps the selected index to one of three currency strings, and -1 (nothing selected) gives an
	/// empty string; GetCurrencyIndex turns the same three strings back into indexes.
	/// </summary>
	private string GetSelectedCurrency() {
		switch(this.currencyComboBox.SelectedIndex) {
			case (0):
				return StringResolver.Lookup(-1358700673);
			case (1):
				return StringResolver.Lookup(-1358707051);
			case (2):
				return StringResolver.Lookup(-1358707039);
			default:
				break;
		}
		return "";
	}

	/// <summary>
	/// Unknown or empty currency maps to index 0. For example, a profile saved with no currency
	/// loads with the first entry selected, and the next save stores that first currency.
	/// </summary>
	private int GetCurrencyIndex(string currency) {
		if(currency == StringResolver.Lookup(-1358700673)) {
			return 0;
		} else if(currency == StringResolver.Lookup(-1358707051)) {
			return 1;
		} else if(currency == StringResolver.Lookup(-1358707039)) {
			return 2;
		}
		return 0;
	}

	/// <summary>
	/// Runs however the form is closed, including after a save, and makes the main menu instance
	/// visible again.
	/// </summary>
	private void SettingsForm_Closed(object sender , System.EventArgs e) {
		MainMenu.GetInstance().Visible = true;
	}

	/// <summary>
	/// An empty result from the dialog counts as cancel. A name that Exists already reports is
	/// refused with a message; otherwise it is inserted and the list is refilled from storage.
	/// </summary>
	private void AddLookupButton_Click(object sender , System.EventArgs e) {
		InputDialog dialog = new InputDialog();
		dialog.ShowDialog();
		if(dialog.GetText() != "") {
			LookupLoader loader = new LookupLoader();
			if(loader.Exists(dialog.GetText())) {
				MessageBox.Show(StringResolver.Lookup(-1358707027),StringResolver.Lookup(-1358753982));
				return ;
			}
			loader.InsertName(dialog.GetText());
			loader.FillLookup(this.lookupListBox,false);
		}
	}
	
	/// <summary>
	/// Does nothing when no entry is selected. An entry that ExistsAnywhere reports as in use
	/// cannot be deleted; otherwise the user must answer Yes before DeleteByCode runs.
	/// </summary>
	private void DeleteLookupButton_Click(object sender , System.EventArgs e) {
		if(this.lookupListBox.Text != "") {
			LookupLoader loader = new LookupLoader();
			if(loader.ExistsAnywhere(this.lookupListBox.Text)) {
				MessageBox.Show(StringResolver.Lookup(-1358706994),StringResolver.Lookup(-1358736935));
				return ;
			}
			if(MessageBox.Show(this.lookupListBox.Text + StringResolver.Lookup(-1358736419),StringResolver.Lookup(-1358736935) , MessageBoxButtons.YesNo) == DialogResult.Yes) {
				loader.DeleteByCode(this.lookupListBox.Text);
				loader.FillLookup(this.lookupListBox,false);
			}
		}
	}

	/// <summary>
	/// The user is added only if the dialog returns a name that UserRepository does not already
	/// hold; the grid is then reloaded from a new repository.
	/// </summary>
	private void AddRecordButton_Click(object sender , System.EventArgs e) {
		EntryEditDialog dialog = new EntryEditDialog();
		dialog.ShowDialog();
		if(dialog.GetName() != "") {
			UserRepository users = new UserRepository();
			if(users.Exists(dialog.GetName())) {
				MessageBox.Show(StringResolver.Lookup(-1358706962),StringResolver.Lookup(-1358753982));
				return;
			}
			users.InsertRecord(dialog.GetName() , dialog.GetPassword() , dialog.GetAccessLevel());
			this.recordsGrid.DataSource = new UserRepository().LoadTable();
		}
	}

	/// <summary>
	/// Reads the current row by column name, so it depends on the column styles set on Load. With
	/// no rows the grid access throws, and the error is only logged.
	/// </summary>
	private void EditRecordButton_Click(object sender , System.EventArgs e) {
		try {
			string id = this.recordsGrid[this.recordsGrid.CurrentCell.RowNumber , this.recordsGrid.GetColumnIndex(StringResolver.Lookup(-1358736538))].ToString();
			string name = this.recordsGrid[this.recordsGrid.CurrentCell.RowNumber , this.recordsGrid.GetColumnIndex(StringResolver.Lookup(-1358732673))].ToString();
			string password = this.recordsGrid[this.recordsGrid.CurrentCell.RowNumber , this.recordsGrid.GetColumnIndex(StringResolver.Lookup(-1358706841))].ToString();
			string accessLevel = this.recordsGrid[this.recordsGrid.CurrentCell.RowNumber , this.recordsGrid.GetColumnIndex(StringResolver.Lookup(-1358706829))].ToString();
			// An empty id means the current row holds no record, so no dialog opens.
			if(id != "") {
				EntryEditDialog dialog = new EntryEditDialog();
				dialog.SetValues(name , password , accessLevel);
				// The row whose id equals this value opens the dialog marked as the default entry;
				// DeleteRecordButton_Click refuses to delete that same id.
				if(id == StringResolver.Lookup(-1358731013)) {
					dialog.MarkAsDefault();
				}
				dialog.ShowDialog();
				if(dialog.GetName() != "") {
					UserRepository users = new UserRepository();
					// The id comes from the grid as text and is converted with ValueParser.ToInt
					// before the update, which takes password, access level and name in that order.
					users.UpdateRecord(ValueParser.ToInt(id) , dialog.GetPassword() , dialog.GetAccessLevel() , dialog.GetName());
					this.recordsGrid.DataSource = new UserRepository().LoadTable();
					// If the edited row held the name stored in UserRepository.CurrentShortName, that
					// static value follows the rename so it keeps naming the same record.
					if(name == UserRepository.CurrentShortName)
						UserRepository.CurrentShortName = dialog.GetName();
				}
			}

		} catch(Exception ex) { ErrorLogger.Log(ex); }
	}

	/// <summary>
	/// Only a double-click on a row opens the editor; null sender and args are passed because
	/// EditRecordButton_Click does not use them.
	/// </summary>
	private void RecordsGrid_DoubleClick(object sender , System.EventArgs e) {
		if(this.recordsGrid.IsRowClicked())
			this.EditRecordButton_Click(null , null);
	}

	/// <summary>
	/// Reads the id and name from the current row. The protected id is refused with a message
	/// before any confirmation, and the name is shown in the confirmation text.
	/// </summary>
	private void DeleteRecordButton_Click(object sender , System.EventArgs e) {
		try {
			string id = this.recordsGrid[this.recordsGrid.CurrentCell.RowNumber , this.recordsGrid.GetColumnIndex(StringResolver.Lookup(-1358736538))].ToString();
			string name = this.recordsGrid[this.recordsGrid.CurrentCell.RowNumber , this.recordsGrid.GetColumnIndex(StringResolver.Lookup(-1358732673))].ToString();
			if(id != "") {
				if(StringResolver.Lookup(-1358731013) == id) {
					MessageBox.Show(StringResolver.Lookup(-1358706416),StringResolver.Lookup(-1358736935));
					return ;
				}
				if(MessageBox.Show(name + StringResolver.Lookup(-1358736419),StringResolver.Lookup(-1358736935) , MessageBoxButtons.YesNo) == DialogResult.Yes) {
					UserRepository users = new UserRepository();
					users.DeleteRecord(ValueParser.ToInt(id));
					this.recordsGrid.DataSource = new UserRepository().LoadTable();
				}
			}

		} catch(Exception ex) { ErrorLogger.Log(ex); }
	}

	/// <summary>
	/// Same add flow as AddLookupButton_Click, but against LookupData and the lookup data list.
	/// </summary>
	private void AddLookupDataButton_Click(object sender , System.EventArgs e) {
		InputDialog dialog = new InputDialog();
		dialog.ShowDialog();
		if(dialog.GetText() != "") {
			LookupData lookup = new LookupData();
			if(lookup.Exists(dialog.GetText())) {
				MessageBox.Show(StringResolver.Lookup(-1358706376),StringResolver.Lookup(-1358753982));
				return ;
			}
			lookup.InsertName(dialog.GetText());
			lookup.FillControl(this.lookupDataListBox,false);
		}
	}
	
	/// <summary>
	/// Same guarded delete as DeleteLookupButton_Click; LookupData.DeleteEntry removes the entry by
	/// the list's text.
	/// </summary>
	private void DeleteLookupDataButton_Click(object sender , System.EventArgs e) {
		if(this.lookupDataListBox.Text != "") {
			LookupData lookup = new LookupData();
			if(lookup.ExistsAnywhere(this.lookupDataListBox.Text)) {
				MessageBox.Show(StringResolver.Lookup(-1358706341),StringResolver.Lookup(-1358736935));
				return ;
			}
			if(MessageBox.Show(this.lookupDataListBox.Text + StringResolver.Lookup(-1358736419),StringResolver.Lookup(-1358736935) , MessageBoxButtons.YesNo) == DialogResult.Yes) {
				lookup.DeleteEntry(this.lookupDataListBox.Text);
				lookup.FillControl(this.lookupDataListBox,false);
			}
		}
	}

	/// <summary>
	/// A name that another entry has is refused, as when adding. The id is looked up from the old
	/// list text before the rename. After the rename the old text no longer exists in storage, so
	/// the lookup must come first.
	/// </summary>
	private void EditLookupButton_Click(object sender , System.EventArgs e) {
		InputDialog dialog = new InputDialog();
		dialog.SetText(this.lookupListBox.Text);
		dialog.ShowDialog();
		if(dialog.GetText() != "") {
			LookupLoader loader = new LookupLoader();
			// Keeping the same text skips the Exists check, so an unchanged name is simply written
			// back.
			if(dialog.GetText() != this.lookupListBox.Text && loader.Exists(dialog.GetText())) {
				MessageBox.Show(StringResolver.Lookup(-1358707027),StringResolver.Lookup(-1358753982));
				return ;
			}
			int id = loader.LookupIdByCode(this.lookupListBox.Text);
			loader.UpdateNameById(id , dialog.GetText());
			loader.FillLookup(this.lookupListBox,false);
		}
	}
	
	/// <summary>
	/// Mirrors EditLookupButton_Click: the id is found by the old name through FindIdByName before
	/// UpdateNameById renames the entry.
	/// </summary>
	private void EditLookupDataButton_Click(object sender , System.EventArgs e) {
		InputDialog dialog = new InputDialog();
		dialog.SetText(this.lookupDataListBox.Text);
		dialog.ShowDialog();
		if(dialog.GetText() != "") {
			LookupData lookup = new LookupData();
			if(dialog.GetText() != this.lookupDataListBox.Text && lookup.Exists(dialog.GetText())) {
				MessageBox.Show(StringResolver.Lookup(-1358706376),StringResolver.Lookup(-1358753982));
				return ;
			}
			int id = lookup.FindIdByName(this.lookupDataListBox.Text);
			lookup.UpdateNameById(id , dialog.GetText());
			lookup.FillControl(this.lookupDataListBox,false);
		}
	}

	/// <summary>
	/// Unlike the lookup lists, no Exists check is made here before Insert.
	/// </summary>
	private void AddPageButton_Click(object sender , System.EventArgs e) {
		InputDialog dialog = new InputDialog();
		dialog.ShowDialog();
		if(dialog.GetText() != "") {
			PageRepository pages = new PageRepository();
			// The notes combo box was filled from page names on Load and is not updated here, so a
			// new page shows there only after the form is opened again.
			pages.Insert(dialog.GetText());
			this.pagesGrid.DataSource = pages.LoadTable();
		}
	}

	/// <summary>
	/// Renames the current page by id. The dialog starts with the current name, and an empty result
	/// leaves the page unchanged.
	/// </summary>
	private void EditPageButton_Click(object sender , System.EventArgs e) {
		try {
			string id = this.pagesGrid[this.pagesGrid.CurrentCell.RowNumber , this.pagesGrid.GetColumnIndex(StringResolver.Lookup(-1358736538))].ToString();
			string name = this.pagesGrid[this.pagesGrid.CurrentCell.RowNumber , this.pagesGrid.GetColumnIndex(StringResolver.Lookup(-1358736800))].ToString();
			if(id != "") {
				InputDialog dialog = new InputDialog();
				dialog.SetText(name);
				dialog.ShowDialog();
				if(dialog.GetText() != "") {
					PageRepository pages = new PageRepository();
					pages.Update(ValueParser.ToInt(id) , dialog.GetText());
					this.pagesGrid.DataSource = pages.LoadTable();
				}
			}

		} catch(Exception ex) { ErrorLogger.Log(ex); }
	}

	/// <summary>
	/// The id text from the grid goes to Delete as is, while EditPageButton_Click converts it with
	/// ValueParser.ToInt.
	/// </summary>
	private void DeletePageButton_Click(object sender , System.EventArgs e) {
		try {
			string id = this.pagesGrid[this.pagesGrid.CurrentCell.RowNumber , this.pagesGrid.GetColumnIndex(StringResolver.Lookup(-1358736538))].ToString();
			if(id != "") {
				if(MessageBox.Show(StringResolver.Lookup(-1358706311),StringResolver.Lookup(-1358736935) , MessageBoxButtons.YesNo) == DialogResult.Yes) {
					PageRepository pages = new PageRepository();
					pages.Delete( id );
					this.pagesGrid.DataSource = pages.LoadTable();
				}
			}

		} catch(Exception ex) { ErrorLogger.Log(ex); }
	}

	/// <summary>
	/// The entered text is handed directly to InsertValue, and then the grid is reloaded.
	/// </summary>
	private void AddQueryButton_Click(object sender , System.EventArgs e) {
		InputDialog dialog = new InputDialog();
		dialog.ShowDialog();
		if(dialog.GetText() != "") {
			DatabaseQueries queries = new DatabaseQueries();
			// The footer combo box was filled from ReadValues on Load, so this value appears there
			// only when the form is loaded again.
			queries.InsertValue(dialog.GetText());
			this.queriesGrid.DataSource = queries.LoadTable();
		}
	}

	/// <summary>
	/// Same flow as EditPageButton_Click, but the update goes by id through UpdateFieldById.
	/// </summary>
	private void EditQueryButton_Click(object sender , System.EventArgs e) {
		try {
			string id = this.queriesGrid[this.queriesGrid.CurrentCell.RowNumber , this.queriesGrid.GetColumnIndex(StringResolver.Lookup(-1358736538))].ToString();
			string name = this.queriesGrid[this.queriesGrid.CurrentCell.RowNumber , this.queriesGrid.GetColumnIndex(StringResolver.Lookup(-1358732720))].ToString();
			if(id != "") {
				InputDialog dialog = new InputDialog();
				dialog.SetText(name);
				dialog.ShowDialog();
				if(dialog.GetText() != "") {
					DatabaseQueries queries = new DatabaseQueries();
					queries.UpdateFieldById(ValueParser.ToInt(id) , dialog.GetText());
					this.queriesGrid.DataSource = queries.LoadTable();
				}
			}

		} catch(Exception ex) { ErrorLogger.Log(ex); }
	}

	/// <summary>
	/// Deletes by the id text through DeleteWhere after the same confirmation message used for
	/// pages.
	/// </summary>
	private void DeleteQueryButton_Click(object sender , System.EventArgs e) {
		try {
			string id = this.queriesGrid[this.queriesGrid.CurrentCell.RowNumber , this.queriesGrid.GetColumnIndex(StringResolver.Lookup(-1358736538))].ToString();
			if(id != "") {
				if(MessageBox.Show(StringResolver.Lookup(-1358706311),StringResolver.Lookup(-1358736935) , MessageBoxButtons.YesNo) == DialogResult.Yes) {
					DatabaseQueries queries = new DatabaseQueries();
					queries.DeleteWhere( id );
					this.queriesGrid.DataSource = queries.LoadTable();
				}
			}

		} catch(Exception ex) { ErrorLogger.Log(ex); }
	}

	/// <summary>
	/// Only a double-click on a row opens the editor, as with the records grid.
	/// </summary>
	private void QueriesGrid_DoubleClick(object sender , System.EventArgs e) {
		if(this.queriesGrid.IsRowClicked())
			this.EditQueryButton_Click(null , null);
	}

	/// <summary>
	/// Only a double-click on a row opens the page editor; null arguments are passed because
	/// EditPageButton_Click does not use them.
	/// </summary>
	private void PagesGrid_DoubleClick(object sender , System.EventArgs e) {
		if(this.pagesGrid.IsRowClicked())
			this.EditPageButton_Click(null , null);
	}
}
