using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.ServiceModel;

using GARMEREL.Lib;
using GARMEREL.Fin.Lib;
using GARMEREL.Fin.Banco.Properties;
namespace GARMEREL.Fin.Banco
{
	public class FinLayoutRemessaBancariaProps : GARMEREL.Lib.DataSetProperties
	{
		#region construtor
		/// <summary>
		/// Applies captions, sizes and key settings to the GLAYOUT table; the table is fetched by
		/// name, so the data set must already contain a table with that name.
		/// </summary>
		public FinLayoutRemessaBancariaProps(System.Data.DataSet dataSet)
		{
			System.Data.DataTable table = dataSet.Tables["GLAYOUT"];

			// The primary key is the composite pair CODCOLIGADA and ID, written as a
			// semicolon-separated column list.
			GARMEREL.Lib.DataProps.SetProps(
				table,
				TabProps.Caption, Resources.SFinCaptionGLayout,
				TabProps.PrimaryKey, "CODCOLIGADA;ID"
			);

			GARMEREL.Lib.DataProps.SetProps(
				table,
				"CODCOLIGADA",
				ColProps.Caption, Resources.SFinCaptionCodigoColigada,
				ColProps.TagDataSize, 3,
				ColProps.AllowNull, false
			);
			// ID is edited through a lookup bound to the named action; its lookup settings reuse
			// the same key pair, with NOME added to the base columns and used as the default value
			// column.
			GARMEREL.Lib.DataProps.SetProps(
				table,
				"ID",
				ColProps.Caption, Resources.SFinCaptionIdentificadorLayout,
				ColProps.TagDataSize, 4,
				ColProps.AllowNull, false,
				ColProps.IdentityGenerator, false,
				ColProps.ControlType, GARMEREL.Lib.ControlType.lookup,
				GARMEREL.Lib.ColProps.LookupActionName, "FinLayoutRemessaBancariaAction",
				GARMEREL.Lib.ColProps.DefaultValueColumnName, "NOME",
				GARMEREL.Lib.ColProps.OriginalColumns, "CODCOLIGADA;ID",
				GARMEREL.Lib.ColProps.BaseColumnNames, "CODCOLIGADA;ID;NOME"
			);

			GARMEREL.Lib.DataProps.SetProps(
				table,
				"NOME",
				ColProps.Caption, Resources.SFinCaptionNOME,
				ColProps.TagDataSize, 200
			);

			// The four record audit columns are only hidden from display; they stay in the table.
			GARMEREL.Lib.DataProps.SetProps(
				table,
				"RECMODIFIEDON",
				GARMEREL.Lib.ColProps.Visible, false
			);
			GARMEREL.Lib.DataProps.SetProps(
				table,
				"RECMODIFIEDBY",
				GARMEREL.Lib.ColProps.Visible, false
			);
			GARMEREL.Lib.DataProps.SetProps(
				table,
				"RECCREATEDON",
				GARMEREL.Lib.ColProps.Visible, false
			);
			GARMEREL.Lib.DataProps.SetProps(
				table,
				"RECCREATEDBY",
				GARMEREL.Lib.ColProps.Visible, false
			);
		}
		#endregion
	}




	/// <summary>
	/// DataContract serialization covers only the DataMember-marked properties.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.valrelin.com.br/RM/")]
	public class FinRemessaBancariaParamsProc : RMSParamsProc
	{
		/// <summary>
		/// Both flags start as true on every new instance, so a caller that wants them off must
		/// clear them after construction.
		/// </summary>
		public FinRemessaBancariaParamsProc()
		{
			this.SaveLogInDatabase = true;
			this.SaveParamsExecution = true;
		}

		/// <summary>
		/// Nullable, so the coligada code can be left unset instead of defaulting to zero.
		/// </summary>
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

		/// <summary>
		/// Stays null until a caller assigns it, because the constructor never creates the
		/// dictionary.
		/// </summary>
		[DataMember]
		[ParamsProc("FileIDList"), Description("Lista arquivos")]
		public Dictionary<string, Guid> FileIdList { get; set; }

		[DataMember]
		[ParamsProc("FilePath"), Description("Caminho do Arquivo")]
		public string FilePath { get; set; }

		/// <summary>
		/// Defaults to false unless set.
		/// </summary>
		[DataMember]
		[ParamsProc("SalvaArqRemessaServer"), Description("Salvar arquivo de remessa gerado no servidor de aplicação")]
		public bool SalvaArqRemessaServer { get; set; }

		private int? _codColigada;
		private int? _idRemessa;
	}
}
