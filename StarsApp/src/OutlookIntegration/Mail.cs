using Microsoft.Office.Interop.Outlook;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;


namespace SelnoVel.Stars.OutlookIntegration
{   
    /// <summary>
    /// A wrapper for using the Outlook interop code to send mail through the current
    /// user's default Outlook account.
    /// 
    /// Usage:        
    ///     using(Mail mail = Mail.New())
    ///     {
    ///         mail.To = recipientAddress;
    ///         mail.Subject = "test subject";
    ///         mail.Body = "hi there!";
    ///         mail.Send();
    ///     }
    /// </summary>
    class Mail: IDisposable
    {
        private Application outlook = null;   
        private MailItem mailItem = null;

        private bool disposed = false;
        public bool Disposed
        {
            get { return disposed; }
        }

        /// <summary>
        /// Reuses a running Outlook instance when one exists and starts a new one only if
        /// GetActiveObject throws.
        /// </summary>
        protected Mail()
            {
                try
                {
                    outlook = (Application)Marshal.GetActiveObject("Outlook.Application");
                }
                catch
                {
                    outlook = new Application();
                }
            }

            //we want a constructor to only be able to be used via a creator
            //method, hence protected
            public static Mail New(IEnumerable<System.Net.Mail.MailAddress> recepients, bool useBCC = false)
            {
                Mail mail = new Mail();
                mail.CreateNew();

                // Multiple addresses are joined with ";" into one field, e.g. two recipients
                // become "a@x;b@y". With useBCC every address goes to BCC and To stays empty.
                if (recepients != null && recepients.Any())
                {
                    string recepient = String.Join(";", recepients.Select(r => r.ToString()).ToArray());
                    if (useBCC)
                        mail.mailItem.BCC = recepient;
                    else
                        mail.mailItem.To = recepient;
                }

                return mail;
            }

            public static Mail New(System.Net.Mail.MailAddress recepient = null)
            {
                Mail mail = new Mail();
                mail.CreateNew();

                if (recepient != null)
                    mail.mailItem.To = recepient.ToString();

                return mail;
            }

            /// <summary>
            /// Each Mail wraps exactly one MailItem; a second call throws instead of leaking the
            /// first COM object.
            /// </summary>
            protected void CreateNew()
            {
                if(mailItem != null)
                    throw new InvalidOperationException("There is already an Outlook MailItem object associated with this object.");

                mailItem = (MailItem)outlook.CreateItem(OlItemType.olMailItem);
            }

            public String To
            {
                get { return mailItem.To; }
                set { mailItem.To = value; }
            }

            public String Subject
            {
                get { return mailItem.Subject; }
                set { mailItem.Subject = value; }
            }

            public String HtmlBody
            {
                get { return mailItem.HTMLBody; }
                set { mailItem.HTMLBody = value; }
            }

            public String Body
            {
                get { return mailItem.Body; }
                set { mailItem.Body = value; }
            }

            public void Send()
            {
                if(disposed)
                    throw new ObjectDisposedException(null);

                mailItem.Send();
            }

            public static Mail NewWithHtmlBody(
                System.Net.Mail.MailAddress recipient,
                string subject,
                string htmlBody)
            {
                Mail mail = new Mail();
                mail.CreateNew();

                if (recipient != null)
                    mail.mailItem.To = recipient.ToString();

                // Null subject or body becomes an empty string before it reaches Outlook.
                mail.mailItem.Subject = subject ?? "";
                mail.mailItem.HTMLBody = htmlBody ?? "";

                return mail;
            }


            /// <summary>
            /// Shows Outlook's window for composing the new mail.  The user must
            /// close this window manually; once this has happened, the mail is
            /// no longer tracked/accessible by the Mail object.
            /// 
            /// If the Outlook process is closed without the window for composing
            /// this mail to close, an error will occur.
            /// </summary>
            public void ShowWindow()
            {
                ((_MailItem)mailItem).Display();
            }

            /// <summary>
            /// The finalizer runs Dispose when it was never called explicitly, so COM references
            /// are still released, though only at collection time.
            /// </summary>
            ~Mail()
            {
                if(!disposed)
                    Dispose();
            }

            /// <summary>
            /// Releases the item before the application, and nulls each reference so a repeated
            /// call does nothing. The property accessors do not check disposed and will throw on
            /// the null item afterwards.
            /// </summary>
            public void Dispose()
            {
                if (mailItem != null)
                {
                    Marshal.FinalReleaseComObject(mailItem);
                    mailItem = null;
                }
                if (outlook != null)
                {
                    Marshal.FinalReleaseComObject(outlook);
                    outlook = null;
                }
                disposed = true;
            }

            public void AddAttachment(string path)
            {
                if (disposed)
                    throw new ObjectDisposedException(null);

                // The Attachments collection is a separate COM object; it is released right away
                // so it does not hold a reference to Outlook.
                Attachments attachments = mailItem.Attachments;
                attachments.Add(path, OlAttachmentType.olByValue);
                Marshal.FinalReleaseComObject(attachments);
            }
        }
}
