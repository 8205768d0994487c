/*
 * Converts a free-text country name into a three-letter country code using two case-insensitive
 * lookups. The first table rewrites informal names, territories and parts of countries to a name
 * that appears in the main table. The main table, built once from a tab-separated text block when
 * the type is first used, then maps that name to its code. A null name counts as a success with a
 * null code, and a name unknown to both tables fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelnoVel.Stars.Lanvavia
{
    /// <summary>
    /// The code table is built by splitting the text block on "\r\n" and then each line on a tab,
    /// so the first column becomes the value (the code) and the second becomes the key (the name),
    /// both trimmed. Both tables compare keys with CurrentCultureIgnoreCase, so "new zealand" finds
    /// "New Zealand", but matching follows the culture of the current thread. ToDictionary and the
    /// collection initializer both throw on a repeated key, so adding a name that is already
    /// present, even in a different case, makes type initialisation fail. Every alias value must
    /// exactly match a name in the code table, apart from case, or names that use that alias will
    /// never convert.
    /// </summary>
    public static class CountryCodeConverter
    {
        /// <summary>
        ///     Too hell personalised mapping from the country names commonly found in a STARS enrolment and certain country names
        ///     to the country's ISO standard/NZ MoE LANVAVIA standard
        /// </summary>
        private static readonly Dictionary<string, string> CountryNameCodeMap =
            "AFG\tAfghanistan\r\nALB\tAlbania\r\nDZA\tAlgeria\r\nAND\tAndorra\r\nAGO\tAngola\r\nATG\tAntigua and Barbuda\r\nARG\tArgentina\r\nARM\tArmenia\r\nAUS\tAustralia\r\nAUT\tAustria\r\nAZE\tAzerbaijan\r\nBHS\tBahamas\r\nBHR\tBahrain\r\nBGD\tBangladesh\r\nBRB\tBarbados\r\nBLR\tBelarus\r\nBEL\tBelgium\r\nBLZ\tBelize\r\nBEN\tBenin\r\nBTN\tBhutan\r\nBOL\tBolivia, Plurinational State of\r\nBIH\tBosnia and Herzegovina\r\nBWA\tBotswana\r\nBRA\tBrazil\r\nBRN\tBrunei Darussalam\r\nBGR\tBulgaria\r\nBFA\tBurkina Faso\r\nBDI\tBurundi\r\nKHM\tCambodia\r\nCMR\tCameroon\r\nCAN\tCanada\r\nCPV\tCabo Verde\r\nCAF\tCentral African Republic\r\nTCD\tChad\r\nCHL\tChile\r\nCHN\tChina\r\nCOL\tColombia\r\nCOM\tComoros\r\nCOG\tCongo\r\nCOD\tCongo, the Democratic Republic of the\r\nCRI\tCosta Rica\r\nCIV\tCôte d\'Ivoire\r\nHRV\tCroatia\r\nCUB\tCuba\r\nCYP\tCyprus\r\nCZE\tCzech Republic\r\nDNK\tDenmark\r\nDJI\tDjibouti\r\nDMA\tDominica\r\nDOM\tDominican Republic\r\nECU\tEcuador\r\nEGY\tEgypt\r\nSLV\tEl Salvador\r\nGNQ\tEquatorial Guinea\r\nERI\tEritrea\r\nEST\tEstonia\r\nETH\tEthiopia\r\nFJI\tFiji\r\nFIN\tFinland\r\nFRA\tFrance\r\nGAB\tGabon\r\nGMB\tGambia\r\nGEO\tGeorgia\r\nDEU\tGermany\r\nGHA\tGhana\r\nGRC\tGreece\r\nGRD\tGrenada\r\nGTM\tGuatemala\r\nGIN\tGuinea\r\nGNB\tGuinea-Bissau\r\nGUY\tGuyana\r\nHTI\tHaiti\r\nVAT\tHoly See (Vatican City State)\r\nHND\tHonduras\r\nHUN\tHungary\r\nISL\tIceland\r\nIND\tIndia\r\nIDN\tIndonesia\r\nIRN\tIran, Islamic Republic of\r\nIRQ\tIraq\r\nIRL\tIreland\r\nISR\tIsrael\r\nITA\tItaly\r\nJAM\tJamaica\r\nJPN\tJapan\r\nJOR\tJordan\r\nKAZ\tKazakhstan\r\nKEN\tKenya\r\nKIR\tKiribati\r\nKOR\tKorea, Republic of\r\nPRK\tKorea, Democratic People\'s Republic of\r\nKWT\tKuwait\r\nKGZ\tKyrgyzstan\r\nLAO\tLao People\'s Democratic Republic\r\nLVA\tLatvia\r\nLBN\tLebanon\r\nLSO\tLesotho\r\nLBR\tLiberia\r\nLBY\tLibya\r\nLIE\tLiechtenstein\r\nLTU\tLithuania\r\nLUX\tLuxembourg\r\nMKD\tMacedonia, The Former Yugoslav Republic of\r\nMDG\tMadagascar\r\nMWI\tMalawi\r\nMYS\tMalaysia\r\nMDV\tMaldives\r\nMLI\tMali\r\nMLT\tMalta\r\nMHL\tMarshall Islands\r\nMRT\tMauritania\r\nMUS\tMauritius\r\nMEX\tMexico\r\nFSM\tMicronesia, Federated States of\r\nMDA\tMoldova, Republic of\r\nMCO\tMonaco\r\nMNG\tMongolia\r\nMNE\tMontenegro\r\nMAR\tMorocco\r\nMOZ\tMozambique\r\nMMR\tMyanmar\r\nNAM\tNamibia\r\nNRU\tNauru\r\nNPL\tNepal\r\nNLD\tNetherlands\r\nNZL\tNew Zealand\r\nNIC\tNicaragua\r\nNER\tNiger\r\nNGA\tNigeria\r\nNOR\tNorway\r\nOMN\tOman\r\nPAK\tPakistan\r\nPLW\tPalau\r\nPSE\tPalestine, State of\r\nPAN\tPanama\r\nPNG\tPapua New Guinea\r\nPRY\tParaguay\r\nPER\tPeru\r\nPHL\tPhilippines\r\nPOL\tPoland\r\nPRT\tPortugal\r\nQAT\tQatar\r\nROU\tRomania\r\nRUS\tRussian Federation\r\nRWA\tRwanda\r\nKNA\tSaint Kitts and Nevis\r\nLCA\tSaint Lucia\r\nVCT\tSaint Vincent and the Grenadines\r\nWSM\tSamoa\r\nSMR\tSan Marino\r\nSTP\tSao Tome and Principe\r\nSAU\tSaudi Arabia\r\nSEN\tSenegal\r\nSRB\tSerbia\r\nSYC\tSeychelles\r\nSLE\tSierra Leone\r\nSGP\tSingapore\r\nSVK\tSlovakia\r\nSVN\tSlovenia\r\nSLB\tSolomon Islands\r\nSOM\tSomalia\r\nZAF\tSouth Africa\r\nSSD\tSouth Sudan\r\nESP\tSpain\r\nLKA\tSri Lanka\r\nSDN\tSudan\r\nSUR\tSuriname\r\nSWZ\tSwaziland\r\nSWE\tSweden\r\nCHE\tSwitzerland\r\nSYR\tSyrian Arab Republic\r\nTWN\tTaiwan, Province of China\r\nTJK\tTajikistan\r\nTZA\tTanzania, United Republic of\r\nTHA\tThailand\r\nTLS\tTimor-Leste\r\nTGO\tTogo\r\nTON\tTonga\r\nTTO\tTrinidad and Tobago\r\nTUN\tTunisia\r\nTUR\tTurkey\r\nTKM\tTurkmenistan\r\nTUV\tTuvalu\r\nUGA\tUganda\r\nUKR\tUkraine\r\nARE\tUnited Arab Emirates\r\nGBR\tUnited Kingdom\r\nUSA\tUnited States\r\nURY\tUruguay\r\nUZB\tUzbekistan\r\nVUT\tVanuatu\r\nVEN\tVenezuela, Bolivarian Republic of\r\nVNM\tViet Nam\r\nESH\tWestern Sahara\r\nYEM\tYemen\r\nZMB\tZambia\r\nZWE\tZimbabwe"
                .Split(new[] {"\r\n"}, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Split('\t')).ToDictionary(x => x[1].Trim(), x => x[0].Trim(),
                    StringComparer.CurrentCultureIgnoreCase);


        // ReSharper disable once StringLiteralTypo



        /// <summary>
        ///     Too hell personalised mapping from the country names commonly found in a STARS enrolment and certain country names
        ///     to the country's official name
        /// </summary>
        private static readonly Dictionary<string, string> CountryNameOfficialMapping =
            new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase)
            {
                {"Anguilla", "United Kingdom"},
                {"Aruba", "Netherlands"},
                {"Bermuda", "United Kingdom"},
                {"British Indian Ocean Territory", "United Kingdom"},
                {"Cayman Islands", "United Kingdom"},
                {"Christmas Island", "Australia"},
                {"Cocos (Keeling) Islands", "Australia"},
                {"Cocos Islands", "Australia"},
                {"Keeling Islands", "Australia"},
                {"Cook Islands", "New Zealand"},
                {"Faeroe Islands", "Denmark"},
                {"Falkland Islands (Malvinas)", "United Kingdom"},
                {"Falkland Islands", "United Kingdom"},
                {"French Guiana", "France"},
                {"French Polynesia", "France"},
                {"French Southern Territories", "France"},
                {"Gibraltar", "United Kingdom"},
                {"Greenland", "Denmark"},
                {"Guam", "United States"},
                {"Hong Kong", "China"},
                {"Isle of Man", "United Kingdom"},
                {"Korea - North", "Korea, Democratic People's Republic of"},
                {"Korea, North", "Korea, Democratic People's Republic of"},
                {"North Korea", "Korea, Democratic People's Republic of"},
                {"Macau", "China"},
                {"Macao", "China"},
                {"Martinique", "France"},
                {"Montserrat", "United Kingdom"},
                {"Netherlands Antilles", "Netherlands"},
                {"New Caledonia", "France"},
                {"Niue", "New Zealand"},
                {"Norfolk Island", "Australia"},
                {"Northern Mariana Islands", "United States"},
                {"Pitcairn", "United Kingdom"},
                {"Puerto Rico", "United States"},
                {"Reunion", "France"},
                {"Reunion Island", "France"},
                {"Samoa, American", "United States"},
                {"American Samoa", "United States"},
                {"St Helena", "United Kingdom"},
                {"St. Helena", "United Kingdom"},
                {"St Pierre and Miquelon", "France"},
                {"St. Pierre and Miquelon", "France"},
                {"Tokelau", "New Zealand"},
                {"Turks and Caicos Islands", "United Kingdom"},
                {"United States Minor Outlying Islands", "United States"},
                {"Virgin Islands, British", "United Kingdom"},
                {"Virgin Islands, USA", "United States"},
                {"Channel Islands", "United Kingdom"},
                {"England", "United Kingdom"},
                {"Northern Ireland", "United Kingdom"},
                {"Scotland", "United Kingdom"},
                {"Wales", "United Kingdom"},
                {"Korea", "Korea, Republic of"},
                {"South Korea", "Korea, Republic of"},
                {"Taiwan", "Taiwan, Province of China"},
                {"Russia", "Russian Federation"},
                {"Vietnam", "Viet Nam"},
                {"Tahiti", "France"},
                {"Iran", "Iran, Islamic Republic of"},
                {"Venezuela", "Venezuela, Bolivarian Republic of"},
                {"Bolivia", "Bolivia, Plurinational State of"},
                {"Democratic Republic of the Congo", "Congo, the Democratic Republic of the"},
                {"Democratic Republic of Congo", "Congo, the Democratic Republic of the"},
                {"the Democratic Republic of the Congo", "Congo, the Democratic Republic of the"},
                {"Vatican City", "Holy See (Vatican City State)"},
                {"Vatican City State", "Holy See (Vatican City State)"},
                {"Holy See", "Holy See (Vatican City State)"},
                {"Laos", "Lao People's Democratic Republic"},
                {"Macedonia", "Macedonia, The Former Yugoslav Republic of"},
                {"Micronesia", "Micronesia, Federated States of"},
                {"Moldova", "Moldova, Republic of"},
                {"Palestine", "Palestine, State of"},
                {"Tanzania", "Tanzania, United Republic of"}
            };

        /// <summary>
        /// The name is trimmed and looked up as an alias first, and then the result is looked up
        /// for its code. For example, " Scotland " trims to "Scotland", the alias gives "United
        /// Kingdom", and that gives "GBR" with a result of true. "Narnia" matches neither table, so
        /// the result is false and the code is null.
        /// </summary>
        public static bool TryConvertFromName(string countryName, out string countryCode)
        {
            // A missing country is treated as a valid empty value rather than an unknown one, so
            // callers see true here.
            if (countryName == null)
            {
                // The out parameter must be assigned before returning, and null later exports as
                // an empty field.
                countryCode = null;
                // Returning true keeps null apart from an unrecognised name, which returns false.
                return true;
            }
            // Alias keys have no surrounding spaces, so the name is trimmed first. When there is
            // no alias, countryName keeps its untrimmed original value.
            if (CountryNameOfficialMapping.TryGetValue(countryName.Trim(), out var officialCountryName))
                countryName = officialCountryName;

            // The name is trimmed again to cover the case where no alias replaced it. An empty or
            // all-whitespace name trims to "", which is not a key, so the result is false. On a
            // failed lookup TryGetValue sets countryCode to null.
            return CountryNameCodeMap.TryGetValue(countryName.Trim(), out countryCode);
        }
    }
}
