/*
 * Sends a menu action to the reports or main menu handler, according to its tree.
 */
namespace SelnoVel.Stars.Forms
{
    internal partial class StarsForm
    {
        partial void DoMenuAction(string action, bool reportsMenu)
        {
            if (reportsMenu)
                MenuActionHandler.DoReportsMenu(action, this);
            else
                MenuActionHandler.DoMainMenu(action, this);
        }
    }
}
