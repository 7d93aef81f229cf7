using System;
using System.Windows.Forms;

public sealed partial class EntryForm
{
    #region Windows Form Designer generated code
    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// </summary>
    private void InitializeComponent()
    {
        this.pnlBuchungsreport = new System.Windows.Forms.Panel();
        this.lDatumVon = new System.Windows.Forms.Label();
        this.tbDatumVon = new System.Windows.Forms.TextBox();
        this.lDatumBis = new System.Windows.Forms.Label();
        this.tbDatumBis = new System.Windows.Forms.TextBox();
        this.pnlAuswahl = new System.Windows.Forms.Panel();
        this.label3 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.cbArtikel = new System.Windows.Forms.ComboBox();
        this.label2 = new System.Windows.Forms.Label();
        this.tbAnzahl = new System.Windows.Forms.TextBox();
        this.bDrucken = new System.Windows.Forms.Button();
        this.bAbbrechen = new System.Windows.Forms.Button();
        this.pnlBuchungsreport.SuspendLayout();
        this.pnlAuswahl.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBuchungsreport
        // 
        this.pnlBuchungsreport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pnlBuchungsreport.Controls.Add(this.lDatumVon);
        this.pnlBuchungsreport.Controls.Add(this.tbDatumVon);
        this.pnlBuchungsreport.Controls.Add(this.lDatumBis);
        this.pnlBuchungsreport.Controls.Add(this.tbDatumBis);
        this.pnlBuchungsreport.Location = new System.Drawing.Point(8, 8);
        this.pnlBuchungsreport.Name = "pnlBuchungsreport";
        this.pnlBuchungsreport.Size = new System.Drawing.Size(420, 44);
        this.pnlBuchungsreport.TabIndex = 0;
        // 
        // lDatumVon
        // 
        this.lDatumVon.Location = new System.Drawing.Point(8, 14);
        this.lDatumVon.Name = "lDatumVon";
        this.lDatumVon.Size = new System.Drawing.Size(76, 16);
        this.lDatumVon.TabIndex = 0;
        this.lDatumVon.Text = "Datum von";
        // 
        // tbDatumVon
        // 
        this.tbDatumVon.Location = new System.Drawing.Point(86, 11);
        this.tbDatumVon.Name = "tbDatumVon";
        this.tbDatumVon.Size = new System.Drawing.Size(100, 20);
        this.tbDatumVon.TabIndex = 1;
        // 
        // lDatumBis
        // 
        this.lDatumBis.Location = new System.Drawing.Point(220, 14);
        this.lDatumBis.Name = "lDatumBis";
        this.lDatumBis.Size = new System.Drawing.Size(76, 16);
        this.lDatumBis.TabIndex = 2;
        this.lDatumBis.Text = "Datum bis";
        // 
        // tbDatumBis
        // 
        this.tbDatumBis.Location = new System.Drawing.Point(298, 11);
        this.tbDatumBis.Name = "tbDatumBis";
        this.tbDatumBis.Size = new System.Drawing.Size(100, 20);
        this.tbDatumBis.TabIndex = 3;
        // 
        // pnlAuswahl
        // 
        this.pnlAuswahl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pnlAuswahl.Controls.Add(this.label3);
        this.pnlAuswahl.Controls.Add(this.label1);
        this.pnlAuswahl.Controls.Add(this.cbArtikel);
        this.pnlAuswahl.Controls.Add(this.label2);
        this.pnlAuswahl.Controls.Add(this.tbAnzahl);
        this.pnlAuswahl.Location = new System.Drawing.Point(8, 60);
        this.pnlAuswahl.Name = "pnlAuswahl";
        this.pnlAuswahl.Size = new System.Drawing.Size(420, 92);
        this.pnlAuswahl.TabIndex = 1;
        // 
        // label3
        // 
        this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
        this.label3.Location = new System.Drawing.Point(8, 8);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(300, 16);
        this.label3.TabIndex = 0;
        this.label3.Text = "Auswahl";
        // 
        // label1
        // 
        this.label1.Location = new System.Drawing.Point(8, 35);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(76, 16);
        this.label1.TabIndex = 1;
        this.label1.Text = "Artikel";
        // 
        // cbArtikel
        // 
        this.cbArtikel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbArtikel.Location = new System.Drawing.Point(86, 32);
        this.cbArtikel.Name = "cbArtikel";
        this.cbArtikel.Size = new System.Drawing.Size(312, 21);
        this.cbArtikel.TabIndex = 2;
        // 
        // label2
        // 
        this.label2.Location = new System.Drawing.Point(8, 63);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(76, 16);
        this.label2.TabIndex = 3;
        this.label2.Text = "Anzahl";
        // 
        // tbAnzahl
        // 
        this.tbAnzahl.Location = new System.Drawing.Point(86, 60);
        this.tbAnzahl.Name = "tbAnzahl";
        this.tbAnzahl.Size = new System.Drawing.Size(60, 20);
        this.tbAnzahl.TabIndex = 4;
        this.tbAnzahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // bDrucken
        // 
        this.bDrucken.Location = new System.Drawing.Point(260, 162);
        this.bDrucken.Name = "bDrucken";
        this.bDrucken.Size = new System.Drawing.Size(80, 25);
        this.bDrucken.TabIndex = 2;
        this.bDrucken.Text = "Drucken";
        // 
        // bAbbrechen
        // 
        this.bAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.bAbbrechen.Location = new System.Drawing.Point(348, 162);
        this.bAbbrechen.Name = "bAbbrechen";
        this.bAbbrechen.Size = new System.Drawing.Size(80, 25);
        this.bAbbrechen.TabIndex = 3;
        this.bAbbrechen.Text = "Abbrechen";
        // 
        // EntryForm
        // 
        this.CancelButton = this.bAbbrechen;
        this.ClientSize = new System.Drawing.Size(436, 196);
        this.Controls.Add(this.pnlBuchungsreport);
        this.Controls.Add(this.pnlAuswahl);
        this.Controls.Add(this.bDrucken);
        this.Controls.Add(this.bAbbrechen);
        this.Name = "EntryForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Buchungsreport";
        this.Closed += new System.EventHandler(this.EntryForm_Closed);
        this.pnlBuchungsreport.ResumeLayout(false);
        this.pnlBuchungsreport.PerformLayout();
        this.pnlAuswahl.ResumeLayout(false);
        this.pnlAuswahl.PerformLayout();
        this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// Zeigt das Hauptmenü wieder an, wie auch immer das Fenster geschlossen wurde.
    /// </summary>
    private void EntryForm_Closed(object sender, System.EventArgs e)
    {
        MainMenu.GetInstance().Visible = true;
    }
}
