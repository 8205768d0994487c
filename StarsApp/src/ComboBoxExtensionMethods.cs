/*
 * Binds a ComboBox to a list of key/value pairs, showing each pair's Value as its text and giving
 * its Key as the selected value.
 */
using System.Collections;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public static class ComboBoxExtensionMethods
    {
        public static ComboBox BindKvpList(this ComboBox comboBox, IList kvpList)
        {
            // Unbinding first keeps the new member names from being checked against the items of
            // the previous list.
            if (comboBox.DataSource != null)
                comboBox.DataSource = null;

            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
            comboBox.DataSource = kvpList;
            return comboBox;
        }
    }
}
