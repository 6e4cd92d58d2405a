/*
 * Saves and reads string values in the current user's registry hive. Neither method throws; a
 * failure is reported through the shared static ValidationMessage, which later successful reads
 * leave unchanged.
 */
using Microsoft.Win32;

namespace BasicTools.BLL
{
    public class RegistrySettings
    {
        private static string strValMessage;
        
        public static string ValidationMessage
        {
            get { return strValMessage; }
            set { strValMessage = value; }
        }

        public static void SaveRegistry(string strRegKey, string strRegVal)
        {
            try
            {
                // A subkey named after strRegKey is created and closed at once. The value is then
                // written on the CurrentUser root under that same name, which is where GetRegistry
                // reads it.
                Registry.CurrentUser.CreateSubKey(strRegKey).Close();
                Registry.CurrentUser.SetValue(strRegKey, strRegVal, RegistryValueKind.String);
                strValMessage = "Registry saved successfully";
            }
            catch
            {
                strValMessage = "Can not save registry";
            }
        }

        public static string GetRegistry(string strRegKey)
        {
            try
            {
                // A missing value falls back to the "" default, so callers get an empty string
                // rather than null.
                return Registry.CurrentUser.GetValue(strRegKey, "").ToString();
            }
            catch 
            {
                strValMessage = "Can not read registry";
                return "";
            }
        }
        
    }
}
