using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Popups
{
    partial class SurveyTypeChooserPopup
    {
        private System.ComponentModel.IContainer components = null;
        private ListBox listTypes;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            listTypes = new ListBox();
            SuspendLayout();
            listTypes.Dock = DockStyle.Fill;
            listTypes.IntegralHeight = false;
            listTypes.Name = "listTypes";
            listTypes.TabIndex = 0;
            listTypes.Click += listTypes_Click;
            Controls.Add(listTypes);
            Name = "SurveyTypeChooserPopup";
            Size = new Size(220, 160);
            ResumeLayout(false);
        }
    }
}
