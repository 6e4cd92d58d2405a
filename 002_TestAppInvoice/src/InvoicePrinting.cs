/*
 * Looks up sales invoices in TransSalesHead and builds an InvoiceDocument for printing.
 * CheckInvoice turns a transaction number within year 18 and series 7 into its head number.
 * GetTransNumber turns a head number back into its transaction number. Both return 0 when nothing
 * matches or the query throws. GetInvoiceDetails then takes the head number and runs three queries
 * in turn: the header with company data, the item lines, and GST totals per tax rate, all filling
 * one InvoiceDocument. The remaining classes hold those parts, and InvoiceDocument ties them
 * together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Reporting.WinForms;
using DataAccess.BLL;

namespace TestAppInvoice
{
    /// <summary>
    /// Holds no state; each method builds its own SQL text and runs it through the static
    /// BLDataAccess.ExecuteDataQuery.
    /// </summary>
    public class InvoicePrinting
    {
        /// <summary>
        /// Returns the TransHeadNumber of the first matching row, or 0 when no row matches; callers
        /// cannot tell a missing invoice from a failed query, since both give 0.
        /// </summary>
        public long CheckInvoice(long InvoiceNumber)
        {
            string strSQL = "";
            long lngHeadNumber = 0;

            try
            {
                strSQL = "SELECT TransSalesHead.TransHeadNumber ";
                strSQL += "FROM TransSalesHead ";
                // Year and series are fixed in the filter, so only rows with YearNumber 18 and
                // SeriesNumber 7 are found; the long is written into the text as digits, so 42
                // gives TransactionNumber = 42.
                strSQL += "WHERE (TransSalesHead.YearNumber = 18) AND (TransSalesHead.SeriesNumber = 7) AND " +
                    "(TransSalesHead.TransactionNumber = " + InvoiceNumber + ")";

                DataTable tblInvoice = BLDataAccess.ExecuteDataQuery(strSQL);

                if (tblInvoice.Rows.Count != 0)
                {
                    // When several heads share the transaction number within that year and series,
                    // only the first returned row is read.
                    lngHeadNumber = Convert.ToInt64(tblInvoice.Rows[0]["TransHeadNumber"]);
                }

                return lngHeadNumber;
            }
            catch (Exception)
            {
                // Any exception, from the query or from converting the value, is swallowed and
                // reported as 0.
                return 0;
            }
        }

        /// <summary>
        /// Goes the other way from CheckInvoice, from a head number to its TransactionNumber,
        /// filtering on the head number alone with no year or series; returns 0 when not found or
        /// on any exception.
        /// </summary>
        public long GetTransNumber(long lngHeadNumber)
        {
            string strSQL = "";
            long lngTransNumber = 0;

            try
            {
                strSQL = "SELECT TransSalesHead.TransactionNumber ";
                strSQL += "FROM TransSalesHead ";
                strSQL += "WHERE (TransSalesHead.TransHeadNumber = " + lngHeadNumber + ")";

                DataTable tblInvoice = BLDataAccess.ExecuteDataQuery(strSQL);

                if (tblInvoice.Rows.Count != 0)
                {
                    lngTransNumber = Convert.ToInt64(tblInvoice.Rows[0]["TransactionNumber"]);
                }

                return lngTransNumber;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Takes a head number, not a transaction number; all three queries filter on
        /// TransHeadNumber. A value that can not be read throws, so no partly filled invoice is
        /// returned.
        /// </summary>
        public InvoiceDocument GetInvoiceDetails(long lngHeadNumber)
        {
            string strSQL = "";
            // Reused as the row index by both loops below.
            int i = 0;
            InvoiceDetails objInvItem;
            GSTDetails objInvTax;
            // Reused for all three query results; each assignment replaces the previous table.
            DataTable tblInvoiceDetails = new DataTable();
            NumberToWords objN2W = new NumberToWords();
            // Created up front so the method still returns an empty document rather than null when
            // the header query finds nothing.
            InvoiceDocument objInvDoc = new InvoiceDocument();

            // Company Information and Invoice Header
            strSQL = "SELECT TransSalesHead.TransHeadNumber, ConfigCompany.CompanyName, ConfigCompany.CompanyAddOne, ConfigCompany.CompanyAddTwo, " +
                "ConfigCompany.CompanyPost, ConfigCompany.CompanyPhone, ConfigCompany.CompanyEMail, ConfigCompany.ComPANNumber, ConfigCompany.ComGSTNumber, " +
                "ConfigCompany.CompanyDistrict, ";
            strSQL += "TransSalesHead.TransactionNumber, TransSalesHead.YearNumber, TransSalesHead.SeriesNumber, TransSalesHead.TransactionDate, " +
                "TransSalesHead.ClientName, TransSalesHead.ClientAddress, TransSalesHead.DespatchDocNumber, TransSalesHead.DespatchDocDate, " +
                "TransSalesHead.DeliveryTerms, TransSalesHead.InvoiceRemarks1, TransSalesHead.InvoiceRemarks2, ";
            strSQL += "TransSalesHead.GSTNumber, TransSalesHead.PANNumber, MstrIndiaStates.StateCode, MstrIndiaStates.StateName, TransSalesHead.TransDiscRate, " +
                "TransSalesHead.TransDiscAmount, TransSalesHead.TransRoundOffAmount, TransSalesHead.TransactionAmount ";
            // The inner join to ConfigCompany drops the head row when no company matches, leaving
            // Company and Header empty; the left join to MstrIndiaStates keeps the row with null
            // state columns.
            strSQL += "FROM TransSalesHead INNER JOIN ConfigCompany ON TransSalesHead.CompanyNumber = ConfigCompany.CompanyNumber " +
                      "LEFT OUTER JOIN MstrIndiaStates ON TransSalesHead.StateNumber = MstrIndiaStates.StateNumber ";
            strSQL += "WHERE (TransSalesHead.TransHeadNumber = " + lngHeadNumber + ")";
            tblInvoiceDetails = BLDataAccess.ExecuteDataQuery(strSQL);

            // Only the first row is read; with no row, the company and header parts keep their
            // defaults.
            if (tblInvoiceDetails.Rows.Count != 0)
            {
                //Company Info
                objInvDoc.Company.ComName = tblInvoiceDetails.Rows[0]["CompanyName"].ToString();
                objInvDoc.Company.ComAddress = tblInvoiceDetails.Rows[0]["CompanyAddOne"].ToString();
                objInvDoc.Company.ComPlace = tblInvoiceDetails.Rows[0]["CompanyPost"].ToString();
                objInvDoc.Company.ComPost = tblInvoiceDetails.Rows[0]["CompanyDistrict"].ToString();
                // Phone and e-mail are merged into one display string, so ComEMail itself is not
                // set here.
                objInvDoc.Company.ComPhone = "Mob:  " + tblInvoiceDetails.Rows[0]["CompanyPhone"].ToString() + ", EMail: " + tblInvoiceDetails.Rows[0]["CompanyEMail"].ToString();
                objInvDoc.Company.GSTNumber = tblInvoiceDetails.Rows[0]["ComGSTNumber"].ToString();

                //Invoice Header
                objInvDoc.Header.InvNumber = tblInvoiceDetails.Rows[0]["TransactionNumber"].ToString();
                // The date is turned into text and parsed back, so the parse follows the current
                // culture's date format.
                objInvDoc.Header.InvDate = Convert.ToDateTime(tblInvoiceDetails.Rows[0]["TransactionDate"].ToString());
                // Kept as text, exactly as the column converts to string.
                objInvDoc.Header.RoundOff = tblInvoiceDetails.Rows[0]["TransRoundOffAmount"].ToString();
                objInvDoc.Header.InvoiceAmount = Convert.ToDouble(tblInvoiceDetails.Rows[0]["TransactionAmount"].ToString());
                // The words come from the amount rounded to a whole number with Math.Round's
                // default to-even midpoint rule: 1234.6 gives 1235, 1234.5 gives 1234 and 1235.5
                // gives 1236.
                objInvDoc.Header.AmountInWords = objN2W.Number2Words(Convert.ToInt64(Math.Round(objInvDoc.Header.InvoiceAmount))).Trim();
                objInvDoc.Header.DocNumber = tblInvoiceDetails.Rows[0]["DespatchDocNumber"].ToString();
                objInvDoc.Header.DelTerms = tblInvoiceDetails.Rows[0]["DeliveryTerms"].ToString();
                objInvDoc.Header.Remarks1 = tblInvoiceDetails.Rows[0]["InvoiceRemarks1"].ToString();
                objInvDoc.Header.Remarks2 = tblInvoiceDetails.Rows[0]["InvoiceRemarks2"].ToString();
                objInvDoc.Header.CustName = tblInvoiceDetails.Rows[0]["ClientName"].ToString().Trim();
                objInvDoc.Header.CustAddress = tblInvoiceDetails.Rows[0]["ClientAddress"].ToString();
                // StateCode and StateName are joined with a hyphen; when the left join finds no
                // state, both are DBNull, which converts to empty text, so the result is just "-".
                objInvDoc.Header.CustState = tblInvoiceDetails.Rows[0]["StateCode"].ToString() + '-' + 
                    tblInvoiceDetails.Rows[0]["StateName"].ToString();
                objInvDoc.Header.CustPANNumber = tblInvoiceDetails.Rows[0]["PANNumber"].ToString();
                objInvDoc.Header.CustGSTNumber = tblInvoiceDetails.Rows[0]["GSTNumber"].ToString();
            }

            //Invoice Details
            strSQL = "SELECT TransSalesDetails.TransHeadNumber, MstrItems.ItemCode, MstrItems.ItemName, MstrItems.HSNCode, MstrItemUnits.ItemUnitCode, " +
                "MstrItemUnits.ItemUnitName, ";
            strSQL += "TransSalesDetails.MaxRetailPrice, TransSalesDetails.ItemNetUnitPrice, TransSalesDetails.ItemQuantity, TransSalesDetails.ItemGrossAmount, " +
                "TransSalesDetails.ItemDiscRate, TransSalesDetails.ItemDiscAmount, TransSalesDetails.SpecialDiscRate, TransSalesDetails.SpecialDiscAmount, " +
                "TransSalesDetails.ItemNetAmount, TransSalesDetails.ItemSalesTaxRate, TransSalesDetails.ItemSalesTaxAmount, TransSalesDetails.ItemTotalAmount ";
            // The inner join to MstrItems leaves out any detail line whose item is missing; the
            // left join to MstrItemUnits keeps lines without a unit, with UnitName empty.
            strSQL += "FROM TransSalesDetails INNER JOIN MstrItems ON TransSalesDetails.ItemNumber = MstrItems.ItemNumber LEFT OUTER JOIN " +
                      "MstrItemUnits ON MstrItems.ItemUnitNumber = MstrItemUnits.ItemUnitNumber ";
            strSQL += "WHERE (TransSalesDetails.TransHeadNumber = " + lngHeadNumber + ")";
            tblInvoiceDetails = BLDataAccess.ExecuteDataQuery(strSQL);

            if (tblInvoiceDetails.Rows.Count != 0)
            {
                // SLNumber counts from 1 in the order rows come back; the query has no ORDER BY,
                // so that order is whatever the database returns.
                for (i = 0; i < tblInvoiceDetails.Rows.Count; i++)
                {
                    objInvItem = new InvoiceDetails();
                    objInvItem.SLNumber = (i + 1).ToString();
                    objInvItem.ItemCode = tblInvoiceDetails.Rows[i]["ItemCode"].ToString();
                    objInvItem.ItemName = tblInvoiceDetails.Rows[i]["ItemName"].ToString();
                    objInvItem.HSNCode = tblInvoiceDetails.Rows[i]["HSNCode"].ToString();
                    objInvItem.UnitName = tblInvoiceDetails.Rows[i]["ItemUnitName"].ToString();
                    objInvItem.UnitPrice = Convert.ToDouble(tblInvoiceDetails.Rows[i]["ItemNetUnitPrice"].ToString());
                    objInvItem.Quantity = Convert.ToDouble(tblInvoiceDetails.Rows[i]["ItemQuantity"].ToString());
                    objInvItem.GrossAmount = Convert.ToDouble(tblInvoiceDetails.Rows[i]["ItemGrossAmount"].ToString());
                    objInvItem.DiscRate = Convert.ToDouble(tblInvoiceDetails.Rows[i]["ItemDiscRate"].ToString());
                    objInvItem.DiscAmount = Convert.ToDouble(tblInvoiceDetails.Rows[i]["ItemDiscAmount"].ToString());
                    objInvItem.SpDiscRate = Convert.ToDouble(tblInvoiceDetails.Rows[i]["SpecialDiscRate"].ToString());
                    objInvItem.SpDiscAmount = Convert.ToDouble(tblInvoiceDetails.Rows[i]["SpecialDiscAmount"].ToString());
                    objInvItem.GSTRate = Convert.ToDouble(tblInvoiceDetails.Rows[i]["ItemSalesTaxRate"].ToString());
                    objInvItem.GSTAmount = Convert.ToDouble(tblInvoiceDetails.Rows[i]["ItemSalesTaxAmount"].ToString());
                    // Dividing by a zero quantity would yield Infinity or NaN rather than throw,
                    // so a zero quantity falls back to the stored net unit price.
                    if (Convert.ToDouble(tblInvoiceDetails.Rows[i]["ItemQuantity"]) == 0)
                    {
                        objInvItem.NetUnitRate = Convert.ToDouble(tblInvoiceDetails.Rows[i]["ItemNetUnitPrice"].ToString());
                    }
                    else
                    {
                        // Net amount spread over the quantity: ItemNetAmount 450 with quantity 3
                        // gives 150.
                        objInvItem.NetUnitRate = Convert.ToDouble(tblInvoiceDetails.Rows[i]["ItemNetAmount"]) / Convert.ToDouble(tblInvoiceDetails.Rows[i]["ItemQuantity"]);
                    }

                    objInvDoc.Details.Add(objInvItem);
                }
            }

            //Invoice Tax Group
            strSQL = "SELECT ItemSalesTaxRate, SUM(ItemNetAmount) AS SumOfNetAmount, ItemSalesTaxRate / 2 AS CGSTRate, SUM(ItemSalesTaxAmount / 2) " +
                "AS SumOfCGSTAmount, ";
            strSQL += "ItemSalesTaxRate / 2 AS SGSTRate, SUM(ItemSalesTaxAmount / 2) AS SumOfSGSTAmount, SUM(ItemTotalAmount) AS SumOfTotalAmount ";
            strSQL += "FROM TransSalesDetails ";
            strSQL += "WHERE (TransHeadNumber = " + lngHeadNumber + ") ";
            strSQL += "GROUP BY ItemSalesTaxRate, ItemSalesTaxRate / 2 ";
            tblInvoiceDetails = BLDataAccess.ExecuteDataQuery(strSQL);

            if (tblInvoiceDetails.Rows.Count != 0)
            {
                // Adds one GSTDetails per distinct tax rate, in the order the database returns
                // them.
                for (i = 0; i < tblInvoiceDetails.Rows.Count; i++)
                {
                    objInvTax = new GSTDetails();
                    objInvTax.GSTRate = Convert.ToDouble(tblInvoiceDetails.Rows[i]["ItemSalesTaxRate"].ToString());
                    objInvTax.NetAmount = Convert.ToDouble(tblInvoiceDetails.Rows[i]["SumOfNetAmount"].ToString());
                    objInvTax.CGSTRate = Convert.ToDouble(tblInvoiceDetails.Rows[i]["CGSTRate"].ToString());
                    objInvTax.CGSTAmount = Convert.ToDouble(tblInvoiceDetails.Rows[i]["SumOfCGSTAmount"].ToString());
                    objInvTax.SGSTRate = Convert.ToDouble(tblInvoiceDetails.Rows[i]["SGSTRate"].ToString());
                    objInvTax.SGSTAmount = Convert.ToDouble(tblInvoiceDetails.Rows[i]["SumOfSGSTAmount"].ToString());

                    objInvDoc.TaxGroup.Add(objInvTax);
                }
            }

            // Returned even when all three queries found nothing, in which case every part is
            // still empty.
            return objInvDoc;
        }
    }

    /// <summary>
    /// GetInvoiceDetails sets only ComName, ComAddress, ComPlace, ComPost, ComPhone and GSTNumber
    /// here, so the PAN, state, PIN, e-mail, web and bank properties stay null on that path.
    /// </summary>
    public class CompanyInfo
    {
        public string ComName { get; set; }
        public string GSTNumber { get; set; }
        public string PANNumber { get; set; }
        public string StateCode { get; set; }
        public string ComAddress { get; set; }
        public string ComPlace { get; set; }
        public string ComPost { get; set; }
        public string ComPhone { get; set; }
        public string ComPINCode { get; set; }
        public string ComEMail { get; set; }
        public string ComWebSite { get; set; }
        public string BankName { get; set; }
        public string BankBranch { get; set; }
        public string BankAccNumber { get; set; }
        public string BankIFSCode { get; set; }
    }

    /// <summary>
    /// GetInvoiceDetails leaves Series, InvCaption, CustPlace, CustPhone, CustPINCode, DiscRate and
    /// DiscAmount null; InvDate and InvoiceAmount keep their type defaults when no header row is
    /// found.
    /// </summary>
    public class InvoiceHeader
    {
        public string Series { get; set; }
        public string InvNumber { get; set; }
        public DateTime InvDate { get; set; }
        public string InvCaption { get; set; }
        public string CustName { get; set; }
        public string CustAddress { get; set; }
        public string CustPlace { get; set; }
        public string CustPhone { get; set; }
        public string CustPINCode { get; set; }
        public string CustGSTNumber { get; set; }
        public string CustPANNumber { get; set; }
        public string CustState { get; set; }
        public string DocNumber { get; set; }
        public string DelTerms { get; set; }
        public string Remarks1 { get; set; }
        public string Remarks2 { get; set; }
        public string DiscRate { get; set; }
        public string DiscAmount { get; set; }
        public string RoundOff { get; set; }
        public double InvoiceAmount { get; set; }
        public string AmountInWords { get; set; }
    }

    /// <summary>
    /// One printed item line; SLNumber is the 1-based position as text, and every amount is read
    /// from TransSalesDetails except NetUnitRate, which is computed.
    /// </summary>
    public class InvoiceDetails
    {
        public string SLNumber { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string HSNCode { get; set; }
        public string UnitName { get; set; }
        public double UnitPrice { get; set; }
        public double Quantity { get; set; }
        public double GrossAmount { get; set; }
        public double DiscRate { get; set; }
        public double DiscAmount { get; set; }
        public double SpDiscRate { get; set; }
        public double SpDiscAmount { get; set; }
        public double GSTRate { get; set; }
        public double GSTAmount { get; set; }
        public double NetUnitRate { get; set; }
    }

    /// <summary>
    /// Totals for one tax rate; the CGST and SGST fields each hold half of the rate and half of the
    /// summed tax amount.
    /// </summary>
    public class GSTDetails
    {
        public double GSTRate { get; set; }
        public double NetAmount { get; set; }
        public double CGSTRate { get; set; }
        public double CGSTAmount { get; set; }
        public double SGSTRate { get; set; }
        public double SGSTAmount { get; set; }
    }

    /// <summary>
    /// The document starts with empty parts, so an invoice that is not found still yields non-null
    /// Company, Header and lists.
    /// </summary>
    public class InvoiceDocument
    {
        /// <summary>
        /// The setters below replace these instances, so assigning null through them removes the
        /// non-null start for that part.
        /// </summary>
        private CompanyInfo objCom = new CompanyInfo();
        private InvoiceHeader objInHd = new InvoiceHeader();
        private List<GSTDetails> objInTax = new List<GSTDetails>();
        private List<InvoiceDetails> objInItm = new List<InvoiceDetails>();

        public CompanyInfo Company
        {
            get { return objCom; }
            set { objCom = value; }
        }

        public InvoiceHeader Header
        {
            get { return objInHd; }
            set { objInHd = value; }
        }

        public List<GSTDetails> TaxGroup
        {
            get { return objInTax; }
            set { objInTax = value; }
        }

        public List<InvoiceDetails> Details
        {
            get { return objInItm; }
            set { objInItm = value; }
        }
    }
}
