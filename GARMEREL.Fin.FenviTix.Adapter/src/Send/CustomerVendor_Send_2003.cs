/*
 * Builds the outbound CUSTOMERVENDOR 2.003 message from a DataSet that holds one FCFO row plus its
 * FCFOCONTATO and FDADOSPGTO tables. DoPrepareMessage names the DataSet and its first table so
 * that DoTransformMessage can find FCFO by name. DoTransformMessage requires exactly one row.
 * Unless the event is a delete, it converts the row's country ids in place through paisMod, using
 * the classification read by adapterUtils. The Set* helpers then copy identification, addresses,
 * contacts, bank accounts and credit limit into the content. DoInitializeAdapter creates both
 * helper fields, so it must run before any conversion.
 */
namespace GARMEREL.Fin.FenviTix.Adapter.Send
{
    using System;
    using System.Data;
    using System.Collections.Generic;

    using GARMEREL.Eai.FenviTix.Adapter;
    using GARMEREL.Eai.FenviTix.IService;
    using GARMEREL.Lib;
    using GARMEREL.Lib.Data;
    using GARMEREL.Fin.FenviTix.Adapter.BusinessContent;
    using GARMEREL.Fin.FenviTix.Adapter.BusinessContent.Types;
    using GARMEREL.Eai.FenviTix.Intf;
    using GARMEREL.Fis.Enderecos;
	
    /// <summary>
    /// Customer/Vendor Adapter Message Outbond process class.
    /// </summary>
    [AdapterAttr(typeof(FenviTix.Adapter.Properties.Resources),
        "sFinCaptionTituloClienteFornecedor",
        "CUSTOMERVENDOR", "2.003")]
    public class CustomerVendor_Send_2003 : FinEAIAdapterSendBase
    {
        #region Atributos

        /// <summary>
        /// Created in DoInitializeAdapter; SetInfoPais uses it once per message to read the country
        /// classification parameter.
        /// </summary>
        protected FinEAIAdapterUtils adapterUtils;
        /// <summary>
        /// Created in DoInitializeAdapter; GetCodPais depends on it, so country conversion fails if
        /// it runs before initialization.
        /// </summary>
        protected IFisPaisMod paisMod;

        #endregion

        protected override void DoInitializeAdapter()
        {
            // The adapter's fields are set before base.DoInitializeAdapter is called, so the base
            // initialization sees these values.
            paisMod = RMSBroker.CreateServer<IFisPaisMod>("FisPaisMod");
            adapterUtils = new FinEAIAdapterUtils();
            AdapterName = "CUSTOMERVENDOR";
            TableName = "FCFO";
            DataServerName = "FinCfoDataBR";
            CodigoSistema = "F";
            base.DoInitializeAdapter();
        }

        protected override ListInfoTableDePara DoGetInfoTableDePara()
        {
            ListInfoTableDePara result = new ListInfoTableDePara();
            InfoTableDePara infotabledepara = new InfoTableDePara(TableName, AdapterName);
            infotabledepara.DescriptionName = FenviTix.Adapter.Properties.Resources.sFinCaptionTituloClienteFornecedor;
            infotabledepara.ColumnsName = new ListInfoColumnDePara();
            InfoColumnDePara infocolumndepara;
            // The external InternalId of a record is keyed by the two columns CODCOLIGADA and
            // CODCFO joined with a pipe, and it is not resolved as a foreign key.
            infocolumndepara = new InfoColumnDePara("InternalId", "CODCOLIGADA|CODCFO", TableName);
            infocolumndepara.ForeignKeyDePara = false;
            infotabledepara.ColumnsName.Add(infocolumndepara);

            result.Add(infotabledepara);

            // The bank accounts carry the external id of the account they name, when it has one.
            InfoTableDePara infoTableDadosPgto = new InfoTableDePara("FDADOSPGTO", "BANK");
            // FieldsForeignKey lists the FDADOSPGTO columns that match, position by position, the
            // four FCONTA key columns named before it. For example, NUMEROBANCO pairs with
            // NUMBANCO.
            infoTableDadosPgto.ColumnsName.Add(new InfoColumnDePara("BankInternalId", "CODCOLIGADA|NUMBANCO|NUMAGENCIA|NROCONTA", "FCONTA") { ForeignKeyDePara = true, FieldsForeignKey = "CODCOLIGADA|NUMEROBANCO|CODIGOAGENCIA|CONTACORRENTE", InternalIdForeignKeyObrigatorio = false });
            result.Add(infoTableDadosPgto);
            return result;
        }

