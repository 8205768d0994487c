using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Ux
{
    /// <summary>
    /// Asks for a QuickBooks account from a list; OK puts the chosen one in the event's Account.
    /// </summary>
    internal class QbAccountDialog : Form
    {
        public QbAccountDialog(AccountSelectionNeededEventArgs args)
        {
            Text = "Choose an Account";
            Width = 400;
            Height = 350;
            var accounts = new ListBox { Dock = DockStyle.Fill };
            accounts.Items.AddRange(args.AccountList.Cast<object>().ToArray());
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            ok.Click += (s, e) => args.Account = (QbAccount)accounts.SelectedItem;
            Controls.AddRange(new Control[] { accounts, ok, new Label { Text = args.Instructions, Dock = DockStyle.Top, Height = 48 } });
            AcceptButton = ok;
        }
    }
}
