/*
 * Keeps one connection string shared by every instance and by the static query method, so
 * GetRegistry must run before CheckConnection or ExecuteDataQuery can reach the database.
 * CheckConnection reports its outcome through the shared objErr instead of throwing.
 * ExecuteDataQuery lets database errors pass to its caller.
 */
using System;
using System.Data;
using BasicTools.BLL;
using BasicTools.BOL;
using MySqlConnector;

namespace DataAccess.BLL
{
    public class BLDataAccess
    {
        /// <summary>
        /// CheckConnection sets ErrorNumber to 0 on success, or to 1 with the error and validation
        /// messages on failure.
        /// </summary>
        public static BOError objErr = new BOError();

        private static string strConnection = "";

        /// <summary>
        /// Builds the connection from the settings that frmDataAccess saves.
        /// </summary>
        public void GetRegistry()
        {
            MySqlConnectionStringBuilder objBuilder = new MySqlConnectionStringBuilder();
            objBuilder.Server = RegistrySettings.GetRegistry("DBServer");
            objBuilder.Database = RegistrySettings.GetRegistry("DBName");
            objBuilder.UserID = RegistrySettings.GetRegistry("DBUser");
            objBuilder.Password = RegistrySettings.GetRegistry("DBPassword");
            strConnection = objBuilder.ConnectionString;
        }

        public bool CheckConnection()
        {
            try
            {
                // The connection is opened only as a test and is closed at once by the using
                // block.
                using (MySqlConnection objConn = new MySqlConnection(strConnection))
                {
                    objConn.Open();
                }
                objErr.ErrorNumber = 0;
                return true;
            }
            catch (Exception exErr)
            {
                objErr.ErrorNumber = 1;
                objErr.ErrorMessage = exErr.Message;
                objErr.ValidationMessage = "Check the connection settings";
                return false;
            }
        }

        public static DataTable ExecuteDataQuery(string strSQL)
        {
            DataTable tblData = new DataTable();
            // The adapter opens and closes its own connection around Fill.
            using (MySqlDataAdapter objAdapter = new MySqlDataAdapter(strSQL, strConnection))
            {
                objAdapter.Fill(tblData);
            }
            return tblData;
        }
    }
}