        public override EAIValidatedSharedModeResult ValidateLevelCompanyBranch(EAIValidatedSharedModeParams parms, EAIValidatedSharedModeResult result, Eai.FenviTix.Lib.SharingModeEnum sharedModeColigada, Eai.FenviTix.Lib.SharingModeEnum sharedModeFilial)
        {
            // Only delegates, so validation of company/branch sharing is exactly the base
            // behavior.
            return base.ValidateLevelCompanyBranch(parms, result, sharedModeColigada, sharedModeFilial);
        }

        /// <summary>
        /// Determinação do alias e rotina - para execução do banco de conhecimento para essa mensagem do FenviTix
        /// </summary>
        /// <returns>Informações do alias e rotinas que serão executados o banco de conhecimento</returns>
        public override EaiInfoProtheusPar GetInfoProtheus()
        {
            EaiInfoProtheusPar info = new EaiInfoProtheusPar();

            info.InfoAdapterProtheus = new List<EaiInfoAdapterProtheusPar>();
            // Two alias/routine pairs are returned, one per alias, both for this same message.
            info.InfoAdapterProtheus.Add(new EaiInfoAdapterProtheusPar() { Alias = "SA1", Rotina = "MATA030" });
            info.InfoAdapterProtheus.Add(new EaiInfoAdapterProtheusPar() { Alias = "SA2", Rotina = "MATA020" });
            return info;
        }

        /// <summary>
        /// Ajusta os nomes do DataSet e da tabela principal para que a mensagem seja montada
        /// </summary>
        /// <param name="parms">[EAIPrepareMessageParam]</param>
        /// <returns>[EAIPrepareMessageResult]</returns>
        protected override EAIPrepareMessageResult DoPrepareMessage(EAIPrepareMessageParam parms)
        {
            // The cast assumes ObjOriginal is a DataSet. An empty DataSet is passed on to the base
            // unchanged.
            DataSet dsCliFor = (DataSet)parms.ObjOriginal;
            if (dsCliFor.Tables.Count > 0)
            {
                dsCliFor.DataSetName = "FenviTix";
                // The lookups by the name FCFO in DoTransformMessage and SetFieldsCfo depend on
                // this rename, and so does the table-name check in ExistColumnIdPaisPagto.
                dsCliFor.Tables[0].TableName = "FCFO";
            }

            return base.DoPrepareMessage(parms);
        }

        /// <summary>
        /// Monta o conteúdo de negócio do cliente/fornecedor a partir do DataSet original.
        /// </summary>
        /// <param name="parms">[EAITransformMessageParam]</param>
        /// <returns>[EAITransformMessageResult]</returns>
        protected override EAITransformMessageResult DoTransformMessage(EAITransformMessageParam parms)
        {
            EAITransformMessageResult result = new EAITransformMessageResult(parms.XmlOriginal, parms.ObjOriginal);
            DataTable Table = ((DataSet)parms.ObjOriginal).Tables["FCFO"];

            // Both zero rows and several rows are rejected with the same validation message, so a
            // message always describes a single record.
            if (Table.Rows.Count != 1)
                throw new RMSValidateException(FenviTix.Adapter.Properties.Resources.sFinValidExistemMaisDeUmOuNenhumCliFor);

            DataRow row = Table.Rows[0];

            var cliFor = new CustomerVendor_Model_V2_BusinessContent();

            cliFor.CompanyId = RMSConvert.ToInt32(row["CODCOLIGADA"]);
            cliFor.Code = RMSConvert.ToString(row["CODCFO"]);
            cliFor.InternalId = RMSConvert.ToString(row["INTERNALID"]);

            // A delete carries only CompanyId, Code and InternalId. All the other content is
            // filled only for other event types.
            if (AdapterContext.ContextItem.Message.EventType != Eai.FenviTix.Lib.EventTypeEnum.Delete)
            {
                // The country columns of the row are rewritten in place before the content is filled.
                SetInfoPais(row);
                // This runs after SetInfoPais on purpose, so IDPAISENTREGA is already converted
                // when SetShippingAddress reads it.
                SetFieldsCfo(cliFor, (DataSet)parms.ObjOriginal);
            }

            result.BusinessContent = cliFor;
            return result;
        }

