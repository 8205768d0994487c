/*
 * Describes a transaction the user must enter by hand, including the texts for the prompt and its
 * buttons, and lets the prompt check the entry through Verify. The first constructor takes an
 * optional verification callback. The second passes null for both the callback and
 * VerifyFailedText, so Verify then always returns true. DialogResult is left for the handler to
 * set and starts as DialogResult.None.
 */
using System;
using System.Windows.Forms;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Ux
{
    internal class ManualEntryNeededEventArgs : EventArgs
    {
        private readonly Func<ManualEntryNeededEventArgs, bool> _verifyCallback;

        public DialogResult DialogResult { get; set; }
        public string DetailedUserInstructions { get; set; }
        public string ShortUserInstructions { get; set; }
        public string OkText { get; set; }
        public string IgnoreText { get; set; }
        public ITransaction Transaction { get; private set; }
        public string VerifyFailedText { get; set; }
        public string EntryNeededReason { get; set; }

        public ManualEntryNeededEventArgs(ITransaction transaction, string detailedUserInstructions, string okText, string ignoreText,
                                          Func<ManualEntryNeededEventArgs, bool> verifyCallback, string verifyFailedText, string shortUserInstructions, string entryNeededReason = null)
        {
            _verifyCallback = verifyCallback;
            DetailedUserInstructions = detailedUserInstructions;
            OkText = okText;
            IgnoreText = ignoreText;
            Transaction = transaction;
            VerifyFailedText = verifyFailedText;
            ShortUserInstructions = shortUserInstructions;
            EntryNeededReason = entryNeededReason;
        }

        public ManualEntryNeededEventArgs(ITransaction transaction, string detailedUserInstructions, string okText, string ignoreText, string shortUserInstructions, string entryNeededReason = null)
            : this(transaction, detailedUserInstructions, okText, ignoreText, null, null, shortUserInstructions, entryNeededReason)
        {
        }

        /// <summary>
        /// With a callback, the result is the callback's answer for this instance. The callback can
        /// therefore read DialogResult and any other property set since construction.
        /// </summary>
        public bool Verify()
        {
            if (_verifyCallback == null)
                return true;
            return _verifyCallback.Invoke(this);
        }
    }
}
