/*
 * Starts the invoice print dialogue after checking the database connection; when the check fails,
 * it shows the connection error and then the data-access form instead.
 */
using System;
using System.Windows.Forms;
using BasicTools.BOL;

namespace TestAppInvoice
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] Arg)
        {
            DataAccess.BLL.BLDataAccess objDataAccess = new DataAccess.BLL.BLDataAccess();
            objDataAccess.GetRegistry();

            if (objDataAccess.CheckConnection())
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                PrintInvoiceDialogue objAppInvoice = new PrintInvoiceDialogue();
                // Only the first argument is used, passed on as text for the head number; with no
                // arguments strArgHeadNumber is left unset here.
                if (Arg.Length > 0)
                {
                    objAppInvoice.strArgHeadNumber = Arg[0];
                }
                Application.Run(objAppInvoice);
            }
            else
            {
                // The messages come from the static objErr on BLDataAccess, read after the failed
                // check; the print dialogue never opens on this path.
                BOError objErr = DataAccess.BLL.BLDataAccess.objErr;
                MessageBox.Show(objErr.ErrorMessage + "\n" + objErr.ValidationMessage);

                DataAccess.UIL.frmDataAccess frmDataAccess = new DataAccess.UIL.frmDataAccess();
                frmDataAccess.ShowDialog();
            }
        }
    }
}
