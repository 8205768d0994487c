/*
 * Declares the handler signature for action item clicks, carrying ActionItemClickArgs.
 */
using System.Windows.Forms;

namespace SelnoVel.Stars
{
  public delegate void ActionItemClickEventHandler(object sender, ActionItemClickArgs e);
}
