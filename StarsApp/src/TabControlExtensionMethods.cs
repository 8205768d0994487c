/*
 * Hides and restores TabControl pages while keeping their position. HideTabPage stores the page's
 * index in its Tag before removing it. ShowTabPage reinserts the page at that index, clamped to
 * the current count, through InsertTabPage, which appends it and swaps it leftward until it
 * reaches the slot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public static class TabControlExtensionMethods
    {
        public static void HideTabPage(this TabControl tabControl, TabPage tp)
        {
            if (tabControl.TabPages.Contains(tp))
            {
                // ShowTabPage casts Tag back to int, so the page's Tag must hold only this index.
                tp.Tag = tabControl.TabPages.IndexOf(tp);
                tabControl.TabPages.Remove(tp);
            }
        }

        public static void ShowTabPage(this TabControl tabControl, TabPage tp)
        {
            if (tabControl.TabPages.Contains(tp))
                return;

            if(tp.Tag != null)
                tabControl.InsertTabPage(tp, Math.Min((int) tp.Tag, tabControl.TabCount));
            else
                tabControl.TabPages.Add(tp);
        }

        public static void InsertTabPage(this TabControl tabControl, TabPage tabpage, int index)
        {
            if (index < 0 || index > tabControl.TabCount)
                throw new ArgumentException("Index out of Range.");

            tabControl.TabPages.Add(tabpage);

            // If the target is the last slot, the appended page is already there and no swap runs.
            // Otherwise each pass swaps with the left neighbour; e.g. with 4 pages, inserting at 1
            // moves the page from 4 to 3, 2, 1.
            if (index < tabControl.TabCount - 1)
            {
                do
                {
                    Util.SwapTabPages(tabControl, tabpage, tabControl.TabPages[tabControl.TabPages.IndexOf(tabpage) - 1]);
                } while (tabControl.TabPages.IndexOf(tabpage) != index);
            }
        }
    }
}
