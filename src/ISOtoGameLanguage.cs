/*
 * Maps short lowercase language codes to the game's own uppercase language codes and back, through
 * two static dictionaries that callers read directly.
 */
using System.Collections.Generic;

namespace fenvaRia
{
    static class ISOtoGameLanguage
    {

        public static IDictionary<string, string> dico = new Dictionary<string, string>() {
            {"en", "EN"},{"fr", "FR"},{"es", "SP"},{"de", "GE"},{"it", "IT"},{"nl", "DU"},{"pt", "POR"},{"ru", "RU"},{"kr", "KO"},{"fi", "FI"},{"se", "SW"},{"dk", "DA"},{"no", "NO"},{"pl", "POL"}};

        /// <summary>
        /// Holds every pair of dico inverted, so "SP" gives "es"; an entry added to one table needs
        /// its mirror in the other.
        /// </summary>
        public static IDictionary<string, string> reverse = new Dictionary<string, string>() {
            {"EN", "en"},{"FR", "fr"},{"SP", "es"},{"GE", "de"},{"IT", "it"},{"DU", "nl"},{"POR", "pt"},{"RU", "ru"},{"KO", "kr"},{"FI", "fi"},{"SW", "se"},{"DA", "dk"},{"NO", "no"},{"POL", "pl"}};
    }
}
