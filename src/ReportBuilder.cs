using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

/// <summary>
/// The one report window: it collects the next report's parameters and data, hands them to the
/// ReportViewer when it is shown, and forgets the parameters when it is closed.
/// </summary>
public sealed class ReportBuilder : Form
{
    private static ReportBuilder instance;

    private readonly ReportViewer viewer = new ReportViewer();
    private readonly List<ReportParameter> parameters = new List<ReportParameter>();

    private ReportBuilder()
    {
        viewer.Dock = DockStyle.Fill;
        Controls.Add(viewer);
        ClientSize = new System.Drawing.Size(800, 600);
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Bericht";
    }

    public static ReportBuilder GetInstance()
    {
        if (instance == null || instance.IsDisposed)
        {
            instance = new ReportBuilder();
        }
        return instance;
    }

    public void SetParameter(string name, string value)
    {
        parameters.Add(new ReportParameter(name, value));
    }

    /// <summary>
    /// Chooses the report and its one data set.
    /// </summary>
    public void SetDataSource(string reportName, string dataSetName, DataTable table)
    {
        viewer.LocalReport.ReportEmbeddedResource = reportName;
        viewer.LocalReport.DataSources.Clear();
        viewer.LocalReport.DataSources.Add(new ReportDataSource(dataSetName, table));
    }

    protected override void OnVisibleChanged(EventArgs e)
    {
        if (Visible)
        {
            viewer.LocalReport.SetParameters(parameters);
            viewer.RefreshReport();
        }
        base.OnVisibleChanged(e);
    }

    protected override void OnFormClosed(FormClosedEventArgs e)
    {
        parameters.Clear();
        base.OnFormClosed(e);
    }
}
