/*
 * Moves two kinds of settings between this form's controls and their stores: drawdown rules per
 * fee, and the student required-field flags. SaveDrawdownsRules reads the enable check box,
 * commission check box and three rule slots for each fee. It turns them into added, updated or
 * deleted DRAWDOWN_RULE rows of the selected rule set in the drawdownsSetup dataset, so changes
 * stay in memory rows. LoadDrawdownsData refills the rule-set, rule and active-set tables, picks
 * which set the combos show, loads visa selections when an active set exists, and ends by calling
 * LoadDrawdownsRules. The required-field methods convert between check boxes and the flags value
 * in Globals.Configuration, and HideUnwantedColumns adjusts a grid column for single-company
 * setups.
 */
using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using static SelnoVel.Stars.StarsConfiguration;
using static SelnoVel.Stars.StarsDB;
using static SelnoVel.Stars.StarsDB.Enums;
using static SelnoVel.Stars.StarsDB.Enums.Financial;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.DrawdownsSetupTableAdapters;
using SelnoVel.Stars.Services.Client;
using SelnoVel.Stars.Synchronization.Quickbooks;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;
using SelnoVel.Stars.CometUI;
using Timer = System.Windows.Forms.Timer;

namespace SelnoVel.Stars.Forms
{
    internal partial class SystemConfigurationWindow : Form
    {
        /// <summary>
        /// Does nothing unless a rule set is selected and its USER_CUSTOMIZABLE is true, so
        /// built-in sets are never edited here. For each fee, slot i of its three rule slots
        /// corresponds to the row with EXECUTION_ORDER i.
        /// </summary>
        private void SaveDrawdownsRules()
        {
            // Pairs each of the six fees with its controls. The rules array index is the execution
            // order: the first slot is 0 and the third is 2. To add a fee, add an entry with
            // exactly the same property names, order and control types. The anonymous objects must
            // share one type to live in one array.
            var drawdownEnableForCtlMap = new[]
            {
                new { fee = FeeDefNo.Tuition, use = checkDrawdownTuitionUse, comm = checkDrawdownTuitionIncludeComm,
                    rules = new[]
                    {
                        new { container = panelDrawdownTuitionRule1, comboBox = comboDrawdownTuitionRule1,
                            panelPD = panelDrawdownTuitionPercentDollar1, panelPDays = panelDrawdownTuitionPercentDays1,
                            percent = textDrawdownTuitionPercent1, dollar = textDrawdownTuitionDollar1,
                            days = numericDrawdownTuitionDays1 },
                        new { container = panelDrawdownTuitionRule2, comboBox = comboDrawdownTuitionRule2,
                            panelPD = panelDrawdownTuitionPercentDollar2, panelPDays = panelDrawdownTuitionPercentDays2,
                            percent = textDrawdownTuitionPercent2, dollar = textDrawdownTuitionDollar2,
                            days = numericDrawdownTuitionDays2 },
                        new { container = panelDrawdownTuitionRule3, comboBox = comboDrawdownTuitionRule3,
                            panelPD = panelDrawdownTuitionPercentDollar3, panelPDays = panelDrawdownTuitionPercentDays3,
                            percent = textDrawdownTuitionPercent3, dollar = textDrawdownTuitionDollar3,
                            days = numericDrawdownTuitionDays3 }
                    } },
                new { fee = FeeDefNo.AirportPickup, use = checkDrawdownAirportUse, comm = checkDrawdownAirportIncludeComm,
                    rules = new[]
                    {
                        new { container = panelDrawdownAirportRule1, comboBox = comboDrawdownAirportRule1,
                            panelPD = panelDrawdownAirportPercentDollar1, panelPDays = panelDrawdownAirportPercentDays1,
                            percent = textDrawdownAirportPercent1, dollar = textDrawdownAirportDollar1,
                            days = numericDrawdownAirportDays1 },
                        new { container = panelDrawdownAirportRule2, comboBox = comboDrawdownAirportRule2,
                            panelPD = panelDrawdownAirportPercentDollar2, panelPDays = panelDrawdownAirportPercentDays2,
                            percent = textDrawdownAirportPercent2, dollar = textDrawdownAirportDollar2,
                            days = numericDrawdownAirportDays2 },
                        new { container = panelDrawdownAirportRule3, comboBox = comboDrawdownAirportRule3,
                            panelPD = panelDrawdownAirportPercentDollar3, panelPDays = panelDrawdownAirportPercentDays3,
                            percent = textDrawdownAirportPercent3, dollar = textDrawdownAirportDollar3,
                            days = numericDrawdownAirportDays3 }
                    } },
                new { fee = FeeDefNo.AccomodationPayment, use = checkDrawdownAccomUse, comm = checkDrawdownAccomIncludeComm,
                    rules = new[]
                    {
                        new { container = panelDrawdownAccomRule1, comboBox = comboDrawdownAccomRule1,
                            panelPD = panelDrawdownAccomPercentDollar1, panelPDays = panelDrawdownAccomPercentDays1,
                            percent = textDrawdownAccomPercent1, dollar = textDrawdownAccomDollar1,
                            days = numericDrawdownAccomDays1 },
                        new { container = panelDrawdownAccomRule2, comboBox = comboDrawdownAccomRule2,
                            panelPD = panelDrawdownAccomPercentDollar2, panelPDays = panelDrawdownAccomPercentDays2,
                            percent = textDrawdownAccomPercent2, dollar = textDrawdownAccomDollar2,
                            days = numericDrawdownAccomDays2 },
                        new { container = panelDrawdownAccomRule3, comboBox = comboDrawdownAccomRule3,
                            panelPD = panelDrawdownAccomPercentDollar3, panelPDays = panelDrawdownAccomPercentDays3,
                            percent = textDrawdownAccomPercent3, dollar = textDrawdownAccomDollar3,
                            days = numericDrawdownAccomDays3 }
                    } },
                new { fee = FeeDefNo.AccommodationArrangement, use = checkDrawdownAccomArrUse,
                    comm = checkDrawdownAccomArrIncludeComm,
                    rules = new[]
                    {
                        new { container = panelDrawdownAccomArrRule1, comboBox = comboDrawdownAccomArrRule1,
                            panelPD = panelDrawdownAccomArrPercentDollar1, panelPDays = panelDrawdownAccomArrPercentDays1,
                            percent = textDrawdownAccomArrPercent1, dollar = textDrawdownAccomArrDollar1,
                            days = numericDrawdownAccomArrDays1 },
                        new { container = panelDrawdownAccomArrRule2, comboBox = comboDrawdownAccomArrRule2,
                            panelPD = panelDrawdownAccomArrPercentDollar2, panelPDays = panelDrawdownAccomArrPercentDays2,
                            percent = textDrawdownAccomArrPercent2, dollar = textDrawdownAccomArrDollar2,
                            days = numericDrawdownAccomArrDays2 },
                        new { container = panelDrawdownAccomArrRule3, comboBox = comboDrawdownAccomArrRule3,
                            panelPD = panelDrawdownAccomArrPercentDollar3, panelPDays = panelDrawdownAccomArrPercentDays3,
                            percent = textDrawdownAccomArrPercent3, dollar = textDrawdownAccomArrDollar3,
                            days = numericDrawdownAccomArrDays3 }
                    } },
                new { fee = FeeDefNo.Insurance, use = checkDrawdownInsuranceUse, comm = checkDrawdownInsuranceIncludeComm,
                    rules = new[]
                    {
                        new { container = panelDrawdownInsuranceRule1, comboBox = comboDrawdownInsuranceRule1,
                            panelPD = panelDrawdownInsurancePercentDollar1, panelPDays = panelDrawdownInsurancePercentDays1,
                            percent = textDrawdownInsurancePercent1, dollar = textDrawdownInsuranceDollar1,
                            days = numericDrawdownInsuranceDays1 },
                        new { container = panelDrawdownInsuranceRule2, comboBox = comboDrawdownInsuranceRule2,
                            panelPD = panelDrawdownInsurancePercentDollar2, panelPDays = panelDrawdownInsurancePercentDays2,
                            percent = textDrawdownInsurancePercent2, dollar = textDrawdownInsuranceDollar2,
                            days = numericDrawdownInsuranceDays2 },
                        new { container = panelDrawdownInsuranceRule3, comboBox = comboDrawdownInsuranceRule3,
                            panelPD = panelDrawdownInsurancePercentDollar3, panelPDays = panelDrawdownInsurancePercentDays3,
                            percent = textDrawdownInsurancePercent3, dollar = textDrawdownInsuranceDollar3,
                            days = numericDrawdownInsuranceDays3 }
                    } },
                new { fee = FeeDefNo.Other, use = checkDrawdownOtherUse, comm = checkDrawdownOtherIncludeComm,
                    rules = new[]
                    {
                        new { container = panelDrawdownOtherRule1, comboBox = comboDrawdownOtherRule1,
                            panelPD = panelDrawdownOtherPercentDollar1, panelPDays = panelDrawdownOtherPercentDays1,
                            percent = textDrawdownOtherPercent1, dollar = textDrawdownOtherDollar1,
                            days = numericDrawdownOtherDays1 },
                        new { container = panelDrawdownOtherRule2, comboBox = comboDrawdownOtherRule2,
                            panelPD = panelDrawdownOtherPercentDollar2, panelPDays = panelDrawdownOtherPercentDays2,
                            percent = textDrawdownOtherPercent2, dollar = textDrawdownOtherDollar2,
                            days = numericDrawdownOtherDays2 },
                        new { container = panelDrawdownOtherRule3, comboBox = comboDrawdownOtherRule3,
                            panelPD = panelDrawdownOtherPercentDollar3, panelPDays = panelDrawdownOtherPercentDays3,
                            percent = textDrawdownOtherPercent3, dollar = textDrawdownOtherDollar3,
                            days = numericDrawdownOtherDays3 }
                    } }
            };

            if (SelectedDrawdownRulesSet != null && SelectedDrawdownRulesSet.USER_CUSTOMIZABLE == true)
            {
                // Deleted rows are filtered out because reading fields of a deleted DataRow
                // throws. Without the filter, SingleOrDefault below could also see a row removed
                // in an earlier save pass.
                var ruleSetRules =
                    SelectedDrawdownRulesSet.GetDRAWDOWN_RULERows().Where(x => x.RowState != DataRowState.Deleted)
                        .ToList();
                foreach (var ctl in drawdownEnableForCtlMap)
                {
                    // FEE_DEF_NO is stored as an int and cast to FeeDefNo to match the map entry.
                    var feeRules = ruleSetRules
                        .Where(x => (FeeDefNo) x.FEE_DEF_NO == ctl.fee).ToList();

                    // When the fee's enable box is checked, the three slots are reconciled one by
                    // one. When it is unchecked, every rule of this fee in the set is deleted
                    // below.
                    if (ctl.use.Checked == true)
                    {
                        var ruleCount = ctl.rules.Count();
                        // The loop counter is a short because it is assigned straight into
                        // EXECUTION_ORDER for new rows.
                        for (short i = 0; i < ruleCount; ++i)
                        {
                            var display = ctl.rules[i];
                            // The combo's SelectedValue is unboxed to DrawdownRuleTypes, so each
                            // slot's combo must have a selected value when saving; a null value
                            // throws here.
                            var type = (DrawdownRuleTypes) display.comboBox.SelectedValue;

                            // SingleOrDefault requires at most one live row per fee and execution
                            // order within the set. Two such rows would make it throw
                            // InvalidOperationException.
                            var modelRule = feeRules.SingleOrDefault(x => x.EXECUTION_ORDER == i);
                            // The combinations are: no row and NoOp keeps nothing, no row and a
                            // real type adds a row, an existing row and NoOp deletes it, and an
                            // existing row and a real type updates it.
                            if (modelRule == null)
                            {
                                if (type == DrawdownRuleTypes.NoOp)
                                { // Do nothing
                                }
                                else
                                { // Add new rule
                                    // A new row is created from the table, filled, and only then
                                    // added, so all values are set before it joins the table.
                                    var r = drawdownsSetup.DRAWDOWN_RULE.NewDRAWDOWN_RULERow();
                                    r.EXECUTION_ORDER = i;
                                    // Setting the parent row links the rule to the selected set
                                    // through the dataset relation rather than by copying an id by
                                    // hand.
                                    r.DRAWDOWN_RULE_SETRow = SelectedDrawdownRulesSet;
                                    r.FEE_DEF_NO = (int) ctl.fee;
                                    r.INCLUDE_COMMISSION = ctl.comm.Checked;
                                    r.RULE_TYPE = (int) type;

                                    switch (type)
                                    {
                                        case DrawdownRuleTypes.LesserOf:
                                        case DrawdownRuleTypes.GreaterOf:
                                            // The percent box holds a whole-number percentage
                                            // stored as a fraction: typing 25 stores 0.25.
                                            // decimal.Parse uses the current culture and throws
                                            // FormatException on empty or non-numeric text, which
                                            // aborts the rest of the save.
                                            r.PARAMETER_0 = decimal.Parse(display.percent.Text) / 100m;
                                            r.PARAMETER_1 = decimal.Parse(display.dollar.Text);
                                            // The numeric control's decimal Value is cast to int,
                                            // so a value of 14 stores day 14 and any fraction is
                                            // dropped.
                                            r.RULE_EFFECTIVE_CRSE_DAY = (int) display.days.Value;
                                            break;

                                        case DrawdownRuleTypes.ProratedCourse:
                                            // A prorated rule uses only the effective course day.
                                            // Both parameters are set to DBNull so neither carries
                                            // a value.
                                            r.SetPARAMETER_0Null();
                                            r.SetPARAMETER_1Null();
                                            r.RULE_EFFECTIVE_CRSE_DAY = (int) display.days.Value;
                                            break;

                                        // Any other rule type stores only order, set, fee,
                                        // commission and type; parameters and day keep the new
                                        // row's column defaults.
                                        default:
                                            break;
                                    }

                                    // The row only becomes part of DRAWDOWN_RULE, and so visible
                                    // to GetDRAWDOWN_RULERows, once it is added here.
                                    drawdownsSetup.DRAWDOWN_RULE.AddDRAWDOWN_RULERow(r);
                                }
                            }
                            else
                            {
                                if (type == DrawdownRuleTypes.NoOp)
                                { // Remove rule
                                    // Deleting a row that was added since the last accept removes
                                    // it outright. Deleting a row loaded from the database marks
                                    // it Deleted so a later adapter update can remove it there.
                                    modelRule.Delete();
                                }
                                else
                                { // Update on new settings
                                    // Execution order, fee and parent set are not reassigned
                                    // because the lookup above already matched on them.
                                    modelRule.INCLUDE_COMMISSION = ctl.comm.Checked;
                                    modelRule.RULE_TYPE = (int) type;

                                    switch (type)
                                    {
                                        case DrawdownRuleTypes.LesserOf:
                                        case DrawdownRuleTypes.GreaterOf:
                                            // Same conversion as for new rows: the percent text
                                            // divided by 100, then the dollar text and the day
                                            // value.
                                            modelRule.PARAMETER_0 = decimal.Parse(display.percent.Text) / 100m;
                                            modelRule.PARAMETER_1 = decimal.Parse(display.dollar.Text);
                                            modelRule.RULE_EFFECTIVE_CRSE_DAY = (int) display.days.Value;
                                            break;

                                        case DrawdownRuleTypes.ProratedCourse:
                                            // Clearing both parameters matters on update. A rule
                                            // switched from LesserOf or GreaterOf to prorated
                                            // would otherwise keep its old percent and dollar
                                            // values.
                                            modelRule.SetPARAMETER_0Null();
                                            modelRule.SetPARAMETER_1Null();
                                            modelRule.RULE_EFFECTIVE_CRSE_DAY = (int) display.days.Value;
                                            break;

                                        default:
                                            // For other rule types the row's previous parameters
                                            // and day are left as they were; only type and
                                            // commission change.
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Remove all rules for this fee if it is disabled to make use of default rules
                        foreach (var rule in feeRules)
                        {
                            // feeRules is a separate list built with ToList, so deleting rows
                            // while looping does not alter the collection being enumerated.
                            rule.Delete();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes drawdown data from the database and sets the form's selection. It prefers the
        /// active rule set, falls back to the first set, and otherwise leaves the combos unchanged.
        /// The rule controls are reloaded in every case.
        /// </summary>
        private void LoadDrawdownsData()
        {
            #region Drawdown

            // Each table adapter is created, used for one Fill and disposed by its using block.
            using (var taDrawdownRulesSet = ExtendedTableAdapter.NoTimeout(new DRAWDOWN_RULE_SETTableAdapter()))
            {
                taDrawdownRulesSet.Fill(drawdownsSetup.DRAWDOWN_RULE_SET);
            }

            // It is crucial to refresh both tables
            using (var taDrawdownRules = ExtendedTableAdapter.NoTimeout(new DRAWDOWN_RULETableAdapter()))
            {
                // SaveDrawdownsRules reaches rules through the set row's GetDRAWDOWN_RULERows.
                // Rules therefore have to be filled alongside sets so parent and child rows come
                // from the same load.
                taDrawdownRules.Fill(drawdownsSetup.DRAWDOWN_RULE);
            }

            using (var taActiveRuleSet = ExtendedTableAdapter.NoTimeout(new P_GET_ACTIVE_DRAWDOWN_RULE_SETTableAdapter())
            )
            {
                // Only the first row of this result is read below; any further rows are ignored.
                taActiveRuleSet.Fill(drawdownsSetup.P_GET_ACTIVE_DRAWDOWN_RULE_SET);
            }

            // An active set counts only if the result has a row and that row's DRAWDOWN_RULE_SET
            // column is not null. A row with a null set falls through to the default branch.
            if (drawdownsSetup.P_GET_ACTIVE_DRAWDOWN_RULE_SET.Any() == true &&
                !drawdownsSetup.P_GET_ACTIVE_DRAWDOWN_RULE_SET[0].IsDRAWDOWN_RULE_SETNull())
            {
                // Load data from DB
                var activeRuleSet = drawdownsSetup.P_GET_ACTIVE_DRAWDOWN_RULE_SET[0];

                // The rule-set combo is set before the visa table is filled. LoadDrawdownsRules at
                // the end reads the selection made here.
                comboDrawdownRulesSet.SelectedValue = activeRuleSet.DRAWDOWN_RULE_SET;
                // EFFECTIVE_ENROL_TYPE is stored as an int and cast to DrawdownEnableFor so it
                // matches the combo's values.
                comboDrawdownsUseFor.SelectedValue = (DrawdownEnableFor) activeRuleSet.EFFECTIVE_ENROL_TYPE;
                using (var taDrawdownEffectiveVisas =
                    ExtendedTableAdapter.NoTimeout(new DRAWDOWN_EFFECTIVE_RS_VISATableAdapter()))
                {
                    // The visa table is filled only with rows for this active set's
                    // DRAWDOWN_EFFECTIVE_RULE_SET_ID, so the check states below reflect just that
                    // set.
                    taDrawdownEffectiveVisas.Fill(drawdownsSetup.DRAWDOWN_EFFECTIVE_RS_VISA,
                        activeRuleSet.DRAWDOWN_EFFECTIVE_RULE_SET_ID);
                }

                // Runs after the fill because it reads DRAWDOWN_EFFECTIVE_RS_VISA. In the other
                // branches it is not called, and visa selections keep whatever state they had.
                LoadDrawdownsVisas();
            }
            else if (drawdownsSetup.DRAWDOWN_RULE_SET.Any())
            {
                // Load a defult rule set for a first time use of Rules
                comboDrawdownRulesSet.SelectedValue = drawdownsSetup.DRAWDOWN_RULE_SET.First().DRAWDOWN_RULE_SET_ID;
                // With no active set, the first loaded set is shown and use is set to None.
                comboDrawdownsUseFor.SelectedValue = DrawdownEnableFor.None;
            }

            // Reloads the rule controls from whatever set is now selected, including when no rule
            // sets exist at all.
            LoadDrawdownsRules();
            #endregion
        }

        /// <summary>
        /// Syncs visa selections with the loaded effective-visa rows. Each list item is selected
        /// when its LOOKUP_CODE_NO equals the TYPE_NO of any row, and every other item is
        /// deselected. An empty visa table therefore clears all selections.
        /// </summary>
        private void LoadDrawdownsVisas()
        {
            drawdownsVisaComboBoxList.ForEach(x => x.Selected =
                drawdownsSetup.DRAWDOWN_EFFECTIVE_RS_VISA.Any(v => x.Item.LOOKUP_CODE_NO == v.TYPE_NO));
        }

        /// <summary>
        /// Sets each of the twelve check boxes from one flags value. A box is checked when its flag
        /// bit is fully present in the value: with Email and Mobile set, only those two boxes end
        /// up checked.
        /// </summary>
        private void LoadRequiredFieldsValues()
        {
            StudentRequiredCustom1.Checked = (Globals.Configuration.StudentRequiredFields & StudentRequiredFields.Custom1) == StudentRequiredFields.Custom1;
            StudentRequiredCustom2.Checked = (Globals.Configuration.StudentRequiredFields & StudentRequiredFields.Custom2) == StudentRequiredFields.Custom2;
            StudentRequiredCustom3.Checked = (Globals.Configuration.StudentRequiredFields & StudentRequiredFields.Custom3) == StudentRequiredFields.Custom3;
            StudentRequiredCustom4.Checked = (Globals.Configuration.StudentRequiredFields & StudentRequiredFields.Custom4) == StudentRequiredFields.Custom4;
            StudentRequiredCustom5.Checked = (Globals.Configuration.StudentRequiredFields & StudentRequiredFields.Custom5) == StudentRequiredFields.Custom5;
            StudentRequiredCustom6.Checked = (Globals.Configuration.StudentRequiredFields & StudentRequiredFields.Custom6) == StudentRequiredFields.Custom6;
            StudentRequiredCustom7.Checked = (Globals.Configuration.StudentRequiredFields & StudentRequiredFields.Custom7) == StudentRequiredFields.Custom7;
            StudentRequiredCustom8.Checked = (Globals.Configuration.StudentRequiredFields & StudentRequiredFields.Custom8) == StudentRequiredFields.Custom8;
            StudentRequiredCustom9.Checked = (Globals.Configuration.StudentRequiredFields & StudentRequiredFields.Custom9) == StudentRequiredFields.Custom9;
            StudentRequiredCustom10.Checked = (Globals.Configuration.StudentRequiredFields & StudentRequiredFields.Custom10) == StudentRequiredFields.Custom10;
            StudentRequiredEmail.Checked = (Globals.Configuration.StudentRequiredFields & StudentRequiredFields.Email) == StudentRequiredFields.Email;
            StudentRequiredMobile.Checked = (Globals.Configuration.StudentRequiredFields & StudentRequiredFields.Mobile) == StudentRequiredFields.Mobile;
        }

        /// <summary>
        /// Rebuilds the flags value from the twelve check boxes and overwrites
        /// Globals.Configuration.StudentRequiredFields as a whole. Each checked box ORs in its
        /// flag, and each unchecked one contributes the None value, so checking Email and Mobile
        /// yields Email | Mobile.
        /// </summary>
        private void SaveRequiredFieldsValues()
        {
            Globals.Configuration.StudentRequiredFields =
                (StarsDB.Enums.StudentRequiredFields)(
                (StudentRequiredCustom1.Checked ? (int)StarsDB.Enums.StudentRequiredFields.Custom1 : (int)StarsDB.Enums.StudentRequiredFields.None) |
                (StudentRequiredCustom2.Checked ? (int)StarsDB.Enums.StudentRequiredFields.Custom2 : (int)StarsDB.Enums.StudentRequiredFields.None) |
                (StudentRequiredCustom3.Checked ? (int)StarsDB.Enums.StudentRequiredFields.Custom3 : (int)StarsDB.Enums.StudentRequiredFields.None) |
                (StudentRequiredCustom4.Checked ? (int)StarsDB.Enums.StudentRequiredFields.Custom4 : (int)StarsDB.Enums.StudentRequiredFields.None) |
                (StudentRequiredCustom5.Checked ? (int)StarsDB.Enums.StudentRequiredFields.Custom5 : (int)StarsDB.Enums.StudentRequiredFields.None) |
                (StudentRequiredCustom6.Checked ? (int)StarsDB.Enums.StudentRequiredFields.Custom6 : (int)StarsDB.Enums.StudentRequiredFields.None) |
                (StudentRequiredCustom7.Checked ? (int)StarsDB.Enums.StudentRequiredFields.Custom7 : (int)StarsDB.Enums.StudentRequiredFields.None) |
                (StudentRequiredCustom8.Checked ? (int)StarsDB.Enums.StudentRequiredFields.Custom8 : (int)StarsDB.Enums.StudentRequiredFields.None) |
                (StudentRequiredCustom9.Checked ? (int)StarsDB.Enums.StudentRequiredFields.Custom9 : (int)StarsDB.Enums.StudentRequiredFields.None) |
                (StudentRequiredCustom10.Checked ? (int)StarsDB.Enums.StudentRequiredFields.Custom10 : (int)StarsDB.Enums.StudentRequiredFields.None) |
                (StudentRequiredEmail.Checked ? (int)StarsDB.Enums.StudentRequiredFields.Email : (int)StarsDB.Enums.StudentRequiredFields.None) |
                (StudentRequiredMobile.Checked ? (int)StarsDB.Enums.StudentRequiredFields.Mobile : (int)StarsDB.Enums.StudentRequiredFields.None));
        }

        /// <summary>
        /// Hides the company number column in the grid when the configuration is not multi-company.
        /// This method never makes the column visible again.
        /// </summary>
        private void HideUnwantedColumns()
        {
            if (Globals.Configuration.MultiCompany == false) cOMPANYNODataGridViewTextBoxColumn.Visible = false;
        }
    }
}
