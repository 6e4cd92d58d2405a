/*
 * Numbers every transaction kind with an explicit int. Stock and order documents use 1–20,
 * accounting vouchers use 21–34, member events use 41–47, and extras use 61–74. Values 35–40 and
 * 48–60 have no names.
 */
namespace BasicTools.BOL
{
    /// <summary>
    /// The explicit values let stored integers round-trip by casting. For example,
    /// (TransactionType)22 is ReceiptVoucher, while (TransactionType)50 is a value with no name.
    /// </summary>
    public enum TransactionType : int
    {
        Purchase = 1,
        Sale = 2,
        PurchaseOrder = 3,
        SalesOrder = 4,
        SalesReturn = 5,
        PurchaseReturn = 6,
        StockTransferIn = 7,
        StockTransferOut = 8,
        PhysicalStock = 9,
        DamageStock = 10,
        StockAdjust = 11,
        Quotation = 12,
        ProductionConsumption = 13,
        ProductionProduction = 14,
        DeliveryChallan = 15,
        GoodsReceivedNote = 16,
        IssueConsumption = 17,
        IssueProduction = 18,
        Packing = 19,
        Conversion = 20,
        Accounts = 21,
        ReceiptVoucher = 22,
        PaymentVoucher = 23,
        BookEntry = 24,
        JournalEntry = 25,
        BankDeposit = 26,
        BankWithdrawal = 27,
        MultipleEntry = 28,
        CreditNoteEntry = 29,
        DebitNoteEntry = 30,
        LedgerOpening = 31,
        ContraEntry = 32,
        MultipleBookEntry = 33,
        MultipleLedgerEntry = 34,
        /// <summary>
        /// Member-point and membership transactions start at 41, leaving 35–40 unnamed after
        /// MultipleLedgerEntry = 34.
        /// </summary>
        MemberPointRedemption = 41,
        MemberPointOpening = 42,
        MemberActivation = 43,
        MemberPointAddition = 44,
        MemberRenewal = 45,
        MemberDuplication = 46,
        MemberPointBill = 47,
        //Extras
        General = 61 , // General
        //Stock Management
        DamageStockOut = 62,
        DamageStockReturn = 63,
        DamageStockDispose = 64,
        DamageStockDebitNote = 65,
        PurchaseShort = 66,
        PurchaseShortReturn = 67,
        PurchaseShortDebitNote = 68,
        CounterSubmission = 69,
        //Member Activation
        MemberFees = 70,
        //Field Officer
        CollectionCharges = 71,
        /// <summary>
        /// Counter and van operations continue the extras range after CollectionCharges = 71,
        /// ending at VanClear = 74.
        /// </summary>
        CashCounter = 72,
        VanLoad = 73,
        VanClear = 74,
    }


    
}
