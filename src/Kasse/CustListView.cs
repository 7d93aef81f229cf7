/*
 * Shows customer records in a read-only grid that narrows as the three search boxes are typed
 * into, and displays the hit count next to it. Buttons open CustView as a modal dialog to add or
 * edit a customer, delete one only if it has no invoices and the user confirms, print the filtered
 * rows through the shared ReportBuilder, or close the form. After each add, edit or delete,
 * RefreshGrid reloads the table and calls SearchField_TextChanged so the same filter and count
 * apply to the new data. Closing the form makes the main menu visible again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Kasse
{
	/// <summary>
	/// Zusammenfassung für CustListView.
	/// </summary>
	public class CustListView : System.Windows.Forms.Form
	{
		/// <summary>
		/// Custom grid whose table style, data source, filtering and row lookups all go through its
		/// own helper methods.
		/// </summary>
		private CustomDataGrid DataGridView;
		private System.Windows.Forms.Label Text1;
		private System.Windows.Forms.Label Text4;
		private System.Windows.Forms.Button NewCust;
		private System.Windows.Forms.Button EditCust;
		private System.Windows.Forms.Button Send;
		private System.Windows.Forms.Button Print;
		private System.Windows.Forms.Button Delete;
		private System.Windows.Forms.Button NewSearch;
		private System.Windows.Forms.TextBox Name1;
		private System.Windows.Forms.TextBox Name2;
		private System.Windows.Forms.Panel Panel1;
		private System.Windows.Forms.Panel Panel2;
		private System.Windows.Forms.Label Text2;
		private System.Windows.Forms.Label Text3;
		private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label Text5;
        private System.Windows.Forms.TextBox Name3;
		/// <summary>
		/// Last filter expression built from the three search boxes; SearchField_TextChanged
		/// rebuilds it on every call.
		/// </summary>
		private string filter = string.Empty;					// Filterausdruck

		public CustListView()
		{
            // Any failure here, including a missing icon file, is logged and the form is still
            // created.
            try
            {
                // Initialisiert die Komponenten
                InitializeComponent();
                // These colours are set after InitializeComponent so they replace the values
                // loaded from the resources.
                this.BackColor = AppResources.FormBackColor;					// Hintergrund
                DataGridView.BackgroundColor = AppResources.FormBackColor;	// Hintregrund des Datagrid
                Panel1.BackColor = AppResources.PanelBackColor;				// Farbe des Panels
                // Icon holen
                this.Icon = new System.Drawing.Icon(AppResources.IconPath);
            }
            catch (Exception Ex)
            {
                // Construction errors are logged and not rethrown, so the caller gets a form even
                // when setup failed partway.
                ErrorLogger.Log(Ex);
            }
		}

		/// <summary>
		/// Die InitializeComponent-Methode.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CustListView));
			this.DataGridView = new CustomDataGrid();
			this.Name1 = new System.Windows.Forms.TextBox();
			this.Name2 = new System.Windows.Forms.TextBox();
			this.Text1 = new System.Windows.Forms.Label();
			this.Text4 = new System.Windows.Forms.Label();
			this.NewCust = new System.Windows.Forms.Button();
			this.EditCust = new System.Windows.Forms.Button();
			this.Send = new System.Windows.Forms.Button();
			this.Print = new System.Windows.Forms.Button();
			this.Delete = new System.Windows.Forms.Button();
			this.NewSearch = new System.Windows.Forms.Button();
			this.Panel1 = new System.Windows.Forms.Panel();
			this.Panel2 = new System.Windows.Forms.Panel();
			this.Text2 = new System.Windows.Forms.Label();
			this.Text3 = new System.Windows.Forms.Label();
			this.Text5 = new System.Windows.Forms.Label();
			this.Name3 = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.DataGridView)).BeginInit();
			this.Panel1.SuspendLayout();
			this.Panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// DataGridView
			// 
			this.DataGridView.AccessibleDescription = resources.GetString("DataGridView.AccessibleDescription");
			this.DataGridView.AccessibleName = resources.GetString("DataGridView.AccessibleName");
			this.DataGridView.AllowDrop = true;
			this.DataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DataGridView.Anchor")));
			this.DataGridView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DataGridView.BackgroundImage")));
			this.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.DataGridView.CaptionFont = ((System.Drawing.Font)(resources.GetObject("DataGridView.CaptionFont")));
			this.DataGridView.CaptionText = resources.GetString("DataGridView.CaptionText");
			this.DataGridView.CaptionVisible = false;
			this.DataGridView.DataMember = "";
			this.DataGridView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DataGridView.Dock")));
			this.DataGridView.Enabled = ((bool)(resources.GetObject("DataGridView.Enabled")));
			this.DataGridView.Font = ((System.Drawing.Font)(resources.GetObject("DataGridView.Font")));
			this.DataGridView.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.DataGridView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DataGridView.ImeMode")));
			this.DataGridView.Location = ((System.Drawing.Point)(resources.GetObject("DataGridView.Location")));
			this.DataGridView.Name = "DataGridView";
			this.DataGridView.ReadOnly = true;
			this.DataGridView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DataGridView.RightToLeft")));
			this.DataGridView.RowHeadersVisible = false;
			this.DataGridView.Size = ((System.Drawing.Size)(resources.GetObject("DataGridView.Size")));
			this.DataGridView.TabIndex = ((int)(resources.GetObject("DataGridView.TabIndex")));
			this.DataGridView.Visible = ((bool)(resources.GetObject("DataGridView.Visible")));
			this.DataGridView.DoubleClick += new System.EventHandler(this.DataGridView_DoubleClick);
			// 
			// Name1
			// 
			this.Name1.AccessibleDescription = resources.GetString("Name1.AccessibleDescription");
			this.Name1.AccessibleName = resources.GetString("Name1.AccessibleName");
			this.Name1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Name1.Anchor")));
			this.Name1.AutoSize = ((bool)(resources.GetObject("Name1.AutoSize")));
			this.Name1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Name1.BackgroundImage")));
			this.Name1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Name1.Dock")));
			this.Name1.Enabled = ((bool)(resources.GetObject("Name1.Enabled")));
			this.Name1.Font = ((System.Drawing.Font)(resources.GetObject("Name1.Font")));
			this.Name1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Name1.ImeMode")));
			this.Name1.Location = ((System.Drawing.Point)(resources.GetObject("Name1.Location")));
			this.Name1.MaxLength = ((int)(resources.GetObject("Name1.MaxLength")));
			this.Name1.Multiline = ((bool)(resources.GetObject("Name1.Multiline")));
			this.Name1.Name = "Name1";
			this.Name1.PasswordChar = ((char)(resources.GetObject("Name1.PasswordChar")));
			this.Name1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Name1.RightToLeft")));
			this.Name1.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("Name1.ScrollBars")));
			this.Name1.Size = ((System.Drawing.Size)(resources.GetObject("Name1.Size")));
			this.Name1.TabIndex = ((int)(resources.GetObject("Name1.TabIndex")));
			this.Name1.Text = resources.GetString("Name1.Text");
			this.Name1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("Name1.TextAlign")));
			this.Name1.Visible = ((bool)(resources.GetObject("Name1.Visible")));
			this.Name1.WordWrap = ((bool)(resources.GetObject("Name1.WordWrap")));
			this.Name1.TextChanged += new System.EventHandler(this.SearchField_TextChanged);
			// 
			// Name2
			// 
			this.Name2.AccessibleDescription = resources.GetString("Name2.AccessibleDescription");
			this.Name2.AccessibleName = resources.GetString("Name2.AccessibleName");
			this.Name2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Name2.Anchor")));
			this.Name2.AutoSize = ((bool)(resources.GetObject("Name2.AutoSize")));
			this.Name2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Name2.BackgroundImage")));
			this.Name2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Name2.Dock")));
			this.Name2.Enabled = ((bool)(resources.GetObject("Name2.Enabled")));
			this.Name2.Font = ((System.Drawing.Font)(resources.GetObject("Name2.Font")));
			this.Name2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Name2.ImeMode")));
			this.Name2.Location = ((System.Drawing.Point)(resources.GetObject("Name2.Location")));
			this.Name2.MaxLength = ((int)(resources.GetObject("Name2.MaxLength")));
			this.Name2.Multiline = ((bool)(resources.GetObject("Name2.Multiline")));
			this.Name2.Name = "Name2";
			this.Name2.PasswordChar = ((char)(resources.GetObject("Name2.PasswordChar")));
			this.Name2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Name2.RightToLeft")));
			this.Name2.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("Name2.ScrollBars")));
			this.Name2.Size = ((System.Drawing.Size)(resources.GetObject("Name2.Size")));
			this.Name2.TabIndex = ((int)(resources.GetObject("Name2.TabIndex")));
			this.Name2.Text = resources.GetString("Name2.Text");
			this.Name2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("Name2.TextAlign")));
			this.Name2.Visible = ((bool)(resources.GetObject("Name2.Visible")));
			this.Name2.WordWrap = ((bool)(resources.GetObject("Name2.WordWrap")));
			this.Name2.TextChanged += new System.EventHandler(this.SearchField_TextChanged);
			// 
			// Text1
			// 
			this.Text1.AccessibleDescription = resources.GetString("Text1.AccessibleDescription");
			this.Text1.AccessibleName = resources.GetString("Text1.AccessibleName");
			this.Text1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Text1.Anchor")));
			this.Text1.AutoSize = ((bool)(resources.GetObject("Text1.AutoSize")));
			this.Text1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Text1.Dock")));
			this.Text1.Enabled = ((bool)(resources.GetObject("Text1.Enabled")));
			this.Text1.Font = ((System.Drawing.Font)(resources.GetObject("Text1.Font")));
			this.Text1.Image = ((System.Drawing.Image)(resources.GetObject("Text1.Image")));
			this.Text1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Text1.ImageAlign")));
			this.Text1.ImageIndex = ((int)(resources.GetObject("Text1.ImageIndex")));
			this.Text1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Text1.ImeMode")));
			this.Text1.Location = ((System.Drawing.Point)(resources.GetObject("Text1.Location")));
			this.Text1.Name = "Text1";
			this.Text1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Text1.RightToLeft")));
			this.Text1.Size = ((System.Drawing.Size)(resources.GetObject("Text1.Size")));
			this.Text1.TabIndex = ((int)(resources.GetObject("Text1.TabIndex")));
			this.Text1.Text = resources.GetString("Text1.Text");
			this.Text1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Text1.TextAlign")));
			this.Text1.Visible = ((bool)(resources.GetObject("Text1.Visible")));
			// 
			// Text4
			// 
			this.Text4.AccessibleDescription = resources.GetString("Text4.AccessibleDescription");
			this.Text4.AccessibleName = resources.GetString("Text4.AccessibleName");
			this.Text4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Text4.Anchor")));
			this.Text4.AutoSize = ((bool)(resources.GetObject("Text4.AutoSize")));
			this.Text4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Text4.Dock")));
			this.Text4.Enabled = ((bool)(resources.GetObject("Text4.Enabled")));
			this.Text4.Font = ((System.Drawing.Font)(resources.GetObject("Text4.Font")));
			this.Text4.Image = ((System.Drawing.Image)(resources.GetObject("Text4.Image")));
			this.Text4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Text4.ImageAlign")));
			this.Text4.ImageIndex = ((int)(resources.GetObject("Text4.ImageIndex")));
			this.Text4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Text4.ImeMode")));
			this.Text4.Location = ((System.Drawing.Point)(resources.GetObject("Text4.Location")));
			this.Text4.Name = "Text4";
			this.Text4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Text4.RightToLeft")));
			this.Text4.Size = ((System.Drawing.Size)(resources.GetObject("Text4.Size")));
			this.Text4.TabIndex = ((int)(resources.GetObject("Text4.TabIndex")));
			this.Text4.Text = resources.GetString("Text4.Text");
			this.Text4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Text4.TextAlign")));
			this.Text4.Visible = ((bool)(resources.GetObject("Text4.Visible")));
			// 
			// NewCust
			// 
			this.NewCust.AccessibleDescription = resources.GetString("NewCust.AccessibleDescription");
			this.NewCust.AccessibleName = resources.GetString("NewCust.AccessibleName");
			this.NewCust.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("NewCust.Anchor")));
			this.NewCust.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("NewCust.BackgroundImage")));
			this.NewCust.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("NewCust.Dock")));
			this.NewCust.Enabled = ((bool)(resources.GetObject("NewCust.Enabled")));
			this.NewCust.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("NewCust.FlatStyle")));
			this.NewCust.Font = ((System.Drawing.Font)(resources.GetObject("NewCust.Font")));
			this.NewCust.Image = ((System.Drawing.Image)(resources.GetObject("NewCust.Image")));
			this.NewCust.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NewCust.ImageAlign")));
			this.NewCust.ImageIndex = ((int)(resources.GetObject("NewCust.ImageIndex")));
			this.NewCust.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("NewCust.ImeMode")));
			this.NewCust.Location = ((System.Drawing.Point)(resources.GetObject("NewCust.Location")));
			this.NewCust.Name = "NewCust";
			this.NewCust.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("NewCust.RightToLeft")));
			this.NewCust.Size = ((System.Drawing.Size)(resources.GetObject("NewCust.Size")));
			this.NewCust.TabIndex = ((int)(resources.GetObject("NewCust.TabIndex")));
			this.NewCust.Text = resources.GetString("NewCust.Text");
			this.NewCust.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NewCust.TextAlign")));
			this.NewCust.Visible = ((bool)(resources.GetObject("NewCust.Visible")));
			this.NewCust.Click += new System.EventHandler(this.EditCust_Click);
			// 
			// EditCust
			// 
			this.EditCust.AccessibleDescription = resources.GetString("EditCust.AccessibleDescription");
			this.EditCust.AccessibleName = resources.GetString("EditCust.AccessibleName");
			this.EditCust.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EditCust.Anchor")));
			this.EditCust.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EditCust.BackgroundImage")));
			this.EditCust.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EditCust.Dock")));
			this.EditCust.Enabled = ((bool)(resources.GetObject("EditCust.Enabled")));
			this.EditCust.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("EditCust.FlatStyle")));
			this.EditCust.Font = ((System.Drawing.Font)(resources.GetObject("EditCust.Font")));
			this.EditCust.Image = ((System.Drawing.Image)(resources.GetObject("EditCust.Image")));
			this.EditCust.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("EditCust.ImageAlign")));
			this.EditCust.ImageIndex = ((int)(resources.GetObject("EditCust.ImageIndex")));
			this.EditCust.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EditCust.ImeMode")));
			this.EditCust.Location = ((System.Drawing.Point)(resources.GetObject("EditCust.Location")));
			this.EditCust.Name = "EditCust";
			this.EditCust.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EditCust.RightToLeft")));
			this.EditCust.Size = ((System.Drawing.Size)(resources.GetObject("EditCust.Size")));
			this.EditCust.TabIndex = ((int)(resources.GetObject("EditCust.TabIndex")));
			this.EditCust.Text = resources.GetString("EditCust.Text");
			this.EditCust.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("EditCust.TextAlign")));
			this.EditCust.Visible = ((bool)(resources.GetObject("EditCust.Visible")));
			this.EditCust.Click += new System.EventHandler(this.Delete_Click);
			// 
			// Send
			// 
			this.Send.AccessibleDescription = resources.GetString("Send.AccessibleDescription");
			this.Send.AccessibleName = resources.GetString("Send.AccessibleName");
			this.Send.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Send.Anchor")));
			this.Send.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Send.BackgroundImage")));
			this.Send.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Send.Dock")));
			this.Send.Enabled = ((bool)(resources.GetObject("Send.Enabled")));
			this.Send.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Send.FlatStyle")));
			this.Send.Font = ((System.Drawing.Font)(resources.GetObject("Send.Font")));
			this.Send.Image = ((System.Drawing.Image)(resources.GetObject("Send.Image")));
			this.Send.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Send.ImageAlign")));
			this.Send.ImageIndex = ((int)(resources.GetObject("Send.ImageIndex")));
			this.Send.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Send.ImeMode")));
			this.Send.Location = ((System.Drawing.Point)(resources.GetObject("Send.Location")));
			this.Send.Name = "Send";
			this.Send.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Send.RightToLeft")));
			this.Send.Size = ((System.Drawing.Size)(resources.GetObject("Send.Size")));
			this.Send.TabIndex = ((int)(resources.GetObject("Send.TabIndex")));
			this.Send.Text = resources.GetString("Send.Text");
			this.Send.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Send.TextAlign")));
			this.Send.Visible = ((bool)(resources.GetObject("Send.Visible")));
			this.Send.Click += new System.EventHandler(this.Send_Click);
			// 
			// Print
			// 
			this.Print.AccessibleDescription = resources.GetString("Print.AccessibleDescription");
			this.Print.AccessibleName = resources.GetString("Print.AccessibleName");
			this.Print.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Print.Anchor")));
			this.Print.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Print.BackgroundImage")));
			this.Print.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Print.Dock")));
			this.Print.Enabled = ((bool)(resources.GetObject("Print.Enabled")));
			this.Print.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Print.FlatStyle")));
			this.Print.Font = ((System.Drawing.Font)(resources.GetObject("Print.Font")));
			this.Print.Image = ((System.Drawing.Image)(resources.GetObject("Print.Image")));
			this.Print.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Print.ImageAlign")));
			this.Print.ImageIndex = ((int)(resources.GetObject("Print.ImageIndex")));
			this.Print.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Print.ImeMode")));
			this.Print.Location = ((System.Drawing.Point)(resources.GetObject("Print.Location")));
			this.Print.Name = "Print";
			this.Print.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Print.RightToLeft")));
			this.Print.Size = ((System.Drawing.Size)(resources.GetObject("Print.Size")));
			this.Print.TabIndex = ((int)(resources.GetObject("Print.TabIndex")));
			this.Print.Text = resources.GetString("Print.Text");
			this.Print.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Print.TextAlign")));
			this.Print.Visible = ((bool)(resources.GetObject("Print.Visible")));
			this.Print.Click += new System.EventHandler(this.Print_Click);
			// 
			// Delete
			// 
			this.Delete.AccessibleDescription = resources.GetString("Delete.AccessibleDescription");
			this.Delete.AccessibleName = resources.GetString("Delete.AccessibleName");
			this.Delete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Delete.Anchor")));
			this.Delete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Delete.BackgroundImage")));
			this.Delete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Delete.Dock")));
			this.Delete.Enabled = ((bool)(resources.GetObject("Delete.Enabled")));
			this.Delete.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Delete.FlatStyle")));
			this.Delete.Font = ((System.Drawing.Font)(resources.GetObject("Delete.Font")));
			this.Delete.Image = ((System.Drawing.Image)(resources.GetObject("Delete.Image")));
			this.Delete.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Delete.ImageAlign")));
			this.Delete.ImageIndex = ((int)(resources.GetObject("Delete.ImageIndex")));
			this.Delete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Delete.ImeMode")));
			this.Delete.Location = ((System.Drawing.Point)(resources.GetObject("Delete.Location")));
			this.Delete.Name = "Delete";
			this.Delete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Delete.RightToLeft")));
			this.Delete.Size = ((System.Drawing.Size)(resources.GetObject("Delete.Size")));
			this.Delete.TabIndex = ((int)(resources.GetObject("Delete.TabIndex")));
			this.Delete.Text = resources.GetString("Delete.Text");
			this.Delete.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Delete.TextAlign")));
			this.Delete.Visible = ((bool)(resources.GetObject("Delete.Visible")));
			this.Delete.Click += new System.EventHandler(this.NewCust_Click);
			// 
			// NewSearch
			// 
			this.NewSearch.AccessibleDescription = resources.GetString("NewSearch.AccessibleDescription");
			this.NewSearch.AccessibleName = resources.GetString("NewSearch.AccessibleName");
			this.NewSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("NewSearch.Anchor")));
			this.NewSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("NewSearch.BackgroundImage")));
			this.NewSearch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("NewSearch.Dock")));
			this.NewSearch.Enabled = ((bool)(resources.GetObject("NewSearch.Enabled")));
			this.NewSearch.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("NewSearch.FlatStyle")));
			this.NewSearch.Font = ((System.Drawing.Font)(resources.GetObject("NewSearch.Font")));
			this.NewSearch.Image = ((System.Drawing.Image)(resources.GetObject("NewSearch.Image")));
			this.NewSearch.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NewSearch.ImageAlign")));
			this.NewSearch.ImageIndex = ((int)(resources.GetObject("NewSearch.ImageIndex")));
			this.NewSearch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("NewSearch.ImeMode")));
			this.NewSearch.Location = ((System.Drawing.Point)(resources.GetObject("NewSearch.Location")));
			this.NewSearch.Name = "NewSearch";
			this.NewSearch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("NewSearch.RightToLeft")));
			this.NewSearch.Size = ((System.Drawing.Size)(resources.GetObject("NewSearch.Size")));
			this.NewSearch.TabIndex = ((int)(resources.GetObject("NewSearch.TabIndex")));
			this.NewSearch.Text = resources.GetString("NewSearch.Text");
			this.NewSearch.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NewSearch.TextAlign")));
			this.NewSearch.Visible = ((bool)(resources.GetObject("NewSearch.Visible")));
			this.NewSearch.Click += new System.EventHandler(this.NewSearch_Click);
			// 
			// Panel1
			// 
			this.Panel1.AccessibleDescription = resources.GetString("Panel1.AccessibleDescription");
			this.Panel1.AccessibleName = resources.GetString("Panel1.AccessibleName");
			this.Panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Panel1.Anchor")));
			this.Panel1.AutoScroll = ((bool)(resources.GetObject("Panel1.AutoScroll")));
			this.Panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("Panel1.AutoScrollMargin")));
			this.Panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("Panel1.AutoScrollMinSize")));
			this.Panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Panel1.BackgroundImage")));
			this.Panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																																				 this.Send,
																																				 this.Print,
																																				 this.Delete,
																																				 this.NewCust,
																																				 this.EditCust});
			this.Panel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Panel1.Dock")));
			this.Panel1.Enabled = ((bool)(resources.GetObject("Panel1.Enabled")));
			this.Panel1.Font = ((System.Drawing.Font)(resources.GetObject("Panel1.Font")));
			this.Panel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Panel1.ImeMode")));
			this.Panel1.Location = ((System.Drawing.Point)(resources.GetObject("Panel1.Location")));
			this.Panel1.Name = "Panel1";
			this.Panel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Panel1.RightToLeft")));
			this.Panel1.Size = ((System.Drawing.Size)(resources.GetObject("Panel1.Size")));
			this.Panel1.TabIndex = ((int)(resources.GetObject("Panel1.TabIndex")));
			this.Panel1.Text = resources.GetString("Panel1.Text");
			this.Panel1.Visible = ((bool)(resources.GetObject("Panel1.Visible")));
			// 
			// Panel2
			// 
			this.Panel2.AccessibleDescription = resources.GetString("Panel2.AccessibleDescription");
			this.Panel2.AccessibleName = resources.GetString("Panel2.AccessibleName");
			this.Panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Panel2.Anchor")));
			this.Panel2.AutoScroll = ((bool)(resources.GetObject("Panel2.AutoScroll")));
			this.Panel2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("Panel2.AutoScrollMargin")));
			this.Panel2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("Panel2.AutoScrollMinSize")));
			this.Panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Panel2.BackgroundImage")));
			this.Panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
																																				 this.Text5,
																																				 this.Name3,
																																				 this.Text2,
																																				 this.Text3,
																																				 this.Text1,
																																				 this.Text4,
																																				 this.DataGridView,
																																				 this.Name1,
																																				 this.NewSearch,
																																				 this.Name2});
			this.Panel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Panel2.Dock")));
			this.Panel2.Enabled = ((bool)(resources.GetObject("Panel2.Enabled")));
			this.Panel2.Font = ((System.Drawing.Font)(resources.GetObject("Panel2.Font")));
			this.Panel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Panel2.ImeMode")));
			this.Panel2.Location = ((System.Drawing.Point)(resources.GetObject("Panel2.Location")));
			this.Panel2.Name = "Panel2";
			this.Panel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Panel2.RightToLeft")));
			this.Panel2.Size = ((System.Drawing.Size)(resources.GetObject("Panel2.Size")));
			this.Panel2.TabIndex = ((int)(resources.GetObject("Panel2.TabIndex")));
			this.Panel2.Text = resources.GetString("Panel2.Text");
			this.Panel2.Visible = ((bool)(resources.GetObject("Panel2.Visible")));
			// 
			// Text2
			// 
			this.Text2.AccessibleDescription = resources.GetString("Text2.AccessibleDescription");
			this.Text2.AccessibleName = resources.GetString("Text2.AccessibleName");
			this.Text2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Text2.Anchor")));
			this.Text2.AutoSize = ((bool)(resources.GetObject("Text2.AutoSize")));
			this.Text2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Text2.Dock")));
			this.Text2.Enabled = ((bool)(resources.GetObject("Text2.Enabled")));
			this.Text2.Font = ((System.Drawing.Font)(resources.GetObject("Text2.Font")));
			this.Text2.Image = ((System.Drawing.Image)(resources.GetObject("Text2.Image")));
			this.Text2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Text2.ImageAlign")));
			this.Text2.ImageIndex = ((int)(resources.GetObject("Text2.ImageIndex")));
			this.Text2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Text2.ImeMode")));
			this.Text2.Location = ((System.Drawing.Point)(resources.GetObject("Text2.Location")));
			this.Text2.Name = "Text2";
			this.Text2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Text2.RightToLeft")));
			this.Text2.Size = ((System.Drawing.Size)(resources.GetObject("Text2.Size")));
			this.Text2.TabIndex = ((int)(resources.GetObject("Text2.TabIndex")));
			this.Text2.Text = resources.GetString("Text2.Text");
			this.Text2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Text2.TextAlign")));
			this.Text2.Visible = ((bool)(resources.GetObject("Text2.Visible")));
			// 
			// Text3
			// 
			this.Text3.AccessibleDescription = resources.GetString("Text3.AccessibleDescription");
			this.Text3.AccessibleName = resources.GetString("Text3.AccessibleName");
			this.Text3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Text3.Anchor")));
			this.Text3.AutoSize = ((bool)(resources.GetObject("Text3.AutoSize")));
			this.Text3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Text3.Dock")));
			this.Text3.Enabled = ((bool)(resources.GetObject("Text3.Enabled")));
			this.Text3.Font = ((System.Drawing.Font)(resources.GetObject("Text3.Font")));
			this.Text3.Image = ((System.Drawing.Image)(resources.GetObject("Text3.Image")));
			this.Text3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Text3.ImageAlign")));
			this.Text3.ImageIndex = ((int)(resources.GetObject("Text3.ImageIndex")));
			this.Text3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Text3.ImeMode")));
			this.Text3.Location = ((System.Drawing.Point)(resources.GetObject("Text3.Location")));
			this.Text3.Name = "Text3";
			this.Text3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Text3.RightToLeft")));
			this.Text3.Size = ((System.Drawing.Size)(resources.GetObject("Text3.Size")));
			this.Text3.TabIndex = ((int)(resources.GetObject("Text3.TabIndex")));
			this.Text3.Text = resources.GetString("Text3.Text");
			this.Text3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Text3.TextAlign")));
			this.Text3.Visible = ((bool)(resources.GetObject("Text3.Visible")));
			// 
			// Text5
			// 
			this.Text5.AccessibleDescription = resources.GetString("Text5.AccessibleDescription");
			this.Text5.AccessibleName = resources.GetString("Text5.AccessibleName");
			this.Text5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Text5.Anchor")));
			this.Text5.AutoSize = ((bool)(resources.GetObject("Text5.AutoSize")));
			this.Text5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Text5.Dock")));
			this.Text5.Enabled = ((bool)(resources.GetObject("Text5.Enabled")));
			this.Text5.Font = ((System.Drawing.Font)(resources.GetObject("Text5.Font")));
			this.Text5.Image = ((System.Drawing.Image)(resources.GetObject("Text5.Image")));
			this.Text5.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Text5.ImageAlign")));
			this.Text5.ImageIndex = ((int)(resources.GetObject("Text5.ImageIndex")));
			this.Text5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Text5.ImeMode")));
			this.Text5.Location = ((System.Drawing.Point)(resources.GetObject("Text5.Location")));
			this.Text5.Name = "Text5";
			this.Text5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Text5.RightToLeft")));
			this.Text5.Size = ((System.Drawing.Size)(resources.GetObject("Text5.Size")));
			this.Text5.TabIndex = ((int)(resources.GetObject("Text5.TabIndex")));
			this.Text5.Text = resources.GetString("Text5.Text");
			this.Text5.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Text5.TextAlign")));
			this.Text5.Visible = ((bool)(resources.GetObject("Text5.Visible")));
			// 
			// Name3
			// 
			this.Name3.AccessibleDescription = resources.GetString("Name3.AccessibleDescription");
			this.Name3.AccessibleName = resources.GetString("Name3.AccessibleName");
			this.Name3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Name3.Anchor")));
			this.Name3.AutoSize = ((bool)(resources.GetObject("Name3.AutoSize")));
			this.Name3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Name3.BackgroundImage")));
			this.Name3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Name3.Dock")));
			this.Name3.Enabled = ((bool)(resources.GetObject("Name3.Enabled")));
			this.Name3.Font = ((System.Drawing.Font)(resources.GetObject("Name3.Font")));
			this.Name3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Name3.ImeMode")));
			this.Name3.Location = ((System.Drawing.Point)(resources.GetObject("Name3.Location")));
			this.Name3.MaxLength = ((int)(resources.GetObject("Name3.MaxLength")));
			this.Name3.Multiline = ((bool)(resources.GetObject("Name3.Multiline")));
			this.Name3.Name = "Name3";
			this.Name3.PasswordChar = ((char)(resources.GetObject("Name3.PasswordChar")));
			this.Name3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Name3.RightToLeft")));
			this.Name3.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("Name3.ScrollBars")));
			this.Name3.Size = ((System.Drawing.Size)(resources.GetObject("Name3.Size")));
			this.Name3.TabIndex = ((int)(resources.GetObject("Name3.TabIndex")));
			this.Name3.Text = resources.GetString("Name3.Text");
			this.Name3.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("Name3.TextAlign")));
			this.Name3.Visible = ((bool)(resources.GetObject("Name3.Visible")));
			this.Name3.WordWrap = ((bool)(resources.GetObject("Name3.WordWrap")));
			this.Name3.TextChanged += new System.EventHandler(this.SearchField_TextChanged);
			// 
			// CustListView
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																	this.Panel2,
																																	this.Panel1});
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CustListView";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.CustListView_Load);
			this.Closed += new System.EventHandler(this.CustListView_Closed);
			((System.ComponentModel.ISupportInitialize)(this.DataGridView)).EndInit();
			this.Panel1.ResumeLayout(false);
			this.Panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Disposes the designer container when disposing; components starts as null and is never
		/// assigned here, so the null check matters.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// </summary>
		/// Beim Laden
		/// </summary>
		private void CustListView_Load(object sender, System.EventArgs e)
		{
            // The table style and its columns are built before the data source is assigned, and
            // the filter runs last, so the hit count reflects the loaded data.
            try
            {
                // Gitterstil
                DataGridView.AddGridTableStyle(string.Empty);
                // This first column's key is the one EditCust_Click, Delete_Click and Print_Click
                // use to find the customer number in a row.
                DataGridView.AddTextBoxColumnStyle(StringResolver.Lookup(-1358736538), StringResolver.Lookup(-1358754349), 100);
                DataGridView.AddTextBoxColumnStyle(StringResolver.Lookup(-1358740370), StringResolver.Lookup(-1358754332), 130);
                DataGridView.AddTextBoxColumnStyle(StringResolver.Lookup(-1358737780), StringResolver.Lookup(-1358754313), 155);
                DataGridView.AddTextBoxColumnStyle(StringResolver.Lookup(-1358737767), StringResolver.Lookup(-1358754816), 155);
                DataGridView.AddTextBoxColumnStyle(StringResolver.Lookup(-1358737687), StringResolver.Lookup(-1358754799), 100);
                DataGridView.AddTextBoxColumnStyle(StringResolver.Lookup(-1358737677), StringResolver.Lookup(-1358754789), 100);
                // The table style with all the columns above is put on the grid last.
                DataGridView.ApplyTableStyle();
                // DataSet
                DataGridView.DataSource = new CustomerRecord().LoadTable();
                // Filter anwenden und Treffer zählen
                SearchField_TextChanged(null, null);
                
                // For any access level other than the looked-up value, the button wired to
                // Delete_Click is hidden and the other two shift left to close the gap.
                if (UserRepository.CurrentAccessLevel != StringResolver.Lookup(-1358736431))
                {
                    EditCust.Visible = false;						// Löschen-Button
                    // Delete must take NewCust's position before NewCust moves, because
                    // NewCust.Left is read here and then overwritten on the next line.
                    Delete.Left = NewCust.Left;						// Neu an Stelle von Bearbeiten
                    NewCust.Left = EditCust.Left;					// Bearbeiten an Stelle von Löschen
                }
            }
            catch (Exception Ex)
            {
                // Load errors are logged, and the form stays open with whatever was set up before
                // the failure.
                ErrorLogger.Log(Ex);
            }
		}


        /// <summary>
        /// This handler has no try/catch, so an exception from the dialog or the reload is not
        /// logged here.
        /// </summary>
        private void NewCust_Click(object sender, System.EventArgs e)
		{
            // Neuen Kunden anlegen
            CustView _CustView = new CustView();
            _CustView.ActState = CustView.State.New;
            // ShowDialog blocks until CustView closes, so the grid reloads afterwards whether or
            // not a customer was saved.
            _CustView.ShowDialog();
            RefreshGrid();
		}



		/// </summary>
		/// Kunden bearbeiten
		/// </summary>
		private void EditCust_Click(object sender, System.EventArgs e)
		{
            try
            {
                // Testen, ob ein Kunde vorhanden ist
                if (DataGridView.GetRowCount() < 1) return;
                // The current row's customer-number cell is parsed as an int; an empty or
                // non-numeric cell throws, and the catch below logs it.
                int customerNumber = int.Parse(DataGridView[DataGridView.CurrentCell.RowNumber, 
                    DataGridView.GetColumnIndex(StringResolver.Lookup(-1358736538))].ToString());
                CustView _CustView;
                // A customer number of 0 opens nothing and leaves the grid as it is.
                if (customerNumber != 0)
                {
                    _CustView = new CustView();
                    _CustView.CustomerNumber = customerNumber;
                    _CustView.ActState = CustView.State.Edit;
                    _CustView.ShowDialog();
                    // Clear und Updaten
                    RefreshGrid();
                }
            }
            catch (Exception Ex)
            {
                // Parse and dialog errors are logged and not rethrown.
                ErrorLogger.Log(Ex);
            }
		}

		/// </summary>
		/// Kunden löschen
		/// </summary>
		private void Delete_Click(object sender, System.EventArgs e)
		{
            try
            {
                // Testen, ob ein Kunde vorhanden ist
                if (DataGridView.GetRowCount() < 1) return;
                // The customer number comes from the selected row, the same way as in
                // EditCust_Click.
                int customerNumber = int.Parse(DataGridView[DataGridView.CurrentCell.RowNumber, 
                    DataGridView.GetColumnIndex(StringResolver.Lookup(-1358736538))].ToString());
                // Testen, ob Faktura vorhanden
                Booking booking = new Booking();
                // A customer who still has invoices is not deleted; the user sees a message and
                // the method returns.
                if (booking.HasInvoices(customerNumber))
                {
                    MessageBox.Show(StringResolver.Lookup(-1358754779), StringResolver.Lookup(-1358736935));
                    return;
                }
                // Löschen der Kunde, nachfragen 
                CustomerRecord record;
                // The confirmation text is the customer number followed by a looked-up message;
                // only Yes deletes, and No leaves the data unchanged.
                if (MessageBox.Show(customerNumber.ToString() + StringResolver.Lookup(-1358736419), StringResolver.Lookup(-1358736935),
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Kunden löschen
                    record = new CustomerRecord();
                    // After the delete, RefreshGrid reloads the table so the removed row
                    // disappears from the grid.
                    record.DeleteRecord(customerNumber);
                    // Clear und Updaten
                    RefreshGrid();
                }
            }
            catch (Exception Ex)
            {
                // Failures in the invoice check or the delete are logged and not rethrown.
                ErrorLogger.Log(Ex);
            }
		}

        /// <summary>
        /// Clear und Updaten
        /// </summary>
		private void RefreshGrid()
		{
            // The data source is replaced with a fresh load, and the search fields' filter and
            // the count are applied to it again.
            DataGridView.DataSource = new CustomerRecord().LoadTable();
            // The sender and event arguments are not used, so passing null reapplies the current
            // search text to the reloaded data.
            SearchField_TextChanged(null, null);
		}


		/// </summary>
		/// Drucken des Gitters
		/// </summary>
		private void Print_Click(object sender, System.EventArgs e)
		{
			// A fresh load is used only to get an empty table with the same columns; the rows come
			// from the grid's filtered rows below.
			KDataTable printTable = new CustomerRecord().LoadTable().CreateEmptyCopy();
            // Datarow
            DataRow _Row;
			// Only rows that match the current search filter are copied, so the printout matches
			// what the grid shows.
			foreach(DataRow _DataRow in DataGridView.GetFilteredRows()) 
			{
                _Row = printTable.NewRow();
                // Ten columns are copied by key, including columns the grid does not display.
                _Row[StringResolver.Lookup(-1358736538)] = _DataRow[StringResolver.Lookup(-1358736538)];
                _Row[StringResolver.Lookup(-1358737791)] = _DataRow[StringResolver.Lookup(-1358737791)];
                _Row[StringResolver.Lookup(-1358737780)] = _DataRow[StringResolver.Lookup(-1358737780)];
                _Row[StringResolver.Lookup(-1358737767)] = _DataRow[StringResolver.Lookup(-1358737767)];
                _Row[StringResolver.Lookup(-1358740370)] = _DataRow[StringResolver.Lookup(-1358740370)];
                _Row[StringResolver.Lookup(-1358737744)] = _DataRow[StringResolver.Lookup(-1358737744)];
                _Row[StringResolver.Lookup(-1358737687)] = _DataRow[StringResolver.Lookup(-1358737687)];
                _Row[StringResolver.Lookup(-1358737677)] = _DataRow[StringResolver.Lookup(-1358737677)];
                _Row[StringResolver.Lookup(-1358737729)] = _DataRow[StringResolver.Lookup(-1358737729)];
                _Row[StringResolver.Lookup(-1358737699)] = _DataRow[StringResolver.Lookup(-1358737699)];
                printTable.Rows.Add(_Row);
            }
            // Report-Parameter
            ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358736851), StringResolver.Lookup(-1358754751));
            // Each parameter pairs a looked-up name with a looked-up text; the report takes its
            // labels from these.
            ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358737791), StringResolver.Lookup(-1358754740));
            ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358754725), StringResolver.Lookup(-1358754713));
            ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358740370), StringResolver.Lookup(-1358754701));
            ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358737780), StringResolver.Lookup(-1358754313));
            ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358737767), StringResolver.Lookup(-1358754816));
            ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358754689), StringResolver.Lookup(-1358754675));
            ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358737687), StringResolver.Lookup(-1358754799));
            ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358737677), StringResolver.Lookup(-1358754789));
            ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358737729), StringResolver.Lookup(-1358754661));
            ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358737699), StringResolver.Lookup(-1358754651));
            ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358754639), StringResolver.Lookup(-1358754623));
            // Text2 holds the hit count from SearchField_TextChanged, or its fallback text when
            // the view was null.
            ReportBuilder.GetInstance().SetParameter(StringResolver.Lookup(-1358754609), Text2.Text);
            // The filled table is handed to the report before ShowDialog, which opens the preview
            // modally.
            ReportBuilder.GetInstance().SetDataSource(StringResolver.Lookup(-1358754595), StringResolver.Lookup(-1358754584), printTable);
            ReportBuilder.GetInstance().ShowDialog();
		}

		/// </summary>
		/// Schließen
		/// </summary>
		private void Send_Click(object sender, System.EventArgs e)
		{
            // Schließen
			Close();
		}

		/// </summary>
		/// Ändern der Suchfelder
		/// </summary>
		private void SearchField_TextChanged(object sender, System.EventArgs e)
		{
			// Filterausdruck generieren
            filter = StringResolver.Lookup(-1358754568) + Name2.Text
                + StringResolver.Lookup(-1358754035) + Name3.Text
                + StringResolver.Lookup(-1358754009) + Name1.Text
                + StringResolver.Lookup(-1358736053);
			// User text goes into the expression unchanged, in the order Name2, Name3, Name1, each
			// between looked-up fragments.
			DataView filteredView = DataGridView.GetFilteredView(filter);
			// A null view means the grid could not produce a filtered view, so no count is shown.
			if (filteredView != null)
			{
				// Datensätze lt. Filter zählen
				Text2.Text = filteredView.Count.ToString();
			}
			else
			{
				// The fallback text replaces the count; Print_Click passes this same text to the
				// report.
				Text2.Text = StringResolver.Lookup(-1358737106);
			}
		}

		/// </summary>
		/// Löschen der SearchBox
		/// </summary>
		private void NewSearch_Click(object sender, System.EventArgs e)
		{
			// Each cleared box raises TextChanged if it had text, so the filter and count are
			// rebuilt up to three times.
			Name1.Text = string.Empty;
			Name2.Text = string.Empty;
            // Once all three boxes are empty, the last TextChanged builds the filter from empty
            // values.
            Name3.Text = string.Empty;
		}

		/// </summary>
		/// Doppelclick in der Liste
		/// </summary>
		private void DataGridView_DoubleClick(object sender, System.EventArgs e)
		{
            // Testen, ob es Daten in der Tabelle gibt
            if (DataGridView.HasCurrentRow()) EditCust_Click(null, null);
        }

		/// </summary>
		/// Beim Schließen
		/// </summary>
        private void CustListView_Closed(object sender, System.EventArgs e)
		{
			// Hauptmenü anzeigen
            MainMenu.GetInstance().Visible = true;
		}   
	}
}
