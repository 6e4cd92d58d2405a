/*
 * BODBTableInfo describes a master table by its name and its key, name and unique field names.
 * BOMaster is a master record with number, code, status, name and remarks, and Remarks never
 * yields null.
 */
using System;

namespace BasicTools.BOL
{
    #region Interface BODBTableInfo
    public interface BODBTableInfo
    {
        long MasterNumber { get; set; }

        string MasterTableName { get; set; }
        String KeyField { get; set; }
        String NameField { get; set; }
        String UniqueField { get; set; }

    }
    #endregion Interface BODBTableInfo

    public class BOMaster
    {
        public long Number { get; set; }
        public String Code { get; set; }
        public byte Status { get; set; }
        public String Name { get; set; }
        public String Remarks
        {
            get
            {
                // The getter also substitutes an empty string, so Remarks returns "" even if the
                // field is ever null.
                if (mRemarks == null)
                {
                    mRemarks = "";
                }
                return mRemarks;

            }
            set {
                // Assigning null stores "" instead, so reading Remarks back after Remarks = null
                // gives "".
                if (value == null)
                {
                    value = "";
                }
                mRemarks = value;
            }
        }
        private string mRemarks = "";
               
    }
}
