/*
 * A dialog that creates or edits one customer record through CustomerRecord. On load, New mode
 * picks the first title and leaves the fields empty, while Edit mode fills the controls from the
 * record keyed by customerNumber. OK checks one required field, then saves a new record or updates
 * that key, chosen by state, and closes. Loading and both saves use the same control-to-field
 * pairing, so a value always returns to the control it came from. Exceptions in the constructor,
 * loading and saving are logged rather than shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace Kasse
{
	/// <summary>
	/// Dialog for creating or editing a customer. Set ActState, and for Edit also CustomerNumber,
	/// before the form loads, because CustView_Load reads both.
	/// </summary>
	public class CustView: System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lbSurname;
		private System.Windows.Forms.Label lbForename;
		private System.Windows.Forms.Label lbUntitled;
		private System.Windows.Forms.Label lbPoststreet;
		private System.Windows.Forms.TextBox txtSurname;
		private System.Windows.Forms.TextBox txtPoststreeet;
		private System.Windows.Forms.TextBox txtPostnr;
		private System.Windows.Forms.Button butOK;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.ComboBox cboTitle;
		private System.Windows.Forms.TextBox txtForename;
		private System.Windows.Forms.TextBox txtZipCode;
		private System.Windows.Forms.Label lbZipCode;
		private System.Windows.Forms.TextBox txtUntitled;
		private System.Windows.Forms.Label lbCity;
		private System.Windows.Forms.TextBox txtCity;
		private System.Windows.Forms.Label lbTel;
		private System.Windows.Forms.TextBox txtTel;
		private System.Windows.Forms.Label lbInvoiceOrDelie;
		private System.Windows.Forms.TextBox txtInvoiceStreet;
		private System.Windows.Forms.Label lbStreet;
		private System.Windows.Forms.TextBox txtStreet;
		private System.Windows.Forms.Label lbPostnr;
		private System.Windows.Forms.Label lbAddress;
    private System.Windows.Forms.Label lbNotice;
    private System.Windows.Forms.TextBox txtNotice;
    private Panel pnlControlButtons;
    private Panel pnlCustomerData;
    /// <summary>
		/// Required designer variable.
		/// </summary>
    private System.ComponentModel.Container components = null;
		/// <summary>
		/// Defaults to New, the first enum member, so a caller that never sets ActState gets a
		/// create dialog.
		/// </summary>
		private State state;
		/// <summary>
		/// Defaults to 0 and is only meaningful in Edit mode.
		/// </summary>
		private int customerNumber;
		/// <summary>
		/// Create Status
		/// </summary>
		public enum State
		{
			/// <summary>
			/// to Create
			/// </summary>
			New,
			/// <summary>
			/// to Edit
			/// </summary>
			Edit,
			
		}

		public CustView()
		{
			//
			// Required for Windows Form Designer support
			//
			try
			{

				InitializeComponent();

				// Replaces the icon the designer set. If this throws, the form is already built,
				// so only the icon is lost.
				base.Icon = new System.Drawing.Icon(AppResources.IconPath);
			}
			catch(Exception ex)
			{
				ErrorLogger.Log(ex);
			}
		}

		public int CustomerNumber
		{
			
			get{
				return customerNumber;
			}
			set{
				customerNumber=value;
			}
		}

		/// <summary>
		/// Read at Load and again on OK, so changing it between those points changes which save
		/// path runs.
		/// </summary>
		public State ActState
		{
			
			get{
				return state;
			}
			set
			{
				state=value;
			}
		}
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustView));
      this.lbSurname = new System.Windows.Forms.Label();
      this.txtSurname = new System.Windows.Forms.TextBox();
      this.lbUntitled = new System.Windows.Forms.Label();
      this.txtForename = new System.Windows.Forms.TextBox();
      this.lbForename = new System.Windows.Forms.Label();
      this.txtPoststreeet = new System.Windows.Forms.TextBox();
      this.lbPoststreet = new System.Windows.Forms.Label();
      this.txtPostnr = new System.Windows.Forms.TextBox();
      this.butOK = new System.Windows.Forms.Button();
      this.butCancel = new System.Windows.Forms.Button();
      this.cboTitle = new System.Windows.Forms.ComboBox();
      this.txtZipCode = new System.Windows.Forms.TextBox();
      this.lbZipCode = new System.Windows.Forms.Label();
      this.txtUntitled = new System.Windows.Forms.TextBox();
      this.lbCity = new System.Windows.Forms.Label();
      this.txtCity = new System.Windows.Forms.TextBox();
      this.lbTel = new System.Windows.Forms.Label();
      this.txtTel = new System.Windows.Forms.TextBox();
      this.lbInvoiceOrDelie = new System.Windows.Forms.Label();
      this.txtInvoiceStreet = new System.Windows.Forms.TextBox();
      this.lbStreet = new System.Windows.Forms.Label();
      this.txtStreet = new System.Windows.Forms.TextBox();
      this.lbPostnr = new System.Windows.Forms.Label();
      this.lbAddress = new System.Windows.Forms.Label();
      this.lbNotice = new System.Windows.Forms.Label();
      this.txtNotice = new System.Windows.Forms.TextBox();
      this.pnlControlButtons = new System.Windows.Forms.Panel();
      this.pnlCustomerData = new System.Windows.Forms.Panel();
      this.pnlControlButtons.SuspendLayout();
      this.pnlCustomerData.SuspendLayout();
      this.SuspendLayout();
      // 
      // lbSurname
      // 
      resources.ApplyResources(this.lbSurname, "lbSurname");
      this.lbSurname.Name = "lbSurname";
      // 
      // txtSurname
      // 
      resources.ApplyResources(this.txtSurname, "txtSurname");
      this.txtSurname.Name = "txtSurname";
      // 
      // lbUntitled
      // 
      resources.ApplyResources(this.lbUntitled, "lbUntitled");
      this.lbUntitled.Name = "lbUntitled";
      // 
      // txtForename
      // 
      resources.ApplyResources(this.txtForename, "txtForename");
      this.txtForename.Name = "txtForename";
      // 
      // lbForename
      // 
      resources.ApplyResources(this.lbForename, "lbForename");
      this.lbForename.Name = "lbForename";
      // 
      // txtPoststreeet
      // 
      resources.ApplyResources(this.txtPoststreeet, "txtPoststreeet");
      this.txtPoststreeet.Name = "txtPoststreeet";
      // 
      // lbPoststreet
      // 
      resources.ApplyResources(this.lbPoststreet, "lbPoststreet");
      this.lbPoststreet.Name = "lbPoststreet";
      // 
      // txtPostnr
      // 
      resources.ApplyResources(this.txtPostnr, "txtPostnr");
      this.txtPostnr.Name = "txtPostnr";
      // 
      // butOK
      // 
      resources.ApplyResources(this.butOK, "butOK");
      this.butOK.Name = "butOK";
      this.butOK.Click += new System.EventHandler(this.butOK_Click);
      // 
      // butCancel
      // 
      resources.ApplyResources(this.butCancel, "butCancel");
      this.butCancel.Name = "butCancel";
      this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
      // 
      // cboTitle
      // 
      resources.ApplyResources(this.cboTitle, "cboTitle");
      this.cboTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboTitle.Items.AddRange(new object[] {
            resources.GetString("cboTitle.Items"),
            resources.GetString("cboTitle.Items1"),
            resources.GetString("cboTitle.Items2")});
      this.cboTitle.Name = "cboTitle";
      this.cboTitle.SelectedIndexChanged += new System.EventHandler(this.cboTitle_SelectedIndexChanged);
      // 
      // txtZipCode
      // 
      resources.ApplyResources(this.txtZipCode, "txtZipCode");
      this.txtZipCode.Name = "txtZipCode";
      // 
      // lbZipCode
      // 
      resources.ApplyResources(this.lbZipCode, "lbZipCode");
      this.lbZipCode.Name = "lbZipCode";
      // 
      // txtUntitled
      // 
      resources.ApplyResources(this.txtUntitled, "txtUntitled");
      this.txtUntitled.Name = "txtUntitled";
      // 
      // lbCity
      // 
      resources.ApplyResources(this.lbCity, "lbCity");
      this.lbCity.Name = "lbCity";
      // 
      // txtCity
      // 
      resources.ApplyResources(this.txtCity, "txtCity");
      this.txtCity.Name = "txtCity";
      // 
      // lbTel
      // 
      resources.ApplyResources(this.lbTel, "lbTel");
      this.lbTel.Name = "lbTel";
      // 
      // txtTel
      // 
      resources.ApplyResources(this.txtTel, "txtTel");
      this.txtTel.Name = "txtTel";
      // 
      // lbInvoiceOrDelie
      // 
      resources.ApplyResources(this.lbInvoiceOrDelie, "lbInvoiceOrDelie");
      this.lbInvoiceOrDelie.Name = "lbInvoiceOrDelie";
      // 
      // txtInvoiceStreet
      // 
      resources.ApplyResources(this.txtInvoiceStreet, "txtInvoiceStreet");
      this.txtInvoiceStreet.Name = "txtInvoiceStreet";
      // 
      // lbStreet
      // 
      resources.ApplyResources(this.lbStreet, "lbStreet");
      this.lbStreet.Name = "lbStreet";
      // 
      // txtStreet
      // 
      resources.ApplyResources(this.txtStreet, "txtStreet");
      this.txtStreet.Name = "txtStreet";
      // 
      // lbPostnr
      // 
      resources.ApplyResources(this.lbPostnr, "lbPostnr");
      this.lbPostnr.Name = "lbPostnr";
      // 
      // lbAddress
      // 
      resources.ApplyResources(this.lbAddress, "lbAddress");
      this.lbAddress.Name = "lbAddress";
      // 
      // lbNotice
      // 
      resources.ApplyResources(this.lbNotice, "lbNotice");
      this.lbNotice.Name = "lbNotice";
      // 
      // txtNotice
      // 
      resources.ApplyResources(this.txtNotice, "txtNotice");
      this.txtNotice.Name = "txtNotice";
      // 
      // pnlControlButtons
      // 
      this.pnlControlButtons.Controls.Add(this.butCancel);
      this.pnlControlButtons.Controls.Add(this.butOK);
      resources.ApplyResources(this.pnlControlButtons, "pnlControlButtons");
      this.pnlControlButtons.Name = "pnlControlButtons";
      // 
      // pnlCustomerData
      // 
      this.pnlCustomerData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pnlCustomerData.Controls.Add(this.lbZipCode);
      this.pnlCustomerData.Controls.Add(this.txtZipCode);
      this.pnlCustomerData.Controls.Add(this.lbCity);
      this.pnlCustomerData.Controls.Add(this.txtCity);
      this.pnlCustomerData.Controls.Add(this.txtStreet);
      this.pnlCustomerData.Controls.Add(this.lbStreet);
      this.pnlCustomerData.Controls.Add(this.lbPostnr);
      this.pnlCustomerData.Controls.Add(this.txtPostnr);
      this.pnlCustomerData.Controls.Add(this.lbAddress);
      this.pnlCustomerData.Controls.Add(this.lbPoststreet);
      this.pnlCustomerData.Controls.Add(this.cboTitle);
      this.pnlCustomerData.Controls.Add(this.lbUntitled);
      this.pnlCustomerData.Controls.Add(this.txtNotice);
      this.pnlCustomerData.Controls.Add(this.txtUntitled);
      this.pnlCustomerData.Controls.Add(this.lbSurname);
      this.pnlCustomerData.Controls.Add(this.txtSurname);
      this.pnlCustomerData.Controls.Add(this.lbNotice);
      this.pnlCustomerData.Controls.Add(this.txtTel);
      this.pnlCustomerData.Controls.Add(this.txtForename);
      this.pnlCustomerData.Controls.Add(this.lbTel);
      this.pnlCustomerData.Controls.Add(this.lbInvoiceOrDelie);
      this.pnlCustomerData.Controls.Add(this.lbForename);
      this.pnlCustomerData.Controls.Add(this.txtInvoiceStreet);
      this.pnlCustomerData.Controls.Add(this.txtPoststreeet);
      resources.ApplyResources(this.pnlCustomerData, "pnlCustomerData");
      this.pnlCustomerData.Name = "pnlCustomerData";
      // 
      // CustView
      // 
      this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
      this.AccessibleName = resources.GetString("$this.AccessibleName");
      this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
      this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
      this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
      this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
      this.Controls.Add(this.pnlCustomerData);
      this.Controls.Add(this.pnlControlButtons);
      this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
      this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
      this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
      this.MaximizeBox = false;
      this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
      this.MinimizeBox = false;
      this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
      this.Name = "CustView";
      this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
      this.ShowInTaskbar = false;
      this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
      this.Text = resources.GetString("$this.Text");
      this.Load += new System.EventHandler(this.CustView_Load);
      this.pnlControlButtons.ResumeLayout(false);
      this.pnlCustomerData.ResumeLayout(false);
      this.ResumeLayout(false);

		}
		#endregion

		private void butCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void butOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A failed check returns before saving, and the dialog stays open for correction.
				if(checkSave()==false)
					return;
				
				// A state other than New or Edit saves nothing, but the dialog still closes.
				switch(state)
				{	
					case State.New:
						saveNewEntry();
						break;
           
					case State.Edit:
						saveUpdateEntry();
						break;
				}
				// Skipped when a save throws, so the user stays on the dialog after the logged
				// error.
				this.Close();
			}
			catch(Exception ex)
			{
				ErrorLogger.Log(ex);
			}
		}

		private bool checkSave()
		{
			// txtSurname is stored as Street. Only an exactly empty value is rejected, so
			// whitespace passes.
			if(this.txtSurname.Text==string.Empty)
			{
				MessageBox.Show("Nachname nicht gefüllt");
				return false;
			}
			return true;
		}

		void saveNewEntry()
		{
			// Each set reads Text even from hidden controls, so values typed before a title change
			// are still saved.
			CustomerRecord cust = new CustomerRecord();
			cust.SetTitle(this.cboTitle.Text);
			cust.SetFirstName(this.txtForename.Text);
			cust.SetLastName(this.txtStreet.Text);
			cust.SetStreet(this.txtSurname.Text);
			cust.SetCity(this.txtUntitled.Text);
			cust.SetRegion(this.txtPoststreeet.Text);
			cust.SetPostalCode(this.txtPostnr.Text);
			cust.SetPhone(this.txtZipCode.Text);
			cust.SetEmail(this.txtCity.Text);
			cust.SetCountry(this.txtTel.Text);
			cust.SetRemarks(this.txtInvoiceStreet.Text);
			cust.SetNotes(this.txtNotice.Text);
			cust.SaveNewRecord();  
		}

		void saveUpdateEntry()
		{
			// Sets the same fields as saveNewEntry, in a different order, before writing to the
			// existing key.
			CustomerRecord cust = new CustomerRecord();
			cust.SetTitle(this.cboTitle.Text);
			cust.SetFirstName(this.txtForename.Text);
			cust.SetStreet(this.txtSurname.Text);
			cust.SetCity(this.txtUntitled.Text);
			cust.SetRegion(this.txtPoststreeet.Text);
			cust.SetPostalCode(this.txtPostnr.Text);
			cust.SetPhone(this.txtZipCode.Text);
			cust.SetEmail(this.txtCity.Text);
			cust.SetCountry(this.txtTel.Text);
			cust.SetRemarks(this.txtInvoiceStreet.Text);
			cust.SetNotes(this.txtNotice.Text);
			cust.SetLastName(this.txtStreet.Text);
			// The update goes to the record loaded in LoadData, keyed by customerNumber.
			cust.UpdateRecord(customerNumber);	
		}

		private void CustView_Load(object sender, System.EventArgs e)
		{
			
			if(state==State.New)
			{
				// Moving from no selection (-1) to 0 raises SelectedIndexChanged, which hides the
				// forename and txtStreet controls.
				this.cboTitle.SelectedIndex=0;	
				return;
			}
			// Edit loads the record with the key set through CustomerNumber before the form was shown.
			LoadData(customerNumber);
		}
		
		private void LoadData(int key)
		{
			
			try
			{
				// Stores the key so a later update targets the loaded record.
				customerNumber=key;
				CustomerRecord cust =new CustomerRecord();
				cust.LoadRecord(customerNumber);
				// With a DropDownList, setting Text selects the matching item, which raises
				// SelectedIndexChanged and sets control visibility for the loaded title.
				cboTitle.Text=cust.GetTitle();
				txtSurname.Text=cust.GetStreet();
				txtUntitled.Text=cust.GetCity();
				txtForename.Text=cust.GetFirstName();
				txtTel.Text=cust.GetCountry();
				txtPoststreeet.Text=cust.GetRegion();
				txtPostnr.Text=cust.GetPostalCode();
				txtZipCode.Text=cust.GetPhone();
				txtNotice.Text=cust.GetNotes();
				txtInvoiceStreet.Text=cust.GetRemarks();
				txtCity.Text=cust.GetEmail();
				txtStreet.Text=cust.GetLastName();
       
			}
			catch(Exception ex)
			{
				// A failure partway leaves the controls filled only up to the failing getter, and
				// the dialog still opens.
				ErrorLogger.Log(ex);
			}
		}

		private void cboTitle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only the third title item, at index 2, shows the forename and txtStreet controls.
			// Every other index hides them, but their text is kept.
			if(cboTitle.SelectedIndex==2)
			{
				this.txtForename.Visible=true;
				this.lbForename.Visible=true;
				this.lbStreet.Visible=true;
				this.txtStreet.Visible=true;
				return;
			}
			
			this.txtForename.Visible=false;
			this.lbForename.Visible=false;
			this.lbStreet.Visible=false;
			this.txtStreet.Visible=false;
			
		}
	}
}
