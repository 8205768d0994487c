// Stands in for Microsoft.Office.Interop.Outlook (the Outlook primary interop assembly): the types
// and members the program names. Outlook stays "not installed" here, on purpose: Mail releases its
// MailItem and Application with Marshal.FinalReleaseComObject (which throws for any plain object) and
// OutlookEmailProvider starts Outlook by its COM class id, while every window that sends mail treats
// a COMException as the normal no-Outlook case ("error when communicating with Outlook") and
// OutlookEmailProvider.IsAvailable answers false. Starting it fails as on a machine without Outlook,
// with "class not registered".
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    public class Application
    {
        public Application()
        {
            throw new COMException("Outlook is not installed: class not registered.", unchecked((int)0x80040154));
        }

        public object CreateItem(OlItemType ItemType)
        {
            throw new COMException("Outlook is not running.");
        }
    }

    public enum OlItemType { olMailItem = 0 }

    public enum OlAttachmentType { olByValue = 1 }

    public interface _MailItem
    {
        string To { get; set; }
        string BCC { get; set; }
        string Subject { get; set; }
        string Body { get; set; }
        string HTMLBody { get; set; }
        Attachments Attachments { get; }
        void Display(object Modal = null);
        void Send();
    }

    public interface MailItem : _MailItem { }

    public interface Attachments
    {
        object Add(object Source, object Type = null, object Position = null, object DisplayName = null);
    }
}
