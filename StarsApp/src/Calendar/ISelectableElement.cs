/*
 * Gives an on-screen rectangle and a selection flag for anything the user can select.
 */
using System.Drawing;

namespace SelnoVel.Stars.Calendar
{
    public interface ISelectableElement
    {
        Rectangle Bounds { get; }
        bool Selected { get; }
    }
}
