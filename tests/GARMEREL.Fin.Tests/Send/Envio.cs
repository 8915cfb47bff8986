using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Fin.FenviTix.Adapter;
using GARMEREL.Lib.Data;
using GARMEREL.Lib.Server;

namespace GARMEREL.Fin.Tests.Send
{
	/// <summary>FinEAIMod as the ERP creates it, and what the host put in the outbox.</summary>
	public static class Envio
	{
		public static FinEAIMod Modulo(DbServices dbs)
		{
			return RMSModule.CreateModule<FinEAIMod>(dbs);
		}

		/// <summary>The messages sent, oldest first.</summary>
		public static List<XElement> Enviadas(DbServices dbs)
		{
			return EAIHost.Outbox(dbs, 100).Select(XElement.Parse).Reverse().ToList();
		}

		public static XElement Conteudo(XElement mensagem)
		{
			return mensagem.Element("BusinessMessage").Elements().First(e => e.Name.LocalName == "BusinessContent");
		}

		public static string Texto(XElement conteudo, string nome)
		{
			return (string)conteudo.Descendants().First(e => e.Name.LocalName == nome);
		}

		/// <summary>The texts of the named elements, joined with '|'.</summary>
		public static string Textos(XElement conteudo, params string[] nomes)
		{
			return string.Join("|", nomes.Select(n => Texto(conteudo, n)));
		}

		public static DataTable Tabela(DbServices dbs, string sql, params object[] parms)
		{
			return dbs.QuerySelect("T", sql, parms);
		}
	}
}
