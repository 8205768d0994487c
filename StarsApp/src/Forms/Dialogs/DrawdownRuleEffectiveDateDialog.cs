using System;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Asks from when changed drawdown rules apply: to enrolments accepted, offered or starting on
    /// or after a date.
    /// </summary>
    internal partial class DrawdownRuleEffectiveDateDialog : Form
    {
        public DrawdownRuleEffectiveDateDialog()
        {
            InitializeComponent();
            comboType.BindKvpList(Util.EnumToList<DrawdownEffectiveDateType>());
            comboType.SelectedValue = DrawdownEffectiveDateType.Accepted;
            dateEffective.Value = DateTime.Today;
        }

        public DrawdownEffectiveDateType DrawdownEffectiveDateType => (DrawdownEffectiveDateType)comboType.SelectedValue;
        public DateTime DrawdownEffectiveDate => dateEffective.Value.Date;
    }
}
