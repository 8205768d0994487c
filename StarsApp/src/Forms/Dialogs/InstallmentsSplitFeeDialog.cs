using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static SelnoVel.Stars.DataSets.LanguageEnrolDetail;
using static SelnoVel.Stars.DataSets.OfferDetail;

namespace SelnoVel.Stars.Forms.Dialogs {
    /// <summary>
    /// This dialog can be used to split a fee differently.
    /// </summary>
    public partial class InstallmentsSplitFeeDialog : Form {
        private readonly decimal _totalAmount;
        private readonly DateTime _originalDueDate;
        private readonly List<P_LIST_INVOICE_DETAILS_BY_ENROLRow> _invoiceDetailsRows;
        private readonly List<OFFER_INSTALMENTRow> _offerInstalmentRows;
        private readonly List<SplitFeePaymentControl> _newFeesControls = new List<SplitFeePaymentControl>();
        private readonly LinkLabel _addAnotherPaymentLink;
        private SplitFeePaymentControl _firstNewEntry;
        private bool _usingDistributeInterface;

        /// <summary>
        /// Every public constructor chains here, so the add link is always in the panel before any
        /// entry is added.
        /// </summary>
        private InstallmentsSplitFeeDialog() {
            // Used by the designer and as the base of the other overloads.
            InitializeComponent();

            _addAnotherPaymentLink = new LinkLabel {
                AutoSize = false,
                Dock = DockStyle.Top,
                Name = "AddAnotherPaymentLink",
                Size = new System.Drawing.Size(264, 21),
                Text = "Add payment",
                TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
            };
            _addAnotherPaymentLink.LinkClicked += AddAnotherPaymentLink_LinkClicked;
            // The link must already be in the panel because AddControlToBottomOfLayout removes it
            // and adds it back after each new entry.
            NewFeesLayoutPanel.Controls.Add(_addAnotherPaymentLink);
        }

        /// <summary>
        /// Shows a course name and dates together with a single fee.
        /// Doesn't show the option to distribute over a date range.
        /// </summary>
        /// <param name="courseName">The name of the course - shown to the user.</param>
        /// <param name="courseStart">The start of the course's range - shown to the user.</param>
        /// <param name="courseEnd">The end of the course's range - shown to the user.</param>
        /// <param name="dueDate">The original instalment's due date.</param>
        /// <param name="feeName">The name of the original instalment's fee.</param>
        /// <param name="amount">The amount of the original instalment.</param>
        public InstallmentsSplitFeeDialog(string courseName, DateTime courseStart, DateTime courseEnd,
            DateTime dueDate, string feeName, decimal amount)
            : this(dueDate, feeName, amount) {
            // The start is set before the end. Each picker's change handler pulls the other along,
            // so setting the end first could drag the start.
            labelCourseDetail.Text = string.Format("{0}, {1:d} - {2:d}", courseName, courseStart, courseEnd);
            dateStart.Value = courseStart;
            dateEnd.Value = courseEnd;
        }

        /// <summary>
        /// Shows a course name and dates together with a fee and its commission.
        /// Doesn't show the option to distribute over a date range.
        /// </summary>
        /// <param name="courseName">The name of the course - shown to the user.</param>
        /// <param name="courseStart">The start of the course's range - shown to the user.</param>
        /// <param name="courseEnd">The end of the course's range - shown to the user.</param>
        /// <param name="dueDate">The original instalment's due date.</param>
        /// <param name="nonAgentRow">The original instalment's non-agent fee.</param>
        /// <param name="commissionRow">The original instalment's agent fee (its amount is added to nonAgentRow's).</param>
        public InstallmentsSplitFeeDialog(string courseName, DateTime courseStart, DateTime courseEnd,
            DateTime dueDate, P_LIST_INVOICE_DETAILS_BY_ENROLRow nonAgentRow, P_LIST_INVOICE_DETAILS_BY_ENROLRow commissionRow)
            : this(dueDate, "(" + nonAgentRow.FEE_NAME + " + Commission)", nonAgentRow.INVOICE_AMOUNT + commissionRow.INVOICE_AMOUNT) {
            labelCourseDetail.Text = string.Format("{0}, {1:d} - {2:d}", courseName, courseStart, courseEnd);
            dateStart.Value = courseStart;
            dateEnd.Value = courseEnd;

            // The rows are kept for splitting amounts, but this overload stays in manual entry
            // mode.
            _invoiceDetailsRows = new List<P_LIST_INVOICE_DETAILS_BY_ENROLRow> { nonAgentRow, commissionRow };
        }

