/*
 * Splits an amount into a taxable part, tax and a total using a set of tax rates, starting from
 * whichever of the taxable amount or the total was set last. Setters only store inputs and mark
 * the results dirty, and the getters recompute lazily on first read. Each rate is either a fixed
 * amount added as is, or a percentage of the taxable amount rounded with the chosen midpoint rule.
 * TaxRates and one of the two amounts must be set before a derived result is read, or
 * NotSupportedException is thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using static SelnoVel.Stars.DataSets.SystemConfiguration;
using static SelnoVel.Stars.StarsConfiguration.DataAbstraction;

namespace SelnoVel.Stars
{
    internal class TaxCalculator
    {
        IEnumerable<TaxRateInfo> _TaxRates;

        decimal _TaxAmount;
        decimal _TaxableAmount;
        decimal _TotalAmount;

        MidpointRounding _midpointRoundingMethod = MidpointRounding.AwayFromZero;

        /// <summary>
        /// Records which amount is the input, so the other two are derived from it and a
        /// recalculation never overwrites the input itself.
        /// </summary>
        private Amounts LastAmountSet = Amounts.None;
        private bool dirty = true;


        #region Constructors
        public TaxCalculator()
        {
        }

        /// <summary>
        /// Select is lazy, so the rows are wrapped in new TaxRateInfo objects again on every
        /// recalculation.
        /// </summary>
        public TaxCalculator(IEnumerable<TAX_RATERow> TaxRates)
            : this(TaxRates.Select(row => new TaxRateInfo(row)))
        {
        }

        public TaxCalculator(IEnumerable<TaxRateInfo> TaxRates)
            : this()
        {
            this.TaxRates = TaxRates;
        }

        #endregion


        private decimal Round(decimal d)
        {
            return d.CurrencyRound(_midpointRoundingMethod);
        }

        [DefaultValue(MidpointRounding.AwayFromZero)]
        public MidpointRounding MidpointRoundingMethod
        {
            get
            {
                return _midpointRoundingMethod;
            }
            set
            {
                if (_midpointRoundingMethod != value)
                {
                    _midpointRoundingMethod = value;
                    dirty = true;
                }
            }
        }

        #region Tax Rates Property
        public IEnumerable<TaxRateInfo> TaxRates
        {
            get
            {
                return _TaxRates;
            }

            set
            {
                _TaxRates = value;
                dirty = true;
            }
        }
        #endregion Tax Rates Property

        #region Tax Amount Property
        public decimal TaxAmount
        {
            get
            {
                if (dirty)
                    Recalculate();

                return _TaxAmount;
            }

            private set
            {
                _TaxAmount = value;
            }
        }
        #endregion Tax Amount Property

        #region Taxable Amount Property
        public decimal TaxableAmount
        {
            get
            {
                // While the taxable amount is the input, it is returned as stored without
                // recalculating, so reading it does not need TaxRates.
                if (dirty && LastAmountSet != Amounts.TaxableAmount)
                    Recalculate();

                return _TaxableAmount;
            }

            set
            {
                _TaxableAmount = value;
                LastAmountSet = Amounts.TaxableAmount;
                dirty = true;
            }
        }
        #endregion Taxable Amount Property

        #region Total Amount Property
        public decimal TotalAmount
        {
            get
            {
                if (dirty && LastAmountSet != Amounts.TotalAmount)
                    Recalculate();

                return _TotalAmount;
            }

            set
            {
                _TotalAmount = value;
                LastAmountSet = Amounts.TotalAmount;
                dirty = true;
            }
        }
        #endregion Total Amount Property


        private void Recalculate()
        {
            if (TaxRates == null)
                throw new NotSupportedException("TaxRates was not set.");

            if (LastAmountSet == Amounts.TaxableAmount)
                RecalculateFromTaxableAmount();
            else if (LastAmountSet == Amounts.TotalAmount)
                RecalculateFromTotalAmount();
            else
                throw new NotSupportedException("Neither TotalAmount nor TaxableAmount were set.");

            // Results stay cached until an amount setter, TaxRates or a changed
            // MidpointRoundingMethod marks them dirty again.
            dirty = false;
        }

        private void RecalculateFromTaxableAmount()
        {
            _TaxAmount = 0m;
            foreach (var rate in TaxRates)
            {
                if (rate.RATE_AMOUNT.HasValue)
                {
                    _TaxAmount += rate.RATE_AMOUNT.Value;
                }
                else
                {
                    // Each percentage is rounded on its own before it is added. For example,
                    // taxable 100.00 with a 10% rate and a fixed 2.00 gives tax 12.00 and a total
                    // of 112.00.
                    _TaxAmount += Round(_TaxableAmount * rate.RATE_PERCENT.Value / 100);
                }
            }

            _TotalAmount = _TaxableAmount + _TaxAmount;
        }

        private void RecalculateFromTotalAmount()
        {
            // Works backwards from the gross. Percentage rates all act on the same taxable
            // amount, as in the forward calculation, so they are summed.
            _TaxableAmount = _TotalAmount;
            _TaxAmount = 0m;
            decimal totalPercent = 0m;

            foreach (var rate in TaxRates)
            {
                if (rate.RATE_AMOUNT.HasValue)
                {
                    _TaxAmount += rate.RATE_AMOUNT.Value;
                    // Fixed amounts come straight off the total. For a total of 112.00 with a
                    // fixed 2.00 and 10%, 110.00 remains, which the division below turns into
                    // taxable 100.00 and tax 12.00.
                    _TaxableAmount -= rate.RATE_AMOUNT.Value;
                }
                else
                {
                    totalPercent += rate.RATE_PERCENT.Value;
                }
            }

            // Total 110.00 at 10%: 110 / 1.10 = 100.00 is taxable, and 10.00 is tax.
            // Taxable is rounded, and tax is derived from it, so taxable + tax always equals
            // the total exactly.
            _TaxableAmount = Round(_TaxableAmount / (1m + (totalPercent / 100)));
            _TaxAmount = _TotalAmount - _TaxableAmount;
        }

        private enum Amounts
        {
            None,
            TotalAmount,
            TaxableAmount
        }

    }
}
