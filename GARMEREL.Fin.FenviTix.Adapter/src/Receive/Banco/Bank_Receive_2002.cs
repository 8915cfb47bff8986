/*
 * Receives BANK messages at version 2.002 into the FinDadosBancariosData data server, using the
 * V2003 bank business content model. The de-para list maps incoming ids to the GBANCO, GAGENCIA,
 * FCONTA, FCXA and FCONVENIO tables, each keyed by company and branch through GFILIAL.
 * DoPrepareDataset first builds one GBANCO row per BANK row from BusinessContent. When an agency
 * list is present, it also ensures the GAGENCIA schema exists and fills one row per agency, and
 * only then hands the dataset to the base preparation. Validation rejects exclusive sharing at
 * branch level.
 */
using System;
using GARMEREL.Eai.FenviTix.Adapter;
using System.Data;
using GARMEREL.Eai.FenviTix.IService;
using ADP = GARMEREL.Eai.FenviTix.Adapter;
using System.ServiceModel;
using GARMEREL.Fin.FenviTix.Adapter.BusinessContent;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Fin.FenviTix.Adapter.BusinessContent.Types;
using GARMEREL.Fin.FenviTix.Adapter.Properties;

namespace GARMEREL.Fin.FenviTix.Adapter.Receive.Banco
{

	/// <summary>
	/// Registered as BANK version 2.002; unlike 2.000 it derives directly from the data server base
	/// class, not from Bank_Receive_1000.
	/// </summary>
	[AdapterAttr("BANK", "2.002")]
	public class Bank_Receive_2002 : EAIAdapterDataServerObjBase<Bank_Model_V2003_BusinessContent>
	{
		/// <summary>
		/// DoPrepareDataset looks up the BANK table by the same literal as TableName, so the two
		/// must stay in step.
		/// </summary>
		protected override void DoInitializeDataServer()
		{
			AdapterName = "BANK";
			TableName = "BANK";
			DataserverName = "FinDadosBancariosData";
			CodigoSistema = "F";
		}

