/*
 * Binds a system image list to a list view through LVM_SETIMAGELIST, choosing the slot from icon
 * size and the state flag.
 */
using System.Windows.Forms;


namespace SelnoVel.Stars.Win32API
{
    public static class SystemImageListHelper
    {
        public static void SetListViewImageList(ListView listView, SystemImageList sysImageList, bool forStateImages)
        {
            int wParam = (int)ListViewImageListFlags.LVSIL_NORMAL;

            if (sysImageList.ImageListSize == SystemImageListSize.SmallIcons)
                wParam = (int)ListViewImageListFlags.LVSIL_SMALL;

            // State images win over the size choice.
            if (forStateImages)
                wParam = (int)ListViewImageListFlags.LVSIL_STATE;

            User32.SendMessage(listView.Handle, (int)WindowsMessages.LVM_SETIMAGELIST, wParam, sysImageList.Handle);
        }
    }
}
