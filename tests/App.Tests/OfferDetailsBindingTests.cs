using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using SelnoVel.Stars;
using SelnoVel.Stars.Business.FeeRules;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Forms;
using SelnoVel.Stars.Installments;
using Xunit;
using static App.Tests.WindowMembers;
using OfferStatus = SelnoVel.Stars.StarsDB.Enums.OfferStatus;
using FacultyType = SelnoVel.Stars.StarsDB.Enums.FacultyType;
using ProductType = SelnoVel.Stars.StarsDB.Enums.ProductType;

namespace App.Tests
{
    /// <summary>
    /// The offer details window shows its offer through the bindings of its designer code and takes an edit back into
    /// the row its save writes. Its constructor fills the DataSet from SQL Server, so the test runs the designer code,
    /// fills the DataSet the binding sources read, and then the load steps that read no database.
    /// </summary>
    public class OfferDetailsBindingTests
    {
        [Fact]
        public void TheOfferWindowShowsItsOfferAndSavesAnEditedDateAndStatus()
        {
            Globals.Configuration = new StarsConfiguration();
            using (new StarsForm(false, true))
            using (var window = (OfferDetailsWindow)FormatterServices.GetUninitializedObject(typeof(OfferDetailsWindow)))
            {
                typeof(ActionsWindow).GetConstructor(Type.EmptyTypes).Invoke(window, null);
                Set(window, "initializing", true);
                Set(window, "_offerNo", (int?)42);
                Run(window, "InitializeComponent");

                // What Populate's fills leave in the DataSet for offer 42: the offer, its items and instalments, its
                // agent's employees, the agent (no notes, no marketing manager) and the student (no middle name).
                var data = (OfferDetail)Field(window, "offerDetail");
                data.OFFER.Rows.Add(42, 7, 9, 6, new DateTime(2024, 3, 15), (int)OfferStatus.OfferMade, 1, new DateTime(2024, 3, 1));
                data.OFFER_ITEM.Rows.Add(11, 42, 100, 1, 1, 0, "General English", "Visa letter sent", new DateTime(2024, 4, 1), new DateTime(2024, 6, 21), 12, null, 3600m, 0m, 0m, 0m, 720m);
                data.OFFER_ITEM.Rows.Add(12, 42, 101, 1, 1, 0, "IELTS Preparation", "Starts after the holiday", new DateTime(2024, 7, 1), new DateTime(2024, 8, 23), 8, null, 2400m, 0m, 0m, 0m, 480m);
                data.OFFER_INSTALMENT.Rows.Add(21, 11, new DateTime(2024, 3, 25), 2000m, 0m, 400m);
                data.OFFER_INSTALMENT.Rows.Add(22, 11, new DateTime(2024, 5, 6), 1600m, 0m, 320m);
                data.AGENT_EMPS.Rows.Add(5, 3, "Ann Lee", "ann@agent.example");
                data.AGENT_EMPS.Rows.Add(6, 3, "Bob Ray", "bob@agent.example");
                data.P_GET_OFFER_AGENT_INFO.Rows.Add(3, "Far Travel", "FT01", null, null, false);
                data.P_GET_OFFER_STUDENT_INFO.Rows.Add("S1001", "Jo", null, "Park");
                data.AcceptChanges();

                // The rest of Populate and the constructor, as far as they read no database; then the caller shows the
                // window. SetInstallmentsSorting is left out: Mono lacks AsDataView, so the grid lists the instalments unsorted.
                Run(window, "SetSelectedAgentEmp", "PopulateUnboundControls", "InitializeBindings");
                Set(window, "initializing", false);
                window.Show();
                var offerDate = (DateTimePicker)Field(window, "dateOfferDate");
                var status = (ComboBox)Field(window, "comboStatus");
                var instalments = (DataGridView)Field(window, "InstalmentsDataGrid");
                Assert.Equal("42", ((TextBox)Field(window, "textOfferNo")).Text);
                Assert.Equal(new DateTime(2024, 3, 15), offerDate.Value.Date);
                Assert.Equal((int)OfferStatus.OfferMade, status.SelectedValue);
                Assert.Equal(new object[] { 2000m, 1600m }, new[] { instalments.Rows[0].Cells[1].Value, instalments.Rows[1].Cells[1].Value });
                Assert.Equal("Far Travel", ((ComboBox)Field(window, "comboAgent")).Text);
                Assert.Equal("FT01", ((TextBox)Field(window, "textAgentCode")).Text);
                Assert.Equal(6, ((ComboBox)Field(window, "comboEmployee")).SelectedValue);
                Assert.Equal("S1001", ((TextBox)Field(window, "textSNo")).Text);
                Assert.Equal("Park, Jo", ((TextBox)Field(window, "textSName")).Text);

                // At the window's opening size the status, both detail groups and the first item row stand in the
                // visible part of the details panel; the notes page shows each item's note on its own line.
                var panel = ((SplitContainer)Field(window, "TopSplit")).Panel2;
                var items = (DataGridView)Field(window, "ItemDataGrid");
                Rectangle InPanel(Control control, Rectangle bounds) => panel.RectangleToClient(control.RectangleToScreen(bounds));
                foreach (string name in new[] { "comboStatus", "groupBox4", "groupBox3" })
                    Assert.True(panel.ClientRectangle.Contains(InPanel((Control)Field(window, name), ((Control)Field(window, name)).ClientRectangle)), name);
                Assert.True(panel.ClientRectangle.Contains(InPanel(items, items.GetRowDisplayRectangle(0, false))), "first item row");
                var notes = (TextBox)Field(window, "textOfferNotes");
                Assert.Equal(new[] { "Visa letter sent", "Starts after the holiday" }, notes.Lines);
                Assert.True(notes.Multiline && notes.Height >= 2 * notes.Font.Height, "notes on lines of their own");

                offerDate.Value = new DateTime(2024, 4, 2);
                status.SelectedValue = (int)OfferStatus.Declined;
                // Clicking Save moves the focus off the edited controls; EndEdit then ends the edit of the binding
                // source's current row and hands the OFFER table to the adapter.
                window.ValidateChildren();
                var current = (DataRowView)((BindingSource)Field(window, "oFFERBindingSource")).CurrencyManager.CurrentOrDefault();
                current.EndEdit();
                var saved = (OfferDetail.OFFERRow)current.Row;
                Assert.Same(data.OFFER[0], saved);
                Assert.Equal(DataRowState.Modified, saved.RowState);
                Assert.Equal(new DateTime(2024, 4, 2), saved.OFFER_DATE);
                Assert.Equal((int)OfferStatus.Declined, saved.STATUS_NO);
            }
        }

