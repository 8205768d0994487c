/*
 * Plain data holders for outgoing email: EmailMessage describes one message, EmailSendResult
 * reports one send, and the merge options and result classes carry the settings and outcome of a
 * bulk merge. Both options classes keep the body template apart from the attachment templates and
 * offer a combined Templates view that can be read or assigned as one list. Every collection
 * property starts as an empty list, so callers can add to it at once without a null check, though
 * a setter can still replace it with null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using static SelnoVel.Stars.DataSets.SystemConfiguration;

namespace SelnoVel.Stars.Email
{
    public class EmailMessage
    {
        /// <summary>
        /// Joined with Bcc, this gives the recipients of one message; both start empty rather than
        /// null.
        /// </summary>
        public List<MailAddress> To { get; set; } = new List<MailAddress>();
        public List<MailAddress> Bcc { get; set; } = new List<MailAddress>();
        public string Subject { get; set; }
        public string HtmlBody { get; set; }
        /// <summary>
        /// Attachment entries are plain strings; nothing here checks that a path exists.
        /// </summary>
        public List<string> Attachments { get; set; } = new List<string>();
    }

    public class EmailSendResult
    {
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
        public string RecipientIdentifier { get; set; }

        /// <summary>
        /// Builds a success result and leaves ErrorMessage null, so a caller can test Success alone
        /// and read the message only on failure.
        /// </summary>
        public static EmailSendResult Succeeded(string recipientIdentifier = null)
        {
            return new EmailSendResult { Success = true, RecipientIdentifier = recipientIdentifier };
        }

        /// <summary>
        /// RecipientIdentifier is optional here too, so a failure can be reported before any
        /// recipient is known.
        /// </summary>
        public static EmailSendResult Failed(string errorMessage, string recipientIdentifier = null)
        {
            return new EmailSendResult
            {
                Success = false,
                ErrorMessage = errorMessage,
                RecipientIdentifier = recipientIdentifier
            };
        }
    }

    public class EmailMergeOptions
    {
        public EmailMergeMode Mode { get; set; }
        public EmailMergeTarget Target { get; set; }

        /// <summary>
        /// The template used for the email body.
        /// </summary>
        public TEMPLATESRow BodyTemplate { get; set; }

        /// <summary>
        /// Templates to include as attachments in the email.
        /// </summary>
        public List<TEMPLATESRow> AttachmentTemplates { get; set; } = new List<TEMPLATESRow>();

        /// <summary>
        /// All templates for the current merge (body + attachments).
        /// Setting this will populate BodyTemplate (first) and AttachmentTemplates (rest).
        /// </summary>
        public List<TEMPLATESRow> Templates
        {
            // Builds a new list on each read with the body first, then each attachment not already
            // in the list, so a template used as both body and attachment appears once. For
            // example, body A with attachments [B, A, C] reads as [A, B, C]. Changing the returned
            // list does not change these options.
            get
            {
                var result = new List<TEMPLATESRow>();
                if (BodyTemplate != null) result.Add(BodyTemplate);
                foreach (var att in AttachmentTemplates)
                {
                    if (!result.Contains(att)) result.Add(att);
                }
                return result;
            }
            // The first element becomes the body and the rest become attachments. A null or empty
            // value gives a null body and an empty attachment list, and a one-element list gives
            // an empty attachment list. Setting [A, B, A] and reading back yields [A, B].
            set
            {
                BodyTemplate = value?.FirstOrDefault();
                var rest = value?.Skip(1).ToList();
                AttachmentTemplates = rest != null && rest.Count > 0 ? rest : new List<TEMPLATESRow>();
            }
        }

        [Obsolete("Use BodyTemplate instead")]
        public TEMPLATESRow Template { get => BodyTemplate; set => BodyTemplate = value; }

        /// <summary>
        /// Maps onto AttachmentFormat: it reads true for Pdf or Both. Setting true stores Pdf and
        /// setting false stores None, so either assignment overwrites an earlier Both.
        /// </summary>
        [Obsolete("Use AttachmentFormat instead")]
        public bool AttachPdf { get => AttachmentFormat == EmailAttachmentFormat.Pdf || AttachmentFormat == EmailAttachmentFormat.Both; set => AttachmentFormat = value ? EmailAttachmentFormat.Pdf : EmailAttachmentFormat.None; }

        public EmailAttachmentFormat AttachmentFormat { get; set; } = EmailAttachmentFormat.None;
    }

    /// <summary>
    /// Counters and failure details filled in by whatever runs the merge; nothing in this class
    /// keeps the counts consistent with TotalCount.
    /// </summary>
    public class EmailMergeResult
    {
        public int TotalCount { get; set; }
        public int SuccessCount { get; set; }
        public int FailedCount { get; set; }
        public int NotSentCount { get; set; }
        public bool WasCancelled { get; set; }
        public List<EmailMergeFailure> Failures { get; set; } = new List<EmailMergeFailure>();
    }

    public class EmailMergeFailure
    {
        public string StudentName { get; set; }
        public string Email { get; set; }
        public string Reason { get; set; }
        public int? EnrolNo { get; set; }
    }

    public class AgentEmailMergeOptions
    {
        public EmailMergeMode Mode { get; set; }
        public AgentEmailMergeTarget Target { get; set; }

        /// <summary>
        /// The template used for the email body.
        /// </summary>
        public TEMPLATESRow BodyTemplate { get; set; }

        /// <summary>
        /// Templates to include as attachments in the email.
        /// </summary>
        public List<TEMPLATESRow> AttachmentTemplates { get; set; } = new List<TEMPLATESRow>();

        /// <summary>
        /// All templates for the current merge (body + attachments).
        /// Setting this will populate BodyTemplate (first) and AttachmentTemplates (rest).
        /// </summary>
        public List<TEMPLATESRow> Templates
        {
            // Same ordering and de-duplication as EmailMergeOptions.Templates: body first, then
            // attachments not already listed.
            get
            {
                var result = new List<TEMPLATESRow>();
                if (BodyTemplate != null) result.Add(BodyTemplate);
                foreach (var att in AttachmentTemplates)
                {
                    if (!result.Contains(att)) result.Add(att);
                }
                return result;
            }
            // Same split as EmailMergeOptions.Templates: the first element is the body and the
            // rest are attachments, with a null or short list giving an empty attachment list.
            set
            {
                BodyTemplate = value?.FirstOrDefault();
                var rest = value?.Skip(1).ToList();
                AttachmentTemplates = rest != null && rest.Count > 0 ? rest : new List<TEMPLATESRow>();
            }
        }

        [Obsolete("Use BodyTemplate instead")]
        public TEMPLATESRow Template { get => BodyTemplate; set => BodyTemplate = value; }

        /// <summary>
        /// This class has no AttachPdf shim, so callers choose the format only through this
        /// property.
        /// </summary>
        public EmailAttachmentFormat AttachmentFormat { get; set; } = EmailAttachmentFormat.None;

        /// <summary>
        /// The counselors selected to receive emails.
        /// </summary>
        public List<MailAddress> SelectedCounselors { get; set; } = new List<MailAddress>();
    }
}
