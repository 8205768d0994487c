/*
 * Binds the drawdown rule editor on this configuration window to the DRAWDOWN_RULE table and its
 * child rule rows. Both the setup and the save method rebuild the same set of control groups by
 * name, one group for each FeeDefNo value except None. Setup wires the event handlers first and
 * then loads the stored rules into the controls. Save replaces every fee's child rows with fresh
 * rows built from those controls. The two methods rely on the same naming pattern, the same combo
 * Tag positions and the same "1"/"0" flag.
 */
using System;
using System.Linq;
using WForms = System.Windows.Forms;
using System.ServiceModel;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;
using DotNetOpenAuth.OAuth2;
using SelnoVel.Stars.Services;
using Drawing = System.Drawing;
using SelnoVel.Stars.Synchronization.Quickbooks;
using System.Web.UI.WebControls;
using SelnoVel.Stars.CometUI;


namespace SelnoVel.Stars.Forms
{

    internal partial class SystemConfigurationWindow : WForms.Form
    {
        static string _token = Globals.Configuration .__MoodleAccessToken;
        static string _apilink = Globals.Configuration.__MoodleAPILink;




        void DrawdownRulesSetup()
        {
            // For fee member X, the lookup finds checkboxes "_rule_B_X" and "_rule_BC_X" and every
            // panel named "tropic_X". For each panel it swaps "tropic" for a prefix to reach the
            // matching controls, for example "tropic_X" becomes "dlst_X" and "_panel_P_X".
            // Controls.Find searches nested controls. SingleOrDefault throws if a name matches
            // more than one control. A control of the wrong type becomes null through "as".
            var rulesCtrls = Enum.GetValues(typeof(StarsDB.Enums.Financial.FeeDefNo))
                .Cast<StarsDB.Enums.Financial.FeeDefNo>()
                .Where(x => x!= StarsDB.Enums.Financial.FeeDefNo.None)
                .Select(x => new
                {
                    fee = x,
                    use = Controls.Find($"_rule_B_{x.ToString()}", true).SingleOrDefault() as WForms.CheckBox,
                    comm = Controls.Find($"_rule_BC_{x.ToString()}", true).SingleOrDefault() as WForms.CheckBox,
                    rules = Controls.Find($"tropic_{x.ToString()}", true)
                            .OfType<WForms.Panel>()
                            .Select(z => new
                            {

                                panel = z,
                                cb = Controls.Find(z.Name.Replace("tropic", "dlst"), true).SingleOrDefault() as WForms.ComboBox,
                                panelPerc = Controls.Find(z.Name.Replace("tropic", "_panel_P"), true).SingleOrDefault() as WForms.Panel,
                                panelDays = Controls.Find(z.Name.Replace("tropic", "_panel_D"), true).SingleOrDefault() as WForms.Panel,
                                percents = Controls.Find(z.Name.Replace("tropic", "_val_P"), true).SingleOrDefault() as RestrictedInputTextBox,
                                days = Controls.Find(z.Name.Replace("tropic", "_val_D"), true).SingleOrDefault() as RestrictedInputTextBox,
                                priority = Controls.Find(z.Name.Replace("tropic", "_priority"), true).SingleOrDefault() as FixedNumericUpDown
                            }).ToArray()
                }).ToArray();


            foreach (var ctl in rulesCtrls)
            {

                // A missing "use" or "commencement" checkbox stops the whole setup, so every fee
                // needs both controls on the form.
                if (ctl.use == null || ctl.comm == null) throw new Exception("");

                // Unchecking "use" disables the commencement checkbox and every rule panel of that
                // fee. Checking it enables them again.
                ctl.use.CheckedChanged += (o, e) =>
                {
                    ctl.comm.Enabled = ctl.use.Checked;
                    foreach (var c in ctl.rules)
                        c.panel.Enabled = ctl.use.Checked;
                };

                // The rule type picks which inputs are shown. NoOp hides both, LesserOf and
                // GreaterOf show days and percent, and ProratedCourse shows days only. Any other
                // value, or a SelectedValue that is not a DrawdownRuleTypes, leaves visibility
                // unchanged. Save reads this visibility to decide whether days and percent are
                // stored or nulled.
                foreach (var r in ctl.rules)
                    r.cb.SelectedIndexChanged += (o, e) =>
                    {
                        if (r.cb.SelectedValue is StarsDB.Enums.DrawdownRuleTypes)
                            switch ((StarsDB.Enums.DrawdownRuleTypes)r.cb.SelectedValue)
                            {
                                case StarsDB.Enums.DrawdownRuleTypes.NoOp:
                                    r.panelDays.Visible = false;
                                    r.panelPerc.Visible = false;
                                    break;

                                case StarsDB.Enums.DrawdownRuleTypes.LesserOf:
                                case StarsDB.Enums.DrawdownRuleTypes.GreaterOf:
                                    r.panelDays.Visible = true;
                                    r.panelPerc.Visible = true;
                                    break;

                                case StarsDB.Enums.DrawdownRuleTypes.ProratedCourse:
                                    r.panelDays.Visible = true;
                                    r.panelPerc.Visible = false;
                                    break;
                            }
                    };

                // The handlers are attached before any data is loaded, so setting Checked and
                // SelectedValue below also updates enabling and visibility. Checked raises
                // CheckedChanged only when its value actually changes. The whole DRAWDOWN_RULE
                // table is filled for each fee before the single row for that fee is taken.
                using (var ds = new SelnoVel.Stars.DataSets.DrawdownsSetup())
                using (var dsTableAdapter = new SelnoVel.Stars.DataSets.DrawdownsSetupTableAdapters.DRAWDOWN_RULETableAdapter())
                using (var feeDefsTableAdapter = new SelnoVel.Stars.DataSets.DrawdownsSetupTableAdapters.FeeDefsTableAdapter())
                {

                    dsTableAdapter.Fill(ds.DRAWDOWN_RULE);

                    // SingleOrDefault throws if two rows share this FEE_DEF_NO. When no row is
                    // found, the fee is shown as unused.
                    var cmItm = ds.DRAWDOWN_RULE.Where(x => x.FEE_DEF_NO == (int)ctl.fee).SingleOrDefault();

                    ctl.use.Checked = cmItm != null;

                    if (cmItm != null)
                    {
                        ctl.comm.Checked = cmItm.IsCOMMENCEMENT_PAYMENT == "1";
                        // Each stored rule goes to the combo whose Tag equals its ORDER_POS, so a
                        // row with ORDER_POS 2 fills the group whose combo Tag converts to 2. Rows
                        // with no matching Tag are ignored. A null DRAW_RULE_TYPE selects the
                        // first list entry.
                        foreach (var r in cmItm.GetRULERows().OrderBy(x => x.ORDER_POS))
                            foreach (var c in ctl.rules)
                                if (Convert.ToInt32(c.cb.Tag) == r.ORDER_POS)
                                {
                                    if (r.IsDRAW_RULE_TYPENull()) c.cb.SelectedIndex = 0;
                                    else c.cb.SelectedValue = r.DRAW_RULE_TYPE;
                                    c.priority.Value = r.ORDER_POS;
                                    if (!r.IsDAYSNull()) c.days.Value = r.DAYS.Value;
                                    if (!r.IsPERCENTNull()) c.percents.Value = r.PERCENT.Value;
                                    break;
                                }
                    }
                }
            }

        }