        [Fact]
        public void EachInstalmentChoiceStandsInItsGroupAndTheCaptionsReadInPlainWords()
        {
            Globals.Configuration = new StarsConfiguration();
            using (new StarsForm(false, true))
            using (var window = (OfferDetailsWindow)FormatterServices.GetUninitializedObject(typeof(OfferDetailsWindow)))
            {
                typeof(ActionsWindow).GetConstructor(Type.EmptyTypes).Invoke(window, null);
                Set(window, "_offerNo", (int?)42);
                Run(window, "InitializeComponent");

                // Offer 42 holds one tuition item and no instalments yet: the simple editor, with tuition choices only.
                var data = (OfferDetail)Field(window, "offerDetail");
                DataRow offer = data.OFFER.NewRow(), item = data.OFFER_ITEM.NewRow();
                offer["OFFER_NO"] = 42;
                offer["STATUS_NO"] = (int)OfferStatus.OfferMade;
                data.OFFER.Rows.Add(offer);
                item["OFFER_ITEM_NO"] = 11;
                item["OFFER_NO"] = 42;
                item["PRODUCT_TYPE_NO"] = 1;
                item["DESCRIPTION"] = "General English";
                data.OFFER_ITEM.Rows.Add(item);
                Run(window, "InitializeInstallmentsPage");
                window.Show();

                // Each group holds its kind's choices, so the group the code disables (no other fees) disables them.
                foreach (string kind in new[] { "Tuition", "Other" })
                {
                    var group = (GroupBox)Field(window, "groupInstallmentsSimple" + kind);
                    Assert.True(((Panel)Field(window, "panelInstallmentsSimple")).Contains(group));
                    foreach (string choice in new[] { "Single", "SingleEach", "SingleEarliest", "SingleSpecific", "Multiple", "MultiplePayments", "MultipleWeeks" })
                    {
                        var radio = (RadioButton)Field(window, "radioInstallment" + kind + choice);
                        Assert.True(group.Contains(radio), radio.Name);
                        Assert.Equal(kind == "Tuition", radio.Enabled);
                    }
                }

                // A sub-choice and its parent stay checked together; choosing the other parent clears both.
                var single = (RadioButton)Field(window, "radioInstallmentTuitionSingle");
                var specific = (RadioButton)Field(window, "radioInstallmentTuitionSingleSpecific");
                ((DateTimePicker)Field(window, "dateInstallmentTuitionSingleDate")).Value = new DateTime(2024, 5, 6);
                Assert.True(single.Checked && specific.Checked);
                ((TextBox)Field(window, "textInstallmentTuitionMultiplePayments")).Text = "3";
                Assert.True(((RadioButton)Field(window, "radioInstallmentTuitionMultiple")).Checked && ((RadioButton)Field(window, "radioInstallmentTuitionMultiplePayments")).Checked);
                Assert.False(single.Checked || specific.Checked);

                Assert.Equal(new[] { "Description", "From", "To", "Length", "Amount", "Commission", "Discount", "Subtotal", "Tax", "Total" },
                    ((DataGridView)Field(window, "ItemDataGrid")).Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.Equal(new[] { "Description", "Amount", "Commission", "Tax" },
                    ((DataGridView)Field(window, "InstalmentsDataGrid")).Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.Equal(new[] { "Student No", "Student Name", "Marketing Manager", "Agent", "Agent Notes", "Created", "Changed By", "Tuition", "Other Fees", "Single payment", "Sales Information", "Daily Amount" },
                    new[] { "label8", "label2", "label14", "label12", "label15", "label3", "label6", "groupInstallmentsSimpleTuition", "groupInstallmentsSimpleOther", "radioInstallmentTuitionSingle", "DetailBillingGroup", "labelSalesAmount2" }.Select(name => ((Control)Field(window, name)).Text));

                // Each caption of the agent and student details, and the status caption, stands in its box's row, just left of the box.
                var details = (TableLayoutPanel)Field(window, "tableLayoutPanel3");
                foreach (var (caption, box) in new[] { ("label5", "textAgentCode"), ("label8", "textSNo"), ("label2", "textSName"), ("label9", "dateOfferDate"), ("label14", "mmNameTextBox"),
                    ("label12", "comboAgent"), ("label15", "textAgentNotes"), ("label11", "comboStatus") })
                {
                    var table = (TableLayoutPanel)((Control)Field(window, box)).Parent;
                    TableLayoutPanelCellPosition at = table.GetPositionFromControl((Control)Field(window, caption)), of = table.GetPositionFromControl((Control)Field(window, box));
                    Assert.True(at.Row == of.Row && at.Column == of.Column - 1, caption + " beside " + box);
                }
                // SetReadOnly shows the employee picker to edit and the agent's email to read, one in the other's place beside their caption.
                Control employee = (Control)Field(window, "comboEmployee"), email = (Control)Field(window, "agentEmailTextBox");
                Assert.True(employee.Parent == email.Parent && employee.Location == email.Location);
                Assert.Equal(new TableLayoutPanelCellPosition(1, details.GetPositionFromControl((Control)Field(window, "labelEmailOrEmployee")).Row), details.GetPositionFromControl(employee.Parent));
                // The created and changed boxes of the status group, and each instalment choice's date or number, stand each on its caption's line, right of it.
                foreach (var (caption, box) in new[] { ("label3", "textCreatedDate"), ("label4", "textChangeDate"), ("label6", "textWho"), ("label7", "textOfferNo"),
                    ("radioInstallmentTuitionSingleSpecific", "dateInstallmentTuitionSingleDate"), ("radioInstallmentTuitionMultiplePayments", "textInstallmentTuitionMultiplePayments"),
                    ("radioInstallmentTuitionMultipleWeeks", "textInstallmentTuitionMultipleWeeks"), ("radioInstallmentOtherSingleSpecific", "dateInstallmentOtherSingleDate"),
                    ("radioInstallmentOtherMultiplePayments", "textInstallmentOtherMultiplePayments"), ("radioInstallmentOtherMultipleWeeks", "textInstallmentOtherMultipleWeeks") })
                {
                    Control at = (Control)Field(window, caption), of = (Control)Field(window, box);
                    int middle = (of.Top + of.Bottom) / 2;
                    Assert.True(at.Parent == of.Parent && at.Top <= middle && middle <= at.Bottom && at.Right < of.Left, caption + " beside " + box);
                }
                // No part of the details stands over another, so none hides the captions and boxes of the next.
                Assert.Empty(Overlapping(((Control)Field(window, "groupBox4")).Parent));
            }
        }

        [Fact]
        public void WeeklyInstalmentsOfACourseEndingOnASundaySplitItEvenly()
        {
            // Monday 1 April to Sunday 14 April: two weeks, so two equal weekly payments.
            var items = new OfferDetail.OFFER_ITEMDataTable();
            items.Rows.Add(11, 42, 100, 1, 1, 0, "General English", null, new DateTime(2024, 4, 1), new DateTime(2024, 4, 14), 2, null, 1000m, 0m, 0m, 0m, 0m);
            var instalments = new NumWeeksInstallmentCalculator(1).CreateInstallments(OfferItemGrouping.GroupOfferItems(items.Cast<OfferDetail.OFFER_ITEMRow>()));
            Assert.Equal(new[] { 500m, 500m }, instalments.Select(i => i.Amount));
        }

        [Fact]
        public void AGrossUnderTwoTaxRatesSplitsBackIntoTheTaxableAmountItCameFrom()
        {
            var rates = new SystemConfiguration.TAX_RATEDataTable();
            rates.Rows.Add(1, "GST", null, null, 10m);
            rates.Rows.Add(2, "PST", null, null, 5m);
            var calculator = new TaxCalculator(rates.Cast<SystemConfiguration.TAX_RATERow>()) { TotalAmount = 115m };
            Assert.Equal(new[] { 100m, 15m }, new[] { calculator.TaxableAmount, calculator.TaxAmount });
        }

        [Fact]
        public void FridayToMondayHasTwoWeekdays()
        {
            Assert.Equal(2, Util.DateIntervalWeekdayCountInclusive(new DateTime(2024, 4, 5), new DateTime(2024, 4, 8)));
        }

        [Fact]
        public void ABreakFromSundayToMondayCountsOneWorkingDay()
        {
            var window = (OfferDetailsWindow)FormatterServices.GetUninitializedObject(typeof(OfferDetailsWindow));
            Assert.Equal(1, window.BusinessDaysUntil(new DateTime(2024, 6, 2), new DateTime(2024, 6, 3)));
        }

        [Fact]
        public void ANewItemFromAnAutoIncludedCourseTakesTheAutoIncludesEndDate()
        {
            // A 12-week language course and a module course from 1 April to 21 June, each auto-included into a new
            // offer item that has no dates yet.
            var autoIncludes = new OfferDetail.GetProductAutoIncludesDataTable();
            foreach (var faculty in new[] { FacultyType.Language, FacultyType.ModuleLessons })
            {
                autoIncludes.Rows.Add(200, (int)ProductType.Course, "GE", "General English", null, (int)faculty, new DateTime(2024, 4, 1), new DateTime(2024, 6, 21), 1, 12, 3, 0, 3000m, 0m);
                var newRow = new OfferDetail.OFFER_ITEMDataTable().NewOFFER_ITEMRow();
                typeof(OfferDetailsWindow).GetMethod("SetDatesAndDurationFromAutoInclude", BindingFlags.Static | BindingFlags.NonPublic)
                    .Invoke(null, new object[] { autoIncludes.Last(), newRow });
                Assert.Equal(new DateTime(2024, 6, 21), newRow.TO_DATE);
            }
        }

        [Fact]
        public void ASameDayAccommodationItemBuildsItsLineItem()
        {
            // A new accommodation item in a group without a course starts and ends today; 40 is one day's charge.
            var window = (OfferDetailsWindow)FormatterServices.GetUninitializedObject(typeof(OfferDetailsWindow));
            var data = new OfferDetail();
            DataRow offer = data.OFFER.NewRow();
            offer["OFFER_NO"] = 42;
            data.OFFER.Rows.Add(offer);
            var item = data.OFFER_ITEM.NewOFFER_ITEMRow();
            item.PRODUCT_TYPE_NO = (short)ProductType.Accommodation;
            item.FROM_DATE = item.TO_DATE = DateTime.Today;
            item.AMOUNT = 40m;
            item.CREATE_DATELocal = DateTime.Now;
            item.NOTES = "";
            Set(window, "offerDetail", data);
            var lineItem = (LineItem)typeof(OfferDetailsWindow).GetMethod("CreateLineItem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { item });
            Assert.Equal(new[] { 1m, 280m }, new[] { lineItem.Qty, lineItem.UnitPrice });
        }
    }
}
