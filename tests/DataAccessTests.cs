/*
 * Runs BLDataAccess against a local sample MySQL database whose settings are saved through
 * RegistrySettings before use. The connection string and objErr are static, so each test must
 * leave the correct settings saved for the tests that follow.
 */
using BasicTools.BLL;
using DataAccess.BLL;
using Xunit;

namespace Tests
{
    public class DataAccessTests
    {
        /// <summary>
        /// Saves the sample database's settings as frmDataAccess does and reads them as Program does.
        /// </summary>
        public static BLDataAccess UseSampleDatabase(string strPassword = "invoiceapp")
        {
            RegistrySettings.SaveRegistry("DBServer", "localhost");
            RegistrySettings.SaveRegistry("DBName", "TestAppInvoice");
            RegistrySettings.SaveRegistry("DBUser", "invoiceapp");
            RegistrySettings.SaveRegistry("DBPassword", strPassword);
            BLDataAccess objDataAccess = new BLDataAccess();
            objDataAccess.GetRegistry();
            return objDataAccess;
        }

        [Fact]
        public void SavedSettingsConnect()
        {
            Assert.True(UseSampleDatabase().CheckConnection());
            Assert.Equal(0, BLDataAccess.objErr.ErrorNumber);
            // The sample data holds three sales heads.
            Assert.Equal(3, BLDataAccess.ExecuteDataQuery("SELECT * FROM TransSalesHead").Rows.Count);
        }

        [Fact]
        public void WrongPasswordFailsWithTheError()
        {
            try
            {
                Assert.False(UseSampleDatabase("wrong").CheckConnection());
                Assert.NotEqual(0, BLDataAccess.objErr.ErrorNumber);
                // The text comes from the MySQL server refusing the login.
                Assert.Contains("Access denied", BLDataAccess.objErr.ErrorMessage);
                Assert.Equal("Check the connection settings", BLDataAccess.objErr.ValidationMessage);
            }
            finally
            {
                // Saves the right password again, so the wrong one does not carry into later tests
                // through the saved settings and the static connection string.
                UseSampleDatabase();
            }
        }
    }
}
