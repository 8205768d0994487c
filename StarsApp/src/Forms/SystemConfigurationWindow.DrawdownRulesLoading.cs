/*
 * Loads the drawdown rule set chosen in comboDrawdownRulesSet into the drawdown controls of the
 * configuration window. A single method builds a table that pairs each of six fee kinds with its
 * use and commission check boxes and three rule slots, clears every slot, then fills slots from
 * the selected set's child rule rows. It stores the chosen row in the form member
 * SelectedDrawdownRulesSet, or null when nothing is selected. It enables either the fee panels or
 * the customize button, depending on whether the set is user-customizable. Each rule row is placed
 * by fee number and execution order, and its rule type decides which of the day, percent and
 * dollar fields get written.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms
{
    internal partial class SystemConfigurationWindow : Form
    {
        #region Drawdown Rules variables and functions

        /// <summary>
        /// Each call rebuilds the drawdown controls from scratch: the check boxes and rule combos
        /// are reset before anything is loaded, so calling it again for another selection does not
        /// leave the previous set's fees checked.
        /// </summary>
        void LoadDrawdownsRules()
        {
            // Each tuple binds one fee number to its controls, and a slot's position in the rules
            // array is its zero-based execution order. The loading loop finds entries by fee
            // value, so the order of the six entries does not matter, but every fee number a rule
            // row can carry must appear here.
            var feeRulePanels = new[]
            {
                (
                    fee: StarsDB.Enums.Financial.FeeDefNo.Tuition
                , use: checkDrawdownTuitionUse
                , comm: checkDrawdownTuitionIncludeComm
                , rules: new[]
                {
                    (
                        panel: panelDrawdownTuitionRule1
                      , cb: comboDrawdownTuitionRule1
                      , panelDollar: panelDrawdownTuitionPercentDollar1
                      , panelDays: panelDrawdownTuitionPercentDays1
                      , percent: textDrawdownTuitionPercent1
                      , dollar: textDrawdownTuitionDollar1
                      , days: numericDrawdownTuitionDays1
                    ),
                    (
                        panel: panelDrawdownTuitionRule2
                      , cb: comboDrawdownTuitionRule2
                      , panelDollar: panelDrawdownTuitionPercentDollar2
                      , panelDays: panelDrawdownTuitionPercentDays2
                      , percent: textDrawdownTuitionPercent2
                      , dollar: textDrawdownTuitionDollar2
                      , days: numericDrawdownTuitionDays2
                    ),
                    (
                        panel: panelDrawdownTuitionRule3
                      , cb: comboDrawdownTuitionRule3
                      , panelDollar: panelDrawdownTuitionPercentDollar3
                      , panelDays: panelDrawdownTuitionPercentDays3
                      , percent: textDrawdownTuitionPercent3
                      , dollar: textDrawdownTuitionDollar3
                      , days: numericDrawdownTuitionDays3
                    )
                }
                ),
                (
                    fee: StarsDB.Enums.Financial.FeeDefNo.AirportPickup
                  , use: checkDrawdownAirportUse
                  , comm: checkDrawdownAirportIncludeComm
                  , rules: new[]
                {
                    (
                        panel: panelDrawdownAirportRule1
                        , cb: comboDrawdownAirportRule1
                        , panelDollar: panelDrawdownAirportPercentDollar1
                        , panelDays: panelDrawdownAirportPercentDays1
                        , percent: textDrawdownAirportPercent1
                        , dollar: textDrawdownAirportDollar1
                        , days: numericDrawdownAirportDays1
                    ),
                    (
                        panel: panelDrawdownAirportRule2
                        , cb: comboDrawdownAirportRule2
                        , panelDollar: panelDrawdownAirportPercentDollar2
                        , panelDays: panelDrawdownAirportPercentDays2
                        , percent: textDrawdownAirportPercent2
                        , dollar: textDrawdownAirportDollar2
                        , days: numericDrawdownAirportDays2
                    ),
                    (
                        panel: panelDrawdownAirportRule3
                        , cb: comboDrawdownAirportRule3
                        , panelDollar: panelDrawdownAirportPercentDollar3
                        , panelDays: panelDrawdownAirportPercentDays3
                        , percent: textDrawdownAirportPercent3
                        , dollar: textDrawdownAirportDollar3
                        , days: numericDrawdownAirportDays3
                    )
                }
                ),
                (
                    fee: StarsDB.Enums.Financial.FeeDefNo.AccomodationPayment
                       , use: checkDrawdownAccomUse
                       , comm: checkDrawdownAccomIncludeComm
                       , rules: new[]
                {
                    (
                        panel: panelDrawdownAccomRule1
                                 , cb: comboDrawdownAccomRule1
                                 , panelDollar: panelDrawdownAccomPercentDollar1
                                 , panelDays: panelDrawdownAccomPercentDays1
                                 , percent: textDrawdownAccomPercent1
                                 , dollar: textDrawdownAccomDollar1
                                 , days: numericDrawdownAccomDays1
                    ),
                    (
                        panel: panelDrawdownAccomRule2
                                 , cb: comboDrawdownAccomRule2
                                 , panelDollar: panelDrawdownAccomPercentDollar2
                                 , panelDays: panelDrawdownAccomPercentDays2
                                 , percent: textDrawdownAccomPercent2
                                 , dollar: textDrawdownAccomDollar2
                                 , days: numericDrawdownAccomDays2
                    ),
                    (
                        panel: panelDrawdownAccomRule3
                                 , cb: comboDrawdownAccomRule3
                                 , panelDollar: panelDrawdownAccomPercentDollar3
                                 , panelDays: panelDrawdownAccomPercentDays3
                                 , percent: textDrawdownAccomPercent3
                                 , dollar: textDrawdownAccomDollar3
                                 , days: numericDrawdownAccomDays3
                    )
                }
                ),
                (
                    fee: StarsDB.Enums.Financial.FeeDefNo.AccommodationArrangement
                           , use: checkDrawdownAccomArrUse
                           , comm: checkDrawdownAccomArrIncludeComm
                           , rules: new[]
                {
                    (
                        panel: panelDrawdownAccomArrRule1
                                     , cb: comboDrawdownAccomArrRule1
                                     , panelDollar: panelDrawdownAccomArrPercentDollar1
                                     , panelDays: panelDrawdownAccomArrPercentDays1
                                     , percent: textDrawdownAccomArrPercent1
                                     , dollar: textDrawdownAccomArrDollar1
                                     , days: numericDrawdownAccomArrDays1
                    ),
                    (
                        panel: panelDrawdownAccomArrRule2
                                     , cb: comboDrawdownAccomArrRule2
                                     , panelDollar: panelDrawdownAccomArrPercentDollar2
                                     , panelDays: panelDrawdownAccomArrPercentDays2
                                     , percent: textDrawdownAccomArrPercent2
                                     , dollar: textDrawdownAccomArrDollar2
                                     , days: numericDrawdownAccomArrDays2
                    ),
                    (
                        panel: panelDrawdownAccomArrRule3
                                     , cb: comboDrawdownAccomArrRule3
                                     , panelDollar: panelDrawdownAccomArrPercentDollar3
                                     , panelDays: panelDrawdownAccomArrPercentDays3
                                     , percent: textDrawdownAccomArrPercent3
                                     , dollar: textDrawdownAccomArrDollar3
                                     , days: numericDrawdownAccomArrDays3
                    )
                }
                ),
                (
                    fee: StarsDB.Enums.Financial.FeeDefNo.Insurance
                         , use: checkDrawdownInsuranceUse
                         , comm: checkDrawdownInsuranceIncludeComm
                         , rules: new[]
                {
                    (
                        panel: panelDrawdownInsuranceRule1
                                   , cb: comboDrawdownInsuranceRule1
                                   , panelDollar: panelDrawdownInsurancePercentDollar1
                                   , panelDays: panelDrawdownInsurancePercentDays1
                                   , percent: textDrawdownInsurancePercent1
                                   , dollar: textDrawdownInsuranceDollar1
                                   , days: numericDrawdownInsuranceDays1
                    ),
                    (
                        panel: panelDrawdownInsuranceRule2
                                   , cb: comboDrawdownInsuranceRule2
                                   , panelDollar: panelDrawdownInsurancePercentDollar2
                                   , panelDays: panelDrawdownInsurancePercentDays2
                                   , percent: textDrawdownInsurancePercent2
                                   , dollar: textDrawdownInsuranceDollar2
                                   , days: numericDrawdownInsuranceDays2
                    ),
                    (
                        panel: panelDrawdownInsuranceRule3
                                   , cb: comboDrawdownInsuranceRule3
                                   , panelDollar: panelDrawdownInsurancePercentDollar3
                                   , panelDays: panelDrawdownInsurancePercentDays3
                                   , percent: textDrawdownInsurancePercent3
                                   , dollar: textDrawdownInsuranceDollar3
                                   , days: numericDrawdownInsuranceDays3
                    )
                }
                ),
                (
                    fee: StarsDB.Enums.Financial.FeeDefNo.Other
                           , use: checkDrawdownOtherUse
                           , comm: checkDrawdownOtherIncludeComm
                           , rules: new[]
                {
                    (
                        panel: panelDrawdownOtherRule1
                                     , cb: comboDrawdownOtherRule1
                                     , panelDollar: panelDrawdownOtherPercentDollar1
                                     , panelDays: panelDrawdownOtherPercentDays1
                                     , percent: textDrawdownOtherPercent1
                                     , dollar: textDrawdownOtherDollar1
                                     , days: numericDrawdownOtherDays1
                    ),
                    (
                        panel: panelDrawdownOtherRule2
                                     , cb: comboDrawdownOtherRule2
                                     , panelDollar: panelDrawdownOtherPercentDollar2
                                     , panelDays: panelDrawdownOtherPercentDays2
                                     , percent: textDrawdownOtherPercent2
                                     , dollar: textDrawdownOtherDollar2
                                     , days: numericDrawdownOtherDays2
                    ),
                    (
                        panel: panelDrawdownOtherRule3
                                     , cb: comboDrawdownOtherRule3
                                     , panelDollar: panelDrawdownOtherPercentDollar3
                                     , panelDays: panelDrawdownOtherPercentDays3
                                     , percent: textDrawdownOtherPercent3
                                     , dollar: textDrawdownOtherDollar3
                                     , days: numericDrawdownOtherDays3
                    )
                }
                )
            };

            // The reset runs before the selection check so that clearing the selection still
            // leaves every fee unchecked and every slot at NoOp.
            foreach (var f in feeRulePanels)
            {
                // Both boxes start unchecked and are only turned on below when at least one rule
                // row exists for that fee.
                f.use.Checked = false;
                f.comm.Checked = false;

                // Only the combos are reset here; the day, percent and dollar controls keep their
                // earlier contents until a rule of a matching type writes over them.
                foreach (var i in f.rules)
                    i.cb.SelectedValue = StarsDB.Enums.DrawdownRuleTypes.NoOp;
            }

            // With no set selected, the method stops after the reset and leaves the six fee panels
            // enabled or disabled as they were.
            if (comboDrawdownRulesSet.SelectedItem == null)
            {
                // Customizing needs a selected set, so the button is turned off and the stored row
                // is cleared to match.
                buttonDrawdownCustomize.Enabled = false;
                SelectedDrawdownRulesSet = null;
                return;
            }

            // The combo's items are DataRowView objects, so the underlying DataRow is taken and
            // cast to the typed rule set row; this cast throws if the combo is bound to anything
            // else.
            SelectedDrawdownRulesSet = (DataSets.DrawdownsSetup.DRAWDOWN_RULE_SETRow)((DataRowView)comboDrawdownRulesSet.SelectedItem).Row;
            // A customizable set is edited in place and the customize button is disabled. A set
            // that is not customizable has its fee panels locked and the customize button enabled.
            // Reading USER_CUSTOMIZABLE throws if it is DBNull.
            var customizable = SelectedDrawdownRulesSet.USER_CUSTOMIZABLE;
            // All six fee panels always share the one customizable value, so no fee can be edited
            // on its own.
            panelDrawdownTuition.Enabled = customizable;
            panelDrawdownAirport.Enabled = customizable;
            panelDrawdownAccom.Enabled = customizable;
            panelDrawdownAccomArr.Enabled = customizable;
            panelDrawdownOther.Enabled = customizable;
            panelDrawdownInsurance.Enabled = customizable;
            // The button is the inverse of the panels: exactly one of the two ways to change the
            // set is offered at a time.
            buttonDrawdownCustomize.Enabled = !customizable;

            // These are the rule rows linked to the selected set through the typed data set
            // relation. Because each row is placed by its own fee and execution order, the order
            // they come back in does not matter, and an empty result leaves every fee unchecked.
            var Rules = SelectedDrawdownRulesSet.GetDRAWDOWN_RULERows();

            // Each row fills exactly one slot; slots that no row names stay at NoOp from the
            // reset.
            foreach (var Rule in Rules)
            {
                // First throws InvalidOperationException when the row's FEE_DEF_NO matches none of
                // the six fees in the table.
                var rulePanels = feeRulePanels.First(x => x.fee == (StarsDB.Enums.Financial.FeeDefNo)Rule.FEE_DEF_NO);
                // Any rule for a fee marks that fee as used. If a fee has several rules, the
                // commission box ends up with the last row's value: with Tuition rows carrying
                // INCLUDE_COMMISSION true then false, the box ends unchecked.
                rulePanels.use.Checked = true;
                rulePanels.comm.Checked = (bool)Rule.INCLUDE_COMMISSION;

                // EXECUTION_ORDER indexes the three slots directly, so it must be 0, 1 or 2; a
                // value of 3 throws IndexOutOfRangeException. Two rows with the same fee and order
                // fill the same slot, and the later row's values win.
                var rule = rulePanels.rules[Rule.EXECUTION_ORDER];
                // The stored integer is converted to the rule type enum before it is assigned, so
                // the combo is given an enum value rather than a plain integer.
                rule.cb.SelectedValue = (StarsDB.Enums.DrawdownRuleTypes)Rule.RULE_TYPE;

                // Rule types not listed here, such as NoOp, set only the combo, and their slot's
                // other controls are not touched.
                switch ((StarsDB.Enums.DrawdownRuleTypes)Rule.RULE_TYPE)
                {
                    // A prorated course rule uses only the effective course day; its percent and
                    // dollar boxes are left as they were.
                    case StarsDB.Enums.DrawdownRuleTypes.ProratedCourse:
                        {
                            // Assigning NumericUpDown.Value throws ArgumentOutOfRangeException
                            // when the stored day lies outside the control's Minimum and Maximum.
                            rule.days.Value = Rule.RULE_EFFECTIVE_CRSE_DAY;
                            break;
                        }
                    // Both lesser-of and greater-of types load the day and both parameters, even though each
                    // type may use only one of them.
                    case StarsDB.Enums.DrawdownRuleTypes.LesserOf:
                    case StarsDB.Enums.DrawdownRuleTypes.GreaterOf:
                        {
                            // The same range rule on the numeric control applies here as for the
                            // prorated case.
                            rule.days.Value = Rule.RULE_EFFECTIVE_CRSE_DAY;
                            // PARAMETER_0 is stored as a fraction and is shown as a percentage, so
                            // a stored 0.25 appears in the box as 25. ToString follows the current
                            // culture, so the decimal separator can differ between machines.
                            rule.percent.Text = (Rule.PARAMETER_0 * 100M).ToString();
                            // PARAMETER_1 is shown without scaling, so a stored 150 appears as 150
                            // in the dollar box, again formatted by the current culture.
                            rule.dollar.Text = Rule.PARAMETER_1.ToString();
                            break;
                        }
                }
            }
        }
        #endregion
    }
}
