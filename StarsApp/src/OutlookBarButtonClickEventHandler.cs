/*
 * Declares the handler signature for Outlook bar button clicks.
 */
using System.Windows.Forms;

namespace SelnoVel.Stars
{
  public delegate void OutlookBarButtonClickEventHandler(object sender, OutlookBarButtonClickEventArgs e);
}
