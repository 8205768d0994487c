namespace SelnoVel.Stars.Forms
{
    partial class SystemConfigurationWindow
    {
        private System.Windows.Forms.BindingSource drawdownRulesSetBindingSource;
        private CheckedComboBoxListSelectionWrapper<
            StarsConfiguration.DataAbstraction.CategoryInfo
        > drawdownsVisaComboBoxList;

        private void InitializeDrawdownsPage()
        {
            drawdownRulesSetBindingSource =
                new UIThreadSafeBindingSource(drawdownsSetup.DRAWDOWN_RULE_SET, "");
            var ctls = new[] {
                new {
                    drid = StarsDB.Enums.Financial.FeeDefNo.Tuition,
                    use = checkDrawdownTuitionUse,
                    includeCommission = checkDrawdownTuitionIncludeComm,
                    rules = new[] {
                        new {
                            panel = panelDrawdownTuitionRule1,
                            cb = comboDrawdownTuitionRule1,
                            percent = panelDrawdownTuitionPercentDollar1,
                            days = panelDrawdownTuitionPercentDays1,
                            percentTb = textDrawdownTuitionPercent1,
                            dollarTb = textDrawdownTuitionDollar1,
                            daysTb = numericDrawdownTuitionDays1
                        },
                        new {
                            panel = panelDrawdownTuitionRule2,
                            cb = comboDrawdownTuitionRule2,
                            percent = panelDrawdownTuitionPercentDollar2,
                            days = panelDrawdownTuitionPercentDays2,
                            percentTb = textDrawdownTuitionPercent2,
                            dollarTb = textDrawdownTuitionDollar2,
                            daysTb = numericDrawdownTuitionDays2
                        },
                        new {
                            panel = panelDrawdownTuitionRule3,
                            cb = comboDrawdownTuitionRule3,
                            percent = panelDrawdownTuitionPercentDollar3,
                            days = panelDrawdownTuitionPercentDays3,
                            percentTb = textDrawdownTuitionPercent3,
                            dollarTb = textDrawdownTuitionDollar3,
                            daysTb = numericDrawdownTuitionDays3
                        }
                    }
                },
                new {
                    drid = StarsDB.Enums.Financial.FeeDefNo.AirportPickup,
                    use = checkDrawdownAirportUse,
                    includeCommission = checkDrawdownAirportIncludeComm,
                    rules = new[] {
                        new {
                            panel = panelDrawdownAirportRule1,
                            cb = comboDrawdownAirportRule1,
                            percent = panelDrawdownAirportPercentDollar1,
                            days = panelDrawdownAirportPercentDays1,
                            percentTb = textDrawdownAirportPercent1,
                            dollarTb = textDrawdownAirportDollar1,
                            daysTb = numericDrawdownAirportDays1
                        },
                        new {
                            panel = panelDrawdownAirportRule2,
                            cb = comboDrawdownAirportRule2,
                            percent = panelDrawdownAirportPercentDollar2,
                            days = panelDrawdownAirportPercentDays2,
                            percentTb = textDrawdownAirportPercent2,
                            dollarTb = textDrawdownAirportDollar2,
                            daysTb = numericDrawdownAirportDays2
                        },
                        new {
                            panel = panelDrawdownAirportRule3,
                            cb = comboDrawdownAirportRule3,
                            percent = panelDrawdownAirportPercentDollar3,
                            days = panelDrawdownAirportPercentDays3,
                            percentTb = textDrawdownAirportPercent3,
                            dollarTb = textDrawdownAirportDollar3,
                            daysTb = numericDrawdownAirportDays3
                        }
                    }
                },
                new {
                    drid = StarsDB.Enums.Financial.FeeDefNo.AccomodationPayment,
                    use = checkDrawdownAccomUse,
                    includeCommission = checkDrawdownAccomIncludeComm,
                    rules = new[] {
                        new {
                            panel = panelDrawdownAccomRule1,
                            cb = comboDrawdownAccomRule1,
                            percent = panelDrawdownAccomPercentDollar1,
                            days = panelDrawdownAccomPercentDays1,
                            percentTb = textDrawdownAccomPercent1,
                            dollarTb = textDrawdownAccomDollar1,
                            daysTb = numericDrawdownAccomDays1
                        },
                        new {
                            panel = panelDrawdownAccomRule2,
                            cb = comboDrawdownAccomRule2,
                            percent = panelDrawdownAccomPercentDollar2,
                            days = panelDrawdownAccomPercentDays2,
                            percentTb = textDrawdownAccomPercent2,
                            dollarTb = textDrawdownAccomDollar2,
                            daysTb = numericDrawdownAccomDays2
                        },
                        new {
                            panel = panelDrawdownAccomRule3,
                            cb = comboDrawdownAccomRule3,
                            percent = panelDrawdownAccomPercentDollar3,
                            days = panelDrawdownAccomPercentDays3,
                            percentTb = textDrawdownAccomPercent3,
                            dollarTb = textDrawdownAccomDollar3,
                            daysTb = numericDrawdownAccomDays3
                        }
                    }
                },
                new {
                    drid = StarsDB.Enums.Financial.FeeDefNo.AccommodationArrangement,
                    use = checkDrawdownAccomArrUse,
                    includeCommission = checkDrawdownAccomArrIncludeComm,
                    rules = new[] {
                        new {
                            panel = panelDrawdownAccomArrRule1,
                            cb = comboDrawdownAccomArrRule1,
                            percent = panelDrawdownAccomArrPercentDollar1,
                            days = panelDrawdownAccomArrPercentDays1,
                            percentTb = textDrawdownAccomArrPercent1,
                            dollarTb = textDrawdownAccomArrDollar1,
                            daysTb = numericDrawdownAccomArrDays1
                        },
                        new {
                            panel = panelDrawdownAccomArrRule2,
                            cb = comboDrawdownAccomArrRule2,
                            percent = panelDrawdownAccomArrPercentDollar2,
                            days = panelDrawdownAccomArrPercentDays2,
                            percentTb = textDrawdownAccomArrPercent2,
                            dollarTb = textDrawdownAccomArrDollar2,
                            daysTb = numericDrawdownAccomArrDays2
                        },
                        new {
                            panel = panelDrawdownAccomArrRule3,
                            cb = comboDrawdownAccomArrRule3,
                            percent = panelDrawdownAccomArrPercentDollar3,
                            days = panelDrawdownAccomArrPercentDays3,
                            percentTb = textDrawdownAccomArrPercent3,
                            dollarTb = textDrawdownAccomArrDollar3,
                            daysTb = numericDrawdownAccomArrDays3
                        }
                    }
                },
                new {
                    drid = StarsDB.Enums.Financial.FeeDefNo.Insurance,
                    use = checkDrawdownInsuranceUse,
                    includeCommission = checkDrawdownInsuranceIncludeComm,
                    rules = new[] {
                        new {
                            panel = panelDrawdownInsuranceRule1,
                            cb = comboDrawdownInsuranceRule1,
                            percent = panelDrawdownInsurancePercentDollar1,
                            days = panelDrawdownInsurancePercentDays1,
                            percentTb = textDrawdownInsurancePercent1,
                            dollarTb = textDrawdownInsuranceDollar1,
                            daysTb = numericDrawdownInsuranceDays1
                        },
                        new {
                            panel = panelDrawdownInsuranceRule2,
                            cb = comboDrawdownInsuranceRule2,
                            percent = panelDrawdownInsurancePercentDollar2,
                            days = panelDrawdownInsurancePercentDays2,
                            percentTb = textDrawdownInsurancePercent2,
                            dollarTb = textDrawdownInsuranceDollar2,
                            daysTb = numericDrawdownInsuranceDays2
                        },
                        new {
                            panel = panelDrawdownInsuranceRule3,
                            cb = comboDrawdownInsuranceRule3,
                            percent = panelDrawdownInsurancePercentDollar3,
                            days = panelDrawdownInsurancePercentDays3,
                            percentTb = textDrawdownInsurancePercent3,
                            dollarTb = textDrawdownInsuranceDollar3,
                            daysTb = numericDrawdownInsuranceDays3
                        }
                    }
                },
                new {
                    drid = StarsDB.Enums.Financial.FeeDefNo.Other,
                    use = checkDrawdownOtherUse,
                    includeCommission = checkDrawdownOtherIncludeComm,
                    rules = new[] {
                        new {
                            panel = panelDrawdownOtherRule1,
                            cb = comboDrawdownOtherRule1,
                            percent = panelDrawdownOtherPercentDollar1,
                            days = panelDrawdownOtherPercentDays1,
                            percentTb = textDrawdownOtherPercent1,
                            dollarTb = textDrawdownOtherDollar1,
                            daysTb = numericDrawdownOtherDays1
                        },
                        new {
                            panel = panelDrawdownOtherRule2,
                            cb = comboDrawdownOtherRule2,
                            percent = panelDrawdownOtherPercentDollar2,
                            days = panelDrawdownOtherPercentDays2,
                            percentTb = textDrawdownOtherPercent2,
                            dollarTb = textDrawdownOtherDollar2,
                            daysTb = numericDrawdownOtherDays2
                        },
                        new {
                            panel = panelDrawdownOtherRule3,
                            cb = comboDrawdownOtherRule3,
                            percent = panelDrawdownOtherPercentDollar3,
                            days = panelDrawdownOtherPercentDays3,
                            percentTb = textDrawdownOtherPercent3,
                            dollarTb = textDrawdownOtherDollar3,
                            daysTb = numericDrawdownOtherDays3
                        }
                    }
                },
            };
            comboDrawdownsUseFor.ValueMember = "Key";
            comboDrawdownsUseFor.DisplayMember = "Value";
            comboDrawdownsUseFor.DataSource = Util.EnumToList<StarsDB.Enums.DrawdownEnableFor>(false);
            comboDrawdownsUseFor.SelectedValue = StarsDB.Enums.DrawdownEnableFor.None;
            drawdownsVisaComboBoxList = Globals.Configuration.BindCategoryCheckedComboBox(
                comboDrawdownsUseForVisas, 30, /* Visa */
                "(None)"
            );
            foreach (var ctl in ctls)
            {
                foreach (var ruleWin in ctl.rules)
                {
                    var comboBox = ruleWin.cb;
                    comboBox.ValueMember = "Key";
                    comboBox.DisplayMember = "Value";
                    comboBox.DataSource = Util.EnumToList<StarsDB.Enums.DrawdownRuleTypes>(false);
                    comboBox.SelectedValue = StarsDB.Enums.DrawdownRuleTypes.NoOp;
                }
            }
            comboDrawdownRulesSet.ValueMember = "DRAWDOWN_RULE_SET_ID";
            comboDrawdownRulesSet.DisplayMember = "NAME";
            comboDrawdownRulesSet.DataSource = drawdownRulesSetBindingSource;

            foreach(var ctlRef in ctls)
            {
                var ctl = ctlRef;
                ctl.use.CheckedChanged += (o, e) => {
                    var isChecked = ctl.use.Checked;
                    foreach (var ruleWin in ctl.rules)
                    {
                        ruleWin.panel.Visible = isChecked;
                    }
                    if (isChecked) ctl.rules[0].cb.SelectedValue = StarsDB.Enums.DrawdownRuleTypes.LesserOf;
                };
                foreach (var ruleCtlRef in ctl.rules)
                {
                    var ruleCtl = ruleCtlRef;
                    ruleCtl.cb.SelectedValueChanged += (o, e) => {
                        if (ruleCtl.cb.SelectedValue is StarsDB.Enums.DrawdownRuleTypes ruleType)
                        {
                            ruleCtl.percent.Visible = ruleType == StarsDB.Enums.DrawdownRuleTypes.GreaterOf;
                            ruleCtl.days.Visible = ruleType == StarsDB.Enums.DrawdownRuleTypes.ProratedCourse;
                            if (ruleType == StarsDB.Enums.DrawdownRuleTypes.NoOp)
                            {
                                ruleCtl.percentTb.Text = "";
                                ruleCtl.dollarTb.Text = "";
                                ruleCtl.daysTb.Text = "";
                            }
                            else
                            {
                                if (ruleType != StarsDB.Enums.DrawdownRuleTypes.GreaterOf)
                                    ruleCtl.percentTb.Text = "";
                                if (ruleType != StarsDB.Enums.DrawdownRuleTypes.LesserOf)
                                    ruleCtl.dollarTb.Text = "";
                                if (ruleType != StarsDB.Enums.DrawdownRuleTypes.ProratedCourse)
                                    ruleCtl.daysTb.Text = "";
                            }
                        }
                    };
                }
            }

            comboDrawdownsUseFor.SelectedIndexChanged += (o, e) => {
                if (!(comboDrawdownsUseFor.SelectedValue is StarsDB.Enums.DrawdownEnableFor setting))
                    return;
                var enabled = setting != StarsDB.Enums.DrawdownEnableFor.None;
                panelDrawdownsSetup.Visible = enabled;
                comboDrawdownsUseForVisas.Visible = setting == StarsDB.Enums.DrawdownEnableFor.ByVisa;
            };
            comboDrawdownRulesSet.SelectedIndexChanged += (o, e) => {
                SaveDrawdownsRules();
                LoadDrawdownsRules();
            };
        }
    
        private CheckedComboBox comboDrawdownsUseForVisas;
        private System.Windows.Forms.ComboBox comboDrawdownsUseFor;
        private System.Windows.Forms.ComboBox comboDrawdownRulesSet;
        private System.Windows.Forms.Panel panelDrawdownsSetup;
        private System.Windows.Forms.Panel panelDrawdownTuitionRule3;
        private System.Windows.Forms.Panel panelDrawdownTuitionPercentDays3;
        private FixedNumericUpDown numericDrawdownTuitionDays3;
        private System.Windows.Forms.Panel panelDrawdownTuitionPercentDollar3;
        private RestrictedInputTextBox textDrawdownTuitionDollar3;
        private RestrictedInputTextBox textDrawdownTuitionPercent3;
        private System.Windows.Forms.ComboBox comboDrawdownTuitionRule3;
        private System.Windows.Forms.Panel panelDrawdownTuitionRule2;
        private System.Windows.Forms.Panel panelDrawdownTuitionPercentDays2;
        private FixedNumericUpDown numericDrawdownTuitionDays2;
        private System.Windows.Forms.Panel panelDrawdownTuitionPercentDollar2;
        private RestrictedInputTextBox textDrawdownTuitionDollar2;
        private RestrictedInputTextBox textDrawdownTuitionPercent2;
        private System.Windows.Forms.ComboBox comboDrawdownTuitionRule2;
        private System.Windows.Forms.Panel panelDrawdownTuitionRule1;
        private System.Windows.Forms.Panel panelDrawdownTuitionPercentDays1;
        private FixedNumericUpDown numericDrawdownTuitionDays1;
        private System.Windows.Forms.Panel panelDrawdownTuitionPercentDollar1;
        private RestrictedInputTextBox textDrawdownTuitionDollar1;
        private RestrictedInputTextBox textDrawdownTuitionPercent1;
        private System.Windows.Forms.ComboBox comboDrawdownTuitionRule1;
        private System.Windows.Forms.CheckBox checkDrawdownTuitionUse;
        private System.Windows.Forms.CheckBox checkDrawdownTuitionIncludeComm;
        private System.Windows.Forms.Panel panelDrawdownAirportRule3;
        private System.Windows.Forms.Panel panelDrawdownAirportPercentDays3;
        private FixedNumericUpDown numericDrawdownAirportDays3;
        private System.Windows.Forms.Panel panelDrawdownAirportPercentDollar3;
        private RestrictedInputTextBox textDrawdownAirportDollar3;
        private RestrictedInputTextBox textDrawdownAirportPercent3;
        private System.Windows.Forms.ComboBox comboDrawdownAirportRule3;
        private System.Windows.Forms.Panel panelDrawdownAirportRule2;
        private System.Windows.Forms.Panel panelDrawdownAirportPercentDays2;
        private FixedNumericUpDown numericDrawdownAirportDays2;
        private System.Windows.Forms.Panel panelDrawdownAirportPercentDollar2;
        private RestrictedInputTextBox textDrawdownAirportDollar2;
        private RestrictedInputTextBox textDrawdownAirportPercent2;
        private System.Windows.Forms.ComboBox comboDrawdownAirportRule2;
        private System.Windows.Forms.Panel panelDrawdownAirportRule1;
        private System.Windows.Forms.Panel panelDrawdownAirportPercentDays1;
        private FixedNumericUpDown numericDrawdownAirportDays1;
        private System.Windows.Forms.Panel panelDrawdownAirportPercentDollar1;
        private RestrictedInputTextBox textDrawdownAirportDollar1;
        private RestrictedInputTextBox textDrawdownAirportPercent1;
        private System.Windows.Forms.ComboBox comboDrawdownAirportRule1;
        private System.Windows.Forms.CheckBox checkDrawdownAirportUse;
        private System.Windows.Forms.CheckBox checkDrawdownAirportIncludeComm;
        private System.Windows.Forms.Panel panelDrawdownAccomRule3;
        private System.Windows.Forms.Panel panelDrawdownAccomPercentDays3;
        private FixedNumericUpDown numericDrawdownAccomDays3;
        private System.Windows.Forms.Panel panelDrawdownAccomPercentDollar3;
        private RestrictedInputTextBox textDrawdownAccomDollar3;
        private RestrictedInputTextBox textDrawdownAccomPercent3;
        private System.Windows.Forms.ComboBox comboDrawdownAccomRule3;
        private System.Windows.Forms.Panel panelDrawdownAccomRule2;
        private System.Windows.Forms.Panel panelDrawdownAccomPercentDays2;
        private FixedNumericUpDown numericDrawdownAccomDays2;
        private System.Windows.Forms.Panel panelDrawdownAccomPercentDollar2;
        private RestrictedInputTextBox textDrawdownAccomDollar2;
        private RestrictedInputTextBox textDrawdownAccomPercent2;
        private System.Windows.Forms.ComboBox comboDrawdownAccomRule2;
        private System.Windows.Forms.Panel panelDrawdownAccomRule1;
        private System.Windows.Forms.Panel panelDrawdownAccomPercentDays1;
        private FixedNumericUpDown numericDrawdownAccomDays1;
        private System.Windows.Forms.Panel panelDrawdownAccomPercentDollar1;
        private RestrictedInputTextBox textDrawdownAccomDollar1;
        private RestrictedInputTextBox textDrawdownAccomPercent1;
        private System.Windows.Forms.ComboBox comboDrawdownAccomRule1;
        private System.Windows.Forms.CheckBox checkDrawdownAccomUse;
        private System.Windows.Forms.CheckBox checkDrawdownAccomIncludeComm;
        private System.Windows.Forms.Panel panelDrawdownAccomArrRule3;
        private System.Windows.Forms.Panel panelDrawdownAccomArrPercentDays3;
        private FixedNumericUpDown numericDrawdownAccomArrDays3;
        private System.Windows.Forms.Panel panelDrawdownAccomArrPercentDollar3;
        private RestrictedInputTextBox textDrawdownAccomArrDollar3;
        private RestrictedInputTextBox textDrawdownAccomArrPercent3;
        private System.Windows.Forms.ComboBox comboDrawdownAccomArrRule3;
        private System.Windows.Forms.Panel panelDrawdownAccomArrRule2;
        private System.Windows.Forms.Panel panelDrawdownAccomArrPercentDays2;
        private FixedNumericUpDown numericDrawdownAccomArrDays2;
        private System.Windows.Forms.Panel panelDrawdownAccomArrPercentDollar2;
        private RestrictedInputTextBox textDrawdownAccomArrDollar2;
        private RestrictedInputTextBox textDrawdownAccomArrPercent2;
        private System.Windows.Forms.ComboBox comboDrawdownAccomArrRule2;
        private System.Windows.Forms.Panel panelDrawdownAccomArrRule1;
        private System.Windows.Forms.Panel panelDrawdownAccomArrPercentDays1;
        private FixedNumericUpDown numericDrawdownAccomArrDays1;
        private System.Windows.Forms.Panel panelDrawdownAccomArrPercentDollar1;
        private RestrictedInputTextBox textDrawdownAccomArrDollar1;
        private RestrictedInputTextBox textDrawdownAccomArrPercent1;
        private System.Windows.Forms.ComboBox comboDrawdownAccomArrRule1;
        private System.Windows.Forms.CheckBox checkDrawdownAccomArrUse;
        private System.Windows.Forms.CheckBox checkDrawdownAccomArrIncludeComm;
        private System.Windows.Forms.Panel panelDrawdownOtherRule3;
        private System.Windows.Forms.Panel panelDrawdownOtherPercentDays3;
        private FixedNumericUpDown numericDrawdownOtherDays3;
        private System.Windows.Forms.Panel panelDrawdownOtherPercentDollar3;
        private RestrictedInputTextBox textDrawdownOtherDollar3;
        private RestrictedInputTextBox textDrawdownOtherPercent3;
        private System.Windows.Forms.ComboBox comboDrawdownOtherRule3;
        private System.Windows.Forms.Panel panelDrawdownOtherRule2;
        private System.Windows.Forms.Panel panelDrawdownOtherPercentDays2;
        private FixedNumericUpDown numericDrawdownOtherDays2;
        private System.Windows.Forms.Panel panelDrawdownOtherPercentDollar2;
        private RestrictedInputTextBox textDrawdownOtherDollar2;
        private RestrictedInputTextBox textDrawdownOtherPercent2;
        private System.Windows.Forms.ComboBox comboDrawdownOtherRule2;
        private System.Windows.Forms.Panel panelDrawdownOtherRule1;
        private System.Windows.Forms.Panel panelDrawdownOtherPercentDays1;
        private FixedNumericUpDown numericDrawdownOtherDays1;
        private System.Windows.Forms.Panel panelDrawdownOtherPercentDollar1;
        private RestrictedInputTextBox textDrawdownOtherDollar1;
        private RestrictedInputTextBox textDrawdownOtherPercent1;
        private System.Windows.Forms.ComboBox comboDrawdownOtherRule1;
        private System.Windows.Forms.CheckBox checkDrawdownOtherUse;
        private System.Windows.Forms.CheckBox checkDrawdownOtherIncludeComm;
        private System.Windows.Forms.Panel panelDrawdownInsuranceRule3;
        private System.Windows.Forms.Panel panelDrawdownInsurancePercentDays3;
        private FixedNumericUpDown numericDrawdownInsuranceDays3;
        private System.Windows.Forms.Panel panelDrawdownInsurancePercentDollar3;
        private RestrictedInputTextBox textDrawdownInsuranceDollar3;
        private RestrictedInputTextBox textDrawdownInsurancePercent3;
        private System.Windows.Forms.ComboBox comboDrawdownInsuranceRule3;
        private System.Windows.Forms.Panel panelDrawdownInsuranceRule2;
        private System.Windows.Forms.Panel panelDrawdownInsurancePercentDays2;
        private FixedNumericUpDown numericDrawdownInsuranceDays2;
        private System.Windows.Forms.Panel panelDrawdownInsurancePercentDollar2;
        private RestrictedInputTextBox textDrawdownInsuranceDollar2;
        private RestrictedInputTextBox textDrawdownInsurancePercent2;
        private System.Windows.Forms.ComboBox comboDrawdownInsuranceRule2;
        private System.Windows.Forms.Panel panelDrawdownInsuranceRule1;
        private System.Windows.Forms.Panel panelDrawdownInsurancePercentDays1;
        private FixedNumericUpDown numericDrawdownInsuranceDays1;
        private System.Windows.Forms.Panel panelDrawdownInsurancePercentDollar1;
        private RestrictedInputTextBox textDrawdownInsuranceDollar1;
        private RestrictedInputTextBox textDrawdownInsurancePercent1;
        private System.Windows.Forms.ComboBox comboDrawdownInsuranceRule1;
        private System.Windows.Forms.CheckBox checkDrawdownInsuranceUse;
        private System.Windows.Forms.CheckBox checkDrawdownInsuranceIncludeComm;
    }
}
