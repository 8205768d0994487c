/*
 * Attachment format choice, where Both means PDF and Word together.
 */
namespace SelnoVel.Stars.Email
{
    public enum EmailAttachmentFormat
    {
        None,
        Pdf,
        Word,
        Both
    }
}
