/*
 * Holds one outgoing email's addresses, content, headers and send choice, with SendAt nullable so
 * it can carry no time. TenantAccessModel pairs a name with an access token.
 */
using System;

namespace SelnoVel.Stars
{
    public class EmailModel
    {
        public EmailModel()
        {
        }

        public String EmailTo { get; set; }

        public String EmailSubject { get; set; }

        public String EmailBody { get; set; }

        public String EmailFrom { get; set; }

        public String EmailHeaders { get; set; }

        public bool SendNow { get; set; }

        public DateTime? SendAt { get; set; }
    }

    public class TenantAccessModel
    {
        public String Name { get; set; }

        public String AccessToken { get; set; }
    }
}