        void DrawdownRulesSave()
        {

            // These lookups run outside the try block, so a duplicate control name throws to the
            // caller instead of showing the error message.
            var rulesCtrls = Enum.GetValues(typeof(StarsDB.Enums.Financial.FeeDefNo))
                .Cast<StarsDB.Enums.Financial.FeeDefNo>()
                .Where(x=> x != StarsDB.Enums.Financial.FeeDefNo.None)
                .Select(x => new
                {
                    fee = x,
                    use = Controls.Find($"_rule_B_{x.ToString()}", true).SingleOrDefault() as WForms.CheckBox,
                    comm = Controls.Find($"_rule_BC_{x.ToString()}", true).SingleOrDefault() as WForms.CheckBox,
                    rules = Controls.Find($"tropic_{x.ToString()}", true)
                            .OfType<WForms.Panel>()
                            .Select(z => new
                            {

                                panel = z,
                                cb = Controls.Find(z.Name.Replace("tropic", "dlst"), true).SingleOrDefault() as WForms.ComboBox,
                                panelPerc = Controls.Find(z.Name.Replace("tropic", "_panel_P"), true).SingleOrDefault() as WForms.Panel,
                                panelDays = Controls.Find(z.Name.Replace("tropic", "_panel_D"), true).SingleOrDefault() as WForms.Panel,
                                percents = Controls.Find(z.Name.Replace("tropic", "_val_P"), true).SingleOrDefault() as RestrictedInputTextBox,
                                days = Controls.Find(z.Name.Replace("tropic", "_val_D"), true).SingleOrDefault() as RestrictedInputTextBox,
                                priority = Controls.Find(z.Name.Replace("tropic", "_priority"), true).SingleOrDefault() as FixedNumericUpDown
                            }).ToArray()
                }).ToArray();

            try
            {


                using (var ds = new SelnoVel.Stars.DataSets.DrawdownsSetup())
                using (var dsTableAdapter = new SelnoVel.Stars.DataSets.DrawdownsSetupTableAdapters.DRAWDOWN_RULETableAdapter())
                using (var feeDefsTableAdapter = new SelnoVel.Stars.DataSets.DrawdownsSetupTableAdapters.FeeDefsTableAdapter())
                {
                    dsTableAdapter.Fill(ds.DRAWDOWN_RULE);

                    foreach (var ctl in rulesCtrls)
                    {

                        // The RowState test comes first, so the && skips the FEE_DEF_NO read on
                        // deleted rows, which would throw.
                        var entry = ds.DRAWDOWN_RULE.Where(x => x.RowState != System.Data.DataRowState.Deleted && x.FEE_DEF_NO == (int)ctl.fee).SingleOrDefault();
                        // A missing row is created only for a fee that is in use. An unused fee
                        // with no row leaves entry null, and the block below is skipped.
                        if (entry == null)
                        {
                            if (ctl.use.Checked)
                            {
                                entry = ds.DRAWDOWN_RULE.NewDRAWDOWN_RULERow();
                                entry.FEE_DEF_NO = (int)ctl.fee;
                                ds.DRAWDOWN_RULE.AddDRAWDOWN_RULERow(entry);
                            }
                        }
                        else
                        {
                            // Existing child rules are always deleted and then rebuilt from the
                            // controls, so no per-rule diff is kept. A fee that is no longer in
                            // use also loses its parent row.
                            foreach (var c in entry.GetRULERows())
                                c.Delete();

                            if (ctl.use.Checked == false)
                            {
                                entry.Delete();
                            }
                        }

                        if (ctl.use.Checked == true)
                        {
                            // "1" and "0" match the comparison with "1" that setup uses when it
                            // loads the flag.
                            entry.IsCOMMENCEMENT_PAYMENT = ctl.comm.Checked ? "1" : "0";
                            foreach (var r in ctl.rules)
                            {
                                // ORDER_POS comes from the combo Tag, not from the priority
                                // control, so it stays the same position setup used to match rows.
                                var pos = Convert.ToInt32(r.cb.Tag);
                                var rul = ds.DRAWDOWN_RULE_RULE.NewDRAWDOWN_RULE_RULERow();
                                rul.DRAWDOWN_RULERow = entry;
                                rul.ORDER_POS = pos;
                                if (r.cb.SelectedValue == null) rul.SetDRAW_RULE_TYPENull();
                                else rul.DRAW_RULE_TYPE = (int)r.cb.SelectedValue;
                                // Hidden input panels store null, so the days and percent values
                                // of an unused input are discarded even when the text boxes still
                                // hold them.
                                if (r.panelDays.Visible == false) rul.SetDAYSNull();
                                else rul.DAYS = (int)r.days.Value;
                                if (r.panelPerc.Visible == false) rul.SetPERCENTNull();
                                else rul.PERCENT = r.percents.Value;
                                ds.DRAWDOWN_RULE_RULE.AddDRAWDOWN_RULE_RULERow(rul);
                            }
                        }
                    }

                    // The edited table goes back through the adapter with its added, modified and
                    // deleted parent and child rows.
                    dsTableAdapter.ContextUpdate(ds.DRAWDOWN_RULE);




                }

                CometMessageBox.ToastShow("Operation Completed", _assets.Images.SuccessMessage, 2000);

            }
            catch (Exception ex)
            {
                // Any exception inside the try, from loading, editing or updating, is reported
                // with its message and not rethrown.
                CometMessageBox.Show("Drawdown shedule update", "Operation failed. " + ex.Message, CometControlSchema.CometMessageBoxButtons.OK, CometControlSchema.CometMessageBoxIcon.Error);
            }
        }

        /// <summary>The images of the window's messages; the image is not in the repository, so it is a blank placeholder.</summary>
        private static class _assets
        {
            internal static class Images
            {
                /// <summary>
                /// Each access reuses this single 48 by 48 bitmap, which the success toast
                /// receives.
                /// </summary>
                internal static readonly Drawing.Image SuccessMessage = new Drawing.Bitmap(48, 48);
            }
        }



    }
}
