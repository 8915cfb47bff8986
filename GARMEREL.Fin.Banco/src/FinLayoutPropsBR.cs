/*
 * Attaches presentation settings to the columns of the FBANCOLAYOUTS table in a given DataSet:
 * captions, widths, default and initial values, combo lists and lookup actions. The FinLayoutProps
 * base constructor runs first on the same DataSet, and then a long run of DataProps.SetProps calls
 * is applied, all against that one table. Each call passes the table and a column name, followed
 * by property keys each paired with a value. The columns are mostly named in POSINI/POSFIM pairs,
 * with date-format combos, code fields and lookup fields mixed in, and four record-audit columns
 * close the list.
 */
using System.Data;
using GARMEREL.Lib;
using GARMEREL.Fin.Lib;

namespace GARMEREL.Fin.Banco
{
    /// <summary>
    /// Adds no fields or methods of its own; everything it contributes happens inside the
    /// constructor.
    /// </summary>
    public class FinLayoutPropsBR : FinLayoutProps
    {
        /// <summary>
        /// The same DataSet goes to the base constructor, and C# runs that constructor before this
        /// body, so whatever FinLayoutProps sets up on it is already in place before any SetProps
        /// call below.
        /// </summary>
        public FinLayoutPropsBR(DataSet dataSet) :
        base(dataSet)
        {
            // DataTableCollection's string indexer returns null when the DataSet has no table by
            // this name, and that null is then what every SetProps call below receives, so the
            // table name must match the one in the DataSet.
            var dtLayout = dataSet.Tables["FBANCOLAYOUTS"];
            // After the column name the arguments are written as key/value pairs: ColCaption with
            // a resource string, ColFixedWidth with 3 (the only column given that width), and
            // ColFixedHeight with true. Leaving out one value would put every later key into a
            // value slot. Caption text comes from Properties.Resources, so changing a caption
            // means editing the resource entry with the matching SFinCaption name.
            DataProps.SetProps(dtLayout, "CODBARRATAMNOSSONUMERO", ColCaption, Properties.Resources.SFinCaptionCODBARRATAMNOSSONUMERO, ColFixedWidth, 3, ColFixedHeight, true);
            // The four RETCOBCOD columns from here to RETCOBCODCANCELAMENTO are set up
            // identically, with a caption, width 80 and fixed height. They differ only in column
            // name and resource string, and no other column uses width 80.
            DataProps.SetProps(dtLayout, "RETCOBCODBAIXA", ColCaption, Properties.Resources.SFinCaptionRETCOBCODBAIXA, ColFixedWidth, 80, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBCODRECUSADO", ColCaption, Properties.Resources.SFinCaptionRETCOBCODRECUSADO, ColFixedWidth, 80, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBCODREGISTRADO", ColCaption, Properties.Resources.SFinCaptionRETCOBCODREGISTRADO, ColFixedWidth, 80, ColFixedHeight,  true);
            DataProps.SetProps(dtLayout, "RETCOBCODCANCELAMENTO", ColCaption, Properties.Resources.SFinCaptionRETCOBCODCANCELAMENTO, ColFixedWidth, 80, ColFixedHeight, true);
            // The only combo here whose displayed list and code list differ: ColList gets
            // RMSEnum<FinBancoLayoutEnum>.DescriptionList and ColListC gets CodeList from the same
            // enum. It is also the only column given ColInitValue. That value is
            // RMSEnum.Code(FinBancoLayoutEnum.Padrao) rather than the enum member itself, so it
            // has the same code form as the ColListC entries.
            DataProps.SetProps(dtLayout, "VALORCODBARRAS", ColCaption, Properties.Resources.SFinCaptionVALORCODBARRAS, ColFixedWidth, -1, ColFixedHeight, true, ColCtrl, ControlType.Combo, ColList, RMSEnum<FinBancoLayoutEnum>.DescriptionList, ColListC, RMSEnum<FinBancoLayoutEnum>.CodeList, ColInitValue, RMSEnum<FinBancoLayoutEnum>.Code(FinBancoLayoutEnum.Padrao));
                        
            // From here most columns come in ...POSINI.../...POSFIM... pairs. The INI column gets
            // a caption, ColFixedWidth -1 and fixed height. Its FIM partner gets the same settings
            // plus ColDefValue set to string.Empty. A new pair should keep this difference to
            // match the rest.
            DataProps.SetProps(dtLayout, "RETCOBPOSININOSSONUM", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSININOSSONUM, ColFixedWidth, -1, ColFixedHeight, true);
            // Worked example of the pair rule: this column differs from RETCOBPOSININOSSONUM above
            // only by the extra ColDefValue, string.Empty pair, placed between the caption and the
            // width.
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMNOSSONUM", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMNOSSONUM, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSINICHAVELAN", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSINICHAVELAN, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMCHAVELAN", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMCHAVELAN, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSINICHAVELAN2", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSINICHAVELAN2, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMCHAVELAN2", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMCHAVELAN2, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSINIVALORORIG", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSINIVALORORIG, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMVALORORIG", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMVALORORIG, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSINIVALORBAIXA", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSINIVALORBAIXA, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMVALORBAIXA", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMVALORBAIXA, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSINIJUROS", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSINIJUROS, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMJUROS", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMJUROS, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSINIMULTA", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSINIMULTA, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMMULTA", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMMULTA, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSINIDESCONTO", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSINIDESCONTO, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMDESCONTO", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMDESCONTO, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSINICODRETORNO", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSINICODRETORNO, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMCODRETORNO", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMCODRETORNO, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSINIERROS", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSINIERROS, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMERROS", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMERROS, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight,  true);
            // RETCOBTAMERRO is not half of an INI/FIM pair, yet like the FIM columns it carries
            // ColDefValue string.Empty. It follows directly after the
            // RETCOBPOSINIERROS/RETCOBPOSFIMERROS pair.
            DataProps.SetProps(dtLayout, "RETCOBTAMERRO", ColCaption, Properties.Resources.SFinCaptionRETCOBTAMERRO, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSININUMDOC", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSININUMDOC, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMNUMDOC", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMNUMDOC, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSINIDATABAIXA", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSINIDATABAIXA, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMDATABAIXA", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMDATABAIXA, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            // Every date-format combo in this class (FORMATODATA..., RETCOBFORMATODT... and
            // FORMATODTDEPCUSTCH) uses RMSEnum<FinBancoLayoutDataEnum>.CodeList for both ColList
            // and ColListC, so the displayed entries and the code entries are the same list. Each
            // has width 8 and an empty ColDefValue. None has a ColInitValue, unlike the
            // VALORCODBARRAS combo.
            DataProps.SetProps(dtLayout, "FORMATODATARETBAIXA", ColCaption, Properties.Resources.SFinCaptionFORMATODATARETBAIXA, ColDefValue, string.Empty, ColFixedWidth, 8, ColFixedHeight, true, ColCtrl, ControlType.Combo, ColList, RMSEnum<FinBancoLayoutDataEnum>.CodeList, ColListC, RMSEnum<FinBancoLayoutDataEnum>.CodeList);
            DataProps.SetProps(dtLayout, "RETCOBPOSINIDATACOMP", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSINIDATACOMP, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMDATACOMP", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMDATACOMP, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "FORMATODATARETCOMP", ColCaption, Properties.Resources.SFinCaptionFORMATODATARETCOMP, ColDefValue, string.Empty, ColFixedWidth, 8, ColFixedHeight, true, ColCtrl, ControlType.Combo, ColList, RMSEnum<FinBancoLayoutDataEnum>.CodeList, ColListC, RMSEnum<FinBancoLayoutDataEnum>.CodeList);
            DataProps.SetProps(dtLayout, "RETCOBPOSINICAMPOCOMPL", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSINICAMPOCOMPL, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMCAMPOCOMPL", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMCAMPOCOMPL, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            // Lookup column: ControlType.PesqQuery bound to the action named
            // RMSUserFieldsDefComplAction. ColActionParamWHFields repeats this column's own name,
            // ColActionShowFields is DESCRICAO and ColActionRetFields is NOMECOLUNA.
            // ColActionParamWHQuery is the semicolon-separated list
            // TABDADOS;APLICACAO;NOMECOLUNA;DESCRICAO. The column also gets width 20 and an empty
            // ColDefValue.
            DataProps.SetProps(dtLayout, "RETCOBCAMPOCOMPLRET", ColCaption, Properties.Resources.SFinCaptionRETCOBCAMPOCOMPLRET, ColDefValue, string.Empty, ColFixedWidth, 20, ColFixedHeight, true, ColCtrl, ControlType.PesqQuery, ColAction, "RMSUserFieldsDefComplAction", ColActionParamWHFields, "RETCOBCAMPOCOMPLRET", ColActionShowFields, "DESCRICAO", ColActionRetFields, "NOMECOLUNA", ColActionParamWHQuery, "TABDADOS;APLICACAO;NOMECOLUNA;DESCRICAO");
            DataProps.SetProps(dtLayout, "RETCOBPOSINIDATACOMPL", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSINIDATACOMPL, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMDATACOMPL", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMDATACOMPL, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            // Same lookup settings as RETCOBCAMPOCOMPLRET, except that ColActionParamWHFields
            // names this column. When copying this shape, the column name must change in both
            // places together.
            DataProps.SetProps(dtLayout, "RETCOBDATACOMPLRET", ColCaption, Properties.Resources.SFinCaptionRETCOBDATACOMPLRET, ColDefValue, string.Empty, ColFixedWidth, 20, ColFixedHeight, true, ColCtrl, ControlType.PesqQuery, ColAction, "RMSUserFieldsDefComplAction", ColActionParamWHFields, "RETCOBDATACOMPLRET", ColActionShowFields, "DESCRICAO", ColActionRetFields, "NOMECOLUNA", ColActionParamWHQuery, "TABDADOS;APLICACAO;NOMECOLUNA;DESCRICAO");
            DataProps.SetProps(dtLayout, "FORMATODATARETCOMPL", ColCaption, Properties.Resources.SFinCaptionFORMATODATARETCOMPL, ColDefValue, string.Empty, ColFixedWidth, 8, ColFixedHeight, true, ColCtrl, ControlType.Combo, ColList, RMSEnum<FinBancoLayoutDataEnum>.CodeList, ColListC, RMSEnum<FinBancoLayoutDataEnum>.CodeList);
            // RETCOBPOSCODBANCO is a single position column with no FIM partner. Like the INI
            // columns, it gets width -1 and no ColDefValue.
            DataProps.SetProps(dtLayout, "RETCOBPOSCODBANCO", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSCODBANCO, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSINIDTBXHEADER", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSINIDTBXHEADER, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMDTBXHEADER", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMDTBXHEADER, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            // This is the first of three header format combos, with RETCOBFORMATODTCOMPLHEADER and
            // RETCOBFORMATODTRETHEADER following. Each comes right after its INI/FIM pair and is
            // configured exactly like the format combos above.
            DataProps.SetProps(dtLayout, "RETCOBFORMATODTBXHEADER", ColCaption, Properties.Resources.SFinCaptionRETCOBFORMATODTBXHEADER, ColDefValue, string.Empty, ColFixedWidth, 8, ColFixedHeight, true, ColCtrl, ControlType.Combo, ColList, RMSEnum<FinBancoLayoutDataEnum>.CodeList, ColListC, RMSEnum<FinBancoLayoutDataEnum>.CodeList);
            DataProps.SetProps(dtLayout, "RETCOBPOSINIDTCOMPLHEADER", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSINIDTCOMPLHEADER, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMDTCOMPLHEADER", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMDTCOMPLHEADER, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBFORMATODTCOMPLHEADER", ColCaption, Properties.Resources.SFinCaptionRETCOBFORMATODTCOMPLHEADER, ColDefValue, string.Empty, ColFixedWidth, 8, ColFixedHeight, true, ColCtrl, ControlType.Combo, ColList, RMSEnum<FinBancoLayoutDataEnum>.CodeList, ColListC, RMSEnum<FinBancoLayoutDataEnum>.CodeList);
            DataProps.SetProps(dtLayout, "RETCOBPOSINIDTRETHEADER", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSINIDTRETHEADER, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMDTRETHEADER", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMDTRETHEADER, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBFORMATODTRETHEADER", ColCaption, Properties.Resources.SFinCaptionRETCOBFORMATODTRETHEADER, ColDefValue, string.Empty, ColFixedWidth, 8, ColFixedHeight, true, ColCtrl, ControlType.Combo, ColList, RMSEnum<FinBancoLayoutDataEnum>.CodeList, ColListC, RMSEnum<FinBancoLayoutDataEnum>.CodeList);
            // The third lookup column, with the same action, show, return and query settings as
            // the two before it. Only the column name, used again as ColActionParamWHFields,
            // changes.
            DataProps.SetProps(dtLayout, "RETCOBCAMPODTRETHEADER", ColCaption, Properties.Resources.SFinCaptionRETCOBCAMPODTRETHEADER, ColDefValue, string.Empty, ColFixedWidth, 20, ColFixedHeight, true, ColCtrl, ControlType.PesqQuery, ColAction, "RMSUserFieldsDefComplAction", ColActionParamWHFields, "RETCOBCAMPODTRETHEADER", ColActionShowFields, "DESCRICAO", ColActionRetFields, "NOMECOLUNA", ColActionParamWHQuery, "TABDADOS;APLICACAO;NOMECOLUNA;DESCRICAO");
            // The eight RETCOBPOSINIVALOROP columns are listed together, before their eight FIM
            // partners, instead of interleaved as elsewhere. Partners match by the trailing digit
            // 1 to 8.
            DataProps.SetProps(dtLayout, "RETCOBPOSINIVALOROP1", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSINIVALOROP1, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSINIVALOROP2", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSINIVALOROP2, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSINIVALOROP3", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSINIVALOROP3, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSINIVALOROP4", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSINIVALOROP4, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSINIVALOROP5", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSINIVALOROP5, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSINIVALOROP6", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSINIVALOROP6, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSINIVALOROP7", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSINIVALOROP7, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSINIVALOROP8", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSINIVALOROP8, ColFixedWidth, -1, ColFixedHeight, true);
            // This starts the FIM half for VALOROP1 to VALOROP8. Each one still gets the empty
            // ColDefValue, so the pair rule holds even though the pairs are split apart.
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMVALOROP1", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMVALOROP1, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMVALOROP2", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMVALOROP2, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMVALOROP3", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMVALOROP3, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMVALOROP4", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMVALOROP4, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMVALOROP5", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMVALOROP5, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMVALOROP6", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMVALOROP6, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMVALOROP7", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMVALOROP7, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCOBPOSFIMVALOROP8", ColCaption, Properties.Resources.SFinCaptionRETCOBPOSFIMVALOROP8, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            // RETCUSTPOSINIBANCOHEADER opens the RETCUST columns and has no FIM counterpart, so it
            // gets no ColDefValue. The RETCUST INI/FIM pairs that follow keep the usual rule.
            DataProps.SetProps(dtLayout, "RETCUSTPOSINIBANCOHEADER", ColCaption, Properties.Resources.SFinCaptionRETCUSTPOSINIBANCOHEADER, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCUSTPOSINICAMPOCH", ColCaption, Properties.Resources.SFinCaptionRETCUSTPOSINICAMPOCH, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCUSTPOSFIMCAMPOCH", ColCaption, Properties.Resources.SFinCaptionRETCUSTPOSFIMCAMPOCH, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCUSTPOSINICODRET", ColCaption, Properties.Resources.SFinCaptionRETCUSTPOSINICODRET, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCUSTPOSFIMCODRET", ColCaption, Properties.Resources.SFinCaptionRETCUSTPOSFIMCODRET, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCUSTPOSINIDTDEP", ColCaption, Properties.Resources.SFinCaptionRETCUSTPOSINIDTDEP, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCUSTPOSFIMDTDEP", ColCaption, Properties.Resources.SFinCaptionRETCUSTPOSFIMDTDEP, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            // FORMATODTDEPCUSTCH is the only date-format combo among the RETCUST columns. It comes
            // right after the RETCUSTPOSINIDTDEP/RETCUSTPOSFIMDTDEP pair and uses the same
            // settings as the RETCOB format combos.
            DataProps.SetProps(dtLayout, "FORMATODTDEPCUSTCH", ColCaption, Properties.Resources.SFinCaptionFORMATODTDEPCUSTCH, ColDefValue, string.Empty, ColFixedWidth, 8, ColFixedHeight, true, ColCtrl, ControlType.Combo, ColList, RMSEnum<FinBancoLayoutDataEnum>.CodeList, ColListC, RMSEnum<FinBancoLayoutDataEnum>.CodeList);
            DataProps.SetProps(dtLayout, "RETCUSTPOSINIVALORCH", ColCaption, Properties.Resources.SFinCaptionRETCUSTPOSINIVALORCH, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCUSTPOSFIMVALORCH", ColCaption, Properties.Resources.SFinCaptionRETCUSTPOSFIMVALORCH, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            // The three RETCUSTCOD columns get width 20 and no control type, list or default, so
            // they stay plain captioned fields.
            DataProps.SetProps(dtLayout, "RETCUSTCODCUST", ColCaption, Properties.Resources.SFinCaptionRETCUSTCODCUST, ColFixedWidth, 20, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCUSTCODREC", ColCaption, Properties.Resources.SFinCaptionRETCUSTCODREC, ColFixedWidth, 20, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETCUSTCODCOMP", ColCaption, Properties.Resources.SFinCaptionRETCUSTCODCOMP, ColFixedWidth, 20, ColFixedHeight, true);
            // The RETREC columns start here. Width 1 is given to the two RETRECCODTIPOINSC columns
            // and to the three RETRECCODREG columns below.
            DataProps.SetProps(dtLayout, "RETRECCODTIPOINSCCNPJ", ColCaption, Properties.Resources.SFinCaptionRETRECCODTIPOINSCCNPJ, ColFixedWidth, 1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETRECCODTIPOINSCCPF", ColCaption, Properties.Resources.SFinCaptionRETRECCODTIPOINSCCPF, ColFixedWidth, 1, ColFixedHeight, true);
            // RETRECPOSTIPOINSC, like RETRECPOSCODREGISTRODET below, is a single position column
            // with width -1, no FIM partner and no default.
            DataProps.SetProps(dtLayout, "RETRECPOSTIPOINSC", ColCaption, Properties.Resources.SFinCaptionRETRECPOSTIPOINSC, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETRECPOSINIINSC", ColCaption, Properties.Resources.SFinCaptionRETRECPOSINIINSC, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETRECPOSFIMINSC", ColCaption, Properties.Resources.SFinCaptionRETRECPOSFIMINSC, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETRECPOSINIDV", ColCaption, Properties.Resources.SFinCaptionRETRECPOSINIDV, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETRECPOSFIMDV", ColCaption, Properties.Resources.SFinCaptionRETRECPOSFIMDV, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETRECPOSCODREGISTRODET", ColCaption, Properties.Resources.SFinCaptionRETRECPOSCODREGISTRODET, ColFixedWidth, -1, ColFixedHeight, true);
            // RETRECCODREGSALDOANT and RETRECCODREGLANC come before the
            // RETRECPOSINICATLANC/RETRECPOSFIMCATLANC pair, and RETRECCODREGSALDOATUAL comes after
            // it. All three share width 1.
            DataProps.SetProps(dtLayout, "RETRECCODREGSALDOANT", ColCaption, Properties.Resources.SFinCaptionRETRECCODREGSALDOANT, ColFixedWidth, 1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETRECCODREGLANC", ColCaption, Properties.Resources.SFinCaptionRETRECCODREGLANC, ColFixedWidth, 1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETRECPOSINICATLANC", ColCaption, Properties.Resources.SFinCaptionRETRECPOSINICATLANC, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETRECPOSFIMCATLANC", ColCaption, Properties.Resources.SFinCaptionRETRECPOSFIMCATLANC, ColDefValue, string.Empty, ColFixedWidth, -1, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETRECCODREGSALDOATUAL", ColCaption, Properties.Resources.SFinCaptionRETRECCODREGSALDOATUAL, ColFixedWidth, 1, ColFixedHeight, true);
            // Width 255, the largest value passed to ColFixedWidth in this class, is given only to
            // RETRECCODCATDEB and RETRECCODCATCRE.
            DataProps.SetProps(dtLayout, "RETRECCODCATDEB", ColCaption, Properties.Resources.SFinCaptionRETRECCODCATDEB, ColFixedWidth, 255, ColFixedHeight, true);
            DataProps.SetProps(dtLayout, "RETRECCODCATCRE", ColCaption, Properties.Resources.SFinCaptionRETRECCODCATCRE, ColFixedWidth, 255, ColFixedHeight, true);
            // The four audit columns RECMODIFIEDON, RECMODIFIEDBY, RECCREATEDON and RECCREATEDBY
            // get only ColReadOnly set to false, with no caption, width or control type. These are
            // the only calls in this class that set ColReadOnly.
            DataProps.SetProps(dtLayout, "RECMODIFIEDON", ColReadOnly, false);
            DataProps.SetProps(dtLayout, "RECMODIFIEDBY", ColReadOnly, false);
            DataProps.SetProps(dtLayout, "RECCREATEDON", ColReadOnly, false);
            DataProps.SetProps(dtLayout, "RECCREATEDBY", ColReadOnly, false);
        }
    }
}
