/*
 * Carries the name of a clicked action item to click event handlers.
 */
using System;

namespace SelnoVel.Stars
{
    public class ActionItemClickArgs : EventArgs
    {
        public string ItemName = "";

        public ActionItemClickArgs(string name)
        {
            ItemName = name;
        }
    }
}
