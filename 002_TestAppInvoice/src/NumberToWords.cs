/*
 * Turns a whole number into English words grouped the Indian way. Crore, lakh and thousand counts
 * are spelled by recursion, and the last three digits are spelled from the two word tables.
 */
namespace TestAppInvoice
{
    /// <summary>
    /// Writes a whole amount in words the Indian way, in crore, lakh, thousand and hundred.
    /// </summary>
    public class NumberToWords
    {
        /// <summary>
        /// Indexed by value 0 to 19. Index 0 is blank so that a zero ones digit adds no word once
        /// Trim removes the trailing space.
        /// </summary>
        private static string[] strUnits = { "", "One", "Two", "Three", "Four", "Five", "Six", "Seven",
            "Eight", "Nine", "Ten", "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen",
            "Seventeen", "Eighteen", "Nineteen" };
        /// <summary>
        /// Indexed by the tens digit. Only 2 to 9 are read, since values below 20 go straight to
        /// strUnits.
        /// </summary>
        private static string[] strTens = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty",
            "Seventy", "Eighty", "Ninety" };

        public string Number2Words(long lngNumber)
        {
            string strWords = "";

            if (lngNumber == 0)
            {
                return "Zero";
            }
            // The crore count may itself exceed 99 and is spelled by recursion. For example,
            // 1203000000 gives 120, "One Hundred Twenty Crore", and leaves 3000000 for the lakh
            // step.
            if (lngNumber >= 10000000)
            {
                strWords += Number2Words(lngNumber / 10000000) + " Crore ";
                lngNumber %= 10000000;
            }
            if (lngNumber >= 100000)
            {
                strWords += Number2Words(lngNumber / 100000) + " Lakh ";
                lngNumber %= 100000;
            }
            if (lngNumber >= 1000)
            {
                strWords += Number2Words(lngNumber / 1000) + " Thousand ";
                lngNumber %= 1000;
            }
            if (lngNumber >= 100)
            {
                strWords += strUnits[lngNumber / 100] + " Hundred ";
                lngNumber %= 100;
            }
            if (lngNumber >= 20)
            {
                strWords += strTens[lngNumber / 10] + " ";
                lngNumber %= 10;
            }
            // Each step leaves a trailing space, which Trim removes when the units word is blank.
            // For example, 12000 gives "Twelve Thousand".
            return (strWords + strUnits[lngNumber]).Trim();
        }
    }
}
