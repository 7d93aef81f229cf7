/*
 * Sets up the main window. The constructor runs InitializeComponent, paints the form and the
 * CustomDataGrid dgvA with AppResources.FormBackColor, paints the pnlGruppe panel with
 * AppResources.PanelBackColor, and then loads the icon. A failure in any of these steps is logged
 * through ErrorLogger and the constructor returns normally, leaving the later steps undone.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.ComponentModel;
using Microsoft.Reporting.WinForms;

public sealed partial class MainForm : Form
{
    #region Decl
    #region Controls
    private System.Windows.Forms.Label lArtikelname;
    private System.Windows.Forms.Label lAPreis;
    private System.Windows.Forms.Label lAMenge;
    private System.Windows.Forms.Label lAGesPreis;
    private System.Windows.Forms.Button bStorno;
    private System.Windows.Forms.Button bBuchen;
    private System.Windows.Forms.Button bDrucken;
    private System.Windows.Forms.Button bAbbrechen;
    private System.Windows.Forms.Button bAnzeigen;
    private System.Windows.Forms.TextBox tbAnzahl;
    private System.Windows.Forms.TextBox tbFirma;
    private System.Windows.Forms.Label lFirma;
    private System.Windows.Forms.Label lEmail;
    #endregion Controls

    private CustomDataGrid dgvA;
    
    private System.Windows.Forms.Panel pnlGruppe;
    private System.Windows.Forms.Button bNeuGruppe;
    private System.Windows.Forms.Button bAendernGruppe;
    private System.Windows.Forms.Button bLoeschenGruppe;
    
    private DetailPanel LABox;

    private System.Windows.Forms.Panel pnlNeuen;
    private System.Windows.Forms.Button bSpeichern;
    private System.Windows.Forms.TextBox tbMail;
    private System.Windows.Forms.Label label1;

    /********  Container Deklaration *******/
    private System.ComponentModel.Container components = null;
    
    private ReportViewer _reportViewer;

    /// <summary>
    /// _filter and _sort start as empty strings rather than null, so string operations on them need
    /// no null check.
    /// </summary>
    private string _filter = string.Empty;
    private string _sort = string.Empty;
    #endregion Decl

    #region Init
    public MainForm()
    {
        try
        {
            // Windows Form-Designer-Unterstützung ist erforderlich.
            InitializeComponent();

            // The colors are set after InitializeComponent, so they override whatever the designer
            // assigned. dgvA's background follows the form color rather than a separate resource.
            this.BackColor = AppResources.FormBackColor;
            dgvA.BackgroundColor = AppResources.FormBackColor;
            pnlGruppe.BackColor = AppResources.PanelBackColor;
            this.Icon = new System.Drawing.Icon(AppResources.IconPath);
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
        }
    }

    /// <summary>
    /// components is released only when disposing is true, and Form.Dispose is always called
    /// afterwards.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
    #endregion
}
