/*
 * Merge output as Word or PDF; unlike the email format, there is no None or Both.
 */
namespace SelnoVel.Stars.Forms.Dialogs
{
    public enum WordMergeOutputFormat
    {
        Word,
        Pdf
    }
}
