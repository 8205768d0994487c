/*
 * Bundles what composing a segmented email needs: the rule, the HTML body, the subject, extra
 * headers and whether to send at once. Each value is passed to the constructor and stays settable
 * afterwards.
 */
using System;

namespace SelnoVel.Stars
{
    public class EmailComposerTemplate
    {
        public SegementationRule Segementation { get; set; }

        public String HTMLBody { get; set; }

        public String EmailSubject { get; set; }

        public Boolean SendNow { get; set; }

        public String EmailHeaders { get; set; }

        public EmailComposerTemplate(SegementationRule segementation, String hTMLBody,
            String emailSubject, Boolean sendNow, String emailHeaders)
        {
            Segementation = segementation;
            HTMLBody = hTMLBody;
            EmailSubject = emailSubject;
            SendNow = sendNow;
            EmailHeaders = emailHeaders;
        }
    }
}
