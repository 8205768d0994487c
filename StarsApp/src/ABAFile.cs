/*
 * Builds the fixed-width 120-character lines of a payment file and checks the values that go into
 * them. ABAFile holds one DescriptiveRecord header and a list of DetailRecord lines. Its ToString
 * joins the header, each detail line and a TotalRecord computed on the spot from that list,
 * separated by CRLF. Each record type checks and pads its fields in its property setters, so the
 * constructors throw ArgumentException on bad input, and each record's ToString throws if the
 * assembled line is not 120 characters. AbaFileHelper reports configuration and payee problems as
 * message lists and builds records from the configured bank, user and origin account values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SelnoVel.Stars
{
    internal class ABAFile
    {
        /// <summary>
        /// Matches exactly three digits, a hyphen and three digits, e.g. "123-456", so a matching
        /// value is the 7 characters that the BSB fields take in a detail line; it is shared by the
        /// DetailRecord setters and the AbaFileHelper checks.
        /// </summary>
        public static Regex BSBRegex = new Regex(@"^[0-9]{3}\-[0-9]{3}$");

        /// <summary>
        /// Header line of the file, record type "0"; every field passes through a validating
        /// setter, so a constructed instance already holds each field at its fixed width.
        /// </summary>
        public class DescriptiveRecord
        {
            #region Private Data

            private string _BankCode;
            private string _UserName;
            private string _UserNo;
            private string _Description;
            /// <summary>
            /// There is no setter, so every header carries this sequence number.
            /// </summary>
            private string _SequenceNo = "01";

            #endregion

            #region Constructors

            /// <summary>
            /// Throws ArgumentException from the first setter whose value breaks its rule, so the
            /// assignment order decides which field is reported.
            /// </summary>
            public DescriptiveRecord(String BankCode, String UserName, String UserNo, String Description, DateTime ProcessingDate)
            {
                this.BankCode = BankCode;
                this.UserName = UserName;
                this.UserNo = UserNo;
                this.Description = Description;
                this.ProcessingDate = ProcessingDate;
            }

            #endregion
            public String BankCode
            {
                get
                {
                    return _BankCode;
                }
                set
                {
                    // Length is the only check; the value goes into ToString unpadded as the
                    // 3-character bank code field.
                    if (value.Length != 3)
                        throw new ArgumentException("BankCode must be exactly 3 characters and a valid Financial Institution abbreviation.", "BankCode");

                    _BankCode = value;
                }
            }
            public String UserName
            {
                get
                {
                    return _UserName;
                }
                set
                {
                    if (value.Length > 26 || value.IsNullOrEmpty())
                        throw new ArgumentException("UserName must be at most 26 characters long and cannot be blank.", "UserName");

                    // Left-justified in a 26-character field, e.g. "PAYROLL" becomes "PAYROLL"
                    // followed by 19 spaces.
                    _UserName = value.PadRight(26, ' ');
                }
            }
            public String UserNo
            {
                get
                {
                    return _UserNo;
                }
                set
                {
                    // Any non-digit character is refused, so "12a" fails even though it is short
                    // enough.
                    if (value.Length > 6 || value.IsNullOrEmpty() || value.Any(c => !Char.IsDigit(c)))
                        throw new ArgumentException("UserNo must be at most 6 digits long, cannot be blank, and must contain only digits.", "UserNo");

                    // Right-justified with zeros, e.g. "123" is stored as "000123".
                    _UserNo = value.PadLeft(6, '0');
                }
            }
            public String Description
            {
                get
                {
                    return _Description;
                }
                set
                {
                    if (value.Length > 12 || value.IsNullOrEmpty())
                        throw new ArgumentException("Description must be at most 12 characters long and cannot be blank.", "Description");

                    // Padded with spaces to the 12-character field.
                    _Description = value.PadRight(12, ' ');
                }
            }
            /// <summary>
            /// Private, so only the constructor sets it.
            /// </summary>
            private DateTime ProcessingDate { get; set; }
            private String ProcessingDateString
            {
                get
                {
                    // Day, month and two-digit year with no separators, always 6 characters; no
                    // time of day is written.
                    return ProcessingDate.ToString("ddMMyy");
                }
            }
            public String SequenceNo
            {
                get
                {
                    return _SequenceNo;
                }
            }
            /// <summary>
            /// Layout: type "0", 17 spaces, sequence (2), bank code (3), 7 spaces, user name (26),
            /// user number (6), description (12), date (6) and 40 spaces, which sums to 120.
            /// </summary>
            public override string ToString()
            {
                var recordString = "0"
                    + new string(' ', 17)
                    + SequenceNo
                    + BankCode
                    + new string(' ', 7)
                    + UserName
                    + UserNo
                    + Description
                    + ProcessingDateString
                    + new string(' ', 40);

                // A field of the wrong width would shift every later column, so a line of any
                // other length is refused instead of returned.
                if (recordString.Length != 120)
                    throw new InvalidOperationException("An error occurred assembling the record. Double-check all fields have been filled in and try again.");

                return recordString;
            }
        }

        /// <summary>
        /// Transaction line, record type "1", one per payment in the file.
        /// </summary>
        public class DetailRecord
        {
            /// <summary>
            /// Members after ExternalCredit take the next values by C# enum numbering, so
            /// AustralianGovernmentSecurityInterest is 51, continuing up to DebentureNoteInterest
            /// at 57.
            /// </summary>
            public enum TransactionCodes
            {
                ExternalDebit = 13,
                ExternalCredit = 50,
                AustralianGovernmentSecurityInterest,
                FamilyAllowance,
                Pay,
                Pension,
                Allotment,
                Dividend,
                DebentureNoteInterest
            }
            #region Private Data

            private String _BSBNo;
            private String _AccountNo;
            /// <summary>
            /// There is no setter, so every detail line carries a single space here.
            /// </summary>
            private String _Indicator = " ";
            private Decimal _Amount;
            private String _AccountName;
            private String _LodgementReference;
            private String _OriginBSBNo;
            private String _OriginAccountNo;
            private String _RemitterName;
            private Decimal _TaxWithholdingAmount;
            #endregion
            /// <summary>
            /// As with the header, the first setter to reject its value throws and the rest are not
            /// assigned.
            /// </summary>
            public DetailRecord(String BSBNo, String AccountNo, TransactionCodes TransactionCode, Decimal Amount, String AccountName, String LodgementReference, String OriginBSBNo, String OriginAccountNo, String RemitterName, Decimal TaxWithholdingAmount)
            {
                this.BSBNo = BSBNo;
                this.AccountNo = AccountNo;
                this.TransactionCode = TransactionCode;
                this.Amount = Amount;
                this.AccountName = AccountName;
                this.LodgementReference = LodgementReference;
                this.OriginBSBNo = OriginBSBNo;
                this.OriginAccountNo = OriginAccountNo;
                this.RemitterName = RemitterName;
                this.TaxWithholdingAmount = TaxWithholdingAmount;
            }
            public String BSBNo
            {
                get
                {
                    return _BSBNo;
                }
                set
                {
                    // Unlike the account numbers, the hyphen is kept, since the regex requires it
                    // and the field is 7 characters wide.
                    if (!ABAFile.BSBRegex.IsMatch(value))
                        throw new ArgumentException("BSBNo must be a valid BSB number in the format \"000-000\"", "BSBNo");

                    _BSBNo = value;
                }
            }
            public String AccountNo
            {
                get
                {
                    return _AccountNo;
                }
                set
                {
                    // Hyphens are stripped before the length check, so "12-345-678" counts as 8
                    // characters.
                    var newAccountNo = value.Replace("-", "");

                    if (newAccountNo.Length > 9 || newAccountNo.IsNullOrEmpty())
                        throw new ArgumentException("AccountNo must not exceed 9 characters (excluding hyphens) and must not be blank.", "AccountNo");

                    // Right-justified with spaces, e.g. "12345" is stored as four spaces followed
                    // by "12345".
                    _AccountNo = newAccountNo.PadLeft(9, ' ');
                }
            }
            public String Indicator
            {
                get
                {
                    return _Indicator;
                }
            }
            public TransactionCodes TransactionCode { get; set; }
            private String TransactionCodeString
            {
                get
                {
                    // Two digits, e.g. ExternalCredit gives "50" and ExternalDebit gives "13"; the
                    // padding only matters for values under 10.
                    return ((int)TransactionCode).ToString().PadLeft(2, '0');
                }
            }
            public Decimal Amount
            {
                get
                {
                    return _Amount;
                }
                set
                {
                    // Zero is refused but negative values pass; the sign is dropped when the line
                    // is written and only decides whether TotalRecord counts the amount as a debit
                    // or a credit.
                    if (value == 0 || Math.Abs(value) > 99999999.99m)
                        throw new ArgumentException("Amount must be non-zero and cannot exceed $99,999,999.99.", "Amount");

                    _Amount = value;
                }
            }
            private String AmountString
            {
                get
                {
                    // Cents with no decimal point in 10 digits, e.g. -12.34 gives "0000001234";
                    // the largest allowed amount, 99999999.99, gives "9999999999", which still
                    // fits.
                    return (Math.Abs(Amount) * 100).ToString("0000000000");
                }
            }
            public String AccountName
            {
                get
                {
                    return _AccountName;
                }
                set
                {
                    if (value.Length > 32 || value.IsNullOrEmpty())
                        throw new ArgumentException("AccountName must not exceed 32 characters and cannot be blank.", "AccountName");

                    // Padded with spaces to the 32-character field.
                    _AccountName = value.PadRight(32, ' ');
                }
            }
            public String LodgementReference
            {
                get
                {
                    return _LodgementReference;
                }
                set
                {
                    // The first-character tests come after the blank test in the same
                    // short-circuit chain, so value[0] is only read on a non-empty string.
                    if (value.Length > 18 || value.IsNullOrEmpty() || value[0] == '0' || value[0] == ' ' || value[0] == '-')
                        throw new ArgumentException("LodgementReference must not exceed 18 characters, cannot be blank, and cannot contain leading zeroes, spaces, or hyphens.", "LodgementReference");

                    // Padded with spaces to the 18-character field.
                    _LodgementReference = value.PadRight(18, ' ');
                }
            }
            public String OriginBSBNo
            {
                get
                {
                    return _OriginBSBNo;
                }
                set
                {
                    if (!ABAFile.BSBRegex.IsMatch(value))
                        throw new ArgumentException("OriginBSBNo must be a valid BSB number in the format \"000-000\"", "OriginBSBNo");

                    _OriginBSBNo = value;
                }
            }
            public String OriginAccountNo
            {
                get
                {
                    return _OriginAccountNo;
                }
                set
                {
                    var newOriginAccountNo = value.Replace("-", "");

                    if (newOriginAccountNo.Length > 9 || newOriginAccountNo.IsNullOrEmpty())
                        throw new ArgumentException("OriginAccountNo must not exceed 9 characters (excluding hyphens) and must not be blank.", "OriginAccountNo");

                    // Stripped and right-justified the same way as AccountNo.
                    _OriginAccountNo = newOriginAccountNo.PadLeft(9, ' ');
                }
            }
            public String RemitterName
            {
                get
                {
                    return _RemitterName;
                }
                set
                {
                    if (value.Length > 16 || value.IsNullOrEmpty())
                        throw new ArgumentException("RemitterName must not exceed 16 characters and cannot be blank.", "RemitterName");

                    // Padded with spaces to the 16-character field.
                    _RemitterName = value.PadRight(16, ' ');
                }
            }
            public Decimal TaxWithholdingAmount
            {
                get
                {
                    return _TaxWithholdingAmount;
                }
                set
                {
                    // Zero is allowed here, and zero is the default that CreateDetailRecord passes
                    // in.
                    if (Math.Abs(value) > 999999.99m)
                        throw new ArgumentException("TaxWithholdingAmount cannot exceed $999,999.99.", "TaxWithholdingAmount");

                    _TaxWithholdingAmount = value;
                }
            }
            private String TaxWithholdingAmountString
            {
                get
                {
                    // Cents in 8 digits, e.g. 150.00 gives "00015000" and the largest allowed
                    // value, 999999.99, gives "99999999".
                    return (Math.Abs(TaxWithholdingAmount) * 100).ToString("00000000");
                }
            }

            /// <summary>
            /// Layout: type "1", BSB (7), account (9), indicator (1), code (2), amount (10),
            /// account name (32), lodgement reference (18), origin BSB (7), origin account (9),
            /// remitter name (16) and tax (8), which sums to 120.
            /// </summary>
            public override string ToString()
            {
                var recordString = "1"
                    + BSBNo
                    + AccountNo
                    + Indicator
                    + TransactionCodeString
                    + AmountString
                    + AccountName
                    + LodgementReference
                    + OriginBSBNo
                    + OriginAccountNo
                    + RemitterName
                    + TaxWithholdingAmountString;

                if (recordString.Length != 120)
                    throw new InvalidOperationException("An error occurred assembling the record. Double-check all fields have been filled in and try again.");

                return recordString;
            }
        }

        /// <summary>
        /// Trailer line, record type "7"; its values come only from the detail records passed to
        /// the constructor, since every setter is private.
        /// </summary>
        public class TotalRecord
        {
            #region Private Data

            private Decimal _NetTotal;
            private Decimal _CreditTotal;
            private Decimal _DebitTotal;
            private Int32 _RecordCount;

            #endregion

            #region Constructors

            public TotalRecord(IEnumerable<DetailRecord> detailRecords)
            {
                // Sums the negative amounts, and the DebitTotal setter stores the magnitude; e.g.
                // amounts 100 and -30 give DebitTotal 30 and CreditTotal 100.
                DebitTotal = detailRecords.Where(x => x.Amount < 0).Sum(x => x.Amount);
                CreditTotal = detailRecords.Where(x => x.Amount > 0).Sum(x => x.Amount);
                // Has to follow both totals because it reads them; in the example above it is 100
                // - 30 = 70. Each total setter throws past 99999999.99, so details whose credits
                // add up beyond that cannot produce a trailer.
                NetTotal = CreditTotal - DebitTotal;
                // detailRecords is enumerated separately by each of the three queries.
                RecordCount = detailRecords.Count();
            }
            #endregion
            public Decimal NetTotal
            {
                get
                {
                    return _NetTotal;
                }
                private set
                {
                    if (Math.Abs(value) > 99999999.99m)
                        throw new ArgumentException("NetTotal cannot exceed $99,999,999.99", "NetTotal");

                    // Stored as a magnitude, so a net total that comes out negative is written
                    // without a sign.
                    _NetTotal = Math.Abs(value);
                }
            }
            private String NetTotalString
            {
                get
                {
                    return (Math.Abs(NetTotal) * 100).ToString("0000000000");
                }
            }
            public Decimal CreditTotal
            {
                get
                {
                    return _CreditTotal;
                }
                private set
                {
                    if (Math.Abs(value) > 99999999.99m)
                        throw new ArgumentException("CreditTotal cannot exceed $99,999,999.99", "CreditTotal");

                    _CreditTotal = Math.Abs(value);
                }
            }
            private String CreditTotalString
            {
                get
                {
                    return (Math.Abs(CreditTotal) * 100).ToString("0000000000");
                }
            }
            public Decimal DebitTotal
            {
                get
                {
                    return _DebitTotal;
                }
                private set
                {
                    if (Math.Abs(value) > 99999999.99m)
                        throw new ArgumentException("DebitTotal cannot exceed $99,999,999.99", "DebitTotal");

                    _DebitTotal = Math.Abs(value);
                }
            }
            private String DebitTotalString
            {
                get
                {
                    return (Math.Abs(DebitTotal) * 100).ToString("0000000000");
                }
            }
            public Int32 RecordCount
            {
                get
                {
                    return _RecordCount;
                }
                private set
                {
                    // Six digits is the width of the count field; negative counts are also
                    // refused.
                    if (value > 999999 || value < 0)
                        throw new ArgumentException("RecordCount cannot exceed 999999", "RecordCount");

                    _RecordCount = value;
                }
            }
            private String RecordCountString
            {
                get
                {
                    return RecordCount.ToString("000000");
                }
            }
            public override string ToString()
            {
                // Type "7" followed by "999-999" where detail lines hold a BSB. Layout: those 8
                // characters, 12 spaces, net (10), credit (10), debit (10), 24 spaces, count (6)
                // and 40 spaces, which sums to 120.
                var recordString = "7999-999"
                    + new string(' ', 12)
                    + NetTotalString
                    + CreditTotalString
                    + DebitTotalString
                    + new string(' ', 24)
                    + RecordCountString
                    + new string(' ', 40);

                if (recordString.Length != 120)
                    throw new InvalidOperationException("An error occurred assembling the record. Double-check all fields have been filled in and try again.");

                return recordString;
            }
        }

        private DescriptiveRecord _DescriptiveRecordItem;
        /// <summary>
        /// Set only through the constructors; there is no setter.
        /// </summary>
        public DescriptiveRecord DescriptiveRecordItem
        {
            get
            {
                return _DescriptiveRecordItem;
            }
        }

        private List<DetailRecord> _DetailRecords = new List<DetailRecord>();
        /// <summary>
        /// Returns the live list, so details added or removed after construction are seen by
        /// ToString and TotalRecordItem.
        /// </summary>
        public List<DetailRecord> DetailRecords
        {
            get
            {
                return _DetailRecords;
            }
        }

        /// <summary>
        /// Builds a new TotalRecord on every read, so the totals match the list as it is now, and
        /// reading this throws if the totals pass their limits.
        /// </summary>
        public TotalRecord TotalRecordItem
        {
            get
            {
                return new TotalRecord(_DetailRecords);
            }
        }

        public ABAFile(DescriptiveRecord DescriptiveRecordItem)
        {
            _DescriptiveRecordItem = DescriptiveRecordItem;
        }

        /// <summary>
        /// Chains to the header-only constructor, then copies the given details into the list this
        /// instance owns.
        /// </summary>
        public ABAFile(DescriptiveRecord DescriptiveRecordItem, IEnumerable<DetailRecord> DetailRecords) : this(DescriptiveRecordItem)
        {
            _DetailRecords.AddRange(DetailRecords);
        }

        /// <summary>
        /// Forwards to the IEnumerable constructor; calling it with no details leaves the list
        /// empty, which ToString later refuses.
        /// </summary>
        public ABAFile(DescriptiveRecord DescriptiveRecordItem, params DetailRecord[] DetailRecords) : this(DescriptiveRecordItem, DetailRecords.AsEnumerable())
        {
            
        }

        public override string ToString()
        {
            // A file with only a header and a trailer is refused.
            if (_DetailRecords.Count == 0)
                throw new InvalidOperationException("There are no detail records in this file.");

            // Lines are separated by CRLF; the trailer comes last and has no line break after it.
            string file = _DescriptiveRecordItem.ToString() + "\r\n";

            // Each detail's ToString can throw if its line is not 120 characters, which stops the
            // whole file from being built.
            _DetailRecords.ForEach(x => file += x.ToString() + "\r\n");
            file += TotalRecordItem.ToString();

            return file;
        }
    }

    internal class AbaFileHelper
    {
        /// <summary>
        /// Collects every problem instead of stopping at the first, so an empty list means the
        /// payee values passed these checks.
        /// </summary>
        public static List<String> GetDetailRecordErrors(String payeeName, String bsbNo, String accountNo)
        {
            var errorCollection = new List<String>();

            if (payeeName.IsNullOrEmpty())
            {
                errorCollection.Add("The payee name is not specified.");
            }
            else
            {
                // 32 is the width of the AccountName field that the payee name later fills.
                if (payeeName.Length > 32)
                    errorCollection.Add("The payee name \"" + payeeName + "\" is too long (max 32 characters).");
            }

            if (bsbNo.IsNullOrEmpty())
            {
                errorCollection.Add("The BSB number is not specified.");
            }
            else
            {
                if (!ABAFile.BSBRegex.IsMatch(bsbNo))
                    errorCollection.Add("The BSB number \"" + bsbNo + "\" is not in the correct format (xxx-xxx)");
            }

            if (accountNo.IsNullOrEmpty())
            {
                errorCollection.Add("The account number is not specified.");
            }
            else
            {
                var replacedAccountNo = accountNo.Replace("-", "");
                // Hyphens are removed before parsing, and the length check runs only when parsing
                // succeeds, so at most one account number message is added; e.g. "000-000" parses
                // to 0 and fails, while "1234-567890" parses but fails on its 10 digits.
                if (!Int64.TryParse(replacedAccountNo, out long parsedAccountNo) || parsedAccountNo <= 0)
                    errorCollection.Add("The account number can only contain hyphens and digits and cannot be zero.");
                else if (replacedAccountNo.Length > 9)
                    errorCollection.Add("The account number must not exceed 9 characters (excluding hyphens).");
            }

            return errorCollection;
        }

        /// <summary>
        /// Checks the configured values that CreateDescriptiveRecord and CreateDetailRecord read,
        /// adding one message per problem found.
        /// </summary>
        public static List<String> GetConfigurationErrors()
        {
            var errorCollection = new List<String>();

            if (Globals.Configuration.ABAFileInfo.AccountBSBNo.IsNullOrEmpty())
            {
                errorCollection.Add("The BSB number is not specified.");
            }
            else
            {
                if (!ABAFile.BSBRegex.IsMatch(Globals.Configuration.ABAFileInfo.AccountBSBNo))
                    errorCollection.Add("The BSB number is not in the correct format (xxx-xxx).");
            }

            if (Globals.Configuration.ABAFileInfo.AccountNo.IsNullOrEmpty())
            {
                errorCollection.Add("The account number is not specified.");
            }
            else
            {
                var replacedAccountNo = Globals.Configuration.ABAFileInfo.AccountNo.Replace("-", "");

                // Unlike GetDetailRecordErrors, both the length message and the parse message can
                // be added for the same value.
                if (replacedAccountNo.Length > 9)
                    errorCollection.Add("The account number is too long (max 9 digits).");

                if (!Int64.TryParse(replacedAccountNo, out long parsedAccountNo) || parsedAccountNo <= 0)
                    errorCollection.Add("The account number can only contain hyphens and digits and cannot be zero.");
            }

            if (Globals.Configuration.ABAFileInfo.BankCode.IsNullOrEmpty())
                errorCollection.Add("The bank code is not specified.");

            if (Globals.Configuration.ABAFileInfo.RemitterName.IsNullOrEmpty())
                errorCollection.Add("The remitter name is not specified.");

            if (Globals.Configuration.ABAFileInfo.UserName.IsNullOrEmpty())
                errorCollection.Add("The user name is not specified.");

            if (Globals.Configuration.ABAFileInfo.UserNo.IsNullOrEmpty())
            {
                errorCollection.Add("The user number is not specified.");
            }
            else
            {
                // Must parse as Int32 and be above zero; the 6-digit limit is enforced by the
                // UserNo setter when the header is built.
                if (!Int32.TryParse(Globals.Configuration.ABAFileInfo.UserNo, out Int32 userNo) || userNo <= 0)
                    errorCollection.Add("The user number can only contain digits and cannot be zero");
            }

            return errorCollection;
        }

        /// <summary>
        /// The record setters throw ArgumentException on configured values that break their rules,
        /// so calling GetConfigurationErrors first lets those problems show up as messages.
        /// </summary>
        public static ABAFile.DescriptiveRecord CreateDescriptiveRecord(String entryDescription, DateTime postDate)
        {
            if (String.IsNullOrEmpty(entryDescription))
                throw new ArgumentException("Value cannot be null or empty.", "entryDescription");

            // .Date drops the time part, and the header writes only day, month and year.
            return new ABAFile.DescriptiveRecord(Globals.Configuration.ABAFileInfo.BankCode, Globals.Configuration.ABAFileInfo.UserName, Globals.Configuration.ABAFileInfo.UserNo, entryDescription, postDate.Date);
        }

        /// <summary>
        /// Builds a credit line in which the payee name becomes the account name and the configured
        /// BSB, account number and remitter name fill the origin fields.
        /// </summary>
        public static ABAFile.DetailRecord CreateDetailRecord(String bsbNo, String accountNo, String payeeName, String lodgementReference, Decimal amount, Decimal taxWithholdingAmount = 0)
        {
            if (String.IsNullOrEmpty(bsbNo))
                throw new ArgumentException("Value cannot be null or empty.", "bsbNo");

            if (String.IsNullOrEmpty(accountNo))
                throw new ArgumentException("Value cannot be null or empty.", "accountNo");

            if (String.IsNullOrEmpty(payeeName))
                throw new ArgumentException("Value cannot be null or empty.", "payeeName");

            if (String.IsNullOrEmpty(lodgementReference))
                throw new ArgumentException("Value cannot be null or empty.", "lodgementReference");

            // The transaction code is always ExternalCredit here; a zero amount is still refused
            // by the Amount setter.
            return new ABAFile.DetailRecord(bsbNo, accountNo, ABAFile.DetailRecord.TransactionCodes.ExternalCredit, amount, payeeName, lodgementReference, Globals.Configuration.ABAFileInfo.AccountBSBNo, Globals.Configuration.ABAFileInfo.AccountNo, Globals.Configuration.ABAFileInfo.RemitterName, taxWithholdingAmount);
        }
    }

}
