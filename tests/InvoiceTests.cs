/*
 * Exercises invoice lookup, number-to-words conversion and the print dialogue against the sample
 * database. The constructor saves the sample settings again before every test, because xUnit
 * builds a new instance per test. Expected values come from the sample data: transaction 101
 * belongs to head 1, head 2's customer has no state, and reading head 3 fails with a format error.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using TestAppInvoice;
using Xunit;

namespace Tests
{
    public class InvoiceTests
    {
        public InvoiceTests()
        {
            DataAccessTests.UseSampleDatabase();
        }

        [Fact]
        public void InvoiceIsFoundAndRead()
        {
            InvoicePrinting objInvPrint = new InvoicePrinting();
            Assert.Equal(1, objInvPrint.CheckInvoice(101));
            Assert.Equal(0, objInvPrint.CheckInvoice(103));
            Assert.Equal(101, objInvPrint.GetTransNumber(1));

            InvoiceDocument objInvDoc = objInvPrint.GetInvoiceDetails(1);
            Assert.Equal("Sample Traders", objInvDoc.Company.ComName);
            Assert.Equal("Ravi Stores", objInvDoc.Header.CustName);
            Assert.Equal("33-Tamil Nadu", objInvDoc.Header.CustState);
            Assert.Equal(1740, objInvDoc.Header.InvoiceAmount);
            // Checks that the header's amount in words matches what NumberToWords gives for 1740.
            Assert.Equal("One Thousand Seven Hundred Forty", objInvDoc.Header.AmountInWords);

            Assert.Equal(3, objInvDoc.Details.Count);
            InvoiceDetails objSoap = objInvDoc.Details.Single(d => d.ItemCode == "S300");
            Assert.Equal(45, objSoap.NetUnitRate);
            Assert.Equal("Numbers", objSoap.UnitName);

            // The 18% group is split evenly: CGST at 9% of 690 is 62.1, and SGST is the same.
            GSTDetails objTax = objInvDoc.TaxGroup.Single(t => t.GSTRate == 18);
            Assert.Equal(690, objTax.NetAmount);
            Assert.Equal(9, objTax.CGSTRate);
            // Compared to two decimal places, since the amount is a floating value.
            Assert.Equal(62.1, objTax.CGSTAmount, 2);
            Assert.Equal(objTax.CGSTAmount, objTax.SGSTAmount);
            Assert.Equal(2, objInvDoc.TaxGroup.Count);

            // A customer with no state is shown as "-".
            Assert.Equal("-", objInvPrint.GetInvoiceDetails(2).Header.CustState);
            Assert.Throws<System.FormatException>(() => objInvPrint.GetInvoiceDetails(3));
        }

        [Fact]
        public void NumberToWordsIndianGrouping()
        {
            NumberToWords objN2W = new NumberToWords();
            Assert.Equal("Zero", objN2W.Number2Words(0));
            Assert.Equal("Seven", objN2W.Number2Words(7));
            Assert.Equal("Nineteen", objN2W.Number2Words(19));
            Assert.Equal("Forty Two", objN2W.Number2Words(42));
            Assert.Equal("Ninety", objN2W.Number2Words(90));
            Assert.Equal("One Hundred Five", objN2W.Number2Words(105));
            Assert.Equal("Twelve Thousand", objN2W.Number2Words(12000));
            Assert.Equal("One Lakh Twenty Three Thousand Four Hundred Fifty Six", objN2W.Number2Words(123456));
            // 9999999 is the largest value below one crore, so no Crore word appears.
            Assert.Equal("Ninety Nine Lakh Ninety Nine Thousand Nine Hundred Ninety Nine", objN2W.Number2Words(9999999));
            Assert.Equal("Two Crore Five", objN2W.Number2Words(20000005));
            // A crore count above 99 is itself spelled with Hundred.
            Assert.Equal("One Hundred Twenty Crore Thirty Lakh", objN2W.Number2Words(1203000000));
        }

        [Fact]
        public void DialogueOpensWithHeadNumber()
        {
            // Setting strArgHeadNumber before Show makes Load run the lookup at once.
            using (PrintInvoiceDialogue objDialogue = new PrintInvoiceDialogue { strArgHeadNumber = "1" })
            {
                objDialogue.Show();
                // The panel holds the only text box, the invoice number.
                TextBox txtNumber = objDialogue.Controls.OfType<Panel>().Single().Controls.OfType<TextBox>().Single();
                Assert.Equal("101", txtNumber.Text);

                ReportViewer rptViewer = objDialogue.Controls.OfType<ReportViewer>().Single();
                Assert.EndsWith("Invoice.rdlc", rptViewer.LocalReport.ReportPath);
                // The order follows the Add calls in ShowInvoice.
                Assert.Equal(new[] { "CompanyInfo", "InvoiceHeader", "InvoiceDetails", "GSTDetails" },
                    rptViewer.LocalReport.DataSources.Select(d => d.Name));
                // The data is checked on the viewer's sources, not on rendered output.
                InvoiceHeader objHeader = ((List<InvoiceHeader>)rptViewer.LocalReport.DataSources[1].Value).Single();
                Assert.Equal("101", objHeader.InvNumber);
                Assert.Equal(3, ((List<InvoiceDetails>)rptViewer.LocalReport.DataSources[2].Value).Count);
            }
        }
    }
}
