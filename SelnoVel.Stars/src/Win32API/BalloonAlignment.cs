/*
 * None is 0; the other eight positions number 1 to 8 by order.
 */
namespace SelnoVel.Stars.Win32API
{
    public enum BalloonAlignment
    {
        None = 0, TopLeft, TopMiddle, TopRight, LeftMiddle, RightMiddle, BottomLeft, BottomMiddle, BottomRight
    }
}
