/*
 * Declares an assembly-internal void delegate type taking a ValidationNeededEventArgs<T> argument.
 */
namespace SelnoVel.Stars.Avetmiss
{
	internal delegate void ValidationFunction<T>(ValidationNeededEventArgs<T> eventArgs);
}
