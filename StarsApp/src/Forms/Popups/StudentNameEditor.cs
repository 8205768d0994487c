using System;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Popups
{
    /// <summary>
    /// Edits the parts of a student's name (title, first, middle, last and preferred name) on the
    /// student binding source it is bound to. OK keeps the edits; Cancel puts the name back as it
    /// was when the editor opened.
    /// </summary>
    public partial class StudentNameEditor : Form
    {
        private BindingSource _student;
        private object[] _original;

        public StudentNameEditor()
        {
            InitializeComponent();
        }

        public void Bind(BindingSource student)
        {
            _student = student;
            textTitle.DataBindings.Add("Text", student, "TITLE");
            textFirstName.DataBindings.Add("Text", student, "FNAME");
            textMiddleName.DataBindings.Add("Text", student, "MNAME");
            textLastName.DataBindings.Add("Text", student, "LNAME");
            textNickname.DataBindings.Add("Text", student, "NICKNAME");
        }

        private static readonly string[] Columns = { "TITLE", "FNAME", "MNAME", "LNAME", "NICKNAME" };

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            var row = ((System.Data.DataRowView)_student.Current).Row;
            _original = Array.ConvertAll(Columns, column => row[column]);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Validate();
            _student.EndEdit();
            DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            var row = ((System.Data.DataRowView)_student.Current).Row;
            for (var i = 0; i < Columns.Length; i++)
                if (!Equals(row[Columns[i]], _original[i])) row[Columns[i]] = _original[i];
            DialogResult = DialogResult.Cancel;
        }
    }
}
