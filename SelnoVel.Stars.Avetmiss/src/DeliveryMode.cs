using System;
using System.ComponentModel;

namespace SelnoVel.Stars.Avetmiss
{
    /// <summary>
    /// This code is used at the enrolment (subject/module) level to report the primary mode of teaching delivery or service provision experienced by the 
    /// client to achieve the unit of competency(ies) or module(s)/subject(s) outcomes in which they are enrolled. Delivery includes all direct teaching, coaching
    /// and training activities, including self-paced learning (online or paper). The code must refer to the primary mode of delivery of teaching/training/learning.
    /// Only one code can be reported. It can be different or the same as the activity, course or program code. Where learning strategies, activities and
    /// resourcing change during the period of the delivery, the mode code reported must be that which is ongoing for the majority of the duration of the 
    /// enrolment.
    /// NAT00300 Authority 
    /// NAT00310 Compulsory 
    /// NAT00320 Compulsory
    /// NAT00330 Candidate 
    /// NAT00100 Optional
    /// NAT00130 Candidate 
    /// NAT00120 Compulsory (RTO)
    /// NAT00080 Compulsory (RTO)
    /// NAT00020 Compulsory (TO)
    /// NAT00060 Optional
    /// NAT00120 Compulsory (TO)
    /// </summary>
    [Flags]
    public enum DeliveryMode : short
    {
        /// <summary>
        /// None is zero so a flag combination with no mode set still has a defined value. Internal,
        /// External and Workplace take separate bits (1, 2, 4) so modes can be combined, e.g.
        /// Internal | Workplace is 5. The summary allows only one reported code, so a combined
        /// value is not a single valid code by itself. The Description text is the official label
        /// for each mode; None has no label.
        /// </summary>
        None = 0,
        /// <summary>
        /// The predominant learning is conducted in a supervised class or laboratory, where the client and teacher are physically present together to interact with each other.
        /// </summary>
        [Description("Internal")]
        Internal= 1,
        /// <summary>
        /// The predominant learning is received via online or mail correspondence, lectures, videoconference or webinar, or is self-paced.
        /// </summary>
        [Description("External")]
        External = 2,
        /// <summary>
        /// The predominant learning is conducted through a workplace-based program directly linked to the client�s usual employment role in an enterprise or community service organisation.
        /// </summary>
        [Description("Workplace-based")]
        Workplace = 4
    }
}
