/*
 * Maps an incoming bank-account message, after its XSLT transformation, onto the dataset of the
 * FinDadosBancariosData data server. DoBeginPrepareDataset makes sure a string-typed BANK table
 * exists. DoPrepareDataset then runs Fconvenio, SetSchema, RemoveSpace and Fcxa in that order,
 * each reading and changing the shared tables of parms.DataSet. Fconvenio fills agreement ids
 * before SetSchema copies them into the BANK rows it builds from FCXA, FCONTA, GAGENCIA and
 * GBANCO. Fcxa runs last so it can push a newly generated cash-box code back into those BANK rows.
 * DoGetInfoTableDePara registers internal-id mappings for the five message tables.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;
using GARMEREL.Lib.Server;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.Lib.Business;
using GARMEREL.Eai.FenviTix.IService;

namespace GARMEREL.Fin.FenviTix.Adapter.Receive.Banco
{
  [AdapterAttr("BANK", "1.000")]
  public class Bank_Receive_1000 : FinEAIAdapterReceiveBase
  {
    #region Overrides
    /// <summary>
    /// Sets the table and data server this adapter feeds. CodigoSistema "F" is the same system code
    /// that Fcxa passes to the auto-increment generator.
    /// </summary>
    protected override void DoInitializeDataServer()
    {
      AdapterName = "BANK";
      TableName = "BANK";
      DataserverName = "FinDadosBancariosData";
      CodigoSistema = "F";
    }

    public override EaiInfoProtheusPar GetInfoProtheus()
    {
      EaiInfoProtheusPar eaiInfoProtheus = new EaiInfoProtheusPar
      {
        InfoAdapterProtheus = new List<EaiInfoAdapterProtheusPar>
        {
          new EaiInfoAdapterProtheusPar
          {
            Alias   = "SA6",
            Rotina  = "MATA070"
          },
          new EaiInfoAdapterProtheusPar
          {
            Alias   = "SA6",
            Rotina  = "FINA130"
          }
        }
      };
      return eaiInfoProtheus;
    }

    protected override string GetXsltFileName()
    {
      return "Transformacao.Receive.Banco.Bank_Receive_1000.xslt";
    }

    protected override void DoBeginPrepareDataset(ref EAIPrepareDataServerResult parms)
    {
      base.DoBeginPrepareDataset(ref parms);

      if (!parms.DataSet.Tables.Contains("BANK"))
      {
        // Clone copies the columns but no rows, and a DataColumn's type can only change while its
        // table holds no data, so every column can be switched to string here. Text from the
        // transformation can then be stored without type conversion.
        var dtClone = base.DsSchemaDataServer.Tables[0].Clone();

        foreach (DataColumn col in dtClone.Columns)
        {
          col.DataType = typeof(string);
        }

        parms.DataSet.Tables.Add(dtClone);
      }

      TratarColumnsXslt(ref parms);
    }

    protected override DataSet DoBeforeCopyDsMessageToDsDataServer(DataSet dsDataServer)
    {
      // Before the base copy runs, the context's system date is set as the default-value property
      // of DATABASECXA on the data-server FCXA table.
      dsDataServer.Tables["FCXA"].SetProps("DATABASECXA", ColProps.DefaultValue, base.AdapterContext.ContextItem.RMContext.DataSistema); 
      return base.DoBeforeCopyDsMessageToDsDataServer(dsDataServer);
    }

    /// <summary>
    /// Fconvenio must run before SetSchema, because SetSchema reads the IDCONVENIO values that
    /// Fconvenio sets.
    /// </summary>
    protected override void DoPrepareDataset(ref EAIPrepareDataServerResult parms)
    {
      //Faz as alterações como o FCONVENIO mais antigo.
      Fconvenio(ref parms);

      //Alguns campos para compatibilizar com o schema do DataServer.
      SetSchema(parms.DataSet);

      //Tratamento pós XSLT para eliminar espaços em branco nas colunas da mensagem
      RemoveSpace(ref parms);

      // Runs after SetSchema, because AtualizaContaCaixaBank looks up the BANK row that SetSchema
      // built for each cash box.
      Fcxa(ref parms);
    }
    #endregion

    #region Private
    /// <summary>
    /// Nothing happens when the message has no FCONVENIO table. Otherwise each agreement row is
    /// checked, given a default name and company columns, given a stored id when none is set, and
    /// aligned with a cash box in the message.
    /// </summary>
    private void Fconvenio(ref EAIPrepareDataServerResult parms)
    {
      if (parms.DataSet.Tables.Contains("FCONVENIO"))
      {
        foreach (DataRow row in parms.DataSet.Tables["FCONVENIO"].Rows)
        {
          //Valida os campos obrigatórios somente na inclusão, pois estes campos não vão aparecer na mensagem para exclusão.
          if ((base.AdapterContext.ContextItem.Message.EventType != Eai.FenviTix.Lib.EventTypeEnum.Delete))
            if (string.IsNullOrWhiteSpace(row["CONVENIO"].ToString()) 
              || string.IsNullOrWhiteSpace(row["CEDENTE"].ToString()) 
              || string.IsNullOrWhiteSpace(row["CODCEDENTE"].ToString()))
              throw new RMSValidateException(Properties.Resources.SFinValidCamposObrigatorioConvenio);

          // An empty name becomes "company - agreement"; for example, CODCOLIGADA 1 and CONVENIO
          // 123 give "1 - 123".
          if (string.IsNullOrEmpty(row["NOME"].ToRMSString()))
            row["NOME"] = $"{row["CODCOLIGADA"].ToRMSString()} - {row["CONVENIO"].ToRMSString()}";

          // The account and cash box of an agreement are taken to belong to the agreement's own
          // company.
          row["CODCOLCONTA"] = row["CODCOLIGADA"];
          row["CODCOLCXA"]   = row["CODCOLIGADA"];
          // This is -1 when no stored agreement matches bank, agency, account, cash box and
          // agreement code. The data server then treats the row as new. An id already set by a
          // later version (per company) is kept.
          if (string.IsNullOrWhiteSpace(row["IDCONVENIO"].ToRMSString()))
            row["IDCONVENIO"]  = GetConvenio(row);

          // Runs after GetConvenio, so the database lookup above uses CODCXA as it came in the
          // message.
          PreencheContaCaixa(ref parms, row);
        }
      }
    }

    /// <summary>
    /// Looks up a stored agreement by bank, agency, account, cash box and agreement code. It
    /// returns -1, the default passed to QueryValue, when the query finds nothing.
    /// </summary>
    private int GetConvenio(DataRow rowConvenio)
    {
      int idConvenio = -1;
      // NOLOCK reads without waiting on other transactions' locks. The values below are bound in
      // the same order as :NUMBANCO through :CONVENIO.
      string sql = @" SELECT IDCONVENIO 
                        FROM FCONVENIO (NOLOCK) 
                       WHERE NUMBANCO    = :NUMBANCO 
                         AND NUMAGENCIA  = :NUMAGENCIA 
                         AND NROCONTA    = :NROCONTA 
                         AND CODCXA      = :CODCXA 
                         AND CONVENIO    = :CONVENIO";

      idConvenio = base.AdapterContext.DBS.QueryValue(-1, sql, new object[] { 
        rowConvenio["NUMBANCO"], 
        rowConvenio ["NUMAGENCIA"], 
        rowConvenio ["NROCONTA"], 
        rowConvenio ["CODCXA"], 
        rowConvenio ["CONVENIO"] 
      }).ToRMSInt32();

      return idConvenio;
    }

    /// <summary>
    /// Sorts the FCXA default view so FindRows can match bank, agency, account and CODCXAPK. A hit
    /// must have CODCXAPK equal to the agreement's CODCXA, and the first hit's CODCXAPK is written
    /// into the agreement. With no hit, CODCXA is left unchanged.
    /// </summary>
    private void PreencheContaCaixa(ref EAIPrepareDataServerResult parms, DataRow rowConvenio)
    {
      DataView dataViewCaixa = parms.DataSet.Tables["FCXA"].DefaultView;
      dataViewCaixa.Sort = "NUMBANCO,NUMAGENCIA,NROCONTA,CODCXAPK";

      DataRowView[] caixas = dataViewCaixa.FindRows(new object[] { 
        rowConvenio["NUMBANCO"],
        rowConvenio ["NUMAGENCIA"],
        rowConvenio ["NROCONTA"],
        rowConvenio ["CODCXA"] 
      });

      if (caixas.Any())
      {
        rowConvenio["CODCXA"] = caixas[0].Row["CODCXAPK"];
      }
    }

    /// <summary>
    /// For each cash-box row, sets the company columns and trims the key columns. It builds
    /// DESCRICAO from bank, agency and account, and fills a missing CODCXA either from the
    /// auto-increment generator or from CODCXAPK.
    /// </summary>
    private void Fcxa(ref EAIPrepareDataServerResult parms)
    {
      if (parms.DataSet.Tables.Contains("FCXA"))
      {
        foreach (DataRow rowCxa in parms.DataSet.Tables["FCXA"].Rows)
        {
          // Read before any change, so the auto-increment branch depends only on whether the
          // message itself carried a cash-box code.
          string caixa = rowCxa["CODCXA"].ToRMSString();

          string codcoligada = RMSConvert.ToString(rowCxa["CODCOLIGADA"] == (object)"" ? null : rowCxa["CODCOLIGADA"], "0");
          rowCxa["CODCOLPROP"]   = codcoligada.ToRMSInt32();
          rowCxa["CODCOLCONTA"]  = codcoligada.ToRMSInt32();
          rowCxa["NUMBANCO"] = rowCxa["NUMBANCO"].ToRMSString().TrimEnd();
          rowCxa["NUMAGENCIA"] = rowCxa["NUMAGENCIA"].ToRMSString().TrimEnd();
          rowCxa["NROCONTA"] = rowCxa["NROCONTA"].ToRMSString().TrimEnd();
          rowCxa["DESCRICAO"] = string.Format(Properties.Resources.SFinBancoAgenciaConta, 
            rowCxa["NUMBANCO"].ToRMSString(), 
            rowCxa["NUMAGENCIA"].ToRMSString(), 
            rowCxa["NROCONTA"].ToRMSString());
          
          // A GBANCO name may carry an abbreviation after a ';'. For NOME "Alpha;ALP" the bank row
          // keeps "Alpha" and DESCRICAO gets the prefix "ALP - "; anything after a second ';' is
          // dropped. Because the shortened name is written back into GBANCO, a later FCXA row of
          // the same bank finds no ';' and gets no prefix.
          if (parms.DataSet.Tables.Contains("GBANCO"))
          {
            DataView dataViewGBANCO = parms.DataSet.Tables["GBANCO"].DefaultView;
            dataViewGBANCO.Sort = "NUMBANCO";
            DataRowView[] banco = dataViewGBANCO.FindRows(new object[] { rowCxa["NUMBANCO"] });

            if (banco.Length > 0)
            {
              char[] delimiter = new char[] { ';' };
              string[] result = banco[0]["NOME"].ToRMSString().Split(delimiter);
              if (result.Length > 1)
              {
                banco[0]["NOME"] = result[0];
                string abreviacaoBanco = result[1];
                rowCxa["DESCRICAO"] = abreviacaoBanco + " - " + rowCxa["DESCRICAO"].ToRMSString();
              }
            }
          }
          
          if (string.IsNullOrWhiteSpace(caixa))
          {
            // A new code is generated for the row's company only when the message had no code and
            // CONTACAIXAAUTOINC reads true. The matching BANK row is then updated to the new code.
            if(GetParameterFXCAAutoInc ())
            {
              using (IRMSAutoInc autoinc = RMSFluentFactory.Current.RMSAutoInc(base.AdapterContext.DBS))
              {
                rowCxa["CODCXA"] = autoinc.GetNewValue("F", RMSConvert.ToInt32(rowCxa["CODCOLIGADA"], 0), "FCXAINTEGRA", "FCXA", "CODCXA");
                AtualizaContaCaixaBank(ref parms, rowCxa);
              }
            }
          }
          
          // Otherwise a cash box with no code falls back to its CODCXAPK, which is the same value
          // SetSchema put in its BANK row.
          if (string.IsNullOrWhiteSpace(rowCxa["CODCXA"].ToRMSString()))
          {
            rowCxa["CODCXA"] = rowCxa["CODCXAPK"];
          }
        }
      }
    }

    /// <summary>
    /// Trims trailing spaces only from NUMBANCO, NUMAGENCIA, NROCONTA and CODCXA, in every table
    /// that has them.
    /// </summary>
    private void RemoveSpace(ref EAIPrepareDataServerResult parms)
    {
      //Faz o tratamento de retirar os epacos em branco no final das colunas da transformação, para compatibilizar com campos codtipo datatype FChar do framework
      foreach (DataTable table in parms.DataSet.Tables)
      {
        foreach (DataRow row in table.Rows)
        {
          if (table.Columns.Contains("NUMBANCO"))  row["NUMBANCO"]  = row["NUMBANCO"].ToRMSString().TrimEnd();
          if (table.Columns.Contains("NUMAGENCIA"))row["NUMAGENCIA"] = row["NUMAGENCIA"].ToRMSString().TrimEnd();
          if (table.Columns.Contains("NROCONTA"))  row["NROCONTA"]  = row["NROCONTA"].ToRMSString().TrimEnd();
          if (table.Columns.Contains("CODCXA"))    row["CODCXA"]    = row["CODCXA"].ToRMSString().TrimEnd();
        }
      }
    }

    /// <summary>
    /// When a cash box came without a code, SetSchema gave its BANK row CODCXAPK as CODCXA. That
    /// row is therefore found here by CODCXAPK and receives the generated code. The key values must
    /// follow the sort's column order.
    /// </summary>
    private void AtualizaContaCaixaBank(ref EAIPrepareDataServerResult parms, DataRow rowCxa)
    {
      DataView dataViewBANK = parms.DataSet.Tables["BANK"].DefaultView;
      dataViewBANK.Sort = "NUMBANCO,NUMAGENCIA,NROCONTA,CODCXA";
      DataRowView[] gbank = dataViewBANK.FindRows(new object[] { rowCxa["NUMBANCO"], rowCxa["NUMAGENCIA"], rowCxa["NROCONTA"], rowCxa["CODCXAPK"] });

      if (gbank.Any())
      {
        gbank[0].Row["CODCXA"] = rowCxa["CODCXA"];
      }
    }

    /// <summary>
    /// Adds entries for GBANCO, GAGENCIA, FCONTA, FCXA and FCONVENIO to the base mapping list. Each
    /// entry gets a required company internal id, resolved through GFILIAL from CODCOLIGADA and
    /// CODFILIAL.
    /// </summary>
    protected override ListInfoTableDePara DoGetInfoTableDePara()
    {
      ListInfoTableDePara listInfoTableDePara = base.DoGetInfoTableDePara();

      InfoTableDePara GBANCO = new InfoTableDePara("GBANCO", "BANK_GBANCO");
      GBANCO.DescriptionName = Properties.Resources.sFinCaptionContaBancaria;
      GBANCO.ColumnsName.Add(
          new InfoColumnDePara("CompanyInternalId", null, "GFILIAL")
          {
            ForeignKeyDePara = true
            ,
            FieldsForeignKey = "CODCOLIGADA|CODFILIAL"
            ,
            ColumnCaptionCode = "CodColigada"
            ,
            ColumnCaption = Properties.Resources.sFinColumnCaptionCodColigada
            ,
            InternalIdForeignKeyObrigatorio = true
          });

      InfoTableDePara GAGENCIA = new InfoTableDePara("GAGENCIA", "BANK_GAGENCIA");
      GAGENCIA.DescriptionName = Properties.Resources.sFinCaptionContaBancaria;
      GAGENCIA.ColumnsName.Add(
        new InfoColumnDePara("CompanyInternalId", null, "GFILIAL")
        {
          ForeignKeyDePara = true
          ,
          FieldsForeignKey = "CODCOLIGADA|CODFILIAL"
          ,
          ColumnCaptionCode = "CodColigada"
          ,
          ColumnCaption = Properties.Resources.sFinColumnCaptionCodColigada
          ,
          InternalIdForeignKeyObrigatorio = true
        });

      InfoTableDePara FCONTA = new InfoTableDePara("FCONTA", "BANK");
      FCONTA.DescriptionName = Properties.Resources.sFinCaptionContaBancaria;
      FCONTA.ColumnsName.Add(
        new InfoColumnDePara("CompanyInternalId", null, "GFILIAL")
        {
          ForeignKeyDePara = true
          ,
          FieldsForeignKey = "CODCOLIGADA|CODFILIAL"
          ,
          ColumnCaptionCode = "CodColigada"
          ,
          ColumnCaption = Properties.Resources.sFinColumnCaptionCodColigada
          ,
          InternalIdForeignKeyObrigatorio = true
        });
      // FCONTA is the only entry that also maps its own InternalId, built from company, bank,
      // agency and account. It is also the only one registered under the plain BANK name.
      FCONTA.ColumnsName.Add(
        new InfoColumnDePara("InternalId", "CODCOLIGADA|NUMBANCO|NUMAGENCIA|NROCONTA", "FCONTA")
        {
          ColumnCaptionCode = "NROCONTA",
          ColumnCaption = Properties.Resources.sFinCaptionContaBancaria
        });

      InfoTableDePara FCXA = new InfoTableDePara("FCXA", "BANK_FCXA");
      FCXA.DescriptionName = Properties.Resources.sFinCaptionContaBancaria;
      FCXA.ColumnsName.Add(
        new InfoColumnDePara("CompanyInternalId", null, "GFILIAL")
        {
          ForeignKeyDePara = true
          ,
          FieldsForeignKey = "CODCOLIGADA|CODFILIAL"
          ,
          ColumnCaptionCode = "CodColigada"
          ,
          ColumnCaption = Properties.Resources.sFinColumnCaptionCodColigada
          ,
          InternalIdForeignKeyObrigatorio = true
        });

      InfoTableDePara FCONVENIO = new InfoTableDePara("FCONVENIO", "BANK_FCONVENIO");
      FCONVENIO.DescriptionName = Properties.Resources.sFinCaptionContaBancaria;
      FCONVENIO.ColumnsName.Add(
        new InfoColumnDePara("CompanyInternalId", null, "GFILIAL")
        {
          ForeignKeyDePara = true
          ,
          FieldsForeignKey = "CODCOLIGADA|CODFILIAL"
          ,
          ColumnCaptionCode = "CodColigada"
          ,
          ColumnCaption = Properties.Resources.sFinColumnCaptionCodColigada
          ,
          InternalIdForeignKeyObrigatorio = true
        });

      listInfoTableDePara.Add(GBANCO);
      listInfoTableDePara.Add(GAGENCIA);
      listInfoTableDePara.Add(FCONTA);
      listInfoTableDePara.Add(FCXA);
      listInfoTableDePara.Add(FCONVENIO);

      return listInfoTableDePara;
    }

    /// <summary>
    /// Builds the BANK rows the data server expects, most specific first: one per FCXA row, then
    /// one for each FCONTA account, GAGENCIA agency and GBANCO bank not covered by an earlier row.
    /// FCXA, FCONTA, GAGENCIA and GBANCO are read without a Contains check, while FCONVENIO is
    /// optional.
    /// </summary>
    private void SetSchema(DataSet ds)
    {
      DataView dataViewFCONVENIO = null;
      int idConvenio = -1;

      if (ds.Tables.Contains("FCONVENIO"))
      {
        dataViewFCONVENIO = ds.Tables["FCONVENIO"].DefaultView;
        dataViewFCONVENIO.Sort = "NUMBANCO,NUMAGENCIA,NROCONTA,CODCXA";
      }

      foreach (DataRow row in ds.Tables["FCXA"].Rows)
      {
        idConvenio = -1;
        DataRow newRow = ds.Tables["BANK"].NewRow();
        
        string codcoligada = RMSConvert.ToString(row["CODCOLIGADA"] == (object)"" ? null : row["CODCOLIGADA"], "0");
        newRow["CODCOLIGADA"] = codcoligada.ToRMSInt32();
        newRow["NROCONTA"]    = row["NROCONTA"];
        newRow["NUMAGENCIA"]  = row["NUMAGENCIA"] ;
        newRow["NUMBANCO"]    = row["NUMBANCO"] ;
        // A cash box without CODCXA is keyed by its CODCXAPK, which Fcxa and
        // AtualizaContaCaixaBank rely on later.
        newRow["CODCXA"]      = string.IsNullOrWhiteSpace(row["CODCXA"].ToRMSString()) ? row["CODCXAPK"] : row["CODCXA"];
        if (dataViewFCONVENIO != null)
        {
          // Takes the IDCONVENIO of the first agreement on the same account and cash box. With no
          // match, or no FCONVENIO table, the row keeps -1.
          DataRowView[] convenio = dataViewFCONVENIO.FindRows(new Object[] { row["NUMBANCO"], row["NUMAGENCIA"], row["NROCONTA"], newRow["CODCXA"] });
          if (convenio.Any())
            idConvenio = RMSConvert.ToInt32(convenio[0]["IDCONVENIO"], -1);
        }
        newRow["IDCONVENIO"] = idConvenio;
        
        ds.Tables["BANK"].Rows.Add(newRow);        
      }
      idConvenio = -1;

      DataView dataViewBANK;
      
      dataViewBANK = ds.Tables["BANK"].DefaultView;
      // The default view includes rows added to BANK, so each pass also sees the rows from earlier
      // passes. A cash box on bank 001, agency 1234, account 5678 already covers FCONTA, GAGENCIA
      // and GBANCO rows with those keys, so no further BANK row is added for them.
      dataViewBANK.Sort = "NUMBANCO,NUMAGENCIA,NROCONTA";
      foreach (DataRow row in ds.Tables["FCONTA"].Rows)
      {
        if (!dataViewBANK.FindRows(new Object[] { row["NUMBANCO"], row["NUMAGENCIA"], row["NROCONTA"] }).Any())
        {
          DataRow newRow = ds.Tables["BANK"].NewRow();
          newRow["CODCOLIGADA"] = RMSConvert.ToInt32(row["CODCOLIGADA"], 0);
          newRow["NROCONTA"]    = row["NROCONTA"] ;
          newRow["NUMAGENCIA"]  = row["NUMAGENCIA"] ;
          newRow["NUMBANCO"]    = row["NUMBANCO"] ;
          newRow["CODCXA"]      = string.Empty;
          newRow["IDCONVENIO"]  = idConvenio;

          ds.Tables["BANK"].Rows.Add(newRow);
        }
      }

      dataViewBANK.Sort = "NUMBANCO,NUMAGENCIA";
      foreach (DataRow row in ds.Tables["GAGENCIA"].Rows)
      {
        if (!dataViewBANK.FindRows(
          new Object[] { row["NUMBANCO"], row["NUMAGENCIA"] }).Any())
        {
          DataRow newRow = ds.Tables["BANK"].NewRow();
          // Agency-only and bank-only rows carry company -1 and empty account and cash-box codes.
          newRow["CODCOLIGADA"] = -1;
          newRow["NROCONTA"] = string.Empty;
          newRow["NUMAGENCIA"]  = row["NUMAGENCIA"] ;
          newRow["NUMBANCO"]    = row["NUMBANCO"] ;
          newRow["CODCXA"]      = string.Empty;
          newRow["IDCONVENIO"]  = idConvenio;

          ds.Tables["BANK"].Rows.Add(newRow);
        }
      }

      dataViewBANK.Sort = "NUMBANCO";
      foreach (DataRow row in ds.Tables["GBANCO"].Rows)
      {
        if (!dataViewBANK.FindRows(
          new Object[] { row["NUMBANCO"] }).Any())
        {
          DataRow newRow = ds.Tables["BANK"].NewRow();
          newRow["CODCOLIGADA"] = -1;
          newRow["NROCONTA"] = string.Empty;
          newRow["NUMAGENCIA"]  = string.Empty;
          newRow["NUMBANCO"]    = row["NUMBANCO"] ;
          newRow["CODCXA"]      = string.Empty;
          newRow["IDCONVENIO"]  = idConvenio;

          ds.Tables["BANK"].Rows.Add(newRow);
        }
      }   
    }

    /// <summary>
    /// Reads the CONTACAIXAAUTOINC parameter. Any value Boolean.TryParse rejects, or any exception
    /// while reading it, gives false; "true" is accepted in any letter case. Being virtual, it can
    /// be overridden by a subclass.
    /// </summary>
    protected virtual Boolean GetParameterFXCAAutoInc()
    {
      Boolean contaCaixaAutoInc = false;

      try
      {
        Boolean.TryParse(((EAIAPIBase)APIDataServer).GetParameter(AdapterContext.DBS, "CONTACAIXAAUTOINC", 0).ToRMSString (), out contaCaixaAutoInc);
      }
      catch (Exception)
      {
        contaCaixaAutoInc = false;
      }

      return contaCaixaAutoInc;
    }
    #endregion

  }
}
