using System;
using System.Windows.Forms;

public sealed partial class MainForm
{
    #region Windows Form Designer generated code
    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// </summary>
    private void InitializeComponent()
    {
        this.lArtikelname = new System.Windows.Forms.Label();
        this.lAPreis = new System.Windows.Forms.Label();
        this.lAMenge = new System.Windows.Forms.Label();
        this.lAGesPreis = new System.Windows.Forms.Label();
        this.bStorno = new System.Windows.Forms.Button();
        this.bBuchen = new System.Windows.Forms.Button();
        this.bDrucken = new System.Windows.Forms.Button();
        this.bAbbrechen = new System.Windows.Forms.Button();
        this.bAnzeigen = new System.Windows.Forms.Button();
        this.tbAnzahl = new System.Windows.Forms.TextBox();
        this.tbFirma = new System.Windows.Forms.TextBox();
        this.lFirma = new System.Windows.Forms.Label();
        this.lEmail = new System.Windows.Forms.Label();
        this.dgvA = new CustomDataGrid();
        this.pnlGruppe = new System.Windows.Forms.Panel();
        this.bNeuGruppe = new System.Windows.Forms.Button();
        this.bAendernGruppe = new System.Windows.Forms.Button();
        this.bLoeschenGruppe = new System.Windows.Forms.Button();
        this.LABox = new DetailPanel();
        this.pnlNeuen = new System.Windows.Forms.Panel();
        this.bSpeichern = new System.Windows.Forms.Button();
        this.tbMail = new System.Windows.Forms.TextBox();
        this.label1 = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.dgvA)).BeginInit();
        this.pnlGruppe.SuspendLayout();
        this.pnlNeuen.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlGruppe
        // 
        this.pnlGruppe.Controls.Add(this.bNeuGruppe);
        this.pnlGruppe.Controls.Add(this.bAendernGruppe);
        this.pnlGruppe.Controls.Add(this.bLoeschenGruppe);
        this.pnlGruppe.Controls.Add(this.LABox);
        this.pnlGruppe.Controls.Add(this.bAnzeigen);
        this.pnlGruppe.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlGruppe.Location = new System.Drawing.Point(0, 0);
        this.pnlGruppe.Name = "pnlGruppe";
        this.pnlGruppe.Size = new System.Drawing.Size(942, 44);
        this.pnlGruppe.TabIndex = 0;
        // 
        // bNeuGruppe
        // 
        this.bNeuGruppe.Location = new System.Drawing.Point(8, 10);
        this.bNeuGruppe.Name = "bNeuGruppe";
        this.bNeuGruppe.Size = new System.Drawing.Size(80, 25);
        this.bNeuGruppe.TabIndex = 0;
        this.bNeuGruppe.Text = "Neu";
        // 
        // bAendernGruppe
        // 
        this.bAendernGruppe.Location = new System.Drawing.Point(96, 10);
        this.bAendernGruppe.Name = "bAendernGruppe";
        this.bAendernGruppe.Size = new System.Drawing.Size(80, 25);
        this.bAendernGruppe.TabIndex = 1;
        this.bAendernGruppe.Text = "Ändern";
        // 
        // bLoeschenGruppe
        // 
        this.bLoeschenGruppe.Location = new System.Drawing.Point(184, 10);
        this.bLoeschenGruppe.Name = "bLoeschenGruppe";
        this.bLoeschenGruppe.Size = new System.Drawing.Size(80, 25);
        this.bLoeschenGruppe.TabIndex = 2;
        this.bLoeschenGruppe.Text = "Löschen";
        // 
        // LABox
        // 
        this.LABox.Location = new System.Drawing.Point(296, 11);
        this.LABox.Name = "LABox";
        this.LABox.Size = new System.Drawing.Size(260, 24);
        this.LABox.TabIndex = 3;
        // 
        // bAnzeigen
        // 
        this.bAnzeigen.Location = new System.Drawing.Point(568, 10);
        this.bAnzeigen.Name = "bAnzeigen";
        this.bAnzeigen.Size = new System.Drawing.Size(80, 25);
        this.bAnzeigen.TabIndex = 4;
        this.bAnzeigen.Text = "Anzeigen";
        // 
        // dgvA
        // 
        this.dgvA.AllowDrop = true;
        this.dgvA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        this.dgvA.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.dgvA.CaptionVisible = false;
        this.dgvA.DataMember = "";
        this.dgvA.HeaderForeColor = System.Drawing.SystemColors.ControlText;
        this.dgvA.Location = new System.Drawing.Point(8, 52);
        this.dgvA.Name = "dgvA";
        this.dgvA.ReadOnly = true;
        this.dgvA.RowHeadersVisible = false;
        this.dgvA.Size = new System.Drawing.Size(620, 468);
        this.dgvA.TabIndex = 1;
        // 
        // pnlNeuen
        // 
        this.pnlNeuen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.pnlNeuen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pnlNeuen.Controls.Add(this.label1);
        this.pnlNeuen.Controls.Add(this.lFirma);
        this.pnlNeuen.Controls.Add(this.tbFirma);
        this.pnlNeuen.Controls.Add(this.lEmail);
        this.pnlNeuen.Controls.Add(this.tbMail);
        this.pnlNeuen.Controls.Add(this.bSpeichern);
        this.pnlNeuen.Location = new System.Drawing.Point(640, 52);
        this.pnlNeuen.Name = "pnlNeuen";
        this.pnlNeuen.Size = new System.Drawing.Size(294, 128);
        this.pnlNeuen.TabIndex = 2;
        // 
        // label1
        // 
        this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
        this.label1.Location = new System.Drawing.Point(8, 8);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(276, 16);
        this.label1.TabIndex = 0;
        this.label1.Text = "Neuer Vertreter";
        // 
        // lFirma
        // 
        this.lFirma.Location = new System.Drawing.Point(8, 37);
        this.lFirma.Name = "lFirma";
        this.lFirma.Size = new System.Drawing.Size(60, 16);
        this.lFirma.TabIndex = 1;
        this.lFirma.Text = "Firma";
        // 
        // tbFirma
        // 
        this.tbFirma.Location = new System.Drawing.Point(70, 34);
        this.tbFirma.Name = "tbFirma";
        this.tbFirma.Size = new System.Drawing.Size(214, 20);
        this.tbFirma.TabIndex = 2;
        // 
        // lEmail
        // 
        this.lEmail.Location = new System.Drawing.Point(8, 63);
        this.lEmail.Name = "lEmail";
        this.lEmail.Size = new System.Drawing.Size(60, 16);
        this.lEmail.TabIndex = 3;
        this.lEmail.Text = "E-Mail";
        // 
        // tbMail
        // 
        this.tbMail.Location = new System.Drawing.Point(70, 60);
        this.tbMail.Name = "tbMail";
        this.tbMail.Size = new System.Drawing.Size(214, 20);
        this.tbMail.TabIndex = 4;
        // 
        // bSpeichern
        // 
        this.bSpeichern.Location = new System.Drawing.Point(204, 92);
        this.bSpeichern.Name = "bSpeichern";
        this.bSpeichern.Size = new System.Drawing.Size(80, 25);
        this.bSpeichern.TabIndex = 5;
        this.bSpeichern.Text = "Speichern";
        // 
        // lArtikelname
        // 
        this.lArtikelname.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.lArtikelname.Location = new System.Drawing.Point(640, 192);
        this.lArtikelname.Name = "lArtikelname";
        this.lArtikelname.Size = new System.Drawing.Size(294, 16);
        this.lArtikelname.TabIndex = 3;
        this.lArtikelname.Text = "Artikelname";
        // 
        // lAPreis
        // 
        this.lAPreis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.lAPreis.Location = new System.Drawing.Point(640, 218);
        this.lAPreis.Name = "lAPreis";
        this.lAPreis.Size = new System.Drawing.Size(294, 16);
        this.lAPreis.TabIndex = 4;
        this.lAPreis.Text = "Preis";
        // 
        // lAMenge
        // 
        this.lAMenge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.lAMenge.Location = new System.Drawing.Point(640, 247);
        this.lAMenge.Name = "lAMenge";
        this.lAMenge.Size = new System.Drawing.Size(92, 16);
        this.lAMenge.TabIndex = 5;
        this.lAMenge.Text = "Menge";
        // 
        // tbAnzahl
        // 
        this.tbAnzahl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.tbAnzahl.Location = new System.Drawing.Point(736, 244);
        this.tbAnzahl.Name = "tbAnzahl";
        this.tbAnzahl.Size = new System.Drawing.Size(80, 20);
        this.tbAnzahl.TabIndex = 6;
        this.tbAnzahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // lAGesPreis
        // 
        this.lAGesPreis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.lAGesPreis.Location = new System.Drawing.Point(640, 276);
        this.lAGesPreis.Name = "lAGesPreis";
        this.lAGesPreis.Size = new System.Drawing.Size(294, 16);
        this.lAGesPreis.TabIndex = 7;
        this.lAGesPreis.Text = "Gesamtpreis";
        // 
        // bStorno
        // 
        this.bStorno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.bStorno.Location = new System.Drawing.Point(8, 532);
        this.bStorno.Name = "bStorno";
        this.bStorno.Size = new System.Drawing.Size(80, 25);
        this.bStorno.TabIndex = 8;
        this.bStorno.Text = "Storno";
        // 
        // bBuchen
        // 
        this.bBuchen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.bBuchen.Location = new System.Drawing.Point(96, 532);
        this.bBuchen.Name = "bBuchen";
        this.bBuchen.Size = new System.Drawing.Size(80, 25);
        this.bBuchen.TabIndex = 9;
        this.bBuchen.Text = "Buchen";
        // 
        // bDrucken
        // 
        this.bDrucken.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.bDrucken.Location = new System.Drawing.Point(766, 532);
        this.bDrucken.Name = "bDrucken";
        this.bDrucken.Size = new System.Drawing.Size(80, 25);
        this.bDrucken.TabIndex = 10;
        this.bDrucken.Text = "Drucken";
        // 
        // bAbbrechen
        // 
        this.bAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.bAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.bAbbrechen.Location = new System.Drawing.Point(854, 532);
        this.bAbbrechen.Name = "bAbbrechen";
        this.bAbbrechen.Size = new System.Drawing.Size(80, 25);
        this.bAbbrechen.TabIndex = 11;
        this.bAbbrechen.Text = "Abbrechen";
        // 
        // MainForm
        // 
        this.CancelButton = this.bAbbrechen;
        this.ClientSize = new System.Drawing.Size(942, 566);
        this.Controls.Add(this.dgvA);
        this.Controls.Add(this.pnlNeuen);
        this.Controls.Add(this.lArtikelname);
        this.Controls.Add(this.lAPreis);
        this.Controls.Add(this.lAMenge);
        this.Controls.Add(this.tbAnzahl);
        this.Controls.Add(this.lAGesPreis);
        this.Controls.Add(this.bStorno);
        this.Controls.Add(this.bBuchen);
        this.Controls.Add(this.bDrucken);
        this.Controls.Add(this.bAbbrechen);
        this.Controls.Add(this.pnlGruppe);
        this.Name = "MainForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Vertreter";
        this.Closed += new System.EventHandler(this.MainForm_Closed);
        ((System.ComponentModel.ISupportInitialize)(this.dgvA)).EndInit();
        this.pnlGruppe.ResumeLayout(false);
        this.pnlNeuen.ResumeLayout(false);
        this.pnlNeuen.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion

    /// <summary>
    /// Zeigt das Hauptmenü wieder an, wie auch immer das Fenster geschlossen wurde.
    /// </summary>
    private void MainForm_Closed(object sender, System.EventArgs e)
    {
        MainMenu.GetInstance().Visible = true;
    }
}
