/*
 * Builds a form whose designer-created controls are declared below. The constructor runs
 * InitializeComponent and then loads the window icon from AppResources.IconPath. An exception from
 * either step is logged through ErrorLogger instead of escaping, so the form can still open partly
 * built.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing;
using System.ComponentModel;

public sealed partial class EntryForm : Form
{
    private System.Windows.Forms.TextBox tbDatumVon;
    private System.Windows.Forms.TextBox tbDatumBis;
    private System.Windows.Forms.Label lDatumVon;
    private System.Windows.Forms.Label lDatumBis;
    private System.Windows.Forms.Panel pnlBuchungsreport;
    private System.Windows.Forms.Button bDrucken;
    private System.Windows.Forms.Button bAbbrechen;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox cbArtikel;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox tbAnzahl;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Panel pnlAuswahl;
    private ItemLookup _lABox;
    /// <summary>
    /// Starts as null; Dispose releases it only once it has been set.
    /// </summary>
    private System.ComponentModel.Container components = null;
    private PrintForm _printForm;
    private int _id;

    public EntryForm()
    {
        try
        {
            InitializeComponent();

            // Runs after InitializeComponent, so an icon that fails to load is logged while the
            // controls already exist.
            this.Icon = new System.Drawing.Icon(AppResources.IconPath);
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(ex);
        }
    }

    /// <summary>
    /// Releases components only on an explicit dispose, then always hands over to Form.Dispose so
    /// the controls are torn down too.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
}