        /// <summary>
        /// Shows a course name and dates.
        /// Lets the user distribute over a date range, with defaults being the course start/end.
        /// </summary>
        /// <param name="courseName">The name of the course - shown to the user.</param>
        /// <param name="courseStart">The start of the course's range - shown to the user.</param>
        /// <param name="courseEnd">The end of the course's range - shown to the user.</param>
        /// <param name="dueDate">The earliest due date to show to the user.</param>
        /// <param name="invoiceDetailsRows">The rows that comprise the instalment that's being split
        /// (either tuition, tuition + commission, or multiple fees).</param>
        public InstallmentsSplitFeeDialog(string courseName, DateTime courseStart, DateTime courseEnd, DateTime dueDate,
            IEnumerable<P_LIST_INVOICE_DETAILS_BY_ENROLRow> invoiceDetailsRows)
            : this(dueDate, "(Multiple Fees)", invoiceDetailsRows.Sum(row => row.INVOICE_AMOUNT)) {
            labelCourseDetail.Text = string.Format("{0}, {1:d} - {2:d}", courseName, courseStart, courseEnd);
            dateStart.Value = courseStart;
            dateEnd.Value = courseEnd;

            // Passing false hides the link back to manual entry, so amounts are only ever
            // distributed over the range here.
            _invoiceDetailsRows = invoiceDetailsRows.ToList();

            // Show the control to distribute over a date range
            ShowDistributeInterface(false);
        }

        /// <summary>
        /// Doesn't show course details. Starts with manual entry of the new payments.
        /// </summary>
        /// <param name="dueDate">The original instalment's due date.</param>
        /// <param name="feeName">The name of the original instalment's fee.</param>
        /// <param name="amount">The amount of the original instalment.</param>
        public InstallmentsSplitFeeDialog(DateTime dueDate, string feeName, decimal amount) : this() {
            // These must be set before AddFirstNewEntry, which builds the top entry from the
            // original due date and total.
            _originalDueDate = dueDate;
            _totalAmount = amount;

            labelCourseDetail.Text = "(No Course)";
            labelDueDate.Text = "Due " + dueDate.ToShortDateString();
            labelFeeName.Text = feeName;
            labelFeeAmount.Text = amount.ToString("c");

            // The top entry goes in first so it stays above the editable entries. The editable
            // entry must exist before _newFeesControls[0] is read below.
            AddFirstNewEntry();
            AddNewFeeControl(withDeleteButton: false);

            // Focus after we add the control so that the focus stuff works well
            _newFeesControls[0].Focus();
        }

        /// <summary>
        /// Shows a course name and dates.
        /// Lets the user distribute over a date range, with defaults being the course start/end.
        /// </summary>
        /// <param name="courseName">The name of the course - shown to the user.</param>
        /// <param name="courseStart">The start of the course's range - shown to the user.</param>
        /// <param name="courseEnd">The end of the course's range - shown to the user.</param>
        /// <param name="dueDate">The original instalment's due date.</param>
        /// <param name="offerInstalmentRows">The rows that comprise the instalment that's being split
        /// (agent fee cuts, non-agent fee cuts, etc.).</param>
        public InstallmentsSplitFeeDialog(string courseName, DateTime courseStart, DateTime courseEnd,
            DateTime dueDate, IEnumerable<OFFER_INSTALMENTRow> offerInstalmentRows)
            : this(dueDate, offerInstalmentRows) {
            labelCourseDetail.Text = string.Format("{0}, {1:d} - {2:d}", courseName, courseStart, courseEnd);
            dateStart.Value = courseStart;
            dateEnd.Value = courseEnd;

        }

        /// <summary>
        /// Doesn't show course details. Lets the user distribute over a date range.
        /// </summary>
        /// <param name="dueDate">The original instalment's due date.</param>
        /// <param name="offerInstalmentRows">The rows that comprise the instalment that's being split
        /// (agent fee cuts, non-agent fee cuts, etc.).</param>
        public InstallmentsSplitFeeDialog(DateTime dueDate, IEnumerable<OFFER_INSTALMENTRow> offerInstalmentRows)
            : this(dueDate, "(Multiple Fees)", offerInstalmentRows.Sum(row => row.AMOUNT)) {

            // The amount-only constructor has already built the manual entries. Switching to the
            // distribute interface hides them but leaves them in place.
            _offerInstalmentRows = offerInstalmentRows.ToList();

            // Show the control to distribute over a date range
            ShowDistributeInterface(false);
        }

        /// <summary>
        /// The new enrol instalments, each tied to one of the invoice detail rows.
        /// </summary>
        public IEnumerable<EnrolInstallmentInfo> NewEnrolInstallments => GetNewEnrolInstallments().ToList();

