using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

namespace SelnoVel.Stars.Email
{
    /// <summary>
    /// Email provider that uses COM Interop to interact with Microsoft Outlook.
    /// Automatically detects and uses the open Outlook instance or creates a new one if needed.
    /// </summary>
    public class OutlookEmailProvider : IEmailProvider
    {
        /// <summary>
        /// Gets the display name of this provider for user selection.
        /// </summary>
        public string ProviderName
        {
            get { return "Microsoft Outlook"; }
        }

        /// <summary>
        /// Gets a value indicating whether this provider is currently available for use.
        /// Tests if Outlook is running or can be started via COM Interop.
        /// </summary>
        public bool IsAvailable
        {
            get
            {
                // Any exception, including a failure to create Outlook, is reported as unavailable
                // rather than thrown.
                try
                {
                    // Try to access Outlook via COM Interop
                    Microsoft.Office.Interop.Outlook.Application outlookApp = GetOutlookApplication();
                    if (outlookApp != null)
                    {
                        // Clean up the COM object
                        Marshal.ReleaseComObject(outlookApp);
                        // The instance obtained here is released at once; each send or draft
                        // acquires its own.
                        return true;
                    }
                    return false;
                }
                catch
                {
                    // If we can't access Outlook, it's not available
                    return false;
                }
            }
        }

        /// <summary>
        /// Sends an email message using Outlook.
        /// </summary>
        /// <param name="message">The email message to send</param>
        /// <returns>Result of the send operation</returns>
        public Task<EmailSendResult> SendAsync(EmailMessage message)
        {
            // Return a task that runs on a separate thread to handle STA requirements
            var tcs = new TaskCompletionSource<EmailSendResult>();
            
            // A dedicated thread is used because its apartment state can be set to STA before
            // Start; a thread-pool thread's apartment cannot be changed. The task completes only
            // through SetResult, so callers never see a faulted task, only a failed result.
            var thread = new Thread(() =>
            {
                Microsoft.Office.Interop.Outlook.Application outlookApp = null;
                Microsoft.Office.Interop.Outlook.MailItem mailItem = null;

                try
                {
                    // Get Outlook application instance
                    outlookApp = GetOutlookApplication();

                    // Create a new mail item
                    mailItem = (Microsoft.Office.Interop.Outlook.MailItem)outlookApp.CreateItem(
                        Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);

                    // Set recipients
                    if (message.To != null && message.To.Any())
                    {
                        // Recipients are joined with semicolons, the separator Outlook uses for
                        // address lists; a single recipient yields no separator. An empty list
                        // leaves the field untouched.
                        mailItem.To = string.Join(";", message.To.Select(r => r.ToString()));
                    }
                    if (message.Bcc != null && message.Bcc.Any())
                    {
                        mailItem.BCC = string.Join(";", message.Bcc.Select(r => r.ToString()));
                    }

                    // Null subject and body become empty strings so the COM property setters
                    // always receive a string.
                    mailItem.Subject = message.Subject ?? "";
                    mailItem.HTMLBody = message.HtmlBody ?? "";

                    // Add attachments
                    if (message.Attachments != null)
                    {
                        foreach (var attachmentPath in message.Attachments)
                        {
                            // Paths that are empty or do not exist at this moment are skipped
                            // silently, so the sent mail may carry fewer attachments than
                            // requested.
                            if (!string.IsNullOrEmpty(attachmentPath) && File.Exists(attachmentPath))
                            {
                                // Type.Missing lets Outlook apply its defaults for attachment
                                // type, position and display name.
                                mailItem.Attachments.Add(attachmentPath, Type.Missing, Type.Missing, Type.Missing);
                            }
                        }
                    }

                    // Send the email
                    mailItem.Send();

                    // Return success with the first recipient's address
                    var emailAddress = message.To?.FirstOrDefault()?.Address ?? message.Bcc?.FirstOrDefault()?.Address ?? "Unknown";
                    // Reached only after Send returns without throwing; the reported address is
                    // the first To entry, else the first Bcc entry, else "Unknown". A message with
                    // no To but two Bcc recipients reports the first Bcc address.
                    tcs.SetResult(EmailSendResult.Succeeded(emailAddress));
                }
                catch (Exception ex)
                {
                    // Computed again here because the success copy is out of scope; if message
                    // itself is null this line throws inside the catch, and the task is then never
                    // completed.
                    var emailAddress = message.To?.FirstOrDefault()?.Address ?? message.Bcc?.FirstOrDefault()?.Address ?? "Unknown";
                    tcs.SetResult(EmailSendResult.Failed($"Send failed: {ex.Message}", emailAddress));
                }
                finally
                {
                    // Clean up COM objects
                    if (mailItem != null)
                    {
                        // Release failures are swallowed so the task result, already set above, is
                        // not disturbed by cleanup.
                        try
                        {
                            Marshal.ReleaseComObject(mailItem);
                        }
                        catch { }
                    }

                    // Releasing the proxy drops only this process's reference; it does not close
                    // an Outlook instance the user already had open.
                    if (outlookApp != null)
                    {
                        try
                        {
                            Marshal.ReleaseComObject(outlookApp);
                        }
                        catch { }
                    }
                }
            });

            // Set thread to STA (required for COM)
            thread.SetApartmentState(ApartmentState.STA);
            // The thread is not marked as background, so a pending send can keep the process alive
            // until Outlook responds.
            thread.Start();

            return tcs.Task;
        }

