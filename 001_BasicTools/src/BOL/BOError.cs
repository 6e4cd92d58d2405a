/*
 * Holds an error's number, name and message, plus a separate validation number and message.
 * Writing ErrorMessage also overwrites ValidationMessage. Setting either number to zero clears the
 * text tied to it, so assigning zero is how a caller resets the object.
 */
using BasicTools.BLL;
using System;
using System.Windows.Forms;

namespace BasicTools.BOL
{
    #region Interface BIErrorDetails
    public interface BIErrorDetails
    {
        sbyte ErrorNumber { get; set; }
        string ErrorName { get; set; }
        string ErrorMessage { get; set; }
    }
    #endregion

    public class BOError : BIErrorDetails
    {

        protected sbyte mErrNumber;
        protected String mErrName;
        protected String mErrMessage;

        protected sbyte mValNumber;
        protected String mValMessage;

        public sbyte ErrorNumber {
            get { return mErrNumber; }
            set
            {
                // Zero clears the name, the error message and the validation message, but it
                // leaves ValidationNumber as it was.
                if (value == 0)
                {
                    mErrName = "";
                    mErrMessage = "";
                    mValMessage = "";
                }
                mErrNumber = value;
            }
        }
        public String ErrorName
        {
            get { return mErrName; }
            set { mErrName = value; }
        }
        public String ErrorMessage
        {
            get { return mErrMessage; }
            set
            {
                // The same text is copied into the validation message, so callers that read only
                // ValidationMessage still see the latest error.
                mValMessage = value;
                mErrMessage = value;
            }
        }

        public sbyte ValidationNumber {
            get { return mValNumber; }
            set {
                // Zero clears only the validation message. The error fields and ErrorNumber are
                // left alone.
                if(value==0)
                {
                    mValMessage = "";
                }                
                mValNumber = value; }
        }
        public string ValidationMessage {
            get { return mValMessage; }
            set { mValMessage = value; }
        }    
    }
    
}
