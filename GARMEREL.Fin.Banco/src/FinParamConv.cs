/*
 * Holds a static table of parameter definitions. Each definition is a four-string row.
 */
namespace GARMEREL.Fin.Banco
{
    public static class FinParamConv
    {
        /// <summary>
        /// Each row holds a sequence number as text, a field name, a type (TEXTO or INTEIRO) and a
        /// default value as text. There are 16 rows, numbered 1 to 16 in order. Some INTEIRO rows
        /// default to "0", but IDCERTIFICADO, USASIACC and SEQSIACC have an empty default.
        /// </summary>
        public static string[][] fieldDefs = new string[][]{
                new string[] {"1", "URLSERVICOREGBOLETO", "TEXTO", ""},
                new string[] {"2", "URLTESTEREGBOLETO", "TEXTO", ""},
                new string[] {"3", "URLSERVICOAUTORIZADOR", "TEXTO", ""},
                new string[] {"4", "CODESTACAO", "TEXTO", ""},
                new string[] {"5", "CLIENTID", "TEXTO", ""},
                new string[] {"6", "CLIENTSECRET", "TEXTO", ""},
                new string[] {"7", "CHAVE", "TEXTO", ""},
                new string[] {"8", "IMPRESSAODIGITAL", "TEXTO", ""},
                new string[] {"9", "AMBIENTEREGONLINE", "INTEIRO", "0"},
                new string[] {"10", "URLTESTESERVICOAUTORIZADOR", "TEXTO", ""},
                new string[] {"11", "IDCERTIFICADO", "INTEIRO", ""},
                new string[] {"12", "CANCELABOLETO", "INTEIRO", "0"},
                new string[] {"13", "POSTO", "TEXTO", ""},
                new string[] {"14", "CHAVETRANSACAO", "TEXTO", ""},
                new string[] {"15", "USASIACC", "INTEIRO", ""},
                new string[] {"16", "SEQSIACC", "INTEIRO", ""}
        };
    }
}
