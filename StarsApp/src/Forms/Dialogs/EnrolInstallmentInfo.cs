/*
 * Mutable value type pairing a due date and amount with an invoice details row, which is null by
 * default.
 */
namespace SelnoVel.Stars.Forms.Dialogs
{
    using System;
    using SelnoVel.Stars.DataSets;

    public struct EnrolInstallmentInfo
    {
        public LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow INVOICE_DETAILSRow;
        public DateTime DueDate;
        public decimal Amount;
    }
}
