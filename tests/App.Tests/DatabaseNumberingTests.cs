using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelnoVel.Stars;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Forms;
using Xunit;

namespace App.Tests
{
    /// <summary>Windows that write or read the database's enum numbers (StarsDB.Enums), not SelnoVel.Stars' same-named enums.</summary>
    public class DatabaseNumberingTests
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// The accommodation payment run passes its debit type as @DEBIT_TYPE_NO. Its save needs the
        /// database before it gets there, so the values its compiled code stores for the family's
        /// payment type are read: Cash, Cheque and Direct Deposit, in the database's numbering 1, 0, 3.
        /// </summary>
        [Fact]
        public void AccommodationPaymentsWriteCashAndChequeInTheDatabasesNumbering()
        {
            MethodBody save = typeof(NewPaymentScheduleAccommodationWindow).GetMethod("DoSave", Members).GetMethodBody();
            int debitType = save.LocalVariables.Single(l => l.LocalType.Name == "DebitType").LocalIndex;
            byte[] il = save.GetILAsByteArray();
            var written = new List<int>();
            for (int i = 1; i + 1 < il.Length; i++)
                if (il[i] == 0x13 && il[i + 1] == debitType && il[i - 1] >= 0x16 && il[i - 1] <= 0x1E) // ldc.i4.N; stloc.s
                    written.Add(il[i - 1] - 0x16);
            Assert.Equal(new[] { 1, 0, 3 }, written);
        }

        /// <summary>A week at 110 with a 10 % tax rate: exclusive (1) adds 11, inclusive (2) holds 10.</summary>
        [Theory]
        [InlineData(1, 11)]
        [InlineData(2, 10)]
        public void AHomestayFeesTaxFollowsItsTaxOption(int taxOption, int tax)
        {
            var window = (NewStudentHomestay)Activator.CreateInstance(typeof(NewStudentHomestay), true);
            var product = (FeeSimple.PRODUCTRow)new FeeSimple().PRODUCT.NewRow();
            product.TAX_OPTION_NO = taxOption;
            var rate = new SystemConfiguration().TAX_RATE.NewTAX_RATERow();
            rate.TAX_RATE_NO = 1;
            rate.CODE = "GST";
            rate.RATE_PERCENT = 10;
            void Set(string field, object value) => typeof(NewStudentHomestay).GetField(field, Members).SetValue(window, value);
            Set("selectedItem", product);
            Set("taxRates", new[] { new StarsConfiguration.DataAbstraction.TaxRateInfo(rate) });
            Set("WeekBillingRate", 110m);
            // One week, without the end date and provider checks that follow a change of weeks.
            var weeks = (NumericUpDown)typeof(NewStudentHomestay).GetField("numericWeeks", Members).GetValue(window);
            weeks.ValueChanged -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), window, "numericWeeks_ValueChanged");
            weeks.Value = 1;

            typeof(NewStudentHomestay).GetMethod("RecalculateTotals", Members).Invoke(window, null);

            Assert.Equal(tax, (decimal)typeof(NewStudentHomestay).GetField("Tax", Members).GetValue(window));
        }

        /// <summary>
        /// The fee window lists status and tax option as short keys and its designer binds their SelectedValue to
        /// PRODUCT.STATUS_NO and TAX_OPTION_NO. Its designer hosts WPF, which Mono lacks, so the two combos are bound
        /// here as its designer and InitializeBindings bind them.
        /// </summary>
        [Fact]
        public void TheFeeWindowShowsAndTakesBackAStatusAndATaxOption()
        {
            var fees = new FeeDetail();
            var fee = fees.PRODUCT.NewRow();
            fee["STATUS_NO"] = (short)StarsDB.Enums.ProductStatus.Inactive;
            fee["TAX_OPTION_NO"] = (short)StarsDB.Enums.TaxOption.Inclusive;
            fees.PRODUCT.Rows.Add(fee);
            using (var form = new Form())
            {
                var source = new BindingSource(fees, "PRODUCT");
                ComboBox Combo(string column, Type keys)
                {
                    var combo = new ComboBox();
                    form.Controls.Add(combo);
                    combo.BindKvpList(Util.EnumToList<short>(keys));
                    combo.DataBindings.Add(new Binding("SelectedValue", source, column, true));
                    return combo;
                }
                var combos = new[] { Combo("STATUS_NO", typeof(StarsDB.Enums.ProductStatus)), Combo("TAX_OPTION_NO", typeof(StarsDB.Enums.TaxOption)) };
                form.Show();
                Assert.Equal(new object[] { (short)2, (short)2 }, combos.Select(c => c.SelectedValue));

                foreach (var combo in combos)
                    combo.SelectedValue = (short)1;
                form.ValidateChildren();
                source.EndEdit();
                Assert.Equal(new object[] { (short)1, (short)1 }, new[] { fee["STATUS_NO"], fee["TAX_OPTION_NO"] });
            }
        }
    }
}
