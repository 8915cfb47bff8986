/*
 * Base class for send adapters that adds a helper to strip accents from text before it is put in
 * outgoing messages.
 */
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;
using GARMEREL.Lib.Util;
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace GARMEREL.Fin.FenviTix.Adapter.Send
{
    public class FinEAIAdapterSendBase : AdapterWebServiceBase
    {

        /// <summary>
        /// Remove os acentos da string
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        protected string RemoveDiacriticsFromString(string text)
        {
            // FormD splits an accented letter into the base letter plus combining marks. For
            // example, "é" becomes "e" followed by U+0301. A null text throws here.
            string normalizedString = text.Normalize(NormalizationForm.FormD);
            StringBuilder stringBuilder = new StringBuilder();

            foreach (char c in normalizedString)
            {
                UnicodeCategory unicodeCategory = System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c);
                // Combining accents are NonSpacingMark, so they are dropped and the base letter
                // stays. "ação" therefore becomes "acao".
                if (unicodeCategory != UnicodeCategory.NonSpacingMark)
                {
                    stringBuilder.Append(c);
                }
            }

            // Recomposing to FormC rejoins any sequences that were split but not removed, so the
            // result is in composed form.
            return stringBuilder.ToString().Normalize(NormalizationForm.FormC);
        }

    }
}
