using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FiscalProjectWizard.PrinterCodePages
{
    /// <summary>
    /// Static translation between UTF-16 text and the printer's single-byte code page. The table is
    /// shared state for the whole process, so calling InitializeCustomEncoding again changes how
    /// every later decode behaves.
    /// </summary>
    internal static class CustomEncoding
    {
        /// <summary>
        /// Each item pairs a Unicode code point with a printer byte. Decoding scans this array in
        /// order and takes the first item whose byte matches, so order matters wherever a byte
        /// appears more than once. The array stays null until InitializeCustomEncoding sets it.
        /// </summary>
        private static CodePageItem[] codePageList;

        private static EncodingTypeEnum encodingType;

        /// <summary>
        /// This property is independent of the table. InitializeCustomEncoding does not set it, and
        /// assigning it does not rebuild the table.
        /// </summary>
        public static EncodingTypeEnum EncodingType
        {
            get { return encodingType; }
            set { encodingType = value; }
        }

        #region methods

        /// <summary>
        /// Metodo di inizializzazione.
        /// </summary>
        /// <param name="encoding">Codepage.</param>
        public static void InitializeCustomEncoding(EncodingTypeEnum encoding)
        {
            // An enum value that matches neither case leaves the previous table in place, or null
            // if none was ever set.
            switch (encoding)
            {
                case EncodingTypeEnum.Standard:
                    // Western table. Unicode 350 appears twice, mapped to bytes 184 and 158, and
                    // so does 209, mapped to 165 and 177. Each of those bytes still decodes to a
                    // single character, so duplicate code points are harmless here. A duplicate
                    // byte would make every entry after the first one unreachable.
                    codePageList = new CodePageItem[]
                                { 
                                    new CodePageItem(160, 255), //spazio unificatore
                                    new CodePageItem(351, 173), //carattere s con cedilla
                                    new CodePageItem(162, 189), //simbolo del centesimo di euro
                                    new CodePageItem(163, 156),
                                    new CodePageItem(164, 207),
                                    new CodePageItem(165, 190),
                                    new CodePageItem(354, 221), //carattere T con cedilla
                                    new CodePageItem(167, 245), //segno di paragrafo
                                    new CodePageItem(168, 249), //dieresi
                                    new CodePageItem(350, 184), //carattere S con cedilla
                                    new CodePageItem(286, 166), //carattere G con cedilla
                                    new CodePageItem(171, 174), //virgolette caporali aperte
                                    new CodePageItem(172, 170), 
                                    new CodePageItem(173, 240), //trattino unificatore (trattino spezzato?)
                                    new CodePageItem(174, 169), //simbolo del marchio registrado
                                    new CodePageItem(355, 238), //carattere t con cedilla
                                    new CodePageItem(176, 248),//simbolo dei gradi
                                    new CodePageItem(177, 241), //segno "più o meno"
                                    new CodePageItem(178, 253),
                                    new CodePageItem(179, 252),
                                    new CodePageItem(180, 239), //accento acuto
                                    new CodePageItem(181, 230),
                                    new CodePageItem(182, 244),
                                    new CodePageItem(183, 250),
                                    new CodePageItem(184, 247),
                                    new CodePageItem(185, 251),
                                    new CodePageItem(287, 167), //carattere g con cedilla
                                    new CodePageItem(187, 175), //virgolette caporali chiuse
                                    new CodePageItem(188, 172),
                                    new CodePageItem(189, 171),
                                    new CodePageItem(190, 243),
                                    new CodePageItem(191, 168),
                                    new CodePageItem(192, 183), //À
                                    new CodePageItem(193, 181), //Á
                                    new CodePageItem(194, 182), //Â
                                    new CodePageItem(259, 199),
                                    new CodePageItem(196, 142), //carattere Ä
                                    new CodePageItem(197, 143), //carattere Å
                                    new CodePageItem(198, 146),
                                    new CodePageItem(199, 128), 
                                    new CodePageItem(200, 212), //È
                                    new CodePageItem(201, 144), //É
                                    new CodePageItem(202, 210), //Ê
                                    new CodePageItem(203, 211), //Ë
                                    new CodePageItem(204, 222), //Ì
                                    new CodePageItem(205, 214), //Í
                                    new CodePageItem(206, 215), //Î
                                    new CodePageItem(207, 216), //Ï
                                    new CodePageItem(208, 209),
                                    new CodePageItem(209, 165),
                                    new CodePageItem(210, 227), //Ò
                                    new CodePageItem(211, 224), //Ó
                                    new CodePageItem(212, 226), //Ô
                                    new CodePageItem(213, 229), //carattere Õ
                                    new CodePageItem(214, 153), //carattere Ö
                                    new CodePageItem(350, 158), //carattere S con cedilla
                                    new CodePageItem(216, 157),
                                    new CodePageItem(217, 235), //Ù
                                    new CodePageItem(218, 233), //Ú
                                    new CodePageItem(219, 234), //Û
                                    new CodePageItem(220, 154), //carattere Ü
                                    new CodePageItem(221, 237), //Ý
                                    new CodePageItem(222, 232),
                                    new CodePageItem(223, 225), //carattere ß tedesco
                                    new CodePageItem(224, 133), //carattere à
                                    new CodePageItem(225, 160), //carattere á
                                    new CodePageItem(226, 131), //carattere â
                                    new CodePageItem(258, 198),
                                    new CodePageItem(228, 132), //carattere ä
                                    new CodePageItem(229, 134), //carattere å
                                    new CodePageItem(230, 145),
                                    new CodePageItem(231, 135), 
                                    new CodePageItem(232, 138), //carattere è
                                    new CodePageItem(233, 130), //carattere é
                                    new CodePageItem(234, 136), //carattere ê
                                    new CodePageItem(235, 137), //carattere ë
                                    new CodePageItem(236, 141), //carattere ì
                                    new CodePageItem(237, 161), //carattere í
                                    new CodePageItem(238, 140), //carattere î
                                    new CodePageItem(239, 139), //carattere ï
                                    new CodePageItem(240, 208), 
                                    new CodePageItem(241, 164), //carattere ñ
                                    new CodePageItem(242, 149), //carattere ò
                                    new CodePageItem(243, 162), //carattere ó
                                    new CodePageItem(244, 147), //carattere ô
                                    new CodePageItem(245, 228), 
                                    new CodePageItem(246, 148), //carattere ö
                                    new CodePageItem(247, 246), 
                                    new CodePageItem(248, 155),
                                    new CodePageItem(249, 151), //carattere ù
                                    new CodePageItem(250, 163), //carattere ú
                                    new CodePageItem(251, 150), //carattere û
                                    new CodePageItem(252, 129), //carattere ü
                                    new CodePageItem(253, 236), //carattere ý
                                    new CodePageItem(254, 231),
                                    new CodePageItem(255, 152), 
                                    new CodePageItem(351, 159), //carattere s con cedilla
                                    new CodePageItem(8215, 242), //undersco
                                    new CodePageItem(8364, 213), //euro
                                    new CodePageItem(9472, 196), //linea orizzontale
                                    new CodePageItem(9474, 179), //linea verticale
                                    new CodePageItem(9484, 218), //specchietto encomio [corner top left]
                                    new CodePageItem(9488, 191), //specchietto encomio [corner top right]
                                    new CodePageItem(9492, 192), //specchietto encomio [corner bottom left]
                                    new CodePageItem(9496, 217), //specchietto encomio [corner bottom right]
                                    new CodePageItem(9500, 195), //specchietto encomio-[linea sinistra verticale con congiungim. orizz.]
                                    new CodePageItem(9508, 180), //specchietto encomio-[linea destra verticale con congiungim. orizz.]
                                    new CodePageItem(9516, 194), //linea orizzontale con congiungim. verticali
                                    new CodePageItem(9524, 193), //linea orizzontale con congiungim. verticali
                                    new CodePageItem(9532, 197), //linea orizzontale con congiungim. verticali
                                    new CodePageItem(9552, 205), //linea orizzontale doppia
                                    new CodePageItem(9553, 186), //linea verticale doppia
                                    new CodePageItem(9556, 201), //specchietto encomio-[corner top left]
                                    new CodePageItem(9559, 187), //specchietto encomio-[corner top right]
                                    new CodePageItem(9562, 200), //specchietto encomio-[corner bottom left]
                                    new CodePageItem(9565, 188), //specchietto encomio-[corner bottom right]
                                    new CodePageItem(9568, 204), //specchietto encomio-linea verticale doppia con linea statica
                                    new CodePageItem(9571, 185),
                                    new CodePageItem(9574, 203),
                                    new CodePageItem(9577, 202),
                                    new CodePageItem(9580, 206),

                                    new CodePageItem(9600, 223),
                                    new CodePageItem(9604, 220),
                                    new CodePageItem(9608, 219),

                                    new CodePageItem(161, 176),
                                    new CodePageItem(209, 177),
                                    new CodePageItem(9619, 178),
                                    new CodePageItem(9632, 254)};
                    break;

                case EncodingTypeEnum.EstEurope:
                    // Eastern European table. Most rows match the Western one, but some bytes are
                    // reassigned. For example, byte 213 decodes to 8364 in the Western table and
                    // to 327 here, and byte 170 decodes to 8364 here. Byte 177 is listed twice,
                    // both times for 282, so the result does not depend on which entry matches
                    // first.
                    codePageList = new CodePageItem[]
                                { 
                                    new CodePageItem(160, 255), //spazio unificatore
                                    new CodePageItem(351, 173), //carattere s con cedilla
                                    new CodePageItem(162, 189), //simbolo del centesimo di euro
                                    new CodePageItem(357, 156), //carattere t con hacek
                                    new CodePageItem(164, 207),
                                    new CodePageItem(165, 190),
                                    new CodePageItem(354, 221), //carattere T con cedilla
                                    new CodePageItem(167, 245), //segno di paragrafo
                                    new CodePageItem(168, 249), //dieresi
                                    new CodePageItem(350, 184), //carattere S con cedilla
                                    new CodePageItem(381, 166), //carattere Z hacek
                                    new CodePageItem(171, 174),
                                    new CodePageItem(8364, 170), //simbolo euro
                                    new CodePageItem(173, 240), //trattino unificatore (trattino spezzato?)
                                    new CodePageItem(174, 169),
                                    new CodePageItem(355, 238), //carattere t con cedilla
                                    new CodePageItem(176, 248),//simbolo dei gradi
                                    new CodePageItem(177, 241), //segno "più o meno"
                                    new CodePageItem(178, 253),
                                    new CodePageItem(179, 252),
                                    new CodePageItem(180, 239), //accento acuto
                                    new CodePageItem(352, 230), //carattere S con hacek
                                    new CodePageItem(182, 244),
                                    new CodePageItem(183, 250),
                                    new CodePageItem(184, 247),
                                    new CodePageItem(185, 251),
                                    new CodePageItem(382, 167), //carattere z con hacek
                                    new CodePageItem(187, 175), 
                                    new CodePageItem(268, 172), //carattere C con hacek
                                    new CodePageItem(189, 171),
                                    new CodePageItem(190, 243),
                                    new CodePageItem(191, 168),
                                    new CodePageItem(192, 183), //À
                                    new CodePageItem(193, 181), //Á
                                    new CodePageItem(194, 182), //Â
                                    new CodePageItem(259, 199), //carattere a con breve
                                    new CodePageItem(196, 142), //carattere Ä
                                    new CodePageItem(197, 143), //carattere Å
                                    new CodePageItem(314, 146), //carattere l con accento
                                    new CodePageItem(199, 128), 
                                    new CodePageItem(271, 212), //carattere d con hacek
                                    new CodePageItem(201, 144), //É
                                    new CodePageItem(270, 210), //carattere D con hacek
                                    new CodePageItem(203, 211), //Ë
                                    new CodePageItem(204, 222), //Ì
                                    new CodePageItem(205, 214), //Í
                                    new CodePageItem(206, 215), //Î
                                    new CodePageItem(207, 216), //Ï
                                    new CodePageItem(208, 209),
                                    new CodePageItem(282, 177), //carattere E con hacek
                                    new CodePageItem(210, 227), //Ò
                                    new CodePageItem(211, 224), //Ó
                                    new CodePageItem(212, 226), //Ô
                                    new CodePageItem(328, 229), //carattere n con hacek
                                    new CodePageItem(214, 153), //carattere Ö
                                    new CodePageItem(350, 158), //carattere S con cedilla
                                    new CodePageItem(216, 157),
                                    new CodePageItem(217, 235),
                                    new CodePageItem(218, 233), //Ú
                                    new CodePageItem(341, 234), //carattere r con accento
                                    new CodePageItem(220, 154), //carattere Ü
                                    new CodePageItem(221, 237), //Ý
                                    new CodePageItem(340, 232), //carattere R con accento
                                    new CodePageItem(223, 225), //carattere ß tedesco
                                    new CodePageItem(224, 133), //carattere à
                                    new CodePageItem(225, 160), //carattere á
                                    new CodePageItem(226, 131), //carattere â
                                    new CodePageItem(258, 198),//carattere A con breve
                                    new CodePageItem(228, 132), //carattere ä
                                    new CodePageItem(229, 134), //carattere å
                                    new CodePageItem(313, 145), //carattere L con accento
                                    new CodePageItem(231, 135),
                                    new CodePageItem(232, 138), //carattere è
                                    new CodePageItem(233, 130), //carattere é
                                    new CodePageItem(234, 136), //carattere ê
                                    new CodePageItem(235, 137), //carattere ë
                                    new CodePageItem(236, 141), //carattere ì
                                    new CodePageItem(237, 161), //carattere í
                                    new CodePageItem(238, 140), //carattere î
                                    new CodePageItem(239, 139), //carattere ï
                                    new CodePageItem(240, 208),
                                    new CodePageItem(241, 164), //carattere ñ
                                    new CodePageItem(317, 149), //carattere L hacek
                                    new CodePageItem(243, 162), //carattere ó
                                    new CodePageItem(244, 147), //carattere ô
                                    new CodePageItem(245, 228),
                                    new CodePageItem(246, 148), //carattere ö
                                    new CodePageItem(247, 246),
                                    new CodePageItem(356, 155), //carattere T hacek
                                    new CodePageItem(249, 151), //carattere ù
                                    new CodePageItem(250, 163), //carattere ú
                                    new CodePageItem(318, 150), //carattere l hacek
                                    new CodePageItem(252, 129), //carattere ü
                                    new CodePageItem(253, 236), //carattere ý
                                    new CodePageItem(353, 231), //carattere s con hacek
                                    new CodePageItem(255, 152),
                                    new CodePageItem(269, 159), //carattere c con hacek
                                    new CodePageItem(8215, 242), //undersco
                                    new CodePageItem(327, 213), //carattere N con hacek
                                    new CodePageItem(9472, 196), //linea orizzontale
                                    new CodePageItem(344, 179), //carattere R con hacek
                                    new CodePageItem(9484, 218), //specchietto encomio-corner top left
                                    new CodePageItem(9488, 191), //specchietto encomio-corner top right
                                    new CodePageItem(9492, 192), //specchietto encomio-corner bottom left
                                    new CodePageItem(9496, 217), //specchietto encomio-corner bottom right
                                    new CodePageItem(9500, 195), //specchietto encomio-linea sinistra verticale con congiungim. orizz.
                                    new CodePageItem(9508, 180), //specchietto encomio-linea destra verticale con congiungim. orizz.
                                    new CodePageItem(9516, 194), //linea orizzontale con congiungim. verticali
                                    new CodePageItem(9524, 193), //linea orizzontale con congiungim. verticali
                                    new CodePageItem(9532, 197), //linea orizzontale con congiungim. verticali
                                    new CodePageItem(9552, 205), //linea orizzontale doppia
                                    new CodePageItem(366, 186), //carattere U con anello
                                    new CodePageItem(9556, 201), //specchietto encomio-corner top left
                                    new CodePageItem(9559, 187), //specchietto encomio-corner top right
                                    new CodePageItem(9562, 200), //specchietto encomio-corner bottom left
                                    new CodePageItem(9565, 188), //specchietto encomio-corner bottom right
                                    new CodePageItem(9568, 204), //specchietto encomio-linea verticale doppia con linea statica
                                    new CodePageItem(367, 185), //carattere u con anello
                                    new CodePageItem(9574, 203),
                                    new CodePageItem(9577, 202),
                                    new CodePageItem(9580, 206),

                                    new CodePageItem(9600, 223),
                                    new CodePageItem(9604, 220),
                                    new CodePageItem(9608, 219),

                                    new CodePageItem(283, 176), //carattere e con hacek
                                    new CodePageItem(282, 177),
                                    new CodePageItem(345, 178), //carattere r con hacek
                                    new CodePageItem(9632, 254)
                                  };
                    break;
            }


        }

        /// <summary>
        /// Conversione di un testo in stringa di byte.
        /// </summary>
        /// <param name="text">testo decodificato in Unicode.</param>
        /// <returns>Array di byte del testo convertito. Serve per stampare le stringhe in fiscale.</returns>
        public static byte[] GetTranslatedBytesFromText(string text)
        {
            // Produces one output byte per UTF-16 char. A character outside the BMP arrives as two
            // surrogate chars and yields two bytes.
            List<byte> byteList = new List<byte>();
            // A null or empty input gives an empty array rather than throwing.
            if (!string.IsNullOrEmpty(text))
            {
                char[] carValues = text.ToCharArray();
                for (int i = 0; i < carValues.Length; i++)
                {
                    // Convert.ToInt16 throws OverflowException on a char above 32767, so those
                    // chars are sent as '?' before the conversion. This range includes every
                    // surrogate half, so one emoji becomes "??".
                    if (Convert.ToInt32(carValues[i]) <= Int16.MaxValue)
                    {
                        // GetAsciiValue passes values below 128 and looks the others up in the code
                        // page table. For example, "é" (233) is sent as byte 130.
                        byteList.Add(GetAsciiValue(Convert.ToInt16(carValues[i])));
                    }
                    else
                    {
                        // The replacement goes through GetAsciiValue, which returns 63 for '?', so
                        // the output stays a single byte.
                        byteList.Add(GetAsciiValue(Convert.ToInt16('?')));
                    }
                }
            }

            return byteList.ToArray();
        }

        /// <summary>
        /// Conversione di un testo in stringa ASCII.
        /// </summary>
        /// <param name="text">testo decodificato in Unicode.</param>
        /// <returns>Stringa convertita in Ascii. Serve per eseguire le stampe in non fiscale.</returns>
        public static string GetTranslatedStringFromText(string text)
        {
            // A null or empty input returns an empty string.
            StringBuilder stringBuilder = new StringBuilder();
            if (!string.IsNullOrEmpty(text))
            {
                // These six accented letters are reduced to their base letter before encoding,
                // because the ASCII decoding below would otherwise turn them into '?'. For example,
                // "città" becomes "citta". Accented letters not listed here, such as "ü" or "ñ",
                // still become '?'. The replacements are case-sensitive, so "È" is not changed.
                text = text.Replace("à", "a");
                text = text.Replace("è", "e");
                text = text.Replace("é", "e");
                text = text.Replace("ì", "i");
                text = text.Replace("ò", "o");
                text = text.Replace("ù", "u");

                // Encoding.ASCII decodes each byte from 128 up as '?', so the result has the same
                // number of chars as the text after replacement.
                string convertedValue = Encoding.ASCII.GetString(GetTranslatedBytesFromText(text));
                stringBuilder.Append(convertedValue);
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Conversione di un intero che rappresenta un carattere ASCII in un intero Unicode.
        /// </summary>
        /// <param name="asciiVal">Valore ASCII da convertire.</param>
        /// <returns>Valore unicode convertito. Serve per decodificare byte ricevuti dalla stampante in Unicode.</returns>
        public static short GetIntFromByte(int asciiVal)
        {
            // The result is a UTF-16 code unit, not a byte. Callers expect values above 255, such
            // as 8364 for byte 213 in the Western table.
            short returnValue = 0;
            try
            {
                // Convert.ToByte throws OverflowException outside 0–255, and GetUnicodeValue
                // throws NullReferenceException for bytes 128 and above while no table is loaded.
                // Both cases land in the catch.
                returnValue = GetUnicodeValue(Convert.ToByte(asciiVal));
            }
            catch (Exception)
            {
                // '?' is 63, which is below 128, so this retry never touches the table and cannot
                // throw. For example, an input of 300, or 200 before initialization, both return
                // 63.
                returnValue = GetUnicodeValue(Convert.ToByte('?'));
            }

            // For example, with the Western table loaded, 213 returns 8364. With the Eastern
            // European table loaded, it returns 327.
            return returnValue;
        }

        #endregion

        #region utility

        /// <summary>
        /// Restituisce il codice ASCII di un carattere Unicode.
        /// </summary>
        /// <param name="unicodeVal">Codice Unicode del carattere</param>
        /// <returns>Codice ASCII del carattere.</returns>
        private static byte GetAsciiValue(short unicodeVal)
        {
            // Se è un carattere ASCII standard
            if (unicodeVal < 128)
            {
                // The value is known to be below 128 here, but it can also be negative.
                // Convert.ToByte throws on a negative short. Callers only pass values converted
                // from chars, which are never negative.
                return Convert.ToByte(unicodeVal);
            }

            // The first item whose code point matches gives the byte. This loop throws
            // NullReferenceException if InitializeCustomEncoding was never called.
            for (int arrIndex = 0; arrIndex < codePageList.Length; arrIndex++)
            {
                if (codePageList[arrIndex].UnicodeValue == unicodeVal)
                {
                    return codePageList[arrIndex].AsciiValue;
                }
            }

            // Robe non conosciute
            return 63;
        }

        /// <summary>
        /// Restituisce il codice Unicode di un carattere ASCII.
        /// </summary>
        /// <param name="asciiVal">Codice ASCII del carattere.</param>
        /// <returns>Codice unicode del carattere.</returns>
        private static short GetUnicodeValue(byte asciiVal)
        {
            // Se è un carattere ASCII standard
            if (asciiVal < 128)
            {
                // Bytes 0–127 decode to themselves under both tables, so only the upper half of
                // the range needs a lookup.
                return Convert.ToInt16(asciiVal);
            }

            // A linear scan of about 140 items runs for every byte, and the first match wins.
            // Bytes with no entry (for example 153 is present but some bytes in 128–255 are not
            // listed) fall through to the '?' result below. This loop throws
            // NullReferenceException if InitializeCustomEncoding was never called.
            for (int arrIndex = 0; arrIndex < codePageList.Length; arrIndex++)
            {
                CodePageItem codePageItem = codePageList[arrIndex];

                // The comparison is on the printer byte. UnicodeValue may repeat across items, so
                // only the byte has to be unique for decoding to be unambiguous.
                if (codePageItem.AsciiValue == asciiVal)
                {
                    return codePageItem.UnicodeValue;
                }
            }

            // Robe non conosciute
            return 63;
        }

        #endregion
    }
}