		/// <summary>
		/// Appends five entries to the base list, and each one gets the same CompanyInternalId
		/// column: a mandatory foreign-key mapping to GFILIAL built from CODCOLIGADA|CODFILIAL.
		/// </summary>
		protected override ADP.ListInfoTableDePara DoGetInfoTableDePara()
		{
			var depara = base.DoGetInfoTableDePara();

			var deBanco = new InfoTableDePara("GBANCO", "BANK_GBANCO");
			deBanco.DescriptionName = Resources.sFinCaptionContaBancaria;
			deBanco.ColumnsName.Add(new InfoColumnDePara("CompanyInternalId", null, "GFILIAL")
			{
				ForeignKeyDePara = true,
				FieldsForeignKey = "CODCOLIGADA|CODFILIAL",
				ColumnCaptionCode = "CodColigada",
				ColumnCaption = Resources.sFinColumnCaptionCodColigada,
				InternalIdForeignKeyObrigatorio = true
			});

			var deAgencia = new InfoTableDePara("GAGENCIA", "BANK_GAGENCIA");
			deAgencia.DescriptionName = Resources.sFinCaptionContaBancaria;
			deAgencia.ColumnsName.Add(new InfoColumnDePara("CompanyInternalId", null, "GFILIAL")
			{
				ForeignKeyDePara = true,
				FieldsForeignKey = "CODCOLIGADA|CODFILIAL",
				ColumnCaptionCode = "CodColigada",
				ColumnCaption = Resources.sFinColumnCaptionCodColigada,
				InternalIdForeignKeyObrigatorio = true
			});

			var deConta = new InfoTableDePara("FCONTA", "BANK");
			deConta.DescriptionName = Resources.sFinCaptionContaBancaria;
			deConta.ColumnsName.Add(new InfoColumnDePara("CompanyInternalId", null, "GFILIAL")
			{
				ForeignKeyDePara = true,
				FieldsForeignKey = "CODCOLIGADA|CODFILIAL",
				ColumnCaptionCode = "CodColigada",
				ColumnCaption = Resources.sFinColumnCaptionCodColigada,
				InternalIdForeignKeyObrigatorio = true
			});
			// Only the FCONTA entry also maps InternalId itself, composed of CODCOLIGADA,
			// NUMBANCO, NUMAGENCIA and NROCONTA in that order, joined by '|'.
			deConta.ColumnsName.Add(new InfoColumnDePara("InternalId", "CODCOLIGADA|NUMBANCO|NUMAGENCIA|NROCONTA", "FCONTA")
			{
				ColumnCaptionCode = "NROCONTA",
				ColumnCaption = Resources.sFinCaptionContaBancaria
			});

			var deCaixa = new InfoTableDePara("FCXA", "BANK_FCXA");
			deCaixa.DescriptionName = Resources.sFinCaptionContaBancaria;
			deCaixa.ColumnsName.Add(new InfoColumnDePara("CompanyInternalId", null, "GFILIAL")
			{
				ForeignKeyDePara = true,
				FieldsForeignKey = "CODCOLIGADA|CODFILIAL",
				ColumnCaptionCode = "CodColigada",
				ColumnCaption = Resources.sFinColumnCaptionCodColigada,
				InternalIdForeignKeyObrigatorio = true
			});

			var deConvenio = new InfoTableDePara("FCONVENIO", "BANK_FCONVENIO");
			deConvenio.DescriptionName = Resources.sFinCaptionContaBancaria;
			deConvenio.ColumnsName.Add(new InfoColumnDePara("CompanyInternalId", null, "GFILIAL")
			{
				ForeignKeyDePara = true,
				FieldsForeignKey = "CODCOLIGADA|CODFILIAL",
				ColumnCaptionCode = "CodColigada",
				ColumnCaption = Resources.sFinColumnCaptionCodColigada,
				InternalIdForeignKeyObrigatorio = true
			});

			// Entries follow whatever the base supplied, in this order.
			depara.Add(deBanco);
			depara.Add(deAgencia);
			depara.Add(deConta);
			depara.Add(deCaixa);
			depara.Add(deConvenio);

			return depara;
		}

		/// <summary>
		/// Declares two Protheus routines, MATA070 and FINA130, both on alias SA6, as counterparts
		/// for this message.
		/// </summary>
		public override EaiInfoProtheusPar GetInfoProtheus()
		{
			return new EaiInfoProtheusPar()
			{
				InfoAdapterProtheus = new System.Collections.Generic.List<EaiInfoAdapterProtheusPar>()
				{
					new EaiInfoAdapterProtheusPar()
					{
						Alias = "SA6",
						Rotina = "MATA070"
					},
					new EaiInfoAdapterProtheusPar()
					{
						Alias = "SA6",
						Rotina = "FINA130"
					}
				}
			};
		}

		/// <summary>
		/// Runs before base.DoPrepareDataset, so the GBANCO and GAGENCIA rows already exist when
		/// the base logic processes the dataset. Values come from BusinessContent, not from the
		/// BANK row, so every BANK row yields an identical GBANCO row.
		/// </summary>
		protected override void DoPrepareDataset(ref EAIPrepareDataServerObjResult parms)
		{
			foreach (DataRow row in parms.DataSet.Tables["BANK"].Rows)
			{
				// GBANCO must already exist with these columns, because nothing here creates it,
				// unlike GAGENCIA.
				var newRow = parms.DataSet.Tables["GBANCO"].NewRow();
				newRow["NUMBANCO"] = BusinessContent.Code;
				newRow["NOME"] = BusinessContent.Name;
				newRow["NOMEREDUZIDO"] = BusinessContent.ShortName;
				newRow["NUMEROOFICIAL"] = BusinessContent.Febraban;
				newRow["CNPJ"] = BusinessContent.Cnpj;
				parms.DataSet.Tables["GBANCO"].Rows.Add(newRow);

				// A null agency list skips all GAGENCIA work; an empty list still creates the
				// schema but adds no rows.
				if (BusinessContent.ListOfAgency != null)
				{
					AddTbDadosAgencia(parms.DataSet);
					SetAgencyList(parms.DataSet, row);
				}
			}
			base.DoPrepareDataset(ref parms);
		}

