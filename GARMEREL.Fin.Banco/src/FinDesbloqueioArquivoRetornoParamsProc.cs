/*
 * Serializable parameter set for a process. It holds a file id, the file's name and path, a
 * company code and a flag to unlock all records.
 */
using GARMEREL.Lib;
using System;
using System.Runtime.Serialization;

namespace GARMEREL.Fin.Banco
{
	[Serializable]
	[DataContract(Namespace = "http://www.valrelin.com.br/GARMEREL/")]
	public class FinDesbloqueioArquivoRetornoParamsProc : RMSParamsProc
	{
		[DataMember]
		[ParamsProc("Arquivo")]
		public Guid FileID { get; set; }
		
		[DataMember]
		[ParamsProc("Nome e caminho do arquivo")]
		public string NomeArquivo { get; set; }
		
		[DataMember]
		[ParamsProc("Desbloquear todos registros")]
		public bool DesbloqueiaTodos { get; set; }
		
		[DataMember]
		[ParamsProc("Coligada")]
		public int CodColigada { get; set; }
	}
}
