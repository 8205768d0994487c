using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.UserSimpleTableAdapters;
using SelnoVel.Stars.Properties;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Shows and edits one diary entry (a DIARY row of the Diary or StudentDetail DataSet): date,
    /// category, summary, notes and whether it needs attention, and from whom. The row itself is
    /// changed on OK; the callers wrap the edit in BeginEdit/EndEdit and save the row and
    /// SelectedAttentionUserNos. A read-only entry (editable false) can only be closed.
    /// </summary>
    public partial class DiaryEntryBase : Form
    {
        private readonly DataRow _row;
        private readonly UserSimple _users = new UserSimple();

        /// <summary>For the designer only.</summary>
        protected DiaryEntryBase()
        {
            InitializeComponent();
        }

        protected DiaryEntryBase(DataRow diaryRow, bool editable, int diaryLookupType) : this()
        {
            Icon = Resources.mainicon;
            _row = diaryRow;
            Globals.Configuration.BindCategoryComboBox(comboCategory, diaryLookupType, false);

            using (var adapter = new USERSTableAdapter().NoTimeout())
                adapter.Fill(_users.USERS);
            listAttention.DisplayMember = "Value";
            listAttention.ValueMember = "Key";
            foreach (var user in _users.USERS.OrderBy(u => u.FNAME).ThenBy(u => u.LNAME))
                listAttention.Items.Add(new KeyValuePair<int, string>(user.USER_NO, Util.FormatName(user.FNAME, null, user.LNAME)));

            dateDiary.Value = (DateTime)diaryRow["DIARY_DATE"];
            comboCategory.SelectedValue = diaryRow["CATEGORY_NO"];
            textSummary.Text = diaryRow["SUMMARY"] as string;
            textNotes.Text = diaryRow["NOTES"] as string;
            checkAttention.Checked = (bool)diaryRow["ATTENTION"];

            // A saved entry shows the users already asked to attend to it; a new one has none.
            if (!diaryRow.IsNull("DIARY_NO"))
            {
                using (var adapter = new DataSets.DiaryTableAdapters.QueriesTableAdapter().NoTimeout())
                {
                    var userNos = adapter.GetDiaryAttentionUsers((int)diaryRow["DIARY_NO"]).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["USER_NO"])).ToList();
                    for (var i = 0; i < listAttention.Items.Count; i++)
                        listAttention.SetItemChecked(i, userNos.Contains(((KeyValuePair<int, string>)listAttention.Items[i]).Key));
                }
            }

            foreach (Control control in new Control[] { dateDiary, comboCategory, textSummary, textNotes, checkAttention, listAttention })
                control.Enabled = editable;
            buttonOK.Visible = editable;
            listAttention.Enabled = editable && checkAttention.Checked;
        }

        /// <summary>The users ticked to attend to the entry.</summary>
        public List<int> SelectedAttentionUserNos =>
            listAttention.CheckedItems.Cast<KeyValuePair<int, string>>().Select(user => user.Key).ToList();

        private void checkAttention_CheckedChanged(object sender, EventArgs e)
        {
            listAttention.Enabled = checkAttention.Enabled && checkAttention.Checked;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (textSummary.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Please enter a summary.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            _row["DIARY_DATE"] = dateDiary.Value;
            _row["CATEGORY_NO"] = comboCategory.SelectedValue;
            _row["SUMMARY"] = textSummary.Text;
            _row["NOTES"] = textNotes.Text;
            _row["ATTENTION"] = checkAttention.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
