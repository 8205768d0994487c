/*
 * A provider can send a message asynchronously for a result, or open it as a draft.
 */
using System.Threading.Tasks;

namespace SelnoVel.Stars.Email
{
    public interface IEmailProvider
    {
        Task<EmailSendResult> SendAsync(EmailMessage message);
        void OpenDraft(EmailMessage message);
        string ProviderName { get; }
        bool IsAvailable { get; }
    }
}
