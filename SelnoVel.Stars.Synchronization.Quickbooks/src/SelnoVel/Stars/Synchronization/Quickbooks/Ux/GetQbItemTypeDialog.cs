/*
 * Shows a modal prompt listing the allowed QuickBooks item types for an item that QuickBooks
 * lacks; the caller checks the dialog result and then reads SelectedType.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Ux
{
    /// <summary>
    /// Asks which QuickBooks item type a new "Other" item is added as.
    /// </summary>
    internal class GetQbItemTypeDialog : Form
    {
        /// <summary>
        /// DropDownList stops free text, so any selection is one of the given types.
        /// </summary>
        private readonly ComboBox _types = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };

        public GetQbItemTypeDialog(Item item, ExtendedItemInfo extendedInfo, IEnumerable<QbItemType> possibleItemTypes)
        {
            Text = "New QuickBooks Item";
            Width = 400;
            Height = 160;
            // The entries are stored boxed as objects, so SelectedType has to cast them back.
            _types.Items.AddRange(possibleItemTypes.Cast<object>().ToArray());
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { _types, new Label { Text = $"Item {item.Code} ({extendedInfo?.Desc}) is not in QuickBooks. Add it as:", Dock = DockStyle.Top, Height = 36 }, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public QbItemType? SelectedType
        {
            // Unboxes the chosen entry back to QbItemType; gives null when nothing was picked,
            // which the OK button does not prevent.
            get { return (QbItemType?)_types.SelectedItem; }
        }
    }
}
