/*
 * Nine balloon placements, with None as 0, the default.
 */
namespace SelnoVel.Stars.Win32API
{
    public enum BalloonAlignment { None, TopLeft, TopMiddle, TopRight, LeftMiddle, RightMiddle, BottomLeft, BottomMiddle, BottomRight }
}