        void SetFieldsCfo(CustomerVendor_Model_V2_BusinessContent cliFor, DataSet dsCliFor)
        {
            // This takes the same row that DoTransformMessage validated, so its country columns
            // already hold the converted codes.
            DataRow row = dsCliFor.Tables["FCFO"].Rows[0];

            SetFieldsCustomerVendor(cliFor, row);

            SetGovernamentalInformation(cliFor, row);

            SetAddress(cliFor, row);

            SetShippingAddress(cliFor, row);

            SetBillingInformation(cliFor, row);

            // FCFOCONTATO and FDADOSPGTO must exist in the DataSet. If they have no rows, the
            // lists are empty.
            cliFor.ListOfContacts = SetContactList(dsCliFor);

            cliFor.ListOfBankingInformation = SetBankingInformationList(dsCliFor);

            // LIMITECREDITO is read with 0 as the fallback value.
            cliFor.CreditInformation.CreditLimit = RMSConvert.ToDecimal(row["LIMITECREDITO"], 0);
        }

        void SetFieldsCustomerVendor(CustomerVendor_Model_V2_BusinessContent cliFor, DataRow row)
        {
            cliFor.ShortName = RMSConvert.ToString(row["NOMEFANTASIA"]);
            cliFor.Name = RMSConvert.ToString(row["NOME"]);
            cliFor.Type = RMSConvert.ToString(row["PAGREC"]);
            cliFor.EntityType = RMSConvert.ToString(row["PESSOAFISOUJUR"]);
            // RegisterDate is assigned only when DATACRIACAO converts to a non-empty string;
            // otherwise it keeps the model's initial value.
            if (!string.IsNullOrEmpty(RMSConvert.ToString(row["DATACRIACAO"], string.Empty)))
                cliFor.RegisterDate = RMSConvert.ToDateTime(row["DATACRIACAO"]);
            cliFor.RegisterSituation = RMSConvert.ToString(row["ATIVO"]);

        }

        void SetGovernamentalInformation(CustomerVendor_Model_V2_BusinessContent cliFor, DataRow row)
        {
            // The list ends with two or three entries in a fixed order: CPF/CNPJ when present,
            // then Inscricao Estadual, then Inscricao Municipal.
            List<GovernamentalInformation_Model_V1> ListBusinesscontentID = new List<GovernamentalInformation_Model_V1>();

            SetCPForCNPJ(row, ref ListBusinesscontentID);

            SetInscricaoEstadual(row, ListBusinesscontentID);

            SetInscricaoMunicipal(row, ListBusinesscontentID);

            cliFor.GovernmentalInformation = ListBusinesscontentID;
        }

        private static void SetInscricaoMunicipal(DataRow row, List<GovernamentalInformation_Model_V1> ListBusinesscontentID)
        {
            GovernamentalInformation_Model_V1 oBusinesscontentID;
            oBusinesscontentID = new GovernamentalInformation_Model_V1();
            oBusinesscontentID.name = "Inscricao Municipal";
            // This entry is always added, even when INSCRMUNICIPAL is empty.
            oBusinesscontentID.Value = RMSConvert.ToString(row["INSCRMUNICIPAL"]);
            ListBusinesscontentID.Add(oBusinesscontentID);
        }

        private static void SetInscricaoEstadual(DataRow row, List<GovernamentalInformation_Model_V1> ListBusinesscontentID)
        {
            GovernamentalInformation_Model_V1 oBusinesscontentID = new GovernamentalInformation_Model_V1();
            oBusinesscontentID.name = "Inscricao Estadual";
            oBusinesscontentID.Value = RMSConvert.ToString(row["INSCRESTADUAL"]);
            ListBusinesscontentID.Add(oBusinesscontentID);
        }

        private void SetCPForCNPJ(DataRow row, ref List<GovernamentalInformation_Model_V1> ListBusinesscontentID)
        {
            // With an empty PESSOAFISOUJUR no tax-id entry is added, so the list then holds only
            // the two registration entries.
            if (!string.IsNullOrEmpty(RMSConvert.ToString(row["PESSOAFISOUJUR"])))
            {
                var oBusinesscontentID = new GovernamentalInformation_Model_V1();
                // The comparison is exact and case-sensitive. "J" gives CNPJ, while any other
                // non-empty value, including "j", gives CPF.
                if (RMSConvert.ToString(row["PESSOAFISOUJUR"]).Equals("J")) oBusinesscontentID.name = "CNPJ";
                else oBusinesscontentID.name = "CPF";

                // Punctuation in CGCCFO is dropped, so "12.345-6" is sent as "123456". A database
                // null becomes an empty string.
                if (row["CGCCFO"] != DBNull.Value) oBusinesscontentID.Value = SomenteNumeros(RMSConvert.ToString(row["CGCCFO"]));
                else oBusinesscontentID.Value = string.Empty;
                ListBusinesscontentID.Add(oBusinesscontentID);
            }
        }