		/// <summary>
		/// Adds one GAGENCIA row per agency, under the bank code from BusinessContent; the item row
		/// is not read.
		/// </summary>
		private void SetAgencyList(DataSet dataSet, DataRow item)
		{
			if (BusinessContent.ListOfAgency != null)
			{
				foreach (var listAgency in BusinessContent.ListOfAgency)
				{
					var dt = dataSet.Tables["GAGENCIA"].NewRow();
					// Splitting on '-' turns "1234-5" into NUMAGENCIA 1234 and DIGAG 5, while
					// "1234" gives an empty DIGAG and parts after the second are dropped.
					// NUMAGENCIA is a short column, so a non-numeric or out-of-range first part
					// makes the assignment throw.
					var nroAg = listAgency.Number.Split('-');

					dt["NUMBANCO"] = BusinessContent.Code;
					dt["NUMAGENCIA"] = nroAg[0];
					dt["DIGAG"] = nroAg.Length > 1 ? nroAg[1] : "";
					dt["NOME"] = listAgency.Name;

					// Without an address every address column keeps its default; City, State and
					// Country are each null-checked on their own.
					if (listAgency.Address != null)
					{
						dt["COMPLEMENTO"] = listAgency.Address.Address;
						dt["RUA"] = listAgency.Address.Address;
						dt["NUMERO"] = listAgency.Address.Number;
						dt["COMPLEMENTO"] = listAgency.Address.Complement;
						if (listAgency.Address.City != null)
							dt["CIDADE"] = listAgency.Address.City.CityDescription;
						if (listAgency.Address.State != null)
							dt["ESTADO"] = listAgency.Address.State.StateCode;
						dt["BAIRRO"] = listAgency.Address.District;
						dt["CEP"] = listAgency.Address.ZIPCode;
						if (listAgency.Address.Country != null)
						{
							// A description of more than 16 characters is cut to 16; a null one is kept.
							if (listAgency.Address.Country.CountryDescription?.Length > 16)
								dt["PAIS"] = listAgency.Address.Country.CountryDescription.Substring(0, 16);
							else
								dt["PAIS"] = listAgency.Address.Country.CountryDescription;
						}
					}
					dataSet.Tables["GAGENCIA"].Rows.Add(dt);
				}				
			}
		}

