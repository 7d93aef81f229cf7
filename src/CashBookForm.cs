/*
 * A Windows Forms window that shows cash book bookings in a read-only grid and lets the user
 * switch between lists, filter them, see totals, edit, delete and print them. Each Show method
 * loads one list from Booking.GetList into the grid and then runs Filter_Changed. Filter_Changed
 * rebuilds the filter string from every filter input, applies it to the grid and calls
 * UpdateTotals, which recomputes the count and sums from the filtered rows. The currentKind field
 * records which list is showing. Show methods skip all work when it already matches,
 * UpdateButtonColors highlights the matching buttons, and ReloadView forces the same list to load
 * again after an edit or delete. Printing and the ledger report hand the filtered rows, or a
 * search over the chosen period, to the shared ReportBuilder instance.
 */
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class CashBookForm : Form
{
	private CustomDataGrid dataGrid;
	private Button closeButton;
	private Button deleteButton;
	private Button editButton;
	/// <summary>
	/// Supplies the from and to date strings that Filter_Changed and RunLedgerReport use. Its
	/// changed handler is Filter_Changed, so editing a date refilters the grid at once.
	/// </summary>
	private DetailPanel periodPanel;
	private TextBox filterTextBox2;
	private Label filterLabel2;
	private TextBox filterTextBox1;
	private Label filterLabel1;
	private Label infoLabel1;
	private Label infoLabel2;
	private Label infoLabel3;
	private Label infoLabel4;
	private TextBox searchTextBox;
	private Label searchLabel;
	private TextBox amountTextBox;
	private Label amountLabel;
	private Button clearFilterButton;
	private Button kostenuebersichtVkButton;
	private Button kostenuebersichtKvButton;
	private Button ansichtLangButton;
	private Button ansichtKurzButton;
	private Label totalLabel1;
	private Label totalLabel2;
	private Label totalLabel3;
	private Label countLabel;
	private Button printButton;
	private Panel buttonPanel;
	private Button betragsleisteButton;
	private Button eingabenpruefungButton;
	private Button einnahmenKurzButton;
	private Panel kostenuebersichtPanel;
	private Panel einnahmenKurzPanel;
	private Panel einnahmenLangPanel;
	private Panel informationenPanel;
	private Button informationstandButton;
	private Button kostenuebersichtButton;
	private Button einnahmenLangButton;
	private Button kostenuebersichtButton2;
	private Button einnahmenLangButton2;
	private Button einnahmenKurzButton2;
	private TextBox filterTextBox3;
	private Label filterLabel3;
	private Panel contentPanel;
	/// <summary>
	/// Uses DropDownList style, and CashBookForm_Load puts an empty first item ahead of the bound
	/// users. Filter_Changed filters by the selected item's SelectedValue, not by its text.
	/// </summary>
	private ComboBox userComboBox;
	private Label userLabel;
	private Button kontrolleingabeButton2;
	private Panel kontrolleingabePanel;
	private Button kontrolleingabeButton;
	private Panel abschlusslistePanel;
	private Button abschlusslisteButton;
	private Button abschlusslisteButton2;
	private Label openingBalanceLabel;
	private Label openingBalanceCaption;
	private Label resultLabel;
	private Label resultCaption;
	private Label incomeTotalLabel;
	private Label incomeTotalCaption;
	private Button ledgerReportButton;
	private Button kontrolleachtungButton2;
	private Panel kontrolleachtungPanel;
	private Button kontrolleachtung1Button;
	private Button kontrolleachtung2Button;
	private Button kontrolleachtungButton;
	private System.ComponentModel.Container components;
	/// <summary>
	/// Names the list currently bound to the grid. Each Show method compares against it to skip
	/// reloading. UpdateTotals and UpdateButtonColors read it to decide which sums and labels
	/// apply, and ReloadView changes it on purpose so that a reload goes through.
	/// </summary>
	private CategoryKind currentKind;
	/// <summary>
	/// Rebuilt from scratch on every Filter_Changed call and then passed to the grid, so it never
	/// carries clauses over from an earlier call.
	/// </summary>
	private string filterText = string.Empty;

	/// <summary>
	/// HidePanels first hides all seven sub-panels, and then the switch makes only the one for
	/// startView visible and loads its list. If startView matches no case, no panel is shown and
	/// the grid stays unbound. Any exception during setup, including a failing icon load, is
	/// logged, and the partly built form is still returned.
	/// </summary>
	public CashBookForm(StartView startView, string title)
	{
		try
		{
			InitializeComponent();
			HidePanels();
			// None of the start views load the kostenuebersicht_vk list, so starting from this
			// kind lets the Show method called in each case below pass its "already showing" guard
			// and actually load its data.
			currentKind = CategoryKind.kostenuebersicht_vk;
			switch (startView)
			{
			case StartView.informationen:
				// The ledger report button is only shown for the informationen and
				// kostenuebersicht start views. Nothing else in this form changes its visibility
				// later.
				ledgerReportButton.Visible = true;
				informationenPanel.Visible = true;
				// Handlers are called directly with null sender and args, which the Show methods
				// never read.
				ShowInformationstand(null, null);
				break;

			case StartView.kostenuebersicht:
				ledgerReportButton.Visible = true;
				kostenuebersichtPanel.Visible = true;
				ShowKostenuebersicht(null, null);
				break;

			case StartView.EinnahmenLang:
				ledgerReportButton.Visible = false;
				einnahmenLangPanel.Visible = true;
				ShowEinnahmenLang(null, null);
				break;

			case StartView.EinnahmenKurz:
				ledgerReportButton.Visible = false;
				einnahmenKurzPanel.Visible = true;
				ShowEinnahmenKurz(null, null);
				break;

			case StartView.kontrolleingabe:
				ledgerReportButton.Visible = false;
				kontrolleingabePanel.Visible = true;
				ShowKontrolleingabe(null, null);
				break;

			case StartView.abschlussliste:
				ledgerReportButton.Visible = false;
				abschlusslistePanel.Visible = true;
				ShowAbschlussliste(null, null);
				break;

			case StartView.kontrolleachtung:
				ledgerReportButton.Visible = false;
				kontrolleachtungPanel.Visible = true;
				ShowKontrolleachtung(null, null);
				break;
			}
			BackColor = AppResources.FormBackColor;
			dataGrid.BackgroundColor = AppResources.FormBackColor;
			buttonPanel.BackColor = AppResources.PanelBackColor;
			// This overwrites the Text that the Show call above took from a button caption, so the
			// window opens with the caller's trimmed title. Later list switches replace it with
			// button captions again.
			Text = title.Trim();
			// The icon is read from a file path. If that fails, the catch below logs it and the
			// colours and title already set remain.
			Icon = new System.Drawing.Icon(AppResources.IconPath);
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
		}
	}
	/// <summary>
	/// Creates every control, applies its layout and texts from the form's resources using the
	/// looked-up names, nests the buttons into their sub-panels, and nests all panels, filters,
	/// labels and the grid into contentPanel. Every filter input is wired to Filter_Changed: the
	/// three filter boxes, the search and amount boxes, the user combo box and the period panel.
	/// Buttons in informationenPanel share handlers with their counterparts in the sub-panels, so
	/// both open the same list.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashBookForm));
		this.closeButton = new System.Windows.Forms.Button();
		this.deleteButton = new System.Windows.Forms.Button();
		this.editButton = new System.Windows.Forms.Button();
		this.filterTextBox2 = new System.Windows.Forms.TextBox();
		this.filterLabel2 = new System.Windows.Forms.Label();
		this.filterTextBox1 = new System.Windows.Forms.TextBox();
		this.filterLabel1 = new System.Windows.Forms.Label();
		this.infoLabel1 = new System.Windows.Forms.Label();
		this.infoLabel2 = new System.Windows.Forms.Label();
		this.infoLabel3 = new System.Windows.Forms.Label();
		this.infoLabel4 = new System.Windows.Forms.Label();
		this.searchTextBox = new System.Windows.Forms.TextBox();
		this.searchLabel = new System.Windows.Forms.Label();
		this.amountTextBox = new System.Windows.Forms.TextBox();
		this.amountLabel = new System.Windows.Forms.Label();
		this.clearFilterButton = new System.Windows.Forms.Button();
		this.informationstandButton = new System.Windows.Forms.Button();
		this.kostenuebersichtVkButton = new System.Windows.Forms.Button();
		this.kostenuebersichtKvButton = new System.Windows.Forms.Button();
		this.ansichtLangButton = new System.Windows.Forms.Button();
		this.ansichtKurzButton = new System.Windows.Forms.Button();
		this.totalLabel1 = new System.Windows.Forms.Label();
		this.totalLabel2 = new System.Windows.Forms.Label();
		this.totalLabel3 = new System.Windows.Forms.Label();
		this.kostenuebersichtButton = new System.Windows.Forms.Button();
		this.countLabel = new System.Windows.Forms.Label();
		this.printButton = new System.Windows.Forms.Button();
		this.buttonPanel = new System.Windows.Forms.Panel();
		this.ledgerReportButton = new System.Windows.Forms.Button();
		this.betragsleisteButton = new System.Windows.Forms.Button();
		this.eingabenpruefungButton = new System.Windows.Forms.Button();
		this.einnahmenKurzButton = new System.Windows.Forms.Button();
		this.kostenuebersichtPanel = new System.Windows.Forms.Panel();
		this.einnahmenKurzPanel = new System.Windows.Forms.Panel();
		this.einnahmenLangPanel = new System.Windows.Forms.Panel();
		this.einnahmenLangButton = new System.Windows.Forms.Button();
		this.informationenPanel = new System.Windows.Forms.Panel();
		this.kontrolleachtungButton2 = new System.Windows.Forms.Button();
		this.abschlusslisteButton2 = new System.Windows.Forms.Button();
		this.kontrolleingabeButton2 = new System.Windows.Forms.Button();
		this.einnahmenKurzButton2 = new System.Windows.Forms.Button();
		this.einnahmenLangButton2 = new System.Windows.Forms.Button();
		this.kostenuebersichtButton2 = new System.Windows.Forms.Button();
		this.abschlusslistePanel = new System.Windows.Forms.Panel();
		this.abschlusslisteButton = new System.Windows.Forms.Button();
		this.contentPanel = new System.Windows.Forms.Panel();
		this.kontrolleachtungPanel = new System.Windows.Forms.Panel();
		this.kontrolleachtung1Button = new System.Windows.Forms.Button();
		this.kontrolleachtung2Button = new System.Windows.Forms.Button();
		this.kontrolleachtungButton = new System.Windows.Forms.Button();
		this.resultLabel = new System.Windows.Forms.Label();
		this.resultCaption = new System.Windows.Forms.Label();
		this.incomeTotalLabel = new System.Windows.Forms.Label();
		this.incomeTotalCaption = new System.Windows.Forms.Label();
		this.openingBalanceLabel = new System.Windows.Forms.Label();
		this.openingBalanceCaption = new System.Windows.Forms.Label();
		this.userComboBox = new System.Windows.Forms.ComboBox();
		this.userLabel = new System.Windows.Forms.Label();
		this.filterTextBox3 = new System.Windows.Forms.TextBox();
		this.filterLabel3 = new System.Windows.Forms.Label();
		this.dataGrid = new CustomDataGrid();
		this.periodPanel = new DetailPanel();
		this.kontrolleingabePanel = new System.Windows.Forms.Panel();
		this.kontrolleingabeButton = new System.Windows.Forms.Button();
		this.buttonPanel.SuspendLayout();
		this.kostenuebersichtPanel.SuspendLayout();
		this.einnahmenKurzPanel.SuspendLayout();
		this.einnahmenLangPanel.SuspendLayout();
		this.informationenPanel.SuspendLayout();
		this.abschlusslistePanel.SuspendLayout();
		this.contentPanel.SuspendLayout();
		this.kontrolleachtungPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
		this.kontrolleingabePanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// closeButton
		// 
		resources.ApplyResources(this.closeButton, StringResolver.Lookup(-1358736921));
		this.closeButton.Name = StringResolver.Lookup(-1358736921);
		this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
		// 
		// deleteButton
		// 
		resources.ApplyResources(this.deleteButton, StringResolver.Lookup(-1358736951));
		this.deleteButton.Name = StringResolver.Lookup(-1358736951);
		this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
		// 
		// editButton
		// 
		resources.ApplyResources(this.editButton, StringResolver.Lookup(-1358736984));
		this.editButton.Name = StringResolver.Lookup(-1358736984);
		this.editButton.Click += new System.EventHandler(this.editButton_Click);
		// 
		// filterTextBox2
		// 
		resources.ApplyResources(this.filterTextBox2, StringResolver.Lookup(-1358733392));
		this.filterTextBox2.Name = StringResolver.Lookup(-1358733392);
		this.filterTextBox2.TextChanged += new System.EventHandler(this.Filter_Changed);
		// 
		// filterLabel2
		// 
		resources.ApplyResources(this.filterLabel2, StringResolver.Lookup(-1358737366));
		this.filterLabel2.Name = StringResolver.Lookup(-1358737366);
		// 
		// filterTextBox1
		// 
		resources.ApplyResources(this.filterTextBox1, StringResolver.Lookup(-1358733417));
		this.filterTextBox1.Name = StringResolver.Lookup(-1358733417);
		this.filterTextBox1.TextChanged += new System.EventHandler(this.Filter_Changed);
		// 
		// filterLabel1
		// 
		resources.ApplyResources(this.filterLabel1, StringResolver.Lookup(-1358737334));
		this.filterLabel1.Name = StringResolver.Lookup(-1358737334);
		// 
		// infoLabel1
		// 
		resources.ApplyResources(this.infoLabel1, StringResolver.Lookup(-1358737055));
		this.infoLabel1.Name = StringResolver.Lookup(-1358737055);
		// 
		// infoLabel2
		// 
		resources.ApplyResources(this.infoLabel2, StringResolver.Lookup(-1358737081));
		this.infoLabel2.Name = StringResolver.Lookup(-1358737081);
		// 
		// infoLabel3
		// 
		resources.ApplyResources(this.infoLabel3, StringResolver.Lookup(-1358736600));
		this.infoLabel3.Name = StringResolver.Lookup(-1358736600);
		// 
		// infoLabel4
		// 
		resources.ApplyResources(this.infoLabel4, StringResolver.Lookup(-1358736357));
		this.infoLabel4.Name = StringResolver.Lookup(-1358736357);
		// 
		// searchTextBox
		// 
		resources.ApplyResources(this.searchTextBox, StringResolver.Lookup(-1358706291));
		this.searchTextBox.Name = StringResolver.Lookup(-1358706291);
		this.searchTextBox.TextChanged += new System.EventHandler(this.Filter_Changed);
		// 
		// searchLabel
		// 
		resources.ApplyResources(this.searchLabel, StringResolver.Lookup(-1358733344));
		this.searchLabel.Name = StringResolver.Lookup(-1358733344);
		// 
		// amountTextBox
		// 
		resources.ApplyResources(this.amountTextBox, StringResolver.Lookup(-1358706276));
		this.amountTextBox.Name = StringResolver.Lookup(-1358706276);
		this.amountTextBox.TextChanged += new System.EventHandler(this.Filter_Changed);
		// 
		// amountLabel
		// 
		resources.ApplyResources(this.amountLabel, StringResolver.Lookup(-1358741046));
		this.amountLabel.Name = StringResolver.Lookup(-1358741046);
		// 
		// clearFilterButton
		// 
		resources.ApplyResources(this.clearFilterButton, StringResolver.Lookup(-1358737029));
		this.clearFilterButton.Name = StringResolver.Lookup(-1358737029);
		this.clearFilterButton.Click += new System.EventHandler(this.clearFilterButton_Click);
		// 
		// informationstandButton
		// 
		this.informationstandButton.BackColor = System.Drawing.SystemColors.Control;
		resources.ApplyResources(this.informationstandButton, StringResolver.Lookup(-1358706259));
		this.informationstandButton.Name = StringResolver.Lookup(-1358706259);
		this.informationstandButton.UseVisualStyleBackColor = false;
		this.informationstandButton.Click += new System.EventHandler(this.ShowInformationstand);
		// 
		// kostenuebersichtVkButton
		// 
		resources.ApplyResources(this.kostenuebersichtVkButton, StringResolver.Lookup(-1358706233));
		this.kostenuebersichtVkButton.Name = StringResolver.Lookup(-1358706233);
		this.kostenuebersichtVkButton.Click += new System.EventHandler(this.ShowKostenuebersichtVk);
		// 
		// kostenuebersichtKvButton
		// 
		resources.ApplyResources(this.kostenuebersichtKvButton, StringResolver.Lookup(-1358706215));
		this.kostenuebersichtKvButton.Name = StringResolver.Lookup(-1358706215);
		this.kostenuebersichtKvButton.Click += new System.EventHandler(this.ShowKostenuebersichtKv);
		// 
		// ansichtLangButton
		// 
		resources.ApplyResources(this.ansichtLangButton, StringResolver.Lookup(-1358701533));
		this.ansichtLangButton.Name = StringResolver.Lookup(-1358701533);
		this.ansichtLangButton.Click += new System.EventHandler(this.ShowAnsichtLang);
		// 
		// ansichtKurzButton
		// 
		resources.ApplyResources(this.ansichtKurzButton, StringResolver.Lookup(-1358701551));
		this.ansichtKurzButton.Name = StringResolver.Lookup(-1358701551);
		this.ansichtKurzButton.Click += new System.EventHandler(this.ShowAnsichtKurz);
		// 
		// totalLabel1
		// 
		resources.ApplyResources(this.totalLabel1, StringResolver.Lookup(-1358737098));
		this.totalLabel1.Name = StringResolver.Lookup(-1358737098);
		// 
		// totalLabel2
		// 
		resources.ApplyResources(this.totalLabel2, StringResolver.Lookup(-1358706197));
		this.totalLabel2.Name = StringResolver.Lookup(-1358706197);
		// 
		// totalLabel3
		// 
		resources.ApplyResources(this.totalLabel3, StringResolver.Lookup(-1358735951));
		this.totalLabel3.Name = StringResolver.Lookup(-1358735951);
		// 
		// kostenuebersichtButton
		// 
		resources.ApplyResources(this.kostenuebersichtButton, StringResolver.Lookup(-1358706183));
		this.kostenuebersichtButton.Name = StringResolver.Lookup(-1358706183);
		this.kostenuebersichtButton.Click += new System.EventHandler(this.ShowKostenuebersicht);
		// 
		// countLabel
		// 
		resources.ApplyResources(this.countLabel, StringResolver.Lookup(-1358737122));
		this.countLabel.Name = StringResolver.Lookup(-1358737122);
		// 
		// printButton
		// 
		resources.ApplyResources(this.printButton, StringResolver.Lookup(-1358733641));
		this.printButton.Name = StringResolver.Lookup(-1358733641);
		this.printButton.Click += new System.EventHandler(this.printButton_Click);
		// 
		// buttonPanel
		// 
		this.buttonPanel.Controls.Add(this.ledgerReportButton);
		this.buttonPanel.Controls.Add(this.editButton);
		this.buttonPanel.Controls.Add(this.closeButton);
		this.buttonPanel.Controls.Add(this.printButton);
		this.buttonPanel.Controls.Add(this.deleteButton);
		resources.ApplyResources(this.buttonPanel, StringResolver.Lookup(-1358737302));
		this.buttonPanel.Name = StringResolver.Lookup(-1358737302);
		// 
		// ledgerReportButton
		// 
		resources.ApplyResources(this.ledgerReportButton, StringResolver.Lookup(-1358706676));
		this.ledgerReportButton.Name = StringResolver.Lookup(-1358706676);
		this.ledgerReportButton.Click += new System.EventHandler(this.ledgerReportButton_Click);
		// 
		// betragsleisteButton
		// 
		resources.ApplyResources(this.betragsleisteButton, StringResolver.Lookup(-1358706664));
		this.betragsleisteButton.Name = StringResolver.Lookup(-1358706664);
		this.betragsleisteButton.Click += new System.EventHandler(this.ShowBetragsleiste);
		// 
		// eingabenpruefungButton
		// 
		resources.ApplyResources(this.eingabenpruefungButton, StringResolver.Lookup(-1358706643));
		this.eingabenpruefungButton.Name = StringResolver.Lookup(-1358706643);
		this.eingabenpruefungButton.Click += new System.EventHandler(this.ShowEingabenpruefung);
		// 
		// einnahmenKurzButton
		// 
		this.einnahmenKurzButton.BackColor = System.Drawing.SystemColors.Control;
		resources.ApplyResources(this.einnahmenKurzButton, StringResolver.Lookup(-1358706623));
		this.einnahmenKurzButton.Name = StringResolver.Lookup(-1358706623);
		this.einnahmenKurzButton.UseVisualStyleBackColor = false;
		this.einnahmenKurzButton.Click += new System.EventHandler(this.ShowEinnahmenKurz);
		// 
		// kostenuebersichtPanel
		// 
		this.kostenuebersichtPanel.Controls.Add(this.kostenuebersichtButton);
		this.kostenuebersichtPanel.Controls.Add(this.kostenuebersichtVkButton);
		this.kostenuebersichtPanel.Controls.Add(this.kostenuebersichtKvButton);
		resources.ApplyResources(this.kostenuebersichtPanel, StringResolver.Lookup(-1358706603));
		this.kostenuebersichtPanel.Name = StringResolver.Lookup(-1358706603);
		// 
		// einnahmenKurzPanel
		// 
		this.einnahmenKurzPanel.Controls.Add(this.betragsleisteButton);
		this.einnahmenKurzPanel.Controls.Add(this.eingabenpruefungButton);
		this.einnahmenKurzPanel.Controls.Add(this.einnahmenKurzButton);
		resources.ApplyResources(this.einnahmenKurzPanel, StringResolver.Lookup(-1358706581));
		this.einnahmenKurzPanel.Name = StringResolver.Lookup(-1358706581);
		// 
		// einnahmenLangPanel
		// 
		this.einnahmenLangPanel.Controls.Add(this.einnahmenLangButton);
		this.einnahmenLangPanel.Controls.Add(this.ansichtLangButton);
		this.einnahmenLangPanel.Controls.Add(this.ansichtKurzButton);
		resources.ApplyResources(this.einnahmenLangPanel, StringResolver.Lookup(-1358706566));
		this.einnahmenLangPanel.Name = StringResolver.Lookup(-1358706566);
		// 
		// einnahmenLangButton
		// 
		this.einnahmenLangButton.BackColor = System.Drawing.SystemColors.Control;
		resources.ApplyResources(this.einnahmenLangButton, StringResolver.Lookup(-1358706544));
		this.einnahmenLangButton.Name = StringResolver.Lookup(-1358706544);
		this.einnahmenLangButton.UseVisualStyleBackColor = false;
		this.einnahmenLangButton.Click += new System.EventHandler(this.ShowEinnahmenLang);
		// 
		// informationenPanel
		// 
		this.informationenPanel.Controls.Add(this.kontrolleachtungButton2);
		this.informationenPanel.Controls.Add(this.abschlusslisteButton2);
		this.informationenPanel.Controls.Add(this.kontrolleingabeButton2);
		this.informationenPanel.Controls.Add(this.einnahmenKurzButton2);
		this.informationenPanel.Controls.Add(this.einnahmenLangButton2);
		this.informationenPanel.Controls.Add(this.kostenuebersichtButton2);
		this.informationenPanel.Controls.Add(this.informationstandButton);
		resources.ApplyResources(this.informationenPanel, StringResolver.Lookup(-1358706518));
		this.informationenPanel.Name = StringResolver.Lookup(-1358706518);
		// 
		// kontrolleachtungButton2
		// 
		this.kontrolleachtungButton2.BackColor = System.Drawing.SystemColors.Control;
		resources.ApplyResources(this.kontrolleachtungButton2, StringResolver.Lookup(-1358706496));
		this.kontrolleachtungButton2.Name = StringResolver.Lookup(-1358706496);
		this.kontrolleachtungButton2.UseVisualStyleBackColor = false;
		this.kontrolleachtungButton2.Click += new System.EventHandler(this.ShowKontrolleachtung);
		// 
		// abschlusslisteButton2
		// 
		this.abschlusslisteButton2.BackColor = System.Drawing.SystemColors.Control;
		resources.ApplyResources(this.abschlusslisteButton2, StringResolver.Lookup(-1358706477));
		this.abschlusslisteButton2.Name = StringResolver.Lookup(-1358706477);
		this.abschlusslisteButton2.UseVisualStyleBackColor = false;
		this.abschlusslisteButton2.Click += new System.EventHandler(this.ShowAbschlussliste);
		// 
		// kontrolleingabeButton2
		// 
		this.kontrolleingabeButton2.BackColor = System.Drawing.SystemColors.Control;
		resources.ApplyResources(this.kontrolleingabeButton2, StringResolver.Lookup(-1358706460));
		this.kontrolleingabeButton2.Name = StringResolver.Lookup(-1358706460);
		this.kontrolleingabeButton2.UseVisualStyleBackColor = false;
		this.kontrolleingabeButton2.Click += new System.EventHandler(this.ShowKontrolleingabe);
		// 
		// einnahmenKurzButton2
		// 
		this.einnahmenKurzButton2.BackColor = System.Drawing.SystemColors.Control;
		resources.ApplyResources(this.einnahmenKurzButton2, StringResolver.Lookup(-1358706439));
		this.einnahmenKurzButton2.Name = StringResolver.Lookup(-1358706439);
		this.einnahmenKurzButton2.UseVisualStyleBackColor = false;
		this.einnahmenKurzButton2.Click += new System.EventHandler(this.ShowEinnahmenKurz);
		// 
		// einnahmenLangButton2
		// 
		this.einnahmenLangButton2.BackColor = System.Drawing.SystemColors.Control;
		resources.ApplyResources(this.einnahmenLangButton2, StringResolver.Lookup(-1358705913));
		this.einnahmenLangButton2.Name = StringResolver.Lookup(-1358705913);
		this.einnahmenLangButton2.UseVisualStyleBackColor = false;
		this.einnahmenLangButton2.Click += new System.EventHandler(this.ShowEinnahmenLang);
		// 
		// kostenuebersichtButton2
		// 
		resources.ApplyResources(this.kostenuebersichtButton2, StringResolver.Lookup(-1358705893));
		this.kostenuebersichtButton2.Name = StringResolver.Lookup(-1358705893);
		this.kostenuebersichtButton2.Click += new System.EventHandler(this.ShowKostenuebersicht);
		// 
		// abschlusslistePanel
		// 
		this.abschlusslistePanel.Controls.Add(this.abschlusslisteButton);
		resources.ApplyResources(this.abschlusslistePanel, StringResolver.Lookup(-1358705880));
		this.abschlusslistePanel.Name = StringResolver.Lookup(-1358705880);
		// 
		// abschlusslisteButton
		// 
		resources.ApplyResources(this.abschlusslisteButton, StringResolver.Lookup(-1358700782));
		this.abschlusslisteButton.Name = StringResolver.Lookup(-1358700782);
		this.abschlusslisteButton.Click += new System.EventHandler(this.ShowAbschlussliste);
		// 
		// contentPanel
		// 
		resources.ApplyResources(this.contentPanel, StringResolver.Lookup(-1358736627));
		this.contentPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.contentPanel.Controls.Add(this.kontrolleachtungPanel);
		this.contentPanel.Controls.Add(this.resultLabel);
		this.contentPanel.Controls.Add(this.resultCaption);
		this.contentPanel.Controls.Add(this.incomeTotalLabel);
		this.contentPanel.Controls.Add(this.incomeTotalCaption);
		this.contentPanel.Controls.Add(this.openingBalanceLabel);
		this.contentPanel.Controls.Add(this.openingBalanceCaption);
		this.contentPanel.Controls.Add(this.userComboBox);
		this.contentPanel.Controls.Add(this.userLabel);
		this.contentPanel.Controls.Add(this.filterTextBox3);
		this.contentPanel.Controls.Add(this.filterLabel3);
		this.contentPanel.Controls.Add(this.searchLabel);
		this.contentPanel.Controls.Add(this.amountTextBox);
		this.contentPanel.Controls.Add(this.amountLabel);
		this.contentPanel.Controls.Add(this.clearFilterButton);
		this.contentPanel.Controls.Add(this.totalLabel1);
		this.contentPanel.Controls.Add(this.totalLabel2);
		this.contentPanel.Controls.Add(this.totalLabel3);
		this.contentPanel.Controls.Add(this.countLabel);
		this.contentPanel.Controls.Add(this.dataGrid);
		this.contentPanel.Controls.Add(this.periodPanel);
		this.contentPanel.Controls.Add(this.filterTextBox2);
		this.contentPanel.Controls.Add(this.filterLabel2);
		this.contentPanel.Controls.Add(this.filterTextBox1);
		this.contentPanel.Controls.Add(this.filterLabel1);
		this.contentPanel.Controls.Add(this.infoLabel1);
		this.contentPanel.Controls.Add(this.infoLabel2);
		this.contentPanel.Controls.Add(this.infoLabel3);
		this.contentPanel.Controls.Add(this.infoLabel4);
		this.contentPanel.Controls.Add(this.searchTextBox);
		this.contentPanel.Controls.Add(this.einnahmenKurzPanel);
		this.contentPanel.Controls.Add(this.einnahmenLangPanel);
		this.contentPanel.Controls.Add(this.kontrolleingabePanel);
		this.contentPanel.Controls.Add(this.abschlusslistePanel);
		this.contentPanel.Controls.Add(this.informationenPanel);
		this.contentPanel.Controls.Add(this.kostenuebersichtPanel);
		this.contentPanel.Name = StringResolver.Lookup(-1358736627);
		// 
		// kontrolleachtungPanel
		// 
		this.kontrolleachtungPanel.Controls.Add(this.kontrolleachtung1Button);
		this.kontrolleachtungPanel.Controls.Add(this.kontrolleachtung2Button);
		this.kontrolleachtungPanel.Controls.Add(this.kontrolleachtungButton);
		resources.ApplyResources(this.kontrolleachtungPanel, StringResolver.Lookup(-1358705860));
		this.kontrolleachtungPanel.Name = StringResolver.Lookup(-1358705860);
		// 
		// kontrolleachtung1Button
		// 
		resources.ApplyResources(this.kontrolleachtung1Button, StringResolver.Lookup(-1358705842));
		this.kontrolleachtung1Button.Name = StringResolver.Lookup(-1358705842);
		this.kontrolleachtung1Button.Click += new System.EventHandler(this.ShowKontrolleachtung1);
		// 
		// kontrolleachtung2Button
		// 
		resources.ApplyResources(this.kontrolleachtung2Button, StringResolver.Lookup(-1358705823));
		this.kontrolleachtung2Button.Name = StringResolver.Lookup(-1358705823);
		this.kontrolleachtung2Button.Click += new System.EventHandler(this.ShowKontrolleachtung2);
		// 
		// kontrolleachtungButton
		// 
		this.kontrolleachtungButton.BackColor = System.Drawing.SystemColors.Control;
		resources.ApplyResources(this.kontrolleachtungButton, StringResolver.Lookup(-1358701354));
		this.kontrolleachtungButton.Name = StringResolver.Lookup(-1358701354);
		this.kontrolleachtungButton.UseVisualStyleBackColor = false;
		this.kontrolleachtungButton.Click += new System.EventHandler(this.ShowKontrolleachtung);
		// 
		// resultLabel
		// 
		resources.ApplyResources(this.resultLabel, StringResolver.Lookup(-1358705808));
		this.resultLabel.ForeColor = System.Drawing.Color.White;
		this.resultLabel.Name = StringResolver.Lookup(-1358705808);
		// 
		// resultCaption
		// 
		resources.ApplyResources(this.resultCaption, StringResolver.Lookup(-1358733799));
		this.resultCaption.ForeColor = System.Drawing.Color.White;
		this.resultCaption.Name = StringResolver.Lookup(-1358733799);
		// 
		// incomeTotalLabel
		// 
		resources.ApplyResources(this.incomeTotalLabel, StringResolver.Lookup(-1358705791));
		this.incomeTotalLabel.ForeColor = System.Drawing.Color.White;
		this.incomeTotalLabel.Name = StringResolver.Lookup(-1358705791);
		// 
		// incomeTotalCaption
		// 
		resources.ApplyResources(this.incomeTotalCaption, StringResolver.Lookup(-1358733315));
		this.incomeTotalCaption.ForeColor = System.Drawing.Color.White;
		this.incomeTotalCaption.Name = StringResolver.Lookup(-1358733315);
		// 
		// openingBalanceLabel
		// 
		resources.ApplyResources(this.openingBalanceLabel, StringResolver.Lookup(-1358741424));
		this.openingBalanceLabel.ForeColor = System.Drawing.Color.White;
		this.openingBalanceLabel.Name = StringResolver.Lookup(-1358741424);
		// 
		// openingBalanceCaption
		// 
		resources.ApplyResources(this.openingBalanceCaption, StringResolver.Lookup(-1358741441));
		this.openingBalanceCaption.ForeColor = System.Drawing.Color.White;
		this.openingBalanceCaption.Name = StringResolver.Lookup(-1358741441);
		// 
		// userComboBox
		// 
		this.userComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.userComboBox, StringResolver.Lookup(-1358741270));
		this.userComboBox.Name = StringResolver.Lookup(-1358741270);
		this.userComboBox.SelectedIndexChanged += new System.EventHandler(this.Filter_Changed);
		// 
		// userLabel
		// 
		resources.ApplyResources(this.userLabel, StringResolver.Lookup(-1358741254));
		this.userLabel.Name = StringResolver.Lookup(-1358741254);
		// 
		// filterTextBox3
		// 
		resources.ApplyResources(this.filterTextBox3, StringResolver.Lookup(-1358755036));
		this.filterTextBox3.Name = StringResolver.Lookup(-1358755036);
		this.filterTextBox3.TextChanged += new System.EventHandler(this.Filter_Changed);
		// 
		// filterLabel3
		// 
		resources.ApplyResources(this.filterLabel3, StringResolver.Lookup(-1358741373));
		this.filterLabel3.Name = StringResolver.Lookup(-1358741373);
		// 
		// dataGrid
		// 
		this.dataGrid.AllowDrop = true;
		resources.ApplyResources(this.dataGrid, StringResolver.Lookup(-1358737319));
		this.dataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.dataGrid.CaptionVisible = false;
		this.dataGrid.DataMember = "";
		this.dataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
		this.dataGrid.Name = StringResolver.Lookup(-1358737319);
		this.dataGrid.ReadOnly = true;
		this.dataGrid.RowHeadersVisible = false;
		this.dataGrid.DoubleClick += new System.EventHandler(this.dataGrid_DoubleClick);
		// 
		// periodPanel
		// 
		resources.ApplyResources(this.periodPanel, StringResolver.Lookup(-1358737164));
		this.periodPanel.Name = StringResolver.Lookup(-1358737164);
		this.periodPanel.AddChangedHandler(new DetailPanel.ChangedHandler(this.Filter_Changed));
		// 
		// kontrolleingabePanel
		// 
		this.kontrolleingabePanel.Controls.Add(this.kontrolleingabeButton);
		resources.ApplyResources(this.kontrolleingabePanel, StringResolver.Lookup(-1358705777));
		this.kontrolleingabePanel.Name = StringResolver.Lookup(-1358705777);
		// 
		// kontrolleingabeButton
		// 
		resources.ApplyResources(this.kontrolleingabeButton, StringResolver.Lookup(-1358700744));
		this.kontrolleingabeButton.Name = StringResolver.Lookup(-1358700744);
		this.kontrolleingabeButton.Click += new System.EventHandler(this.ShowKontrolleingabe);
		// 
		// CashBookForm
		// 
		resources.ApplyResources(this, StringResolver.Lookup(-1358740707));
		this.Controls.Add(this.contentPanel);
		this.Controls.Add(this.buttonPanel);
		this.Name = StringResolver.Lookup(-1358705758);
		this.Load += new System.EventHandler(this.CashBookForm_Load);
		this.Closed += new System.EventHandler(this.CashBookForm_Closed);
		this.buttonPanel.ResumeLayout(false);
		this.kostenuebersichtPanel.ResumeLayout(false);
		this.einnahmenKurzPanel.ResumeLayout(false);
		this.einnahmenLangPanel.ResumeLayout(false);
		this.informationenPanel.ResumeLayout(false);
		this.abschlusslistePanel.ResumeLayout(false);
		this.contentPanel.ResumeLayout(false);
		this.contentPanel.PerformLayout();
		this.kontrolleachtungPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
		this.kontrolleingabePanel.ResumeLayout(false);
		this.ResumeLayout(false);

	}
	/// <summary>
	/// Disposes the components container only when disposing from code and when it exists, then
	/// lets the base Form release its own resources.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// This runs after the constructor has already bound a list, so the table style built here sets
	/// how that list is shown. The first five columns get empty headers and 0 as the last argument,
	/// while the visible columns get 50 to 100. Those first five include the entry type, reference
	/// and receipt columns that the edit and delete handlers read from the current row.
	/// </summary>
	private void CashBookForm_Load(object sender, EventArgs e)
	{
		try
		{
			dataGrid.AddGridTableStyle("");
			dataGrid.AddTextBoxColumnStyle(StringResolver.Lookup(-1358705742), "", 0);
			dataGrid.AddTextBoxColumnStyle(StringResolver.Lookup(-1358734822), "", 0);
			dataGrid.AddTextBoxColumnStyle(StringResolver.Lookup(-1358734432), "", 0);
			dataGrid.AddTextBoxColumnStyle(StringResolver.Lookup(-1358734443), "", 0);
			dataGrid.AddTextBoxColumnStyle(StringResolver.Lookup(-1358734460), "", 0);
			dataGrid.AddTextBoxColumnStyle(StringResolver.Lookup(-1358736527), StringResolver.Lookup(-1358702988), 95);
			dataGrid.AddTextBoxColumnStyle(StringResolver.Lookup(-1358736513), StringResolver.Lookup(-1358736501), 70);
			dataGrid.AddTextBoxColumnStyle(StringResolver.Lookup(-1358734502), StringResolver.Lookup(-1358701000), 50);
			dataGrid.AddTextBoxColumnStyle(StringResolver.Lookup(-1358740370), StringResolver.Lookup(-1358754701), 100);
			dataGrid.AddTextBoxColumnStyle(StringResolver.Lookup(-1358737780), StringResolver.Lookup(-1358754313), 100);
			dataGrid.AddTextBoxColumnStyle(StringResolver.Lookup(-1358737767), StringResolver.Lookup(-1358754816), 100);
			// Five amount columns are added. UpdateTotals sums the first one into incomeTotal and
			// the last three into total1 to total3. The second one is shown but not summed.
			dataGrid.AddAmountColumn(StringResolver.Lookup(-1358734377), StringResolver.Lookup(-1358736547), 65);
			dataGrid.AddAmountColumn(StringResolver.Lookup(-1358734364), StringResolver.Lookup(-1358705722), 65);
			dataGrid.AddAmountColumn(StringResolver.Lookup(-1358734418), StringResolver.Lookup(-1358736726), 65);
			dataGrid.AddAmountColumn(StringResolver.Lookup(-1358734403), StringResolver.Lookup(-1358736701), 65);
			dataGrid.AddAmountColumn(StringResolver.Lookup(-1358734391), StringResolver.Lookup(-1358736677), 65);
			// The table style is applied only after every column is added, so the grid picks up
			// the full set at once.
			dataGrid.ApplyTableStyle();
			// Edit and delete stay available only when UserRepository.CurrentAccessLevel equals this
			// value. Otherwise both buttons are hidden.
			if (UserRepository.CurrentAccessLevel != StringResolver.Lookup(-1358736431))
			{
				deleteButton.Visible = false;
				editButton.Visible = false;
			}
			// This empty entry comes first so the user can be set back to none, which
			// Filter_Changed treats as no user filter.
			userComboBox.Items.Add("");
			(new UserRepository()).BindList(userComboBox, true);
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
		}
	}

	/// <summary>
	/// The constructor calls this before making a single panel visible. Switching lists with the
	/// buttons never calls it, so the visible sub-panel stays the one chosen at start.
	/// </summary>
	private void HidePanels()
	{
		informationenPanel.Visible = false;
		kostenuebersichtPanel.Visible = false;
		einnahmenLangPanel.Visible = false;
		einnahmenKurzPanel.Visible = false;
		kontrolleingabePanel.Visible = false;
		abschlusslistePanel.Visible = false;
		kontrolleachtungPanel.Visible = false;
	}
	private void closeButton_Click(object sender, EventArgs e)
	{
		// Closing raises the Closed event, whose handler makes the main menu visible again.
		Close();
	}
	private void dataGrid_DoubleClick(object sender, EventArgs e)
	{
		// Opens the editor only when IsRowClicked reports a row under the double-click.
		if (dataGrid.IsRowClicked())
		{
			editButton_Click(null, null);
		}
	}

	/// <summary>
	/// Reads the id, reference, entry type and line text from the current row by column name, picks
	/// the dialog caption and role from the entry type, and opens EntryDialog modally. Afterwards
	/// it reloads the list so that edits show up. Any exception, such as an unknown column or an id
	/// that cannot be parsed, is logged and nothing opens.
	/// </summary>
	private void editButton_Click(object sender, EventArgs e)
	{
		try
		{
			// With no rows there is no current row to read, so the handler returns before touching
			// CurrentCell.
			if (dataGrid.GetRowCount() < 1)
			{
				return;
			}
			string id = dataGrid[dataGrid.CurrentCell.RowNumber, dataGrid.GetColumnIndex(StringResolver.Lookup(-1358736538))].ToString();
			string reference = dataGrid[dataGrid.CurrentCell.RowNumber, dataGrid.GetColumnIndex(StringResolver.Lookup(-1358734432))].ToString();
			string entryType = dataGrid[dataGrid.CurrentCell.RowNumber, dataGrid.GetColumnIndex(StringResolver.Lookup(-1358734822))].ToString();
			string line = dataGrid[dataGrid.CurrentCell.RowNumber, dataGrid.GetColumnIndex(StringResolver.Lookup(-1358736527))].ToString();
			// Rows whose line cell begins with this looked-up prefix open no dialog.
			if (line.StartsWith(StringResolver.Lookup(-1358736147)))
			{
				return;
			}
			// Int32.Parse throws on an empty or non-numeric id, which ends up in the catch below.
			// An id of 0 opens nothing. The dialog itself gets the id through ValueParser.ToInt.
			if (Int32.Parse(id) != 0)
			{
				string caption = "";
				EntryDialog.UserRole role = EntryDialog.UserRole.Rezept;
				// The entry type cell is compared as text with each role's integer value written
				// as a string, so the cell must match that number exactly. If no role matches, the
				// caption stays empty and the role stays Rezept.
				if (entryType.Equals(((int)EntryDialog.UserRole.Rezept).ToString()))
				{
					caption = StringResolver.Lookup(-1358705706);
					role = EntryDialog.UserRole.Rezept;
				}
				else if (entryType.Equals(((int)EntryDialog.UserRole.Privat).ToString()))
				{
					caption = StringResolver.Lookup(-1358705681);
					role = EntryDialog.UserRole.Privat;
				}
				else if (entryType.Equals(((int)EntryDialog.UserRole.EigenAnteil).ToString()))
				{
					caption = StringResolver.Lookup(-1358706172);
					role = EntryDialog.UserRole.EigenAnteil;
				}
				else if (entryType.Equals(((int)EntryDialog.UserRole.Zuzahlung).ToString()))
				{
					caption = StringResolver.Lookup(-1358706145);
					role = EntryDialog.UserRole.Zuzahlung;
				}
				else if (entryType.Equals(((int)EntryDialog.UserRole.Vk).ToString()))
				{
					caption = StringResolver.Lookup(-1358739476);
					role = EntryDialog.UserRole.Vk;
				}
				else if (entryType.Equals(((int)EntryDialog.UserRole.Kv).ToString()))
				{
					caption = StringResolver.Lookup(-1358739886);
					role = EntryDialog.UserRole.Kv;
				}
				else if (entryType.Equals(((int)EntryDialog.UserRole.Sozialamt).ToString()))
				{
					caption = StringResolver.Lookup(-1358739818);
					role = EntryDialog.UserRole.Sozialamt;
				}
				else if (entryType.Equals(((int)EntryDialog.UserRole.Bg).ToString()))
				{
					caption = StringResolver.Lookup(-1358739835);
					role = EntryDialog.UserRole.Bg;
				}
				// The setters run in this order before ShowDialog: id, reference, the Waehlen
				// field, and then the role. ReloadView runs after the dialog closes, whatever
				// result the dialog returned.
				EntryDialog dialog = new EntryDialog(caption);
				dialog.SetId(ValueParser.ToInt(id));
				dialog.SetReference(ValueParser.ToInt(reference));
				dialog.SetField(EntryDialog.EntryField.Waehlen);
				dialog.SetRole(role);
				dialog.ShowDialog();
				ReloadView();
			}
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
		}
	}
	/// <summary>
	/// Deletes the booking under the current row after the user confirms, removing it from the
	/// bookings, records and sale details and cancelling a linked receipt when there is one. It
	/// then reloads the list.
	/// </summary>
	private void deleteButton_Click(object sender, EventArgs e)
	{
		if (dataGrid.GetRowCount() < 1)
		{
			return;
		}
		// The id goes through ValueParser.ToInt. The line text and receipt cell are kept as
		// strings for the prompt and the receipt check.
		int id = ValueParser.ToInt(dataGrid[dataGrid.CurrentCell.RowNumber, dataGrid.GetColumnIndex(StringResolver.Lookup(-1358736538))].ToString());
		string line = dataGrid[dataGrid.CurrentCell.RowNumber, dataGrid.GetColumnIndex(StringResolver.Lookup(-1358736527))].ToString();
		string receiptValue = dataGrid[dataGrid.CurrentCell.RowNumber, dataGrid.GetColumnIndex(StringResolver.Lookup(-1358734460))].ToString();
		// The prompt shows the row's line text followed by a fixed suffix. The second button, No,
		// is the default, so pressing Enter deletes nothing.
		if (MessageBox.Show(line + StringResolver.Lookup(-1358736419), StringResolver.Lookup(-1358736935), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
		{
			// The same id is removed from three stores in turn, each through a fresh instance: the
			// booking entry, the record, and the sale detail.
			Booking booking = new Booking();
			booking.DeleteEntry(id);
			RecordModel record = new RecordModel();
			record.DeleteRecord(id);
			Sale sale = new Sale();
			sale.DeleteDetail(id);
			// A receipt is cancelled only when the receipt cell is neither empty nor equal to this
			// looked-up value. The receipt is identified by the line text, not by the id.
			if (receiptValue != "" && receiptValue != StringResolver.Lookup(-1358737106))
			{
				Receipt receipt = new Receipt();
				receipt.Cancel(line);
			}
			ReloadView();
		}
	}

	/// <summary>
	/// Runs on every filter input change and after every Show method binds a new list, so the
	/// current inputs always apply to the data showing. The search clause always starts the string,
	/// even when the search box is empty. Each other clause is appended only when its input is set,
	/// and the box texts are inserted unchanged.
	/// </summary>
	private void Filter_Changed(object sender, EventArgs e)
	{
		filterText = StringResolver.Lookup(-1358706122) + searchTextBox.Text + StringResolver.Lookup(-1358736053);
		if (filterTextBox1.Text != "")
		{
			filterText = filterText + StringResolver.Lookup(-1358706100) + filterTextBox1.Text + StringResolver.Lookup(-1358706075);
		}
		if (filterTextBox2.Text != "")
		{
			filterText = filterText + StringResolver.Lookup(-1358706065) + filterTextBox2.Text + StringResolver.Lookup(-1358706075);
		}
		if (filterTextBox3.Text != "")
		{
			filterText = filterText + StringResolver.Lookup(-1358706040) + filterTextBox3.Text + StringResolver.Lookup(-1358706075);
		}
		if (userComboBox.Text != "")
		{
			// The user clause holds the number of the selected user, not the name shown.
			filterText = filterText + StringResolver.Lookup(-1358706016) + ValueParser.ToInt(Convert.ToString(userComboBox.SelectedValue)) + StringResolver.Lookup(-1358736439);
		}
		// The amount clause is added only when IsNumeric accepts the text. A non-numeric amount is
		// therefore ignored rather than used as a filter.
		if (ValueParser.IsNumeric(amountTextBox.Text))
		{
			filterText = filterText + StringResolver.Lookup(-1358705993) + amountTextBox.Text + StringResolver.Lookup(-1358736024);
		}
		// One period clause is added when either date is set, and both dates are inserted. A from
		// date alone therefore yields a clause with an empty to date.
		if (periodPanel.GetFromDate() != "" || periodPanel.GetToDate() != "")
		{
			filterText = filterText + StringResolver.Lookup(-1358736016) + periodPanel.GetFromDate() + StringResolver.Lookup(-1358735992) + periodPanel.GetToDate() + StringResolver.Lookup(-1358736024);
		}
		// The filter must be set before UpdateTotals runs, because the totals read the rows the
		// grid reports as filtered.
		dataGrid.SetFilter(filterText);
		UpdateTotals();
	}
	/// <summary>
	/// Each assignment that changes a box fires its TextChanged or SelectedIndexChanged handler, so
	/// Filter_Changed reruns once per cleared input. The period panel dates are not cleared here
	/// and keep filtering.
	/// </summary>
	private void clearFilterButton_Click(object sender, EventArgs e)
	{
		filterTextBox1.Text = "";
		filterTextBox2.Text = "";
		filterTextBox3.Text = "";
		searchTextBox.Text = "";
		amountTextBox.Text = "";
		userComboBox.Text = "";
	}
	/// <summary>
	/// Resets every list button to the normal colour and hides all six summary labels, then marks
	/// the buttons of currentKind as active. Lists reachable from both informationenPanel and a
	/// sub-panel highlight both of their buttons.
	/// </summary>
	private void UpdateButtonColors()
	{
		kostenuebersichtButton.BackColor = AppResources.ButtonColor;
		einnahmenKurzButton.BackColor = AppResources.ButtonColor;
		einnahmenKurzButton2.BackColor = AppResources.ButtonColor;
		eingabenpruefungButton.BackColor = AppResources.ButtonColor;
		betragsleisteButton.BackColor = AppResources.ButtonColor;
		einnahmenLangButton.BackColor = AppResources.ButtonColor;
		informationstandButton.BackColor = AppResources.ButtonColor;
		einnahmenLangButton2.BackColor = AppResources.ButtonColor;
		kostenuebersichtButton2.BackColor = AppResources.ButtonColor;
		kostenuebersichtVkButton.BackColor = AppResources.ButtonColor;
		kostenuebersichtKvButton.BackColor = AppResources.ButtonColor;
		ansichtLangButton.BackColor = AppResources.ButtonColor;
		ansichtKurzButton.BackColor = AppResources.ButtonColor;
		kontrolleingabeButton2.BackColor = AppResources.ButtonColor;
		kontrolleingabeButton.BackColor = AppResources.ButtonColor;
		abschlusslisteButton.BackColor = AppResources.ButtonColor;
		abschlusslisteButton2.BackColor = AppResources.ButtonColor;
		kontrolleachtungButton2.BackColor = AppResources.ButtonColor;
		kontrolleachtungButton.BackColor = AppResources.ButtonColor;
		kontrolleachtung2Button.BackColor = AppResources.ButtonColor;
		kontrolleachtung1Button.BackColor = AppResources.ButtonColor;
		// Only kostenuebersicht (income total and result) and EinnahmenKurz (opening balance and
		// result) show summary labels. These are the two kinds for which UpdateTotals computes an
		// opening balance and a result.
		openingBalanceCaption.Visible = false;
		openingBalanceLabel.Visible = false;
		incomeTotalCaption.Visible = false;
		incomeTotalLabel.Visible = false;
		resultCaption.Visible = false;
		resultLabel.Visible = false;
		switch (currentKind)
		{
		case CategoryKind.EinnahmenLang:
			einnahmenLangButton.BackColor = AppResources.ActiveButtonColor;
			einnahmenLangButton2.BackColor = AppResources.ActiveButtonColor;
			break;

		case CategoryKind.kostenuebersicht:
			kostenuebersichtButton.BackColor = AppResources.ActiveButtonColor;
			kostenuebersichtButton2.BackColor = AppResources.ActiveButtonColor;
			incomeTotalCaption.Visible = true;
			incomeTotalLabel.Visible = true;
			resultCaption.Visible = true;
			resultLabel.Visible = true;
			break;

		case CategoryKind.EinnahmenKurz:
			einnahmenKurzButton.BackColor = AppResources.ActiveButtonColor;
			einnahmenKurzButton2.BackColor = AppResources.ActiveButtonColor;
			openingBalanceCaption.Visible = true;
			openingBalanceLabel.Visible = true;
			resultCaption.Visible = true;
			resultLabel.Visible = true;
			break;

		case CategoryKind.informationstand:
			informationstandButton.BackColor = AppResources.ActiveButtonColor;
			break;

		case CategoryKind.betragsleiste:
			betragsleisteButton.BackColor = AppResources.ActiveButtonColor;
			break;

		case CategoryKind.eingabenpruefung:
			eingabenpruefungButton.BackColor = AppResources.ActiveButtonColor;
			break;

		case CategoryKind.kostenuebersicht_kv:
			kostenuebersichtKvButton.BackColor = AppResources.ActiveButtonColor;
			break;

		case CategoryKind.kostenuebersicht_vk:
			kostenuebersichtVkButton.BackColor = AppResources.ActiveButtonColor;
			break;

		case CategoryKind.ansichtKurz:
			ansichtKurzButton.BackColor = AppResources.ActiveButtonColor;
			break;

		case CategoryKind.ansichtLang:
			ansichtLangButton.BackColor = AppResources.ActiveButtonColor;
			break;

		case CategoryKind.kontrolleingabe:
			kontrolleingabeButton.BackColor = AppResources.ActiveButtonColor;
			kontrolleingabeButton2.BackColor = AppResources.ActiveButtonColor;
			break;

		case CategoryKind.abschlussliste:
			abschlusslisteButton.BackColor = AppResources.ActiveButtonColor;
			abschlusslisteButton2.BackColor = AppResources.ActiveButtonColor;
			break;

		case CategoryKind.kontrolleachtung:
			kontrolleachtungButton.BackColor = AppResources.ActiveButtonColor;
			kontrolleachtungButton2.BackColor = AppResources.ActiveButtonColor;
			break;

		case CategoryKind.kontrolleachtung2:
			kontrolleachtung2Button.BackColor = AppResources.ActiveButtonColor;
			break;

		case CategoryKind.kontrolleachtung1:
			kontrolleachtung1Button.BackColor = AppResources.ActiveButtonColor;
			break;
		}
	}

	/// <summary>
	/// Each Show method does nothing when currentKind already equals its own kind. Each case
	/// therefore sets a different kind first and then calls the Show method, which reloads the same
	/// list and reapplies the filter. The informationstand case uses kostenuebersicht_kv because
	/// informationstand is its own target. Every list that has a Show method has a case here.
	/// </summary>
	private void ReloadView()
	{
		switch (currentKind)
		{
		case CategoryKind.informationstand:
			currentKind = CategoryKind.kostenuebersicht_kv;
			ShowInformationstand(null, null);
			break;

		case CategoryKind.EinnahmenLang:
			currentKind = CategoryKind.informationstand;
			ShowEinnahmenLang(null, null);
			break;

		case CategoryKind.kostenuebersicht:
			currentKind = CategoryKind.informationstand;
			ShowKostenuebersicht(null, null);
			break;

		case CategoryKind.EinnahmenKurz:
			currentKind = CategoryKind.informationstand;
			ShowEinnahmenKurz(null, null);
			break;

		case CategoryKind.kostenuebersicht_kv:
			currentKind = CategoryKind.informationstand;
			ShowKostenuebersichtKv(null, null);
			break;

		case CategoryKind.kostenuebersicht_vk:
			currentKind = CategoryKind.informationstand;
			ShowKostenuebersichtVk(null, null);
			break;

		case CategoryKind.ansichtKurz:
			currentKind = CategoryKind.informationstand;
			ShowAnsichtKurz(null, null);
			break;

		case CategoryKind.ansichtLang:
			currentKind = CategoryKind.informationstand;
			ShowAnsichtLang(null, null);
			break;

		case CategoryKind.betragsleiste:
			currentKind = CategoryKind.informationstand;
			ShowBetragsleiste(null, null);
			break;

		case CategoryKind.eingabenpruefung:
			currentKind = CategoryKind.informationstand;
			ShowEingabenpruefung(null, null);
			break;

		case CategoryKind.kontrolleingabe:
			currentKind = CategoryKind.informationstand;
			ShowKontrolleingabe(null, null);
			break;

		case CategoryKind.abschlussliste:
			currentKind = CategoryKind.informationstand;
			ShowAbschlussliste(null, null);
			break;

		case CategoryKind.kontrolleachtung2:
			currentKind = CategoryKind.informationstand;
			ShowKontrolleachtung2(null, null);
			break;

		case CategoryKind.kontrolleachtung1:
			currentKind = CategoryKind.informationstand;
			ShowKontrolleachtung1(null, null);
			break;

		case CategoryKind.kontrolleachtung:
			currentKind = CategoryKind.informationstand;
			ShowKontrolleachtung(null, null);
			break;
		}
	}
	/// <summary>
	/// Every Show method follows this pattern. currentKind is set before anything else so that
	/// UpdateTotals, called inside Filter_Changed, and UpdateButtonColors see the new kind. A fresh
	/// Booking fetches the list, the current filter inputs are reapplied to it, and the window
	/// title takes the button's caption.
	/// </summary>
	private void ShowInformationstand(object sender, EventArgs e)
	{
		if (currentKind != CategoryKind.informationstand)
		{
			currentKind = CategoryKind.informationstand;
			dataGrid.DataSource = (new Booking()).GetList(CategoryKind.informationstand);
			Filter_Changed(null, null);
			Text = informationstandButton.Text;
			UpdateButtonColors();
		}
	}

	private void ShowEinnahmenLang(object sender, EventArgs e)
	{
		if (currentKind != CategoryKind.EinnahmenLang)
		{
			currentKind = CategoryKind.EinnahmenLang;
			dataGrid.DataSource = (new Booking()).GetList(CategoryKind.EinnahmenLang);
			Filter_Changed(null, null);
			Text = einnahmenLangButton.Text;
			UpdateButtonColors();
		}
	}

	private void ShowEinnahmenKurz(object sender, EventArgs e)
	{
		if (currentKind != CategoryKind.EinnahmenKurz)
		{
			currentKind = CategoryKind.EinnahmenKurz;
			dataGrid.DataSource = (new Booking()).GetList(CategoryKind.EinnahmenKurz);
			Filter_Changed(null, null);
			Text = einnahmenKurzButton.Text;
			UpdateButtonColors();
		}
	}

	private void ShowKontrolleingabe(object sender, EventArgs e)
	{
		if (currentKind != CategoryKind.kontrolleingabe)
		{
			currentKind = CategoryKind.kontrolleingabe;
			dataGrid.DataSource = (new Booking()).GetList(CategoryKind.kontrolleingabe);
			Filter_Changed(null, null);
			// The title comes from the matching button in informationenPanel rather than from the
			// button in the sub-panel, and the same holds for abschlussliste and kontrolleachtung.
			Text = kontrolleingabeButton2.Text;
			UpdateButtonColors();
		}
	}

	private void ShowAbschlussliste(object sender, EventArgs e)
	{
		if (currentKind != CategoryKind.abschlussliste)
		{
			currentKind = CategoryKind.abschlussliste;
			dataGrid.DataSource = (new Booking()).GetList(CategoryKind.abschlussliste);
			Filter_Changed(null, null);
			Text = abschlusslisteButton2.Text;
			UpdateButtonColors();
		}
	}

	private void ShowKontrolleachtung(object sender, EventArgs e)
	{
		if (currentKind != CategoryKind.kontrolleachtung)
		{
			currentKind = CategoryKind.kontrolleachtung;
			dataGrid.DataSource = (new Booking()).GetList(CategoryKind.kontrolleachtung);
			Filter_Changed(null, null);
			Text = kontrolleachtungButton2.Text;
			UpdateButtonColors();
		}
	}

	private void ShowBetragsleiste(object sender, EventArgs e)
	{
		if (currentKind != CategoryKind.betragsleiste)
		{
			currentKind = CategoryKind.betragsleiste;
			dataGrid.DataSource = (new Booking()).GetList(CategoryKind.betragsleiste);
			Filter_Changed(null, null);
			Text = betragsleisteButton.Text;
			UpdateButtonColors();
		}
	}

	private void ShowEingabenpruefung(object sender, EventArgs e)
	{
		if (currentKind != CategoryKind.eingabenpruefung)
		{
			currentKind = CategoryKind.eingabenpruefung;
			dataGrid.DataSource = (new Booking()).GetList(CategoryKind.eingabenpruefung);
			Filter_Changed(null, null);
			Text = eingabenpruefungButton.Text;
			UpdateButtonColors();
		}
	}

	private void ShowKostenuebersicht(object sender, EventArgs e)
	{
		if (currentKind != CategoryKind.kostenuebersicht)
		{
			currentKind = CategoryKind.kostenuebersicht;
			dataGrid.DataSource = (new Booking()).GetList(CategoryKind.kostenuebersicht);
			Filter_Changed(null, null);
			Text = kostenuebersichtButton.Text;
			UpdateButtonColors();
		}
	}

	private void ShowKostenuebersichtVk(object sender, EventArgs e)
	{
		if (currentKind != CategoryKind.kostenuebersicht_vk)
		{
			currentKind = CategoryKind.kostenuebersicht_vk;
			dataGrid.DataSource = (new Booking()).GetList(CategoryKind.kostenuebersicht_vk);
			Filter_Changed(null, null);
			Text = kostenuebersichtVkButton.Text;
			UpdateButtonColors();
		}
	}

	private void ShowKostenuebersichtKv(object sender, EventArgs e)
	{
		if (currentKind != CategoryKind.kostenuebersicht_kv)
		{
			currentKind = CategoryKind.kostenuebersicht_kv;
			dataGrid.DataSource = (new Booking()).GetList(CategoryKind.kostenuebersicht_kv);
			Filter_Changed(null, null);
			Text = kostenuebersichtKvButton.Text;
			UpdateButtonColors();
		}
	}

	private void ShowKontrolleachtung2(object sender, EventArgs e)
	{
		if (currentKind != CategoryKind.kontrolleachtung2)
		{
			currentKind = CategoryKind.kontrolleachtung2;
			dataGrid.DataSource = (new Booking()).GetList(CategoryKind.kontrolleachtung2);
			Filter_Changed(null, null);
			Text = kontrolleachtung2Button.Text;
			UpdateButtonColors();
		}
	}

	private void ShowKontrolleachtung1(object sender, EventArgs e)
	{
		if (currentKind != CategoryKind.kontrolleachtung1)
		{
			currentKind = CategoryKind.kontrolleachtung1;
			dataGrid.DataSource = (new Booking()).GetList(CategoryKind.kontrolleachtung1);
			Filter_Changed(null, null);
			Text = kontrolleachtung1Button.Text;
			UpdateButtonColors();
		}
	}

	private void ShowAnsichtLang(object sender, EventArgs e)
	{
		if (currentKind != CategoryKind.ansichtLang)
		{
			currentKind = CategoryKind.ansichtLang;
			dataGrid.DataSource = (new Booking()).GetList(CategoryKind.ansichtLang);
			Filter_Changed(null, null);
			Text = ansichtLangButton.Text;
			UpdateButtonColors();
		}
	}

	private void ShowAnsichtKurz(object sender, EventArgs e)
	{
		if (currentKind != CategoryKind.ansichtKurz)
		{
			currentKind = CategoryKind.ansichtKurz;
			dataGrid.DataSource = (new Booking()).GetList(CategoryKind.ansichtKurz);
			Filter_Changed(null, null);
			Text = ansichtKurzButton.Text;
			UpdateButtonColors();
		}
	}

	/// <summary>
	/// Counts the filtered rows and sums four amount columns, parsing each cell with
	/// ValueParser.ParseAmount into floats. It then derives the opening balance and result for the
	/// two kinds that show them and writes all values to the labels. Any exception, such as a
	/// missing amount column in the bound list, is logged and leaves the labels as they were.
	/// </summary>
	private void UpdateTotals()
	{
		try
		{
			int count = 0;
			float total1 = 0;
			float total2 = 0;
			float total3 = 0;
			float openingBalance = 0;
			float incomeTotal = 0;
			float result = 0;
			DataRow[] rows = dataGrid.GetFilteredRows();
			// Totals and count cover the rows GetFilteredRows returns right after SetFilter. Amount cells
			// go through ValueParser.ParseAmount and are summed as float.
			foreach (DataRow row in rows)
			{
				count += 1;
				total1 += ValueParser.ParseAmount(row[StringResolver.Lookup(-1358734418)].ToString());
				total2 += ValueParser.ParseAmount(row[StringResolver.Lookup(-1358734403)].ToString());
				total3 += ValueParser.ParseAmount(row[StringResolver.Lookup(-1358734391)].ToString());
				incomeTotal += ValueParser.ParseAmount(row[StringResolver.Lookup(-1358734377)].ToString());
			}
			countLabel.Text = count.ToString();
			totalLabel1.Text = ValueParser.FormatAmount(total1);
			totalLabel2.Text = ValueParser.FormatAmount(total2);
			totalLabel3.Text = ValueParser.FormatAmount(total3);
			// For kostenuebersicht the result is total3 plus the opening balance minus the income
			// total: with total3 100, opening balance 20 and income total 30, the result is 100 +
			// 20 − 30 = 90. For EinnahmenKurz it is total3 minus the opening balance, so the same
			// numbers give 100 − 20 = 80.
			if (currentKind == CategoryKind.kostenuebersicht)
			{
				openingBalance = ValueParser.ParseAmount((new Booking()).GetOpeningBalance());
				result = total3 + openingBalance - incomeTotal;
			}
			else if (currentKind == CategoryKind.EinnahmenKurz)
			{
				openingBalance = ValueParser.ParseAmount((new Booking()).GetOpeningBalance());
				result = total3 - openingBalance;
			}
			// For all other kinds the opening balance and result stay 0 and are written as
			// formatted zeros. UpdateButtonColors keeps those labels hidden for such kinds.
			openingBalanceLabel.Text = ValueParser.FormatAmount(openingBalance);
			incomeTotalLabel.Text = ValueParser.FormatAmount(incomeTotal);
			resultLabel.Text = ValueParser.FormatAmount(result);
		}
		catch (Exception ex)
		{
			ErrorLogger.Log(ex);
		}
	}
	/// <summary>
	/// Copies ten columns of each filtered grid row into an empty copy of the informationstand
	/// table and passes it to the report. Columns that are not copied keep the new row's defaults.
	/// The count and total parameters are read from the labels, so they reflect the last
	/// UpdateTotals run.
	/// </summary>
	private void printButton_Click(object sender, EventArgs e)
	{
		if (dataGrid.GetRowCount() < 1)
		{
			return;
		}
		Kasse.KDataTable table = (new Booking()).GetList(CategoryKind.informationstand).CreateEmptyCopy();
		DataRow newRow;
		foreach (DataRow row in dataGrid.GetFilteredRows())
		{
			newRow = table.NewRow();
			newRow[StringResolver.Lookup(-1358736513)] = row[StringResolver.Lookup(-1358736513)];
			newRow[StringResolver.Lookup(-1358734502)] = row[StringResolver.Lookup(-1358734502)];
			newRow[StringResolver.Lookup(-1358734822)] = row[StringResolver.Lookup(-1358734822)];
			newRow[StringResolver.Lookup(-1358736527)] = row[StringResolver.Lookup(-1358736527)];
			newRow[StringResolver.Lookup(-1358734432)] = row[StringResolver.Lookup(-1358734432)];
			newRow[StringResolver.Lookup(-1358734418)] = row[StringResolver.Lookup(-1358734418)];
			newRow[StringResolver.Lookup(-1358734403)] = row[StringResolver.Lookup(-1358734403)];
			newRow[StringResolver.Lookup(-1358734391)] = row[StringResolver.Lookup(-1358734391)];
			newRow[StringResolver.Lookup(-1358737780)] = row[StringResolver.Lookup(-1358737780)];
			newRow[StringResolver.Lookup(-1358737767)] = row[StringResolver.Lookup(-1358737767)];
			table.Rows.Add(newRow);
		}
		CompanyProfile profile = new CompanyProfile();
		profile.LoadProfile();
		// The report title is the window's current Text, which the last Show method set to its
		// button caption.
		ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358736851), Text);
		ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358736527), StringResolver.Lookup(-1358705972));
		ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358736513), StringResolver.Lookup(-1358736501));
		ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358734502), StringResolver.Lookup(-1358701000));
		ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358754725), StringResolver.Lookup(-1358705957));
		ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358737780), StringResolver.Lookup(-1358705942));
		ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358737767), StringResolver.Lookup(-1358754816));
		ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358705928), StringResolver.Lookup(-1358736726));
		ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358705398), StringResolver.Lookup(-1358736701));
		ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358739111), StringResolver.Lookup(-1358736677));
		ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358754639), StringResolver.Lookup(-1358754623));
		ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358754609), countLabel.Text);
		// Each total parameter is the label text, a separator and the company account number
		// loaded from the profile above.
		ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358703056), totalLabel1.Text + StringResolver.Lookup(-1358736439) + profile.GetAccountNumber());
		ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358703041), totalLabel2.Text + StringResolver.Lookup(-1358736439) + profile.GetAccountNumber());
		ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358703029), totalLabel3.Text + StringResolver.Lookup(-1358736439) + profile.GetAccountNumber());
		// Parameters are set on the shared instance returned by GetInstance, and the data source
		// is attached last, right before the dialog is shown.
		ReportBuilder.GetInstance().SetDataSource(StringResolver.Lookup(-1358705379), StringResolver.Lookup(-1358705367), table);
		ReportBuilder.GetInstance().ShowDialog();
	}
	/// <summary>
	/// Returns early when the grid is empty, yet the report data comes from
	/// RecordModel.SearchRecords over the period panel dates, not from the grid rows. The other
	/// filter inputs therefore have no effect on this report.
	/// </summary>
	public void RunLedgerReport()
	{
		if (dataGrid.GetRowCount() < 1)
		{
			return;
		}
		string fromDate = periodPanel.GetFromDate();
		string toDate = periodPanel.GetToDate();
		RecordModel records = new RecordModel();
		DataTable table = records.SearchRecords(fromDate, toDate);
		CompanyProfile profile = new CompanyProfile();
		profile.LoadProfile();
		// The letterhead is built one profile field at a time, and each non-empty field is
		// followed by the same separator. The city is added only inside the state check, so a city
		// with no state is left out. The zip code, phone and tax number get a looked-up prefix.
		string letterhead = "";
		if (profile.GetCompanyName() != "")
		{
			letterhead = letterhead + profile.GetCompanyName() + StringResolver.Lookup(-1358740414);
		}
		if (profile.GetFax() != "")
		{
			letterhead = letterhead + profile.GetFax() + StringResolver.Lookup(-1358740414);
		}
		if (profile.GetAddress() != "")
		{
			letterhead = letterhead + profile.GetAddress() + StringResolver.Lookup(-1358740414);
		}
		if (profile.GetState() != "")
		{
			letterhead = letterhead + profile.GetCity() + StringResolver.Lookup(-1358736439) + profile.GetState() + StringResolver.Lookup(-1358740414);
		}
		if (profile.GetZipCode() != "")
		{
			letterhead = letterhead + StringResolver.Lookup(-1358740406) + profile.GetZipCode() + StringResolver.Lookup(-1358740414);
		}
		if (profile.GetPhone() != "")
		{
			letterhead = letterhead + StringResolver.Lookup(-1358740394) + profile.GetPhone() + StringResolver.Lookup(-1358740414);
		}
		if (profile.GetEmail() != "")
		{
			letterhead = letterhead + profile.GetEmail() + StringResolver.Lookup(-1358740414);
		}
		if (profile.GetWebsite() != "")
		{
			letterhead = letterhead + profile.GetWebsite() + StringResolver.Lookup(-1358740414);
		}
		if (profile.GetTaxNumber() != "")
		{
			letterhead = letterhead + StringResolver.Lookup(-1358740382) + profile.GetTaxNumber() + StringResolver.Lookup(-1358740414);
		}
		ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358740370), letterhead);
		ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358736851), StringResolver.Lookup(-1358705352));
		// The period text uses the raw date strings, so when either date is empty that part of the
		// text is empty too.
		ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358702942), StringResolver.Lookup(-1358705334) + fromDate + StringResolver.Lookup(-1358705315) + toDate);
		ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358705305), StringResolver.Lookup(-1358702821));
		ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358705290), StringResolver.Lookup(-1358736782));
		ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358705267), StringResolver.Lookup(-1358705254));
		ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358705242), toDate);
		// string.Format is given an empty argument array, and the result is the looked-up prefix
		// followed by the logo path from AppResources.
		string logo = string.Format(StringResolver.Lookup(-1358738974) + AppResources.LogoPath, new object[0]);
		ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358738957), logo);
		ReportBuilder.GetInstance().SetDataSource(StringResolver.Lookup(-1358705223), StringResolver.Lookup(-1358705209), table);
		ReportBuilder.GetInstance().ShowDialog();
	}
	private void CashBookForm_Closed(object sender, EventArgs e)
	{
		// Makes the shared main menu instance visible again once this form has closed.
		MainMenu.GetInstance().Visible = true;
	}
	private void ledgerReportButton_Click(object sender, EventArgs e)
	{
		// The button that calls this is visible only when the form was opened with the
		// informationen or kostenuebersicht start view.
		RunLedgerReport();
	}
}
