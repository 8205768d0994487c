/*
 * Exposes a file's name and its whole text content, both read-only.
 */
namespace SelnoVel.Stars.Avetmiss
{
    public interface INatFile
    {
        string Content { get; }

        string FileName { get; }
    }
}
