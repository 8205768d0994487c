namespace SelnoVel.Stars
{
    /// <summary>
    /// A button of an Outlook-style side bar, carried by OutlookBarButtonClickEventArgs as the
    /// one clicked. Nothing in the program reads anything from it.
    /// </summary>
    public class OutlookBarButton
    {
    }
}
