using System.Data;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using static SelnoVel.Stars.StarsDB.Enums;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Displays an accommodation provider (family) and its members, with the option to modify
    /// them, in the way the faculty details window does: Modify starts editing, Save writes the
    /// provider and then its members, Cancel rolls back. A null number opens a new provider.
    /// </summary>
    internal partial class FamilyDetailsWindow : PayeeDetailsWindow
    {
        public FamilyDetailsWindow(int? familyNo)
            : base("Accommodation Provider Details", typeof(FamilyPaymentType), Permissions.AccomProviderModify,
                   Permissions.AccomProviderMemberNew, Permissions.AccomProviderMemberDelete, Permissions.AccomProviderMemberModify)
        {
            InitializeComponent();
            Open(familyNo);
        }

        protected override DataSet Details => familyDetail;

        protected override DataGridView PeopleGrid => gridMembers;

        protected override string PayeeName => familyDetail.FAMILY[0].FAMILY_NAME;

        protected override int PayeeNumber => familyDetail.FAMILY[0].FAMILY_NO;

        protected override void BindComboBoxes()
        {
            Globals.Configuration.BindLocationComboBox(comboLocation, false, null, true);
        }

        protected override void Fill(DataLoadHelper loader, int familyNo)
        {
            loader.TryLoad(() => fAMILYTableAdapter.Fill(familyDetail.FAMILY, familyNo), "Accommodation Provider Details");
            loader.TryLoad(() => fAMILY_MEMBERSTableAdapter.Fill(familyDetail.FAMILY_MEMBERS, familyNo), "Accommodation Provider Members");
        }

        protected override void AddPayee()
        {
            FamilyDetail.FAMILYRow newRow = familyDetail.FAMILY.NewFAMILYRow();
            newRow.FAMILY_NAME = newRow.PROVIDER_CODE = "";
            newRow.PAYMENT_TYPE = (short)FamilyPaymentType.Cash;
            if (!Globals.Configuration.MultiLocation)
                newRow.LOCATION_NO = Globals.Configuration.DataTables.LOCATION[0].LOCATION_NO;
            familyDetail.FAMILY.AddFAMILYRow(newRow);
        }

        /// <summary>A new member row takes the provider's number (negative until a new provider is saved).</summary>
        protected override void AddPerson()
        {
            FamilyDetail.FAMILY_MEMBERSRow row = familyDetail.FAMILY_MEMBERS.NewFAMILY_MEMBERSRow();
            row.FAMILY_NO = familyDetail.FAMILY[0].FAMILY_NO;
            row.NAME = "";
            familyDetail.FAMILY_MEMBERS.AddFAMILY_MEMBERSRow(row);
        }

        protected override void EndBindingEdits()
        {
            fAMILYBindingSource.EndEdit();
            fAMILYMEMBERSBindingSource.EndEdit();
        }

        /// <summary>Writes the provider first, so a new provider has its number, then the members with that number.</summary>
        protected override void WriteChanges()
        {
            fAMILYTableAdapter.Update(familyDetail.FAMILY);
            foreach (FamilyDetail.FAMILY_MEMBERSRow member in familyDetail.FAMILY_MEMBERS.Rows)
                if (member.RowState == DataRowState.Added)
                    member.FAMILY_NO = familyDetail.FAMILY[0].FAMILY_NO;
            fAMILY_MEMBERSTableAdapter.Update(familyDetail.FAMILY_MEMBERS);
        }
    }
}