        private IEnumerable<EnrolInstallmentInfo> GetNewEnrolInstallments() {
            // Only the constructors that take invoice detail rows set this list, so reading
            // NewEnrolInstallments after any other constructor throws here.
            if (_invoiceDetailsRows == null) throw new InvalidOperationException("There are no enrol details rows assigned.");

            if (!_usingDistributeInterface) {
                // Each manually entered payment is split over the fee rows in proportion to their amounts.
                // Row amounts are rounded down, and what is left over is handed out in rounded-up steps.
                // The allocated total per fee row is tracked so that no row receives more than its full amount.
                var totalsAmaganatedPerFeeRow = new Dictionary<P_LIST_INVOICE_DETAILS_BY_ENROLRow, decimal>(_invoiceDetailsRows.Count);
                foreach (var feeRow in _invoiceDetailsRows) {
                    totalsAmaganatedPerFeeRow.Add(feeRow, decimal.Zero);
                }

                var total = _invoiceDetailsRows.Sum(row => row.INVOICE_AMOUNT);
                // Each row's share is proportional to its amount and rounded down, so the shares
                // never sum above the payment. Example: rows 60 and 40 with a payment of 33.33
                // give 19.99 and 13.33, leaving 0.01.
                var feeRowsWithAmounts = _invoiceDetailsRows.Select(row => new {
                    Row = row,
                    Amount = DecimalExtensionMethods.CurrencyRoundDown(row.INVOICE_AMOUNT * _firstNewEntry.Amount / total)
                }).ToList();

                // The top entry is read-only and holds the total minus the other entries, so it is
                // allocated first.
                var leftoverAmount = _firstNewEntry.Amount - feeRowsWithAmounts.Sum(x => x.Amount);

                foreach (var x in feeRowsWithAmounts) {
                    // The step is recomputed from what is still left over, but is always divided
                    // by the full row count. Example: a leftover of 0.01 over 2 rows rounds up to
                    // 0.01 for the first row, then 0 / 2 gives 0 for the second.
                    var roundUpStep = DecimalExtensionMethods.CurrencyRoundUp(leftoverAmount / _invoiceDetailsRows.Count);
                    var dividedAmount = x.Amount + roundUpStep;

                    yield return new EnrolInstallmentInfo {
                        Amount = dividedAmount,
                        DueDate = _firstNewEntry.DueDate,
                        INVOICE_DETAILSRow = x.Row,
                    };

                    totalsAmaganatedPerFeeRow[x.Row] += dividedAmount;
                    leftoverAmount -= roundUpStep;
                }
                
                // Every cent of the top entry must have been handed to some row. Otherwise the
                // resulting instalments would not add up to the entry.
                if (leftoverAmount != decimal.Zero) {
                    throw new ArithmeticException("There was a leftover amount when distributing payments over the fees!");
                }

                foreach (var f in _newFeesControls) {
                    // Distribute equally - see above note about round up/down for further notes
                    var feeRowsWithAmounts2 = _invoiceDetailsRows.Select(row => new {
                        Row = row,
                        Amount = DecimalExtensionMethods.CurrencyRoundDown(row.INVOICE_AMOUNT * f.Amount / total)
                    }).ToList();

                    var leftoverAmount2 = f.Amount - feeRowsWithAmounts2.Sum(x => x.Amount);

                    foreach (var x in feeRowsWithAmounts2) {
                        var roundedUpStep = DecimalExtensionMethods.CurrencyRoundUp(leftoverAmount2 / _invoiceDetailsRows.Count);
                        var dividedAmount = x.Amount + roundedUpStep;

                        // If the slice passes a fee's full amount, we can't add any more to that fee row, so stop its calculations
                        var feeRowAmountRemaining = x.Row.INVOICE_AMOUNT - totalsAmaganatedPerFeeRow[x.Row];
                        if (feeRowAmountRemaining < dividedAmount) {
                            leftoverAmount2 += dividedAmount - feeRowAmountRemaining;
                            dividedAmount = feeRowAmountRemaining;
                        }

                        yield return new EnrolInstallmentInfo {
                            Amount = dividedAmount,
                            DueDate = f.DueDate,
                            INVOICE_DETAILSRow = x.Row,
                        };

                        totalsAmaganatedPerFeeRow[x.Row] += dividedAmount;
                        
                        // Only the step is subtracted, not the capped difference, because that
                        // difference was already added back to the leftover above.
                        leftoverAmount2 -= roundedUpStep;
                    }

                    // A leftover here means the later rows could not absorb what capped rows gave
                    // back, so the payment cannot be split exactly.
                    if (leftoverAmount2 != decimal.Zero) {
                        throw new ArithmeticException("There was a leftover amount when distributing payments over the fees!");
                    }
                }
            } else {
                // Only the date part is used, so the time a picker carries cannot shift the week
                // or weekday counts.
                var earliestStart = dateStart.Value.Date;
                var latestEnd = dateEnd.Value.Date;

                if (radioInstallmentTuitionMultiplePayments.Checked) {
                    // Distribute across multiple payments (so evenly space payments across the range)
                    int numPayments;
                    int.TryParse(textInstallmentTuitionMultiplePayments.Text, out numPayments);
                    if (numPayments <= 0) throw new InvalidOperationException("The number of payments is not set correctly.");

                    // Moves the end to the start's weekday within the end's Sunday-based week, so
                    // the day difference is a multiple of seven. Example: start Monday (1), end
                    // Thursday (4) gives a shift of -3 days; start Friday (5), end Tuesday (2)
                    // gives +3 days.
                    var endAsSameDow = latestEnd.AddDays((int)earliestStart.DayOfWeek - (int)latestEnd.DayOfWeek);
                    // Whole weeks from start to the shifted end. Example: a Monday start and a
                    // Thursday end 66 days later shift to 63 days, which is 9 weeks.
                    var numWeeks = (endAsSameDow - earliestStart).Days / 7;

                    // With no more payments than whole weeks, payments land on the start's
                    // weekday, a whole number of weeks apart. Otherwise they fall back to weekday
                    // spacing below.
                    if (numPayments <= numWeeks) {
                        // Fractional weeks between payments. Example: 10 weeks and 4 payments
                        // gives 2.5, so the offsets come out as weeks 0, 2, 5 and 7.
                        var paymentInterval = (double)numWeeks / numPayments;
                        foreach (var row in _invoiceDetailsRows) {
                            var amountRemaining = row.INVOICE_AMOUNT;

                            var currentPaymentOffset = 0d;
                            var nextPaymentOffsetWeeks = 0;

                            for (var paymentsRemaining = numPayments; paymentsRemaining > 0; paymentsRemaining--) {
                                // Each payment is the remainder over the payments left, rounded
                                // up. The last one divides by 1, so the row's amounts always sum
                                // back to its full amount. Example with cent rounding: 100.00 over
                                // 3 gives 33.34, then 66.66 / 2 = 33.33, then 33.33.
                                var thisPaymentAmount = DecimalExtensionMethods.CurrencyRoundUp(amountRemaining / paymentsRemaining);
                                amountRemaining -= thisPaymentAmount;

                                var dueDate = earliestStart.AddDays(nextPaymentOffsetWeeks * 7);

                                yield return new EnrolInstallmentInfo {
                                    Amount = thisPaymentAmount,
                                    DueDate = dueDate,
                                    INVOICE_DETAILSRow = row,
                                };

                                currentPaymentOffset += paymentInterval;
                                var offsetAsInt = (int)currentPaymentOffset;
                                // Truncating the running offset can repeat the previous whole
                                // number. Stepping at least one unit keeps every due date strictly
                                // later than the one before, so no two payments for a row share a
                                // date.
                                nextPaymentOffsetWeeks = (offsetAsInt > nextPaymentOffsetWeeks) ? offsetAsInt : nextPaymentOffsetWeeks + 1;
                            }
                        }
                    } else {
                        // More payments than weeks, so spread the payments over weekdays instead
                        var numWeekdays = Util.DateIntervalWeekdayCountInclusive(earliestStart, latestEnd);
                        // Weekdays between payments, clamped to at least one. With fewer weekdays
                        // than payments, each payment takes its own weekday and the later ones run
                        // past the end date.
                        var paymentInterval = (double)numWeekdays / numPayments;
                        if (paymentInterval < 1d) paymentInterval = 1d;

                        foreach (var row in _invoiceDetailsRows) {
                            var amountRemaining = row.INVOICE_AMOUNT;

                            var currentPaymentOffset = 0d;
                            var nextPaymentOffsetDays = 0;

                            var nextPaymentDate = earliestStart;

                            for (var paymentsRemaining = numPayments; paymentsRemaining > 0; paymentsRemaining--) {
                                var thisPaymentAmount = DecimalExtensionMethods.CurrencyRoundUp(amountRemaining / paymentsRemaining);
                                amountRemaining -= thisPaymentAmount;

                                yield return new EnrolInstallmentInfo {
                                    Amount = thisPaymentAmount,
                                    DueDate = nextPaymentDate,
                                    INVOICE_DETAILSRow = row,
                                };

                                // AddWeekdays moves relative to the current date, so only the
                                // change in the whole-number offset is applied.
                                var lastOffset = nextPaymentOffsetDays; // Offset is relative, so for date calcs we need to know how much has changed

                                currentPaymentOffset += paymentInterval;
                                var offsetAsInt = (int)currentPaymentOffset;
                                nextPaymentOffsetDays = (offsetAsInt > nextPaymentOffsetDays) ? offsetAsInt : nextPaymentOffsetDays + 1;

                                // Now get those days added
                                var offsetDiff = nextPaymentOffsetDays - lastOffset;
                                nextPaymentDate = nextPaymentDate.AddWeekdays(offsetDiff);
                            }
                        }
                    }
                } else if (radioInstallmentTuitionMultipleWeeks.Checked) {
                    // Distribute at a certain weekly interval between the start/end
                    int paymentInterval;
                    int.TryParse(textInstallmentTuitionMultipleWeeks.Text, out paymentInterval);
                    if (paymentInterval <= 0) throw new InvalidOperationException("The number of weeks between payments is not set correctly.");

                    var endAsSameDow = latestEnd.AddDays((int)earliestStart.DayOfWeek - (int)latestEnd.DayOfWeek);
                    var numWeeks = (endAsSameDow - earliestStart).Days / 7;

                    foreach (var row in _invoiceDetailsRows) {
                        var amountRemaining = row.INVOICE_AMOUNT;
                        // The per-payment amount is the row's share for one interval of the whole
                        // weeks. Example: 1000.00 every 2 weeks over 9 weeks gives 222.23 after
                        // rounding up. A range of less than a week counts as one week.
                        var singlePaymentAmount = DecimalExtensionMethods.CurrencyRoundUp(amountRemaining * (paymentInterval * 1.0m / Math.Max(numWeeks, 1)));

                        var thisDueDate = earliestStart;
                        var nextDueDate = thisDueDate.AddDays(paymentInterval * 7);

                        // Create new instalments over that period
                        while (nextDueDate < endAsSameDow) {
                            amountRemaining -= singlePaymentAmount;

                            yield return new EnrolInstallmentInfo {
                                Amount = singlePaymentAmount,
                                DueDate = thisDueDate,
                                INVOICE_DETAILSRow = row,
                            };

                            thisDueDate = nextDueDate;
                            nextDueDate = thisDueDate.AddDays(paymentInterval * 7);
                        }

                        // The rounded-up per-payment amount can use up the whole row before the
                        // last date. In that case there is no positive remainder for the final
                        // payment and this throws.
                        if (amountRemaining > decimal.Zero) {
                            yield return new EnrolInstallmentInfo {
                                Amount = amountRemaining,
                                DueDate = thisDueDate,
                                INVOICE_DETAILSRow = row,
                            };
                        } else {
                            throw new ArithmeticException("Installment amount was less than or equal to zero!");
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// The new offer instalments, each tied to one of the offer instalment rows.
        /// </summary>
        public IEnumerable<OfferInstallmentInfo> NewOfferInstallments => GetNewOfferInstallments().ToList();

        private IEnumerable<OfferInstallmentInfo> GetNewOfferInstallments() {
            // Offer rows are only set by the offer constructors, which always switch to the
            // distribute interface, so there is no manual branch here.
            if (_offerInstalmentRows == null) throw new InvalidOperationException("There are no offer installment rows assigned.");

            var earliestStart = dateStart.Value.Date;
            var latestEnd = dateEnd.Value.Date;

            if (radioInstallmentTuitionMultiplePayments.Checked) {
                // Distribute across multiple payments (so evenly space payments across the range)
                int numPayments;
                int.TryParse(textInstallmentTuitionMultiplePayments.Text, out numPayments);
                if (numPayments <= 0) throw new InvalidOperationException("The number of payments is not set correctly.");

                // Same week count as for enrol rows: the end is moved to the start's weekday
                // before dividing by seven.
                var endAsSameDow = latestEnd.AddDays((int)earliestStart.DayOfWeek - (int)latestEnd.DayOfWeek);
                var numWeeks = (endAsSameDow - earliestStart).Days / 7;

                if (numPayments <= numWeeks) {
                    var paymentInterval = (double)numWeeks / numPayments;
                    foreach (var row in _offerInstalmentRows) {
                        var amountRemaining = row.AMOUNT;

                        var currentPaymentOffset = 0d;
                        var nextPaymentOffsetWeeks = 0;

                        for (var paymentsRemaining = numPayments; paymentsRemaining > 0; paymentsRemaining--) {
                            var thisPaymentAmount = DecimalExtensionMethods.CurrencyRoundUp(amountRemaining / paymentsRemaining);
                            amountRemaining -= thisPaymentAmount;

                            var dueDate = earliestStart.AddDays(nextPaymentOffsetWeeks * 7);

                            yield return new OfferInstallmentInfo {
                                Amount = thisPaymentAmount,
                                DueDate = dueDate,
                                OFFER_INSTALMENTRow = row,
                            };

                            currentPaymentOffset += paymentInterval;
                            var offsetAsInt = (int)currentPaymentOffset;
                            // Keeps due dates strictly increasing when the truncated offset does
                            // not advance.
                            nextPaymentOffsetWeeks = (offsetAsInt > nextPaymentOffsetWeeks) ? offsetAsInt : nextPaymentOffsetWeeks + 1;
                        }
                    }
                } else {
                    // We still need a date to shove this into, but we need to get it closer to weekdays,
                    // not weeks that start on Sunday

                    var numWeekdays = Util.DateIntervalWeekdayCountInclusive(earliestStart, latestEnd);
                    var paymentInterval = (double)numWeekdays / numPayments;
                    // At least one weekday per payment. Any surplus payments continue past the end
                    // date.
                    if (paymentInterval < 1d) paymentInterval = 1d;

                    foreach (var row in _offerInstalmentRows) {
                        var amountRemaining = row.AMOUNT;

                        var currentPaymentOffset = 0d;
                        var nextPaymentOffsetDays = 0;

                        var nextPaymentDate = earliestStart;

                        for (var paymentsRemaining = numPayments; paymentsRemaining > 0; paymentsRemaining--) {
                            var thisPaymentAmount = DecimalExtensionMethods.CurrencyRoundUp(amountRemaining / paymentsRemaining);
                            amountRemaining -= thisPaymentAmount;

                            yield return new OfferInstallmentInfo {
                                Amount = thisPaymentAmount,
                                DueDate = nextPaymentDate,
                                OFFER_INSTALMENTRow = row,
                            };

                            // Do the date stuff...

                            var lastOffset = nextPaymentOffsetDays; // Offset is relative, so for date calcs we need to know how much has changed

                            currentPaymentOffset += paymentInterval;
                            var offsetAsInt = (int)currentPaymentOffset;
                            nextPaymentOffsetDays = (offsetAsInt > nextPaymentOffsetDays) ? offsetAsInt : nextPaymentOffsetDays + 1;

                            // Now get those days added
                            var offsetDiff = nextPaymentOffsetDays - lastOffset;
                            nextPaymentDate = nextPaymentDate.AddWeekdays(offsetDiff);
                        }
                    }
                }

            } else if (radioInstallmentTuitionMultipleWeeks.Checked) {
                // Distribute at a certain weekly interval between the start/end
                int paymentInterval;
                int.TryParse(textInstallmentTuitionMultipleWeeks.Text, out paymentInterval);
                if (paymentInterval <= 0) throw new InvalidOperationException("The number of weeks between payments is not set correctly.");

                var endAsSameDow = latestEnd.AddDays((int)earliestStart.DayOfWeek - (int)latestEnd.DayOfWeek);
                var numWeeks = (endAsSameDow - earliestStart).Days / 7;

                foreach (var row in _offerInstalmentRows) {
                    var amountRemaining = row.AMOUNT;
                    // A range of less than one whole week counts as one week.
                    var singlePaymentAmount = DecimalExtensionMethods.CurrencyRoundUp(amountRemaining * (paymentInterval * 1.0m / Math.Max(numWeeks, 1)));

                    var thisDueDate = earliestStart;
                    var nextDueDate = thisDueDate.AddDays(paymentInterval * 7);

                    // Create new instalments over that period
                    while (nextDueDate < endAsSameDow) {
                        amountRemaining -= singlePaymentAmount;

                        yield return new OfferInstallmentInfo {
                            Amount = singlePaymentAmount,
                            DueDate = thisDueDate,
                            OFFER_INSTALMENTRow = row,
                        };

                        thisDueDate = nextDueDate;
                        nextDueDate = thisDueDate.AddDays(paymentInterval * 7);
                    }

                    // A non-positive remainder means the rounded-up payments already covered the
                    // full amount.
                    if (amountRemaining > decimal.Zero) {
                        yield return new OfferInstallmentInfo {
                            Amount = amountRemaining,
                            DueDate = thisDueDate,
                            OFFER_INSTALMENTRow = row,
                        };
                    } else {
                        throw new ArithmeticException("Installment amount was less than or equal to zero!");
                    }
                }
            }
        }

        /// <summary>
        /// The new instalments without any associated fee or offer row.
        /// </summary>
        public IEnumerable<InstallmentInfo> NewInstallments => GetNewInstallments().ToList();

        private IEnumerable<InstallmentInfo> GetNewInstallments() {
            // This works on the total alone and needs no fee or offer rows, so every constructor
            // supports it.
            if (!_usingDistributeInterface) {
                // The first control (top) holds whatever amount the other controls leave over.
                yield return new InstallmentInfo {
                    Amount = _firstNewEntry.Amount,
                    DueDate = _firstNewEntry.DueDate,
                };

                // Yield all other fees added directly
                foreach (var f in _newFeesControls) {
                    yield return new InstallmentInfo {
                        Amount = f.Amount,
                        DueDate = f.DueDate,
                    };
                }
            } else {
                var earliestStart = dateStart.Value.Date;
                var latestEnd = dateEnd.Value.Date;

                if (radioInstallmentTuitionMultiplePayments.Checked) {
                    // Distribute across multiple payments (so evenly space payments across the range)
                    int numPayments;
                    int.TryParse(textInstallmentTuitionMultiplePayments.Text, out numPayments);
                    if (numPayments <= 0) throw new InvalidOperationException("The number of payments is not set correctly.");

                    var endAsSameDow = latestEnd.AddDays((int)earliestStart.DayOfWeek - (int)latestEnd.DayOfWeek);
                    var numWeeks = (endAsSameDow - earliestStart).Days / 7;

                    if (numPayments <= numWeeks) {
                        var paymentInterval = (double)numWeeks / numPayments;
                        // One schedule for the whole total, built with the same rounding and
                        // spacing as the per-row versions.
                        var amountRemaining = _totalAmount;

                        var currentPaymentOffset = 0d;
                        var nextPaymentOffsetWeeks = 0;

                        for (var paymentsRemaining = numPayments; paymentsRemaining > 0; paymentsRemaining--) {
                            var thisPaymentAmount = DecimalExtensionMethods.CurrencyRoundUp(amountRemaining / paymentsRemaining);
                            amountRemaining -= thisPaymentAmount;

                            var dueDate = earliestStart.AddDays(nextPaymentOffsetWeeks * 7);

                            yield return new InstallmentInfo {
                                Amount = thisPaymentAmount,
                                DueDate = dueDate,
                            };

                            currentPaymentOffset += paymentInterval;
                            var offsetAsInt = (int)currentPaymentOffset;
                            nextPaymentOffsetWeeks = (offsetAsInt > nextPaymentOffsetWeeks) ? offsetAsInt : nextPaymentOffsetWeeks + 1;
                        }
                    } else {
                        // We still need a date to shove this into, but we need to get it closer to weekdays,
                        // not weeks that start on Sunday

                        var numWeekdays = Util.DateIntervalWeekdayCountInclusive(earliestStart, latestEnd);
                        var paymentInterval = (double)numWeekdays / numPayments;
                        if (paymentInterval < 1d) paymentInterval = 1d;

                        var amountRemaining = _totalAmount;

                        var currentPaymentOffset = 0d;
                        var nextPaymentOffsetDays = 0;

                        var nextPaymentDate = earliestStart;

                        for (var paymentsRemaining = numPayments; paymentsRemaining > 0; paymentsRemaining--) {
                            var thisPaymentAmount = DecimalExtensionMethods.CurrencyRoundUp(amountRemaining / paymentsRemaining);
                            amountRemaining -= thisPaymentAmount;

                            yield return new InstallmentInfo {
                                Amount = thisPaymentAmount,
                                DueDate = nextPaymentDate,
                            };

                            // Do the date stuff...

                            var lastOffset = nextPaymentOffsetDays; // Offset is relative, so for date calcs we need to know how much has changed

                            currentPaymentOffset += paymentInterval;
                            var offsetAsInt = (int)currentPaymentOffset;
                            nextPaymentOffsetDays = (offsetAsInt > nextPaymentOffsetDays) ? offsetAsInt : nextPaymentOffsetDays + 1;

                            // Now get those days added
                            var offsetDiff = nextPaymentOffsetDays - lastOffset;
                            nextPaymentDate = nextPaymentDate.AddWeekdays(offsetDiff);
                        }
                    }
                } else if (radioInstallmentTuitionMultipleWeeks.Checked) {
                    // Distribute at a certain weekly interval between the start/end
                    int paymentInterval;
                    int.TryParse(textInstallmentTuitionMultipleWeeks.Text, out paymentInterval);
                    if (paymentInterval <= 0) throw new InvalidOperationException("The number of weeks between payments is not set correctly.");

                    var endAsSameDow = latestEnd.AddDays((int)earliestStart.DayOfWeek - (int)latestEnd.DayOfWeek);
                    var numWeeks = (endAsSameDow - earliestStart).Days / 7;

                    var amountRemaining = _totalAmount;
                    // A range of less than one whole week counts as one week.
                    var singlePaymentAmount = DecimalExtensionMethods.CurrencyRoundUp(amountRemaining * (paymentInterval * 1.0m / Math.Max(numWeeks, 1)));

                    var thisDueDate = earliestStart;
                    var nextDueDate = thisDueDate.AddDays(paymentInterval * 7);

                    // Create new instalments over that period
                    while (nextDueDate < endAsSameDow) {
                        amountRemaining -= singlePaymentAmount;

                        yield return new InstallmentInfo {
                            Amount = singlePaymentAmount,
                            DueDate = thisDueDate,
                        };

                        thisDueDate = nextDueDate;
                        nextDueDate = thisDueDate.AddDays(paymentInterval * 7);
                    }

                    // The last due date takes the remainder. It must be positive, or the split is
                    // rejected.
                    if (amountRemaining > decimal.Zero) {
                        yield return new InstallmentInfo {
                            Amount = amountRemaining,
                            DueDate = thisDueDate,
                        };
                    } else {
                        throw new ArithmeticException("Installment amount was less than or equal to zero!");
                    }
                }
            }
        }

        /// <summary>
        /// Visibility alone picks the interface, and the flag tells the generators and validation
        /// which mode to read.
        /// </summary>
        private void ShowDistributeInterface(bool canGoBack) {
            linkDistributeFees.Visible = false;
            NewFeesLayoutPanel.Visible = false;
            panelDistribute.Visible = true;

            linkBackToManual.Visible = canGoBack;

            _usingDistributeInterface = true;
        }

        /// <summary>
        /// Manual entries are kept while hidden, so going back restores what was typed.
        /// </summary>
        private void GoBackToDefaultInterface() {
            linkDistributeFees.Visible = true;
            NewFeesLayoutPanel.Visible = true;
            panelDistribute.Visible = false;

            linkBackToManual.Visible = false;

            _usingDistributeInterface = false;
        }

        private void AddAnotherPaymentLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            AddNewFeeControl();
        }

        private void AddFirstNewEntry() {
            _firstNewEntry = new SplitFeePaymentControl(_originalDueDate, _totalAmount) {
                Dock = DockStyle.Top,
                AmountReadOnly = true,
                ShowDeleteButton = false,
                TabStop = false,
            };

            _firstNewEntry.DueDateChanged += PaymentEditor_DueDateChanged;

            AddControlToBottomOfLayout(_firstNewEntry);
        }

        private void AddNewFeeControl(bool withDeleteButton = true) {
            // New entries start at zero and at the original due date, so OK stays disabled until
            // the amount and the date are both changed.
            var newFeesEntry = new SplitFeePaymentControl(_originalDueDate, 0.0M) { Dock = DockStyle.Top, ShowDeleteButton = withDeleteButton };
            newFeesEntry.AmountChanged += NewFeeControl_AmountChanged;
            newFeesEntry.DeleteButtonClicked += NewFeeControl_DeleteButtonClicked;
            newFeesEntry.DueDateChanged += PaymentEditor_DueDateChanged;

            _newFeesControls.Add(newFeesEntry);

            AddControlToBottomOfLayout(newFeesEntry);

            CheckOkButton();
        }

        private void NewFeeControl_DeleteButtonClicked(object sender, EventArgs e) {
            var feeControl = (SplitFeePaymentControl)sender;
            NewFeesLayoutPanel.Controls.Remove(feeControl);
            // The control is removed from both the panel and the list, so it no longer counts
            // toward the top entry's amount.
            _newFeesControls.Remove(feeControl);

            RecalculateFirstEntryAmount();
            CheckOkButton();
        }

        private void PaymentEditor_DueDateChanged(object sender, EventArgs e) {
            CheckOkButton();
        }

        private void NewFeeControl_AmountChanged(object sender, EventArgs e) {
            RecalculateFirstEntryAmount();
            CheckOkButton();
        }

        /// <summary>
        /// The top entry always holds the total minus every other entry, so the manual entries
        /// always sum to the original amount.
        /// </summary>
        private void RecalculateFirstEntryAmount() {
            var amount = _totalAmount;
            _newFeesControls.ForEach(f => {
                amount -= f.Amount;
            });

            _firstNewEntry.Amount = amount;
        }

        /// <summary>
        /// SuspendLayout keeps the panel from laying out while the link is briefly out of it.
        /// </summary>
        private void AddControlToBottomOfLayout(Control control) {
            // Suspend so the control doesn't show up in the wrong place while the link is out.
            NewFeesLayoutPanel.SuspendLayout();
            // Remove/re-add the link last so that it always stays at the bottom
            NewFeesLayoutPanel.Controls.Remove(_addAnotherPaymentLink);

            NewFeesLayoutPanel.Controls.Add(control);
            NewFeesLayoutPanel.Controls.Add(_addAnotherPaymentLink);
            NewFeesLayoutPanel.ResumeLayout();
        }

        private void CheckOkButton() {
            buttonOK.Enabled = !HasErrors();
        }

        private bool HasErrors() {
            if (!_usingDistributeInterface) {
                // No negative or zero amounts allowed
                if (_newFeesControls.Any(f => f.Amount <= 0) || _firstNewEntry.Amount <= 0) return true;

                // Don't allow duplicate due dates
                if (_newFeesControls.Any(f => f.DueDate == _firstNewEntry.DueDate || _newFeesControls.Where(g => g != f).Any(g => g.DueDate == f.DueDate))) return true;
            } else {
                // The end must be strictly after the start. The pickers' handlers only keep the
                // end from falling before the start.
                if (dateEnd.Value <= dateStart.Value) return true;

                if (radioInstallmentTuitionMultiplePayments.Checked && StringExtensionMethods.IsNullOrEmpty(textInstallmentTuitionMultiplePayments.Text)) return true;
                if (radioInstallmentTuitionMultipleWeeks.Checked && StringExtensionMethods.IsNullOrEmpty(textInstallmentTuitionMultipleWeeks.Text)) return true;
                // One of the two distribution options must be chosen.
                if (!radioInstallmentTuitionMultiplePayments.Checked && !radioInstallmentTuitionMultipleWeeks.Checked) return true;
            }

            return false;
        }

        private void linkDistributeFees_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            ShowDistributeInterface(true);
            CheckOkButton();
        }

        private void buttonOK_Click(object sender, EventArgs e) {
            if (_usingDistributeInterface) {
                // These checks repeat the generators' own parsing rules. A non-numeric or zero
                // count is caught here with a message, instead of throwing when the results are
                // read.
                if (!radioInstallmentTuitionMultiplePayments.Checked && !radioInstallmentTuitionMultipleWeeks.Checked) {
                    MessageBox.Show(this, "The payment option got lost somewhere - pick one and we're good to go!",
                        "Choose Your Adventure! 🎯", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                
                if (radioInstallmentTuitionMultiplePayments.Checked) {
                    int numPayments;
                    if (!int.TryParse(textInstallmentTuitionMultiplePayments.Text, out numPayments)) {
                        MessageBox.Show(this, "We need to know how many payments to split this into!", 
                            "How Many Slices? 🍕", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    
                    if (numPayments <= 0) {
                        MessageBox.Show(this, "Zero payments? That's not really splitting anything! Pop in a number and let's go.", 
                            "Math Doesn't Math! 🔢", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                } else if (radioInstallmentTuitionMultipleWeeks.Checked) {
                    int paymentInterval;
                    if (!int.TryParse(textInstallmentTuitionMultipleWeeks.Text, out paymentInterval)) {
                        MessageBox.Show(this, "The weeks between payments got lost somewhere - pop in a number and we're good to go!", 
                            "Patience, Grasshopper! 🦗", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    
                    if (paymentInterval <= 0) {
                        MessageBox.Show(this, "Zero weeks snuck in there somehow - we need at least one week between payments!", 
                            "Nice Try! 📅", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
            }
            
            // If we get here, the user's input passed the validation
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void dateStart_ValueChanged(object sender, EventArgs e) {
            // The end is kept on or after the start. Setting it fires the end handler, which then
            // changes nothing.
            if (dateEnd.Value < dateStart.Value) dateEnd.Value = dateStart.Value;
            CheckOkButton();
        }

        private void dateEnd_ValueChanged(object sender, EventArgs e) {
            if (dateStart.Value > dateEnd.Value) dateStart.Value = dateEnd.Value;
            CheckOkButton();
        }

        private void radioInstallmentTuitionMultiplePayments_CheckedChanged(object sender, EventArgs e) {
            CheckOkButton();
        }

        private void radioInstallmentTuitionMultipleWeeks_CheckedChanged(object sender, EventArgs e) {
            CheckOkButton();
        }

        private void textInstallmentTuitionMultiplePayments_TextChanged(object sender, EventArgs e) {
            // Typing in a count selects its option, so the number entered is the one that gets
            // used.
            radioInstallmentTuitionMultiplePayments.Checked = true;
            CheckOkButton();
        }

        private void textInstallmentTuitionMultipleWeeks_TextChanged(object sender, EventArgs e) {
            radioInstallmentTuitionMultipleWeeks.Checked = true;
            CheckOkButton();
        }

        private void linkBackToManual_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            GoBackToDefaultInterface();
            CheckOkButton();
        }
    }
}