        void SetAddress(CustomerVendor_Model_V2_BusinessContent cliFor, DataRow row)
        {
            // The model's Address is filled only when it already exists. The nested City, State
            // and Country objects must also exist, because they are written without a check.
            if (cliFor.Address != null)
            {
                cliFor.Address.Address = RMSConvert.ToString(row["RUA"]);
                cliFor.Address.Complement = RMSConvert.ToString(row["COMPLEMENTO"]);
                cliFor.Address.Number = RMSConvert.ToString(row["NUMERO"]);
                cliFor.Address.District = RMSConvert.ToString(row["BAIRRO"]);
                cliFor.Address.ZIPCode = RMSConvert.ToString(row["CEP"]);
                cliFor.Address.POBox = RMSConvert.ToString(row["CAIXAPOSTAL"]);

                cliFor.Address.City.CityCode = RMSConvert.ToString(row["CODMUNICIPIO"]);
                cliFor.Address.City.CityDescription = RMSConvert.ToString(row["CIDADE"]);

                cliFor.Address.State.StateCode = RMSConvert.ToString(row["CODETD"]);

                // For the main address only the country description is copied. The converted
                // IDPAIS/CODPAIS code is not put on the address here.
                cliFor.Address.Country.CountryDescription = RMSConvert.ToString(row["PAIS"]);
            }

        }

        void SetShippingAddress(CustomerVendor_Model_V2_BusinessContent cliFor, DataRow row)
        {
            // This fills the same fields as SetAddress but from the *ENTREGA columns, and it also
            // copies the country code.
            if (cliFor.ShippingAddress != null)
            {
                cliFor.ShippingAddress.Address = RMSConvert.ToString(row["RUAENTREGA"]);
                cliFor.ShippingAddress.Complement = RMSConvert.ToString(row["COMPLEMENTREGA"]);
                cliFor.ShippingAddress.Number = RMSConvert.ToString(row["NUMEROENTREGA"]);
                cliFor.ShippingAddress.District = RMSConvert.ToString(row["BAIRROENTREGA"]);
                cliFor.ShippingAddress.ZIPCode = RMSConvert.ToString(row["CEPENTREGA"]);
                cliFor.ShippingAddress.POBox = RMSConvert.ToString(row["CAIXAPOSTALENTREGA"]);

                cliFor.ShippingAddress.City.CityCode = RMSConvert.ToString(row["CODMUNICIPIOENTREGA"]);
                cliFor.ShippingAddress.City.CityDescription = RMSConvert.ToString(row["CIDADEENTREGA"]);

                cliFor.ShippingAddress.State.StateCode = RMSConvert.ToString(row["CODETDENTREGA"]);

                // Because SetInfoPais ran first, this value is already converted, unless the main
                // country column was empty and conversion was skipped.
                cliFor.ShippingAddress.Country.CountryCode = RMSConvert.ToString(row["IDPAISENTREGA"]);
                cliFor.ShippingAddress.Country.CountryDescription = RMSConvert.ToString(row["PAISENTREGA"]);
            }

        }

        void SetBillingInformation(CustomerVendor_Model_V2_BusinessContent cliFor, DataRow row)
        {
            // BillingInformation.Address and its nested objects are assumed to exist whenever
            // BillingInformation is not null.
            if (cliFor.BillingInformation != null)
            {
                cliFor.BillingInformation.Address.Address = RMSConvert.ToString(row["RUAPGTO"]);
                cliFor.BillingInformation.Address.Complement = RMSConvert.ToString(row["COMPLEMENTOPGTO"]);
                cliFor.BillingInformation.Address.Number = RMSConvert.ToString(row["NUMEROPGTO"]);
                cliFor.BillingInformation.Address.District = RMSConvert.ToString(row["BAIRROPGTO"]);
                cliFor.BillingInformation.Address.ZIPCode = RMSConvert.ToString(row["CEPPGTO"]);
                // The column names here do not all share the PGTO suffix, so each must match the
                // DataSet exactly as written.
                cliFor.BillingInformation.Address.POBox = RMSConvert.ToString(row["CAIXAPOSTALPAGAMENTO"]);

                cliFor.BillingInformation.Address.City.CityCode = RMSConvert.ToString(row["CODMUNICIPIOPGTO"]);
                cliFor.BillingInformation.Address.City.CityDescription = RMSConvert.ToString(row["CIDADEPGTO"]);

                cliFor.BillingInformation.Address.State.StateCode = RMSConvert.ToString(row["CODETDPGTO"]);
                cliFor.BillingInformation.Address.State.StateDescription = RMSConvert.ToString(row["DESCETDPGTO"]);

                cliFor.BillingInformation.Address.Country.CountryDescription = RMSConvert.ToString(row["PAISPAGTO"]);
            }
        }

