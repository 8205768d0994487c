/*
 * Course line item that keeps a total price and an optional table of per-week prices in step.
 * Setting UnitPrice spreads the total evenly over the existing weeks, while replacing WeekPrices
 * or calling SetPriceForWeek recomputes the total as the sum of the weeks. A non-null CourseWeeks
 * must equal the number of week prices whenever both are present.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelnoVel.Stars.Business.FeeRules
{
    public class CourseLineItem : LineItem
    {

        public DateTime? CourseStartDate { get; set; }
        public DateTime? CourseEndDate { get; set; }

        private int? _courseWeeks;
        public int? CourseWeeks
        {
            get { return _courseWeeks; }
            set
            {
                if (value <= 0) throw new ArgumentOutOfRangeException();
                // Once week prices exist, a non-null week count must equal their number; null is
                // still accepted.
                if (_weekPrices.Any() && value.HasValue && value != _weekPrices.Count) throw new ArgumentException("Number of weeks does not match number of week prices");
                _courseWeeks = value;
            }
        }

        private int? _courseModules;
        public int? CourseModules
        {
            get { return _courseModules; }
            set
            {
                if (value <= 0) throw new ArgumentOutOfRangeException();
                _courseModules = value;
            }
        }

        private decimal _totalPrice;

        public override decimal UnitPrice
        {
            get { return _totalPrice; }
            set
            {
                _totalPrice = value;
                SetWeekPricesFromTotalPrice(value);
            }
        }

        private void SetWeekPricesFromTotalPrice(decimal value)
        {
            // With no weeks only the total is stored.
            if (_weekPrices.Count == 0) return;

            // Each week gets the rounded even share, and the first entry the dictionary enumerates
            // absorbs the rounding remainder, so the weeks always add up to the total; for example
            // if 100 over 3 weeks rounds to 33.33 each, the first week gets 33.34.
            var pricePerIndividualWeek = (value/_weekPrices.Count).CurrencyRound();
            var leftover = value - (pricePerIndividualWeek*_weekPrices.Count);

            foreach (var week in _weekPrices.Keys.ToList())
            {
                _weekPrices[week] = pricePerIndividualWeek;
            }

            _weekPrices[_weekPrices.First().Key] += leftover;
        }

        private readonly Dictionary<DateTime, decimal> _weekPrices = new Dictionary<DateTime, decimal>();
        public IEnumerable<CourseWeekPrice> WeekPrices
        {
            // Each read builds new CourseWeekPrice values, so changes are made only through this
            // setter or SetPriceForWeek.
            get { return _weekPrices.Select(x => new CourseWeekPrice(x.Key, x.Value)); }
            set
            {
                var newWeekPrices = value.ToList();

                // The count is checked before clearing, so a list of the wrong length leaves the
                // old prices in place; duplicate start dates make Add throw.
                if (CourseWeeks.HasValue && newWeekPrices.Count != CourseWeeks.Value) throw new ArgumentException("Number of prices does not match number of weeks");

                _weekPrices.Clear();

                foreach (var newWeekPrice in newWeekPrices)
                {
                    _weekPrices.Add(newWeekPrice.WeekStartDate, newWeekPrice.Price);
                }

                ResetTotalPriceFromWeekPrices();
            }
        }

        public void SetPriceForWeek(DateTime weekStartDate, decimal price)
        {
            if (price < decimal.Zero) throw new ArgumentOutOfRangeException("price");
            // Only an existing week can be repriced; the total then becomes the new sum, without
            // the even spread that UnitPrice applies.
            if(!_weekPrices.ContainsKey(weekStartDate)) throw new InvalidOperationException("Week does not exist in collection");

            _weekPrices[weekStartDate] = price;
            ResetTotalPriceFromWeekPrices();
        }

        private void ResetTotalPriceFromWeekPrices()
        {
            _totalPrice = _weekPrices.Sum(x => x.Value);
        }

    }
}
