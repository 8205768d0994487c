namespace SelnoVel.Stars.Win32API
{
    /// <summary>
    /// Window message numbers.
    /// </summary>
    public enum WindowsMessages
    {
        WM_LBUTTONDOWN = 0x0201,
        LVM_SETIMAGELIST = 0x1003
    }

    public enum WM_
    {
        PAINT = 0x000F,
        LBUTTONDOWN = 0x0201
    }

    /// <summary>
    /// Which image list of a list view LVM_SETIMAGELIST sets.
    /// </summary>
    public enum ListViewImageListFlags
    {
        LVSIL_NORMAL = 0,
        LVSIL_SMALL = 1,
        LVSIL_STATE = 2
    }
}