        List<BankingInformation_Model_V1> SetBankingInformationList(DataSet dataSet)
        {
            DataTable fdadospgto = dataSet.Tables["FDADOSPGTO"];
            List<BankingInformation_Model_V1> ListaDadosBancario = new List<BankingInformation_Model_V1>();
            // Each FDADOSPGTO row becomes one entry, in row order.
            foreach (DataRow row in fdadospgto.Rows)
            {
                var bankInfos = new BankingInformation_Model_V1()
                {
                    BankCode = RMSConvert.ToInt32(row["NUMEROBANCO"]),
                    BankInternalId = RMSConvert.ToString(row["BankInternalId"]),
                    BankName = RMSConvert.ToString(row["DESCRICAO"]),
                    BranchCode = RMSConvert.ToString(row["CODIGOAGENCIA"]),
                    BranchKey = RMSConvert.ToString(row["DIGITOAGENCIA"]),
                    CheckingAccountNumber = RMSConvert.ToString(row["CONTACORRENTE"]),
                    CheckingAccountNumberKey = RMSConvert.ToString(row["DIGITOCONTA"])
                };


                ListaDadosBancario.Add(bankInfos);
            }
            return ListaDadosBancario;
        }

        List<Contact_Model_V1> SetContactList(DataSet dataSet)
        {
            DataTable fcfocontato = dataSet.Tables["FCFOCONTATO"];
            List<Contact_Model_V1> ListaContatos = new List<Contact_Model_V1>();
            // Each FCFOCONTATO row becomes one contact, in row order.
            foreach (DataRow row in fcfocontato.Rows)
            {
                var contato = new Contact_Model_V1();

                // IDCONTATO is converted to an integer contact code.
                contato.Code = RMSConvert.ToInt32(row["IDCONTATO"]);
                contato.Name = RMSConvert.ToString(row["NOME"]);

                SetCommunicationInformation(row, ref contato);

                SetAdressContact(row, contato);

                ListaContatos.Add(contato);
            }
            return ListaContatos;
        }

        private static void SetCommunicationInformation(DataRow row, ref Contact_Model_V1 contato)
        {
            // A new CommunicationInformation object replaces whatever the contact had. Each field
            // passes string.Empty as the fallback value.
            contato.CommunicationInformation = new Eai.FenviTix.Adapter.Types.ContactCommunicationInformation();
            contato.CommunicationInformation.PhoneNumber = RMSConvert.ToString(row["TELEFONE"], string.Empty);
            contato.CommunicationInformation.PhoneExtension = RMSConvert.ToString(row["RAMAL"], string.Empty);
            contato.CommunicationInformation.FaxNumber = RMSConvert.ToString(row["FAX"], string.Empty);
            contato.CommunicationInformation.Email = RMSConvert.ToString(row["EMAIL"], string.Empty);
        }

        private static void SetAdressContact(DataRow row, Contact_Model_V1 contato)
        {
            // These are the contact row's own columns, even though several names repeat those of
            // FCFO. The contact's Address must already exist.
            contato.Address.Address = RMSConvert.ToString(row["RUA"]);
            contato.Address.Number = RMSConvert.ToString(row["NUMERO"]);
            contato.Address.Complement = RMSConvert.ToString(row["COMPLEMENTO"]);
            contato.Address.City.CityCode = RMSConvert.ToString(row["CODMUNICIPIO"]);
            contato.Address.City.CityDescription = RMSConvert.ToString(row["CIDADE"]);
            contato.Address.State.StateCode = RMSConvert.ToString(row["CODETD"]);
            contato.Address.State.StateDescription = RMSConvert.ToString(row["DESCETDCONTATO"]);
            // CODPAISCONTATO is copied as stored. SetInfoPais converts only the FCFO row, so this
            // code does not go through GetCodPais.
            contato.Address.Country.CountryCode = RMSConvert.ToString(row["CODPAISCONTATO"]);
            contato.Address.Country.CountryDescription = RMSConvert.ToString(row["PAIS"]);
            contato.Address.ZIPCode = RMSConvert.ToString(row["CEP"]);
        }

