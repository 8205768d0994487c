/*
 * Declares an empty internal class that has no members or behavior.
 */
namespace SelnoVel.Stars.Forms
{
    class Extras
    {
    }
}