        /// <summary>
        /// Opens a draft email in Outlook for user review and sending.
        /// </summary>
        /// <param name="message">The email message to create as a draft</param>
        public void OpenDraft(EmailMessage message)
        {
            Microsoft.Office.Interop.Outlook.Application outlookApp = null;
            Microsoft.Office.Interop.Outlook.MailItem mailItem = null;

            // Unlike SendAsync, this runs on the caller's thread and has no catch, so any failure
            // propagates to the caller.
            try
            {
                // Get Outlook application instance
                outlookApp = GetOutlookApplication();

                // Create a new mail item
                mailItem = (Microsoft.Office.Interop.Outlook.MailItem)outlookApp.CreateItem(
                    Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);

                // Set recipients
                if (message.To != null && message.To.Any())
                {
                    mailItem.To = string.Join(";", message.To.Select(r => r.ToString()));
                }
                if (message.Bcc != null && message.Bcc.Any())
                {
                    mailItem.BCC = string.Join(";", message.Bcc.Select(r => r.ToString()));
                }

                mailItem.Subject = message.Subject ?? "";
                mailItem.HTMLBody = message.HtmlBody ?? "";

                // Add attachments
                if (message.Attachments != null)
                {
                    foreach (var attachmentPath in message.Attachments)
                    {
                        if (!string.IsNullOrEmpty(attachmentPath) && File.Exists(attachmentPath))
                        {
                            mailItem.Attachments.Add(attachmentPath, Type.Missing, Type.Missing, Type.Missing);
                        }
                    }
                }

                // Display the email for user review
                mailItem.Display(false);

                // Don't release the mail item here - let the user review the email
                mailItem = null; // Prevent cleanup in finally block
            }
            finally
            {
                // mailItem is null here after a successful Display, so only a draft that failed
                // part-way is released.
                if (mailItem != null)
                    Marshal.ReleaseComObject(mailItem);
                if (outlookApp != null)
                    Marshal.ReleaseComObject(outlookApp);
            }
        }

        /// <summary>
        /// Gets an instance of the Outlook application.
        /// Tries to get an active instance first, then creates a new one if needed.
        /// </summary>
        /// <returns>Outlook Application instance</returns>
        private Microsoft.Office.Interop.Outlook.Application GetOutlookApplication()
        {
            // GetActiveObject throws when no instance is registered as running, which is what
            // triggers creating one below.
            try
            {
                // Try to get an active Outlook instance first
                object app = Marshal.GetActiveObject("Outlook.Application");
                return (Microsoft.Office.Interop.Outlook.Application)app;
            }
            catch
            {
                // No active Outlook instance, create a new one
                Type type = Marshal.GetTypeFromCLSID(new Guid("0006F03A-0000-0000-C000-000000000046"));
                // Activator.CreateInstance may start Outlook; if Outlook is not installed it
                // throws, and that exception reaches the caller.
                object app = Activator.CreateInstance(type);
                return (Microsoft.Office.Interop.Outlook.Application)app;
            }
        }
    }
}
