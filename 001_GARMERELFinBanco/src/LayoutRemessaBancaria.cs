using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.ServiceModel;

using RM.Lib;
using GARMEREL.Fin.Lib;
using GARMEREL.Fin.Banco.Properties;
namespace GARMEREL.Fin.Banco
{
	public class FinLayoutRemessaBancariaProps : RM.Lib.DataSetProperties
	{
		#region construtor
		public FinLayoutRemessaBancariaProps(System.Data.DataSet dataSet)
		{
			// Indexes the table by name, so the data set must already contain "GLAYOUT" or every
			// SetProps call below has no table to act on.
			System.Data.DataTable table = dataSet.Tables["GLAYOUT"];

			RM.Lib.DataProps.SetProps(
				table,
				TabProps.Caption, Resources.SFinCaptionGLayout,
				TabProps.PrimaryKey, "CODCOLIGADA;ID"
			);

			RM.Lib.DataProps.SetProps(
				table,
				"CODCOLIGADA",
				ColProps.Caption, Resources.SFinCaptionCodigoColigada,
				ColProps.TagDataSize, 3,
				ColProps.AllowNull, false
			);
			RM.Lib.DataProps.SetProps(
				table,
				"ID",
				ColProps.Caption, Resources.SFinCaptionIdentificadorLayout,
				ColProps.TagDataSize, 4,
				ColProps.AllowNull, false,
				ColProps.IdentityGenerator, false,
				ColProps.ControlType, RM.Lib.ControlType.lookup,
				RM.Lib.ColProps.LookupActionName, "FinLayoutRemessaBancariaAction",
				RM.Lib.ColProps.DefaultValueColumnName, "NOME",
				RM.Lib.ColProps.OriginalColumns, "CODCOLIGADA;ID",
				RM.Lib.ColProps.BaseColumnNames, "CODCOLIGADA;ID;NOME"
			);

			RM.Lib.DataProps.SetProps(
				table,
				"NOME",
				ColProps.Caption, Resources.SFinCaptionNOME,
				ColProps.TagDataSize, 200
			);

			// The four audit columns stay in the table but are hidden from the screens.
			RM.Lib.DataProps.SetProps(
				table,
				"RECMODIFIEDON",
				RM.Lib.ColProps.Visible, false
			);
			RM.Lib.DataProps.SetProps(
				table,
				"RECMODIFIEDBY",
				RM.Lib.ColProps.Visible, false
			);
			RM.Lib.DataProps.SetProps(
				table,
				"RECCREATEDON",
				RM.Lib.ColProps.Visible, false
			);
			RM.Lib.DataProps.SetProps(
				table,
				"RECCREATEDBY",
				RM.Lib.ColProps.Visible, false
			);
		}
		#endregion
	}




	[Serializable]
	[DataContract(Namespace = "http://www.valrelin.com.br/RM/")]
	public class FinRemessaBancariaParamsProc : RMSParamsProc
	{
		public FinRemessaBancariaParamsProc()
		{
			// Every run of this process both writes its log to the database and stores the
			// parameters it was run with.
			this.SaveLogInDatabase = true;
			this.SaveParamsExecution = true;
		}

		[DataMember]
		[ParamsProc("Código da coligada"), Description("CodColigada")]
		public int? CodColigada
		{
			get { return _codColigada; }
			set { _codColigada = value; }
		}
		[DataMember]
		[ParamsProc("IdRemessa"), Description("Id Remessa")]
		public int? IdRemessa
		{
			get { return _idRemessa; }
			set { _idRemessa = value; }
		}

		[DataMember]
		[ParamsProc("TipoRemessa"), Description("Tipo Remessa")]
		public virtual FinTipoRemessaBancariaEnum TipoRemessa { get; set; }

		[DataMember]
		[ParamsProc("FileIDList"), Description("Lista arquivos")]
		public Dictionary<string, Guid> FileIdList { get; set; }

		[DataMember]
		[ParamsProc("FilePath"), Description("Caminho do Arquivo")]
		public string FilePath { get; set; }

		[DataMember]
		[ParamsProc("SalvaArqRemessaServer"), Description("Salvar arquivo de remessa gerado no servidor de aplicação")]
		public bool SalvaArqRemessaServer { get; set; }

		private int? _codColigada;
		private int? _idRemessa;
	}
}
