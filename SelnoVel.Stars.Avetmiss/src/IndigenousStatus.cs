using System.ComponentModel;
using System.Linq;

namespace SelnoVel.Stars.Avetmiss
{
    ///<summary>
    /// This code is used to identify whether the client is of Aboriginal and/or Torres Strait Islander descent. The derivation is based upon the ABS Standard Indigenous 
    /// Question (SIQ). Researchers can also use the following SIQ derivation terminology/notes:
    /// - Aboriginal people are those who identify as being of Aboriginal origin
    /// - Torres Strait Islander (TSI) people are those who identify as being of TSI origin
    /// - People who identify with both Aboriginal and TSI origins are considered to be both Aboriginal and Torres Strait Islander.
    /// - In cases where missing or invalid values are recorded for either variable the entire field must be left blank.
    /// Note: The following changes apply from January 2013.
    /// The first question currently asks "Are you of Aboriginal or Torres Strait Islander origin?" around the time of the 2011 census, there was increasing concern 
    /// regarding the potential use of the word 'origin' in this question. From 1 January 2013 the words 'Are you' were replaced with 'Which group(s) do you belong to?'. 
    /// The existing question is also tweaked: previously, the response options were yes (Aboriginal and/or Torres Strait Islander), no (neither Aboriginal nor Torres 
    /// Strait Islander). From 1 January 2013 the response options are: Aboriginal but not Torres Strait Islander, Torres Strait Islander, but not Aboriginal and/or Torres 
    /// Strait Islander or neither Aboriginal nor Torres Strait Islander. This change reflects the shift in Australian Bureau of Statistics (ABS) methodology (including for 
    /// the 2016 Census of Population and Housing), 'to a format that allows respondents to select both �Aboriginal but not Torres Strait islander origin� and �Torres Strait 
    /// Islander but not Aboriginal origin� options'. It also shows the greater level of emphasis upon originating from the group concerned. 'An example would be a Torres Strait 
    /// Islander that lived on the Australian mainland and who identified with his/her Torres Strait Islander culture but did not identify with an Indigenous group.
    /// </summary>
    /// <remarks>
    /// NAT00040 Compulsory (TO)
    /// </remarks>
    public enum IndigenousStatus : short
    {
        /// <summary>
        /// Client responded only with Aboriginal
        /// </summary>
        [Description("Yes, Aboriginal")]
        Aboriginal = 1,
        /// <summary>
        /// Client responded only with Torres Strait Islander
        /// </summary>
        [Description("Yes, Torres Strait Islander")]
        TorresStraitIslander = 2,
        /// <summary>
        /// Client responded with both Aboriginal and Torres Strait Islander
        /// </summary>
        [Description("Yes, Aboriginal AND Torres Strait Islander")]
        Both = 3,
        /// <summary>
        /// Client responded with neither for Aboriginal and Torres Strait Islander
        /// </summary>
        [Description("No, Neither Aboriginal nor Torres Strait Islander")]
        Neither = 4
    }
}
