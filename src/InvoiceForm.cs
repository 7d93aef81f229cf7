/*
 * Lets a user enter a sale: the item table held by the RecordEditor singleton is shown in a
 * read-only grid, and a row-change handler registered on that table recomputes the net, tax and
 * gross totals into fields and labels. Saving checks the date and refuses an empty item list. It
 * then writes a Booking with those totals, applies adjustments and saves the entries under the
 * booking's number, and prints a receipt through the ReportBuilder singleton. Once the form is
 * saved, cancelled or closed, the item table is cleared, because the Closed handler routes through
 * CancelClick, which also shows the main menu again. Load must run first, since it binds the grid
 * and registers the handler.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class InvoiceForm : System.Windows.Forms.Form
{
	private Panel panel1;
	private Label label1;
	private Label label2;
	private Label label3;
	private Label label4;
	private Button button1;
	private Button button2;
	/// <summary>
	/// Bound to the shared item table in Load; its filtered rows feed the totals, and its current
	/// cell picks the item to delete or edit.
	/// </summary>
	private CustomDataGrid DGLager;
	private Label lblGesamtbrutto;
	private Label lblGesamtsteuer;
	private Label lblGesamtnetto;
	private TextBox txtDatum;
	private Label label5;
	private TextBox txtZeit;
	private Label label6;
	private Button button3;
	private Panel panel2;
	private Button button6;
	private Button button7;
	private TextBox txtKassNr;
	private Label label8;
	private System.ComponentModel.Container components;
	
	/// <summary>
	/// Reset and refilled by DGLager_RowChanged; Speichern writes them into the booking as they
	/// stand, so they hold whatever the last recomputation produced.
	/// </summary>
	private float Gesamtnetto;
	private float Gesamtsteuer;
	private float Gesamtbrutto;
	
	/// <summary>
	/// aText becomes the window title, replacing the one set in InitializeComponent.
	/// </summary>
	public InvoiceForm(string aText)
	{
		// A failure here is only logged, so the form can still open with some of the colors, the
		// title or the icon not applied.
		try
		{
			InitializeComponent();
			BackColor = AppResources.FormBackColor;
			DGLager.BackgroundColor = AppResources.FormBackColor;
			panel2.BackColor = AppResources.PanelBackColor;
			Text = aText;
			Icon = new Icon(AppResources.IconPath);
		}
		catch (Exception e)
		{
			ErrorLogger.Log(e);
		}
		
		
	}
	
	#region Windows Form Designer generated code
	
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.panel1 = new System.Windows.Forms.Panel();
		this.txtKassNr = new System.Windows.Forms.TextBox();
		this.label8 = new System.Windows.Forms.Label();
		this.label1 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.label4 = new System.Windows.Forms.Label();
		this.button1 = new System.Windows.Forms.Button();
		this.button2 = new System.Windows.Forms.Button();
		this.DGLager = new CustomDataGrid();
		this.lblGesamtbrutto = new System.Windows.Forms.Label();
		this.lblGesamtsteuer = new System.Windows.Forms.Label();
		this.lblGesamtnetto = new System.Windows.Forms.Label();
		this.txtDatum = new System.Windows.Forms.TextBox();
		this.label5 = new System.Windows.Forms.Label();
		this.txtZeit = new System.Windows.Forms.TextBox();
		this.label6 = new System.Windows.Forms.Label();
		this.button3 = new System.Windows.Forms.Button();
		this.panel2 = new System.Windows.Forms.Panel();
		this.button6 = new System.Windows.Forms.Button();
		this.button7 = new System.Windows.Forms.Button();
		this.panel1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.DGLager)).BeginInit();
		this.panel2.SuspendLayout();
		this.SuspendLayout();
		// 
		// panel1
		// 
		this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.panel1.Controls.Add(this.txtKassNr);
		this.panel1.Controls.Add(this.label8);
		this.panel1.Controls.Add(this.label1);
		this.panel1.Controls.Add(this.label2);
		this.panel1.Controls.Add(this.label3);
		this.panel1.Controls.Add(this.label4);
		this.panel1.Controls.Add(this.button1);
		this.panel1.Controls.Add(this.button2);
		this.panel1.Controls.Add(this.DGLager);
		this.panel1.Controls.Add(this.lblGesamtbrutto);
		this.panel1.Controls.Add(this.lblGesamtsteuer);
		this.panel1.Controls.Add(this.lblGesamtnetto);
		this.panel1.Controls.Add(this.txtDatum);
		this.panel1.Controls.Add(this.label5);
		this.panel1.Controls.Add(this.txtZeit);
		this.panel1.Controls.Add(this.label6);
		this.panel1.Controls.Add(this.button3);
		this.panel1.Location = new System.Drawing.Point(8, 8);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(472, 248);
		this.panel1.TabIndex = 0;
		// 
		// txtKassNr
		// 
		this.txtKassNr.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
		this.txtKassNr.Location = new System.Drawing.Point(160, 24);
		this.txtKassNr.Name = "txtKassNr";
		this.txtKassNr.ReadOnly = true;
		this.txtKassNr.Size = new System.Drawing.Size(104, 20);
		this.txtKassNr.TabIndex = 0;
		// 
		// label8
		// 
		this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.label8.Location = new System.Drawing.Point(160, 8);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(80, 16);
		this.label8.TabIndex = 55;
		this.label8.Text = "Kassennummer";
		// 
		// label1
		// 
		this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
		this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.label1.Location = new System.Drawing.Point(10, 217);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(72, 16);
		this.label1.TabIndex = 42;
		this.label1.Text = "Netto (Bedarf)";
		// 
		// label2
		// 
		this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
		this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.label2.Location = new System.Drawing.Point(98, 217);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(48, 16);
		this.label2.TabIndex = 43;
		this.label2.Text = "MwSt.";
		// 
		// label3
		// 
		this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
		this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.label3.Location = new System.Drawing.Point(218, 217);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(48, 16);
		this.label3.TabIndex = 44;
		this.label3.Text = "Brutto";
		// 
		// label4
		// 
		this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
		this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.label4.Location = new System.Drawing.Point(338, 217);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(48, 16);
		this.label4.TabIndex = 45;
		this.label4.Text = "Summe";
		// 
		// button1
		// 
		this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.button1.Location = new System.Drawing.Point(346, 23);
		this.button1.Name = "button1";
		this.button1.Size = new System.Drawing.Size(48, 24);
		this.button1.TabIndex = 3;
		this.button1.Text = "Neu";
		this.button1.Click += new System.EventHandler(NewArticleClick);
		// 
		// button2
		// 
		this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.button2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.button2.Location = new System.Drawing.Point(402, 23);
		this.button2.Name = "button2";
		this.button2.Size = new System.Drawing.Size(56, 24);
		this.button2.TabIndex = 4;
		this.button2.Text = "Löschen";
		this.button2.Click += new System.EventHandler(DeleteArticleClick);
		// 
		// DGLager
		// 
		this.DGLager.AllowDrop = true;
		this.DGLager.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.DGLager.CaptionVisible = false;
		this.DGLager.DataMember = "";
		this.DGLager.HeaderForeColor = System.Drawing.SystemColors.ControlText;
		this.DGLager.Location = new System.Drawing.Point(10, 57);
		this.DGLager.Name = "DGLager";
		this.DGLager.ReadOnly = true;
		this.DGLager.RowHeadersVisible = false;
		this.DGLager.Size = new System.Drawing.Size(448, 152);
		this.DGLager.TabIndex = 49;
		this.DGLager.DoubleClick += new System.EventHandler(DGLager_DoubleClick);
		// 
		// lblGesamtbrutto
		// 
		this.lblGesamtbrutto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
		this.lblGesamtbrutto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.lblGesamtbrutto.Location = new System.Drawing.Point(154, 217);
		this.lblGesamtbrutto.Name = "lblGesamtbrutto";
		this.lblGesamtbrutto.Size = new System.Drawing.Size(56, 16);
		this.lblGesamtbrutto.TabIndex = 51;
		this.lblGesamtbrutto.Text = "0,00";
		this.lblGesamtbrutto.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// lblGesamtsteuer
		// 
		this.lblGesamtsteuer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
		this.lblGesamtsteuer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.lblGesamtsteuer.Location = new System.Drawing.Point(274, 217);
		this.lblGesamtsteuer.Name = "lblGesamtsteuer";
		this.lblGesamtsteuer.Size = new System.Drawing.Size(56, 16);
		this.lblGesamtsteuer.TabIndex = 52;
		this.lblGesamtsteuer.Text = "0,00";
		this.lblGesamtsteuer.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// lblGesamtnetto
		// 
		this.lblGesamtnetto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
		this.lblGesamtnetto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.lblGesamtnetto.Location = new System.Drawing.Point(402, 217);
		this.lblGesamtnetto.Name = "lblGesamtnetto";
		this.lblGesamtnetto.Size = new System.Drawing.Size(56, 16);
		this.lblGesamtnetto.TabIndex = 53;
		this.lblGesamtnetto.Text = "0,00";
		this.lblGesamtnetto.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// txtDatum
		// 
		this.txtDatum.BackColor = System.Drawing.Color.White;
		this.txtDatum.Location = new System.Drawing.Point(10, 25);
		this.txtDatum.Name = "txtDatum";
		this.txtDatum.Size = new System.Drawing.Size(72, 20);
		this.txtDatum.TabIndex = 39;
		// 
		// label5
		// 
		this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.label5.Location = new System.Drawing.Point(10, 9);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(64, 16);
		this.label5.TabIndex = 54;
		this.label5.Text = "Datum";
		// 
		// txtZeit
		// 
		this.txtZeit.BackColor = System.Drawing.Color.White;
		this.txtZeit.Location = new System.Drawing.Point(90, 25);
		this.txtZeit.Name = "txtZeit";
		this.txtZeit.ReadOnly = true;
		this.txtZeit.Size = new System.Drawing.Size(64, 20);
		this.txtZeit.TabIndex = 40;
		// 
		// label6
		// 
		this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.label6.Location = new System.Drawing.Point(90, 9);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(64, 16);
		this.label6.TabIndex = 55;
		this.label6.Text = "Uhrzeit";
		// 
		// button3
		// 
		this.button3.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.button3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.button3.Location = new System.Drawing.Point(274, 23);
		this.button3.Name = "button3";
		this.button3.Size = new System.Drawing.Size(64, 24);
		this.button3.TabIndex = 1;
		this.button3.Text = "Drucken";
		this.button3.Click += new System.EventHandler(SettingsClick);
		// 
		// panel2
		// 
		this.panel2.Controls.Add(this.button6);
		this.panel2.Controls.Add(this.button7);
		this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.panel2.Location = new System.Drawing.Point(0, 264);
		this.panel2.Name = "panel2";
		this.panel2.Size = new System.Drawing.Size(488, 40);
		this.panel2.TabIndex = 42;
		// 
		// button6
		// 
		this.button6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.button6.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.button6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.button6.Location = new System.Drawing.Point(302, 8);
		this.button6.Name = "button6";
		this.button6.Size = new System.Drawing.Size(80, 27);
		this.button6.TabIndex = 5;
		this.button6.Text = "> Speichern";
		this.button6.Click += new System.EventHandler(SaveClick);
		// 
		// button7
		// 
		this.button7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.button7.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.button7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.button7.Location = new System.Drawing.Point(398, 8);
		this.button7.Name = "button7";
		this.button7.Size = new System.Drawing.Size(80, 27);
		this.button7.TabIndex = 6;
		this.button7.Text = "Abbrechen";
		this.button7.Click += new System.EventHandler(CancelClick);
		// 
		// InvoiceForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(488, 304);
		this.Controls.Add(this.panel2);
		this.Controls.Add(this.panel1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "Kassenstand";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Kassenstand";
		this.Closed += new System.EventHandler(InvoiceForm_Closed);
		this.Load += new System.EventHandler(InvoiceForm_Load);
		this.panel1.ResumeLayout(false);
		this.panel1.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.DGLager)).EndInit();
		this.panel2.ResumeLayout(false);
		this.ResumeLayout(false);

	}
	#endregion
	
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
	
	
	private void InvoiceForm_Load(object sender, EventArgs e)
	{
		try
		{
			
			//Aussehen des Datagrids definieren
			DGLager.AddGridTableStyle("");
			// This first column uses the same looked-up name that DeleteArticleClick and
			// DGLager_DoubleClick pass to GetColumnIndex to read the item number.
			DGLager.AddTextBoxColumnStyle(StringResolver.Lookup(-1358736538),"",0);
			DGLager.AddTextBoxColumnStyle(StringResolver.Lookup(-1358740667),"",0);
			DGLager.AddTextBoxColumnStyle(StringResolver.Lookup(-1358740652),StringResolver.Lookup(-1358740638),80);
			DGLager.AddTextBoxColumnStyle(StringResolver.Lookup(-1358736800),StringResolver.Lookup(-1358736782),110);
			DGLager.AddTextBoxColumnStyle("MwSt",StringResolver.Lookup(-1358736701),50);
			DGLager.AddTextBoxColumnStyle(StringResolver.Lookup(-1358736764),StringResolver.Lookup(-1358736749),50);
			DGLager.AddAmountColumn(StringResolver.Lookup(-1358740951),StringResolver.Lookup(-1358700951),70);
			DGLager.AddAmountColumn("Summe",StringResolver.Lookup(-1358700933),70);
			DGLager.ApplyTableStyle();
			
			
			
			//Grid laden
			DGLager.DataSource = RecordEditor.GetInstance().GetItemTable();
			// From here on, changes to the shared table call DGLager_RowChanged, which keeps the
			// totals in step with the grid.
			RecordEditor.GetInstance().GetItemTable().AddRowChangedHandler(DGLager_RowChanged);
			
			//Text-Felder
			txtDatum.Text = DateTime.Now.ToShortDateString();
			txtZeit.Text = DateTime.Now.ToShortTimeString();
			txtKassNr.Text = UserRepository.CurrentShortName;
			
			//Gesamtsummen
			DGLager_RowChanged(null,null);
			
			// The direct DGLager_RowChanged call just above fills the labels for items already in
			// the table; after that, the editor's attribute collection is emptied each time the
			// form loads.
			RecordEditor.GetInstance().GetAttributes().Clear();
		}
		catch (Exception err)
		{
			ErrorLogger.Log(err);
		}
	}
	
	private void InvoiceForm_Closed(object sender, EventArgs e)
	{
		// Closing by any route, including Close() from SaveClick, goes through CancelClick, which
		// clears the item table and shows the main menu.
		CancelClick(null,null);
	}
	
	private void SaveClick(object sender, EventArgs e)
	{
		// Only the date is validated; if it fails, nothing is saved and the form stays open.
		if (!pruefeEingaben())
		{
			return;
		}
		
		//Wenn kein Artikel (Select leaves out the deleted lines)
		if (RecordEditor.GetInstance().GetItemTable().Select().Length < 1)
		{
			MessageBox.Show(StringResolver.Lookup(-1358740484));
			return;
		}
		
		//Bon speichern
		// A failed save keeps the items and the form open. When the register is closed, nothing
		// is saved, and the items are cleared and the form closes all the same.
		if (!Speichern())
		{
			return;
		}
		
		RecordEditor.GetInstance().ClearItemTable();
		
		//Form schließen
		Close();
	}
	
	private void CancelClick(object sender, EventArgs e)
	{
		// Clearing first means a cancelled sale leaves no items behind in the shared editor for
		// the next form.
		RecordEditor.GetInstance().ClearItemTable();
		Close();
		MainMenu.GetInstance().Visible = true;
	}
	
	private void DGLager_RowChanged(object sender, EventArgs e)
	{
		try
		{
			// Worked example: a row with Summe 10 and MwSt 19 adds 10 to the net total and 19 /
			// 100 * 10 = 1.9 to the tax total, giving a gross total of 11.9.
			Gesamtnetto = 0;
			Gesamtsteuer = 0;
			Gesamtbrutto = 0;
			
			// Rows.Count also counts rows marked deleted, so a table can pass this check with
			// nothing left to show; the sums come only from the rows GetFilteredRows returns. With
			// no rows at all, the three totals stay 0.
			if (RecordEditor.GetInstance().GetItemTable().Rows.Count > 0)
			{
				DataRow[] rows = DGLager.GetFilteredRows();
				foreach(DataRow row in rows)
				{
					//Netto Summieren
					Gesamtnetto = Gesamtnetto + ValueParser.ToFloat( row["Summe"].ToString() );
					
					//Steuern Summieren
					Gesamtsteuer = Gesamtsteuer + ( ValueParser.ToFloat(row["MwSt"].ToString()) / 100 * ValueParser.ToFloat(row["Summe"].ToString()) );
					
				}
				Gesamtbrutto = Gesamtnetto + Gesamtsteuer;				
			}
			
			//Anzeige Aktualisieren
			lblGesamtsteuer.Text = ValueParser.FormatAmount(Gesamtsteuer);
			// The labels are refreshed even when the table is empty and then show the formatted
			// zeros; Drucken later reads the gross and net labels back as text.
			lblGesamtbrutto.Text = ValueParser.FormatAmount(Gesamtbrutto);
			lblGesamtnetto.Text = ValueParser.FormatAmount(Gesamtnetto);
			
		}
		catch(Exception Ex)
		{
			// An exception in the loop is logged, and the labels keep their previous text while
			// the fields may hold partial sums.
			ErrorLogger.Log(Ex);
		}
	}
	
	private void SettingsClick(object sender, EventArgs e)
	{
		SettingsForm settings = new SettingsForm();
		settings.ShowDialog();
	}
	
	private void NewArticleClick(object sender, EventArgs e)
	{
		//Artikel neu
		
		EntryEditorForm aArtikelNeu = new EntryEditorForm(EntryEditorForm.FormMode.Cj_Verkauf, EntryDialog.UserRole.Artikel);
		// Opens modally; any change to the item table reaches the totals only through the
		// row-changed handler registered in Load.
		aArtikelNeu.ShowDialog();
	}
	
	private void DeleteArticleClick(object sender, EventArgs e)
	{
		//Artikel löschen
		
		try
		{
			//Nichts selektiert
			if (RecordEditor.GetInstance().GetItemTable().Rows.Count < 1)
			{
				// This check counts all rows, including ones marked deleted.
				return;
			}
			
			string aNr;
			
			// Reads the item number and name from the grid's current row, using column names
			// resolved by the same lookups used when the columns were added in Load.
			aNr = DGLager[DGLager.CurrentCell.RowNumber,DGLager.GetColumnIndex(StringResolver.Lookup(-1358736538))].ToString();
			string aName = DGLager[DGLager.CurrentCell.RowNumber,DGLager.GetColumnIndex(StringResolver.Lookup(-1358736800))].ToString();
			
			if ( MessageBox.Show(aName + StringResolver.Lookup(-1358736419), StringResolver.Lookup(-1358736935), MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				RecordEditor.GetInstance().DeleteItem(ValueParser.ToInt(aNr));
				// The totals are recomputed explicitly after the deletion, besides any row-changed
				// notification.
				DGLager_RowChanged(sender,e);
			}
			
		}
		catch(Exception Ex)
		{
			ErrorLogger.Log(Ex);
		}
	}
	
	/// <summary>
	/// False when saving the receipt failed (the error is logged), so that the sale is kept; true
	/// once it is saved, or when the closed register refuses it.
	/// </summary>
	private bool Speichern()
	{
		try
		{
			
			// For a closed register, only a message is shown and true is returned, so SaveClick
			// clears the items and closes without saving anything.
			if (new ClosingCheck().IsClosed())
			{
				MessageBox.Show(StringResolver.Lookup(-1358740019),StringResolver.Lookup(-1358739987),MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				return true;
			}
			
			
			//Neuen Datensatz anlegen
			Booking booking = new Booking();
			// The date comes from the editable field checked by pruefeEingaben, while the time is
			// taken fresh from the clock, not from txtZeit.
			booking.SetDate(txtDatum.Text);
			booking.SetTime(DateTime.Now.ToShortTimeString());
			booking.SetComment("");
			booking.SetCustomerNumber(0);
			booking.SetPaymentMethod(0);
			// txtKassNr holds the current user's short name set in Load; here it is mapped back to
			// an id.
			booking.SetRegisterId( new UserRepository().LookupId(txtKassNr.Text));
			booking.SetDiscount(0);
			booking.SetPaidAmount(0);
			
			booking.SetNetTotal(Gesamtnetto);
			booking.SetTaxTotal(Gesamtsteuer);
			booking.SetGrossTotal(Gesamtbrutto);
			booking.SetStatus(1);
			booking.SetType(1);	
			
			
			// A returned number of 0 counts as a failed save, and nothing is applied or printed.
			int Nr =booking.Save();
			if (Nr == 0)
			{
				return false;
			}
			
			// Both calls need the number of the saved booking, so they must follow Save.
			RecordEditor.GetInstance().ApplyAdjustments(Nr, false );
			RecordEditor.GetInstance().SaveEntries(Nr, false, false);
			
			
			//Bon drucken
			Drucken(booking);
			// Drucken logs its own errors, so a failed print still returns true and the sale is
			// cleared.
			return true;
		}
		catch(Exception Ex)
		{
			ErrorLogger.Log(Ex);
			return false;
		}
	}
	
	private bool pruefeEingaben()
	{
		if(  ValueParser.IsDate(txtDatum.Text) == false)
		{
			MessageBox.Show(StringResolver.Lookup(-1358736256));
			return false;
		}
		return true;
	}
	
	private void DGLager_DoubleClick(object sender, EventArgs e)
	{
		try
		{
			if (DGLager.HasCurrentRow()== true )
			{
				string Artnr = DGLager[DGLager.CurrentCell.RowNumber,DGLager.GetColumnIndex(StringResolver.Lookup(-1358736538))].ToString();
				if (Artnr != "")
				{
					EntryEditorForm aArtikelVorhanden = new EntryEditorForm(ValueParser.ToInt(Artnr), EntryEditorForm.FormMode.Aenderung_Lager, EntryDialog.UserRole.Artikel);
					aArtikelVorhanden.ShowDialog();
				}
			}
		}
		catch(Exception Ex)
		{
			ErrorLogger.Log(Ex);
		}
	}
	
	private void Drucken(Booking booking)
	{
		try
		{
			// The company details are loaded from the profile again for each printed receipt.
			CompanyProfile profile = new CompanyProfile();
			profile.LoadProfile();
			
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358740370),profile.GetCompanyName());
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358725586),profile.GetAddress());
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358737677),profile.GetCity() + StringResolver.Lookup(-1358736439) + profile.GetState());
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358737699),profile.GetEmail());
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358737709),profile.GetWebsite());
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358737754),StringResolver.Lookup(-1358740382) + profile.GetTaxNumber());
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358739978),StringResolver.Lookup(-1358740473)+profile.GetLegalName() + StringResolver.Lookup(-1358740452) + profile.GetTradeName()+ StringResolver.Lookup(-1358740436) + profile.GetRegistration() );
			
			// An empty fax value is passed on as it is; a non-empty one gets a "| " prefix.
			if (profile.GetFax() == "")
			{
				ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358725572), profile.GetFax());
			}
			else
			{
				ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358725572), "| " + profile.GetFax());
			}
			
			// For an empty zip code or phone number the parameter is left empty, so the looked-up
			// prefix text is printed only together with a value.
			if (profile.GetZipCode() == "")
			{
				ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358737729), "");
			}
			else
			{
				ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358737729), StringResolver.Lookup(-1358740406) + profile.GetZipCode());
			}
			
			if (profile.GetPhone() == "")
			{
				ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358737719), "");
			}
			else
			{
				ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358737719), StringResolver.Lookup(-1358740394) + profile.GetPhone());
			}
			
			//Datum und Zeit
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358740346),booking.GetDate());
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358740311),StringResolver.Lookup(-1358740296));
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358740275), new UserRepository().LookupName(booking.GetRegisterId()));
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358739625),StringResolver.Lookup(-1358739597));
			
			//Überschrift
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358736851),StringResolver.Lookup(-1358739586));
			
			//3 Steuersätze
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358700899),"");
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358700885),"");
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358700874),"");
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358700860),"");
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358700845),"");
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358700831),"");
			
			// Hashtable enumeration order is not defined, so when more than three rates occur,
			// which three reach slots 1 to 3 is not fixed; the break drops the others.
			Hashtable aMwStAuflistung = getSteuerAuflistung();
			int slot = 1;
			
			foreach(DictionaryEntry aMwSt in aMwStAuflistung)
			{
				if (slot > 3 )
				{
					break;
				}
				
				// Each slot gets the formatted tax amount for one rate, followed by looked-up text
				// and the account number, plus a label built around the rate key.
				ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358739797) + slot.ToString(), ValueParser.FormatAmount( ValueParser.ToFloat(aMwSt.Value.ToString())) + StringResolver.Lookup(-1358736439) +  profile.GetAccountNumber());
				ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358739786) + slot.ToString(), StringResolver.Lookup(-1358739774) + aMwSt.Key + StringResolver.Lookup(-1358739750));
				
				slot = slot + 1;
			}
			
			//Summe
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358739742), ValueParser.FormatDecimal( lblGesamtbrutto.Text )  +  StringResolver.Lookup(-1358736439) +  profile.GetAccountNumber());
			// These totals are taken from the label text, so they pass through FormatAmount in
			// DGLager_RowChanged and through FormatDecimal here.
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358739728), ValueParser.FormatDecimal( lblGesamtnetto.Text )  + StringResolver.Lookup(-1358736439) +  profile.GetAccountNumber());
			
			//Sonstiges
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358739199),StringResolver.Lookup(-1358739188));
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358739164),StringResolver.Lookup(-1358739150));
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358740652),StringResolver.Lookup(-1358736814));
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358736800),StringResolver.Lookup(-1358736782));
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358736764),StringResolver.Lookup(-1358739123));
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358736692),StringResolver.Lookup(-1358737070));
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358736714),StringResolver.Lookup(-1358736701));
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358739111),StringResolver.Lookup(-1358737044));
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358739094),booking.GetTime());
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358739074),booking.GetReceiptNumber());
			
			//Setzt Inhalt
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358734476),profile.GetBankName());
			ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358700820),"");
			
			//Setzt DataTable
			ReportBuilder.GetInstance().SetDataSource(StringResolver.Lookup(-1358738948),StringResolver.Lookup(-1358739408),RecordEditor.GetInstance().GetItemTable());

			//Startet Bon drucken
			ReportBuilder.GetInstance().ShowDialog();
		}
		catch(Exception Ex)
		{
			// A printing error is only logged; the booking saved before this call stays saved.
			ErrorLogger.Log(Ex);
		}
	}
	
	/// <summary>
	/// Groups the tax by the raw rate text: each row returned by Select adds rate / 100 times the
	/// product of two looked-up columns. For example, rate "19" with values 2 and 5 gives 10 and
	/// adds 1.9 under key "19". Keys are compared as strings, so rate texts that differ only in
	/// format form separate entries.
	/// </summary>
	private Hashtable getSteuerAuflistung()
	{
		Hashtable taxByRate = new Hashtable();
		
		// Select leaves out the deleted lines, which can no longer be read.
		foreach (DataRow dr in RecordEditor.GetInstance().GetItemTable().Select())
		{
			string aMwSt = dr["MwSt"].ToString();
			float aWert = ValueParser.ToFloat(dr[StringResolver.Lookup(-1358740951)].ToString()) * ValueParser.ToFloat(dr[StringResolver.Lookup(-1358736764)].ToString());
			
			if (taxByRate.ContainsKey(aMwSt) )
			{
				// The stored total is read back through its string form before the new share is
				// added.
				taxByRate[aMwSt]= ValueParser.ToFloat(taxByRate[aMwSt].ToString()) + (ValueParser.ToFloat(aMwSt) / 100 * aWert);
			}
			else
			{
				taxByRate.Add(aMwSt, (ValueParser.ToFloat(aMwSt) / 100 * aWert));
			}
		}
		return taxByRate;
	}
}
