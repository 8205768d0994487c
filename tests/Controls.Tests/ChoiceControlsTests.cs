/*
 * Exercises form controls from the wizards namespace: a CheckedComboBox bound through its
 * selection wrapper, flags-enum binding, the WizardBase button flow, ValuedCheckBox value mapping,
 * and hiding and reshowing tab pages. Each test builds its control directly, sets it up the way a
 * form would, and reads back its text, state or order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Forms.Wizards;
using Xunit;

namespace SelnoVel.Stars.Tests
{
    public class ChoiceControlsTests
    {
        [Fact]
        public void CheckedComboShowsTheTickedNamesOrTheNoSelectionText()
        {
            using (var form = new Form())
            {
                var combo = new CheckedComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                form.Controls.Add(combo);
                form.CreateControl();
                var sessions = new List<KeyValuePair<int, string>>
                {
                    new KeyValuePair<int, string>(1, "Morning"),
                    new KeyValuePair<int, string>(2, "Afternoon"),
                    new KeyValuePair<int, string>(3, "Evening")
                };
                // DisplayNameProperty names the member of each wrapped item to show. Here it is
                // the pair's Value, so the names read Morning, Afternoon and Evening.
                var selection = new CheckedComboBoxListSelectionWrapper<KeyValuePair<int, string>>(sessions)
                { NoItemsSelectedText = "(All)", DisplayNameProperty = "Value" };
                combo.DataSource = selection;
                // Three settings tie the combo to the wrapper: Name for each list entry,
                // NameConcatenated for the box text, and Selected as the value.
                combo.DisplayMemberSingleItem = "Name";
                combo.DisplayMember = "NameConcatenated";
                combo.ValueMember = "Selected";
                // With nothing ticked, the box shows NoItemsSelectedText.
                Assert.Equal("(All)", combo.Text);

                selection[0].Selected = true;
                selection[2].Selected = true;
                // Ticked names are joined with a comma and a space, in list order.
                Assert.Equal("Morning, Evening", combo.Text);
                // Item gives back the original pair, so the keys of the ticked sessions are 1 and
                // 3.
                Assert.Equal(new[] { 1, 3 }, selection.Where(x => x.Selected).Select(x => x.Item.Key));

                combo.ClearSelection();
                Assert.Equal("(All)", combo.Text);
            }
        }

        [System.Flags]
        private enum Disability : short { None = 0, [System.ComponentModel.Description("Hearing/deaf")] Hearing = 1, Physical = 2 }

        [Fact]
        public void FlagsEnumBindingLeavesOutTheZeroValue()
        {
            var combo = new CheckedComboBox();
            // The short type argument matches the enum's underlying type. "(None)" is the text
            // shown when nothing is ticked.
            var selection = combo.BindFlagsEnum<short>(typeof(Disability), "(None)");
            Assert.Equal(new[] { "Hearing/deaf", "Physical" }, selection.Select(x => x.Name));
            Assert.Equal("(None)", selection.SelectedNames);
        }

        /// <summary>
        /// A minimal two-page wizard. OnNextPage and OnPrevPage call the base method first, then
        /// set which buttons are enabled and record the page number in Page.
        /// </summary>
        private class TwoPageWizard : WizardBase
        {
            public int Page = 1;
            public TwoPageWizard() { EnabledButtons = WizardButtons.Next; }
            protected override void OnNextPage() { base.OnNextPage(); Page = 2; EnabledButtons = WizardButtons.Back | WizardButtons.Finish; }
            protected override void OnPrevPage() { base.OnPrevPage(); Page = 1; EnabledButtons = WizardButtons.Next; }
        }

        private static Button ButtonOf(Form form, string text)
        {
            // This local recursive function flattens the control tree depth-first, so buttons
            // nested inside panels are found too.
            IEnumerable<Control> all(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
            // Single fails the test if the text matches no button, or more than one.
            return all(form).OfType<Button>().Single(b => b.Text == text);
        }

        [Fact]
        public void WizardButtonsMoveThroughThePagesAndFinishEndsWithOk()
        {
            using (var wizard = new TwoPageWizard())
            {
                wizard.Show();
                // Only Next is enabled on page one.
                Assert.False(ButtonOf(wizard, "< Back").Enabled);
                Assert.False(ButtonOf(wizard, "Finish").Enabled);
                ButtonOf(wizard, "Next >").PerformClick();
                Assert.Equal(2, wizard.Page);
                Assert.False(ButtonOf(wizard, "Next >").Enabled);
                ButtonOf(wizard, "< Back").PerformClick();
                Assert.Equal(1, wizard.Page);
                // Finish is enabled directly on page one, showing that Finish alone sets the
                // dialog result without reaching the last page.
                wizard.EnabledButtons = WizardButtons.Finish;
                ButtonOf(wizard, "Finish").PerformClick();
                Assert.Equal(DialogResult.OK, wizard.DialogResult);
            }
        }

        [Fact]
        public void ValuedCheckBoxMapsAValueItCannotCompareAsNoMatch()
        {
            // No false value is given; the value matches the true value "1", so the box is
            // checked.
            using (var noFalseValue = new ValuedCheckBox("1", null) { Value = "1" })
                Assert.Equal(CheckState.Checked, noFalseValue.CheckState);
            // An empty string matches neither short value, so the state is Indeterminate.
            using (var shortValues = new ValuedCheckBox((short)1, (short)0) { Value = "" })
                Assert.Equal(CheckState.Indeterminate, shortValues.CheckState);
        }

        [Fact]
        public void ALastTabPageHiddenBeforeAnotherShowsAgainFirst()
        {
            using (var tabs = new TabControl())
            {
                var pages = new[] { new TabPage("A"), new TabPage("B"), new TabPage("C") };
                tabs.TabPages.AddRange(pages);
                // C is hidden while it is the last page, then B is hidden. Showing C again puts it
                // right after A rather than at its old place behind B.
                tabs.HideTabPage(pages[2]);
                tabs.HideTabPage(pages[1]);
                tabs.ShowTabPage(pages[2]);
                Assert.Equal(new[] { pages[0], pages[2] }, tabs.TabPages.Cast<TabPage>());
            }
        }
    }
}
