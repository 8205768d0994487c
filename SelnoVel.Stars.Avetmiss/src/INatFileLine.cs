/*
 * Describes one line that gives its text form, checks itself, and lists errors.
 */
namespace SelnoVel.Stars.Avetmiss
{
    public interface INatFileLine
    {
        string SerializedLine { get; }
        bool Validate();

        string[] Errors { get; }
    }
}
