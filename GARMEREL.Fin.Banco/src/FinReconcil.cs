/*
 * Defines the serializable parameter objects for two reconciliation operations. The save type
 * carries a list of FinReconcilRelac entries. The import type carries a file identifier, a bank,
 * numbering options and a list of per-account entries. Every type is a DataContract in the same
 * namespace, and both parameter classes derive from RMSParamsProc. Their list properties build an
 * empty list on first read, so callers can add items without creating the list.
 */
using GARMEREL.Lib;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GARMEREL.Fin.Lib;

namespace GARMEREL.Fin.Banco
{
	[System.Serializable]
	[DataContract(Namespace = "http://schemas.vendor.example/GARMEREL/")]
	public class FinReconcilSaveParamsProc : RMSParamsProc
	{
		/// <summary>
		/// Starts null; the getter below swaps null for a new empty list, so assigning null through
		/// the setter only makes the next read return a fresh empty list.
		/// </summary>
		private System.Collections.Generic.List<FinReconcilRelac> _listaRelac = null;
		[ParamsProc("Lista de Relacionamentos"),DataMember]
		public System.Collections.Generic.List<FinReconcilRelac> ListaRelac { get { if (_listaRelac == null) _listaRelac = new System.Collections.Generic.List<FinReconcilRelac>(); return _listaRelac; } set { _listaRelac = value; } }
		public FinReconcilSaveParamsProc()
		{
		}
	}
	[System.Serializable]
	[DataContract(Namespace = "http://schemas.vendor.example/GARMEREL/")]
	public class FinReconcilRelac
	{
		[DataMember]
		public int CodColigada { get; set; }
		[DataMember]
		public int IdReconcil { get; set; }
		[DataMember]
		public int IdExtrato { get; set; }
	}

	[System.Serializable]
	[DataContract(Namespace = "http://schemas.vendor.example/GARMEREL/")]
	public class FinReconcilImportParamsProc : RMSParamsProc
	{
		/// <summary>
		/// Filled only through the Contas getter; its setter is private, so outside code can add
		/// accounts but cannot replace the list.
		/// </summary>
		private List<FinReconcilImportContaParamsProc> _contas = null;
		[ParamsProc("Arquivo"), DataMember]
		public System.Guid FileID { get; set; }
		[ParamsProc("Banco"), DataMember]
		public string Banco { get; set; }
		[ParamsProc("Desprezar Zeros a Esquerda no Número do Documento"), DataMember]
		public bool DesprezarZerosNumDocumento { get; set; }
		[ParamsProc("Desprezar Validação de Registros em Duplicidade"), DataMember]
		public bool DesprezarValidRegistrosDuplicidade { get; set; }
		/// <summary>
		/// Held as an int, unlike the boolean options around it.
		/// </summary>
		[ParamsProc("Completar o Número do Documento com Zeros a Esquerda"), DataMember]
		public int CompletarNumDocumento { get; set; }
		[ParamsProc("Padrão CNAB 240"), DataMember]
		public bool IsCnab240 { get; set; }
		[ParamsProc("Contas"),DataMember]
		public List<FinReconcilImportContaParamsProc> Contas { get { if (_contas == null) _contas = new List<FinReconcilImportContaParamsProc>(); return _contas; } private set { _contas = value; } }

		public FinReconcilImportParamsProc()
		{
		}
	}

	/// <summary>
	/// One element of Contas in an import request.
	/// </summary>
	[System.Serializable]
	[DataContract(Namespace = "http://schemas.vendor.example/GARMEREL/")]
	public class FinReconcilImportContaParamsProc
	{
		[ParamsProc("Agência"), DataMember]
		public string Agencia { get; set; }
		[ParamsProc("DV Agência"), DataMember]
		public string DigitoAgencia { get; set; }
		[ParamsProc("Conta"), DataMember]
		public string Conta { get; set; }
		[ParamsProc("DV Conta"), DataMember]
		public string DigitoConta { get; set; }
		[ParamsProc("Coligada da Conta/Caixa"), DataMember]
		public int CodColCxa { get; set; }
		[ParamsProc("Conta/Caixa"), DataMember]
		public string CodCxa { get; set; }
		/// <summary>
		/// DescCxa and NomeColigada are serialized like the rest but, unlike the other members
		/// here, carry no ParamsProc label.
		/// </summary>
		[DataMember]
		public string DescCxa { get; set; }
		[ParamsProc("Coligada"), DataMember]
		public int CodColigada { get; set; }
		[DataMember]
		public string NomeColigada { get; set; }
	}
}