		/// <summary>
		/// Creates GAGENCIA if absent and adds only the missing columns, so it can be called once
		/// per BANK row, or on a partial schema, without duplicating anything; existing columns
		/// keep their types.
		/// </summary>
		protected void AddTbDadosAgencia(DataSet ds)
		{
			if (!ds.Tables.Contains("GAGENCIA"))
				ds.Tables.Add("GAGENCIA");

			// NUMBANCO is typed int, while NUMAGENCIA and PRACA are short, so values assigned to
			// them must convert to those types; all other columns are strings.
			if (!ds.Tables["GAGENCIA"].Columns.Contains("NUMBANCO"))
				ds.Tables["GAGENCIA"].Columns.Add("NUMBANCO", typeof(int));

			if (!ds.Tables["GAGENCIA"].Columns.Contains("NUMAGENCIA"))
				ds.Tables["GAGENCIA"].Columns.Add("NUMAGENCIA", typeof(short));

			if (!ds.Tables["GAGENCIA"].Columns.Contains("NOME"))
				ds.Tables["GAGENCIA"].Columns.Add("NOME", typeof(string));

			if (!ds.Tables["GAGENCIA"].Columns.Contains("PRACA"))
				ds.Tables["GAGENCIA"].Columns.Add("PRACA", typeof(short));

			if (!ds.Tables["GAGENCIA"].Columns.Contains("CODCOMPENSACAO"))
				ds.Tables["GAGENCIA"].Columns.Add("CODCOMPENSACAO", typeof(string));

			if (!ds.Tables["GAGENCIA"].Columns.Contains("RUA"))
				ds.Tables["GAGENCIA"].Columns.Add("RUA", typeof(string));

			if (!ds.Tables["GAGENCIA"].Columns.Contains("NUMERO"))
				ds.Tables["GAGENCIA"].Columns.Add("NUMERO", typeof(string));

			if (!ds.Tables["GAGENCIA"].Columns.Contains("COMPLEMENTO"))
				ds.Tables["GAGENCIA"].Columns.Add("COMPLEMENTO", typeof(string));

			if (!ds.Tables["GAGENCIA"].Columns.Contains("BAIRRO"))
				ds.Tables["GAGENCIA"].Columns.Add("BAIRRO", typeof(string));

			if (!ds.Tables["GAGENCIA"].Columns.Contains("ESTADO"))
				ds.Tables["GAGENCIA"].Columns.Add("ESTADO", typeof(string));

			if (!ds.Tables["GAGENCIA"].Columns.Contains("CIDADE"))
				ds.Tables["GAGENCIA"].Columns.Add("CIDADE", typeof(string));

			if (!ds.Tables["GAGENCIA"].Columns.Contains("CEP"))
				ds.Tables["GAGENCIA"].Columns.Add("CEP", typeof(string));

			if (!ds.Tables["GAGENCIA"].Columns.Contains("PAIS"))
				ds.Tables["GAGENCIA"].Columns.Add("PAIS", typeof(string));

			if (!ds.Tables["GAGENCIA"].Columns.Contains("TIPOAGENCIA"))
				ds.Tables["GAGENCIA"].Columns.Add("TIPOAGENCIA", typeof(string));

			if (!ds.Tables["GAGENCIA"].Columns.Contains("DIGAG"))
				ds.Tables["GAGENCIA"].Columns.Add("DIGAG", typeof(string));

			if (!ds.Tables["GAGENCIA"].Columns.Contains("NUMOFICIALAG"))
				ds.Tables["GAGENCIA"].Columns.Add("NUMOFICIALAG", typeof(string));

			if (!ds.Tables["GAGENCIA"].Columns.Contains("TELEFONE"))
				ds.Tables["GAGENCIA"].Columns.Add("TELEFONE", typeof(string));

			if (!ds.Tables["GAGENCIA"].Columns.Contains("INFORMACOESADICIONAIS"))
				ds.Tables["GAGENCIA"].Columns.Add("INFORMACOESADICIONAIS", typeof(string));
		}

		/// <summary>
		/// Starts valid. Company-exclusive sharing only attaches a message and leaves the result
		/// valid, while branch-exclusive sharing fails it and replaces any earlier message. For
		/// example, both exclusive gives Validated false with the incompatibility message.
		/// </summary>
		public override EAIValidatedSharedModeResult ValidateLevelCompanyBranch(EAIValidatedSharedModeParams parms, EAIValidatedSharedModeResult result, SharingModeEnum sharedModeEmpresa, SharingModeEnum sharedModeFilial)
		{
			result.Validated = true;

			if (sharedModeEmpresa == SharingModeEnum.Exclusive)
			{
				result.ValidationMessage = Properties.Resources.SFinValidModoCompartilhadoEmpresaFilial;
			}

			if (sharedModeFilial == SharingModeEnum.Exclusive)
			{
				result.Validated = false;
				result.ValidationMessage = Properties.Resources.SFinValidNivelCompartilhamentoIncompativel;
			}

			return result;
		}
		protected override void DoReplicate(EAIReplicateDataServerParms parms)
		{

		}

		protected override void DoReplicateNewColigada(EAIReplicateNewColigadaParms parms)
		{

		}
	}
}
