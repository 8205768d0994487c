/*
 * Shows a module's outcome, finish date and optional start date for editing, and gives the user's
 * choices back through three read-only properties. The outcome list holds every value of the
 * outcome enum, each labelled with its number and description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Avetmiss;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Records a module's outcome: its AVETMISS outcome, finish date and optional start date.
    /// </summary>
    public partial class ModuleOutcomeDialog : Form
    {
        public DateTime? DateStarted => dateStarted.Checked ? dateStarted.Value.Date : (DateTime?)null;
        public DateTime DateFinished => dateFinished.Value.Date;
        public OutcomeIdentifierNational AvetmissOutcome => (OutcomeIdentifierNational)comboOutcome.SelectedValue;

        public ModuleOutcomeDialog(DateTime? dateStarted, DateTime dateFinished, OutcomeIdentifierNational outcome)
        {
            InitializeComponent();
            comboOutcome.BindKvpList(Enum.GetValues(typeof(OutcomeIdentifierNational)).Cast<OutcomeIdentifierNational>()
                .Select(o => new KeyValuePair<OutcomeIdentifierNational, string>(o, $"{(short)o} - {o.GetDescription()}")).ToList());
            comboOutcome.SelectedValue = outcome;
            this.dateStarted.Value = dateStarted ?? dateFinished;
            // A null start date leaves the start picker showing the finish date but unchecked, so
            // DateStarted returns null until the user ticks it.
            this.dateStarted.Checked = dateStarted.HasValue;
            this.dateFinished.Value = dateFinished;
        }
    }
}