        /// <summary>
        /// Atribui os códigos de pais com base no classificação de pais informado os parametro geral
        /// </summary>
        /// <param name="rowMessage"></param>
        void SetInfoPais(DataRow rowMessage)
        {
            // If the main country column is empty, nothing is converted, including the delivery
            // and payment columns.
            string columnPais = GetColumnPais(rowMessage);

            if (!string.IsNullOrEmpty(RMSConvert.ToString(rowMessage[columnPais], string.Empty)))
            {
                // The classification is read once and reused for all three conversions on this
                // row.
                string codClassifPais = adapterUtils.GetParamClassifPaisString(APIWebServices, AdapterContext);
                string idPais = rowMessage[columnPais].ToString();
                rowMessage[columnPais] = this.GetCodPais(idPais, codClassifPais);
                NotifyLogInfo("CODCLASSIFICPAIS", codClassifPais);
                // An empty result means GetCodPais found no code for this classification. The
                // error is logged with the original id and the parameter name.
                if (string.IsNullOrEmpty(RMSConvert.ToString(rowMessage[columnPais])))
                {
                    // The column has already been overwritten here, so the first placeholder
                    // receives the original id kept before the conversion.
                    string mensagem = string.Format(FenviTix.Adapter.Properties.Resources.sFinCodPaisClassificacao, idPais, codClassifPais, "CODCLASSIFICPAIS");
                    NotifyLogError(new RMSValidateException(mensagem), mensagem);
                }

                // The delivery id is converted only when it is non-empty. An empty value is left
                // untouched.
                if (!string.IsNullOrEmpty(RMSConvert.ToString(rowMessage["IDPAISENTREGA"], string.Empty)))
                    rowMessage["IDPAISENTREGA"] = this.GetCodPais(RMSConvert.ToString(rowMessage["IDPAISENTREGA"]), codClassifPais);

                // The payment id is converted whenever the column exists. An empty value comes
                // back as an empty string from GetCodPais.
                if (ExistColumnIdPaisPagto(rowMessage))
                    rowMessage["IDPAISPAGTO"] = this.GetCodPais(RMSConvert.ToString(rowMessage["IDPAISPAGTO"]), codClassifPais);
            }
        }

        String GetColumnPais(DataRow rowMessage)
        {
            // IDPAIS is preferred when present. Otherwise the row must have a CODPAIS column,
            // since the caller indexes it directly.
            if (rowMessage.Table.Columns.Contains("IDPAIS"))
                return "IDPAIS";

            return "CODPAIS";
        }

        bool ExistColumnIdPaisPagto(DataRow rowMessage)
        {
            // This returns true only for a table named FCFO that also has an IDPAISPAGTO column.
            if (rowMessage.Table.TableName == "FCFO")
                return rowMessage.Table.Columns.Contains("IDPAISPAGTO");

            return false;
        }

        /// <summary>
        /// Converter ID do país em CodPais
        /// </summary>
        /// <param name="idPais"></param>
        /// <param name="codClassifPais"></param>
        /// <returns></returns>
        protected string GetCodPais(string idPais, string codClassifPais)
        {
            // An empty id returns an empty string without calling paisMod.
            if (string.IsNullOrEmpty(idPais))
                return string.Empty;

            // The id is converted to an integer with 0 as the fallback before the lookup.
            return paisMod.RetornaCodPais(RMSConvert.ToInt32(idPais, 0), codClassifPais);
        }

        /// <summary>
        /// Retorna apenas os numeros de um determinado texto.
        /// </summary>
        /// <param name="texto">Texto a ter os caracteres buscados.</param>
        /// <returns>Texto contendo apenas os dígitos encontrados.</returns>
        string SomenteNumeros(string texto)
        {
            // A null input yields an empty string instead of failing.
            texto = texto ?? string.Empty;

            string resultado = string.Empty;
            // Only the ASCII characters '0' to '9' are kept, in their original order. For example,
            // "A1-2 3" becomes "123".
            for (int i = 0; i < texto.Length; i++)
                if ((texto[i] >= '0') && (texto[i] <= '9'))
                    resultado += texto[i].ToString();

            return resultado;
        }
    }
}
