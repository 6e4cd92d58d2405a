/*
 * Looks up a sales invoice and hands its company, header, line and tax data to the report viewer
 * as four named data sources. If strArgHeadNumber is set before showing, Load fills the number box
 * with that head's transaction number and shows the invoice. Otherwise the user types a
 * transaction number, and Show maps it to a head number through InvoicePrinting.CheckInvoice. Both
 * paths end in ShowInvoice, which reads the invoice and reloads the viewer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace TestAppInvoice
{
    /// <summary>
    /// Shows a sales invoice by its transaction number in the report viewer, whose own toolbar
    /// prints it.
    /// </summary>
    public class PrintInvoiceDialogue : Form
    {
        /// <summary>
        /// Read only in Load, so it must be set before the form is shown. Text that is not a whole
        /// number opens the form empty.
        /// </summary>
        public string strArgHeadNumber;

        private InvoicePrinting objInvPrint = new InvoicePrinting();
        private TextBox txtInvoiceNumber = new TextBox { Left = 110, Top = 8, Width = 120 };
        private ReportViewer rptInvoice = new ReportViewer { Dock = DockStyle.Fill };

        public PrintInvoiceDialogue()
        {
            Panel pnlTop = new Panel { Dock = DockStyle.Top, Height = 36 };
            Button btnShow = new Button { Text = "Show", Left = 240, Top = 7 };
            btnShow.Click += btnShow_Click;
            pnlTop.Controls.Add(new Label { Text = "Invoice Number", Left = 8, Top = 11, Width = 100 });
            pnlTop.Controls.Add(txtInvoiceNumber);
            pnlTop.Controls.Add(btnShow);

            // The fill-docked viewer is added before the top-docked panel. WinForms docks the
            // last-added control first, so the panel takes the top strip and the viewer fills what
            // is left.
            Controls.Add(rptInvoice);
            Controls.Add(pnlTop);
            // Enter in the number box runs the same lookup as clicking Show.
            AcceptButton = btnShow;
            ActiveControl = txtInvoiceNumber;
            Text = "Print Invoice";
            ClientSize = new System.Drawing.Size(800, 600);
            Load += PrintInvoiceDialogue_Load;
        }

        private void PrintInvoiceDialogue_Load(object sender, EventArgs e)
        {
            long lngHeadNumber;
            if (long.TryParse(strArgHeadNumber, out lngHeadNumber))
            {
                txtInvoiceNumber.Text = objInvPrint.GetTransNumber(lngHeadNumber).ToString();
                ShowInvoice(lngHeadNumber);
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            long lngInvoiceNumber;
            if (!long.TryParse(txtInvoiceNumber.Text.Trim(), out lngInvoiceNumber))
            {
                MessageBox.Show("Enter an invoice number");
                return;
            }

            // CheckInvoice gives 0 when no head carries this transaction number, as for 103 in the
            // sample data.
            long lngHeadNumber = objInvPrint.CheckInvoice(lngInvoiceNumber);
            if (lngHeadNumber == 0)
            {
                MessageBox.Show("Invoice " + lngInvoiceNumber + " not found");
                return;
            }
            ShowInvoice(lngHeadNumber);
        }

        private void ShowInvoice(long lngHeadNumber)
        {
            InvoiceDocument objInvDoc;
            // A read failure, such as the format error the tests expect for head 3, is reported
            // and leaves the viewer showing the previous invoice.
            try
            {
                objInvDoc = objInvPrint.GetInvoiceDetails(lngHeadNumber);
            }
            catch (Exception exErr)
            {
                MessageBox.Show("The invoice can not be read: " + exErr.Message);
                return;
            }

            // The report file is looked up next to the running program, not in the working
            // directory.
            rptInvoice.LocalReport.ReportPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Invoice.rdlc");
            // Clearing first stops sources from an earlier invoice from piling up when Show is
            // clicked again. The four names must match the DataSet names in the report file.
            rptInvoice.LocalReport.DataSources.Clear();
            rptInvoice.LocalReport.DataSources.Add(new ReportDataSource("CompanyInfo", new List<CompanyInfo> { objInvDoc.Company }));
            rptInvoice.LocalReport.DataSources.Add(new ReportDataSource("InvoiceHeader", new List<InvoiceHeader> { objInvDoc.Header }));
            rptInvoice.LocalReport.DataSources.Add(new ReportDataSource("InvoiceDetails", objInvDoc.Details));
            rptInvoice.LocalReport.DataSources.Add(new ReportDataSource("GSTDetails", objInvDoc.TaxGroup));
            rptInvoice.RefreshReport();
        }
    }
}
