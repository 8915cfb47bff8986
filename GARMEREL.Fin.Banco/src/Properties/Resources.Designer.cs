namespace GARMEREL.Fin.Banco.Properties {
    /// <summary>
    ///   Uma classe de recurso fortemente tipado para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str, ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GARMEREL.Fin.Banco.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso fortemente tipado.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string CODFILIAL {
            get {
                return ResourceManager.GetString("CODFILIAL", resourceCulture);
            }
        }
        
        internal static string FinParamCodColigadaRemPag {
            get {
                return ResourceManager.GetString("FinParamCodColigadaRemPag", resourceCulture);
            }
        }
        
        internal static string InscricaoTipoInscricaoCedente {
            get {
                return ResourceManager.GetString("InscricaoTipoInscricaoCedente", resourceCulture);
            }
        }
        
        internal static string SFinBoletoDeveSerTipoCobranca {
            get {
                return ResourceManager.GetString("SFinBoletoDeveSerTipoCobranca", resourceCulture);
            }
        }
        
        internal static string SFinBoletoEstaComStatusBaixadoBaixadoParcialmente {
            get {
                return ResourceManager.GetString("SFinBoletoEstaComStatusBaixadoBaixadoParcialmente", resourceCulture);
            }
        }
        
        internal static string SFinBoletoEstaComStatusCancelado {
            get {
                return ResourceManager.GetString("SFinBoletoEstaComStatusCancelado", resourceCulture);
            }
        }
        
        internal static string SFinBoletoEstaComStatusInativo {
            get {
                return ResourceManager.GetString("SFinBoletoEstaComStatusInativo", resourceCulture);
            }
        }
        
        internal static string SFinBoletoEstaComStatusNaoRemetido {
            get {
                return ResourceManager.GetString("SFinBoletoEstaComStatusNaoRemetido", resourceCulture);
            }
        }
        
        internal static string SFinBoletoEstaComStatusPendenteAutorizacao {
            get {
                return ResourceManager.GetString("SFinBoletoEstaComStatusPendenteAutorizacao", resourceCulture);
            }
        }
        
        internal static string SFinBoletoEstaComStatusRecusado {
            get {
                return ResourceManager.GetString("SFinBoletoEstaComStatusRecusado", resourceCulture);
            }
        }
        
        internal static string SFinBoletoEstaComStatusRegistrado {
            get {
                return ResourceManager.GetString("SFinBoletoEstaComStatusRegistrado", resourceCulture);
            }
        }
        
        internal static string SFinBoletoEstaComStatusRemetido {
            get {
                return ResourceManager.GetString("SFinBoletoEstaComStatusRemetido", resourceCulture);
            }
        }
        
        internal static string SFinBoletoNaoPossuiNossoNumero {
            get {
                return ResourceManager.GetString("SFinBoletoNaoPossuiNossoNumero", resourceCulture);
            }
        }
        
        internal static string SFinBoletoSerValidadoEstaNull {
            get {
                return ResourceManager.GetString("SFinBoletoSerValidadoEstaNull", resourceCulture);
            }
        }
        
        internal static string SFinBoletoStatusRemessaNaoRemetidoOuPendenteRemessaLancamentosFaturados {
            get {
                return ResourceManager.GetString("SFinBoletoStatusRemessaNaoRemetidoOuPendenteRemessaLancamentosFaturados", resourceCulture);
            }
        }
        
        internal static string SFinCaptionAGENCIACOBR {
            get {
                return ResourceManager.GetString("SFinCaptionAGENCIACOBR", resourceCulture);
            }
        }
        
        internal static string SFinCaptionATIVO {
            get {
                return ResourceManager.GetString("SFinCaptionATIVO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionATIVOREMPAG {
            get {
                return ResourceManager.GetString("SFinCaptionATIVOREMPAG", resourceCulture);
            }
        }
        
        internal static string SFinCaptionAVISARFORNECEDOR {
            get {
                return ResourceManager.GetString("SFinCaptionAVISARFORNECEDOR", resourceCulture);
            }
        }
        
        internal static string SFinCaptionBAIRRO {
            get {
                return ResourceManager.GetString("SFinCaptionBAIRRO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionBancoCedente {
            get {
                return ResourceManager.GetString("SFinCaptionBancoCedente", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCAMPO {
            get {
                return ResourceManager.GetString("SFinCaptionCAMPO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCampoBancoRegistroOnline {
            get {
                return ResourceManager.GetString("SFinCaptionCampoBancoRegistroOnline", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCAMPODIFMAIOR {
            get {
                return ResourceManager.GetString("SFinCaptionCAMPODIFMAIOR", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCAMPODIFMENOR {
            get {
                return ResourceManager.GetString("SFinCaptionCAMPODIFMENOR", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCampoLivre {
            get {
                return ResourceManager.GetString("SFinCaptionCampoLivre", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCampoOnline {
            get {
                return ResourceManager.GetString("SFinCaptionCampoOnline", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCarenciaJuros {
            get {
                return ResourceManager.GetString("SFinCaptionCarenciaJuros", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCARTEIRA {
            get {
                return ResourceManager.GetString("SFinCaptionCARTEIRA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCATEGORIA {
            get {
                return ResourceManager.GetString("SFinCaptionCATEGORIA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCEDENTE {
            get {
                return ResourceManager.GetString("SFinCaptionCEDENTE", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCEP {
            get {
                return ResourceManager.GetString("SFinCaptionCEP", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCGCCEDENTE {
            get {
                return ResourceManager.GetString("SFinCaptionCGCCEDENTE", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCHAVESEGURAATUAL {
            get {
                return ResourceManager.GetString("SFinCaptionCHAVESEGURAATUAL", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCHAVESEGURAFUTURA {
            get {
                return ResourceManager.GetString("SFinCaptionCHAVESEGURAFUTURA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCIDADE {
            get {
                return ResourceManager.GetString("SFinCaptionCIDADE", resourceCulture);
            }
        }
        
        internal static string SFinCaptionClientIdSistemaAutorizador {
            get {
                return ResourceManager.GetString("SFinCaptionClientIdSistemaAutorizador", resourceCulture);
            }
        }
        
        internal static string SFinCaptionClientSecretSistemaAutorizador {
            get {
                return ResourceManager.GetString("SFinCaptionClientSecretSistemaAutorizador", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCliForIni {
            get {
                return ResourceManager.GetString("SFinCaptionCliForIni", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCNAB240 {
            get {
                return ResourceManager.GetString("SFinCaptionCNAB240", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCNABACEITE {
            get {
                return ResourceManager.GetString("SFinCaptionCNABACEITE", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCNABCOMANDO {
            get {
                return ResourceManager.GetString("SFinCaptionCNABCOMANDO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCNABINSTRUCAO1 {
            get {
                return ResourceManager.GetString("SFinCaptionCNABINSTRUCAO1", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCNABINSTRUCAO2 {
            get {
                return ResourceManager.GetString("SFinCaptionCNABINSTRUCAO2", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCNABINSTRUCAO3 {
            get {
                return ResourceManager.GetString("SFinCaptionCNABINSTRUCAO3", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCNPJ {
            get {
                return ResourceManager.GetString("SFinCaptionCNPJ", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODAGENCIA {
            get {
                return ResourceManager.GetString("SFinCaptionCODAGENCIA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODBAIXA {
            get {
                return ResourceManager.GetString("SFinCaptionCODBAIXA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODBARRATAMNOSSONUMERO {
            get {
                return ResourceManager.GetString("SFinCaptionCODBARRATAMNOSSONUMERO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODBXADEVOL {
            get {
                return ResourceManager.GetString("SFinCaptionCODBXADEVOL", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODCEDENTE {
            get {
                return ResourceManager.GetString("SFinCaptionCODCEDENTE", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODCFO {
            get {
                return ResourceManager.GetString("SFinCaptionCODCFO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODCOLCFO {
            get {
                return ResourceManager.GetString("SFinCaptionCODCOLCFO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODCOLCONTA {
            get {
                return ResourceManager.GetString("SFinCaptionCODCOLCONTA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODCOLCONTATRANSITORIA {
            get {
                return ResourceManager.GetString("SFinCaptionCODCOLCONTATRANSITORIA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODCOLCXA {
            get {
                return ResourceManager.GetString("SFinCaptionCODCOLCXA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODCOLIGADA {
            get {
                return ResourceManager.GetString("SFinCaptionCODCOLIGADA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCodColigadaOnline {
            get {
                return ResourceManager.GetString("SFinCaptionCodColigadaOnline", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODCOLIGADARECONCIL {
            get {
                return ResourceManager.GetString("SFinCaptionCODCOLIGADARECONCIL", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODCOLIGADAREM {
            get {
                return ResourceManager.GetString("SFinCaptionCODCOLIGADAREM", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODCOLIGADAREMPAG {
            get {
                return ResourceManager.GetString("SFinCaptionCODCOLIGADAREMPAG", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODCOLIGADARET {
            get {
                return ResourceManager.GetString("SFinCaptionCODCOLIGADARET", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODCOLLAN {
            get {
                return ResourceManager.GetString("SFinCaptionCODCOLLAN", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODCOMPENSACAO {
            get {
                return ResourceManager.GetString("SFinCaptionCODCOMPENSACAO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODCONTA {
            get {
                return ResourceManager.GetString("SFinCaptionCODCONTA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODCXA {
            get {
                return ResourceManager.GetString("SFinCaptionCODCXA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODERRO {
            get {
                return ResourceManager.GetString("SFinCaptionCODERRO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODEVENTO {
            get {
                return ResourceManager.GetString("SFinCaptionCODEVENTO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODFILIAL {
            get {
                return ResourceManager.GetString("SFinCaptionCODFILIAL", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODFILIALREMPAG {
            get {
                return ResourceManager.GetString("SFinCaptionCODFILIALREMPAG", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCodFormula {
            get {
                return ResourceManager.GetString("SFinCaptionCodFormula", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODIGOBARRA {
            get {
                return ResourceManager.GetString("SFinCaptionCODIGOBARRA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCodigoCedente {
            get {
                return ResourceManager.GetString("SFinCaptionCodigoCedente", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCodigoColigada {
            get {
                return ResourceManager.GetString("SFinCaptionCodigoColigada", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCodigoColigadaCobranca {
            get {
                return ResourceManager.GetString("SFinCaptionCodigoColigadaCobranca", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCodigoColigadaCustodiaCheque {
            get {
                return ResourceManager.GetString("SFinCaptionCodigoColigadaCustodiaCheque", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCodigoColigadaDebitoAutomatico {
            get {
                return ResourceManager.GetString("SFinCaptionCodigoColigadaDebitoAutomatico", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCodigoColigadaPagamento {
            get {
                return ResourceManager.GetString("SFinCaptionCodigoColigadaPagamento", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCodigoDoUsuario {
            get {
                return ResourceManager.GetString("SFinCaptionCodigoDoUsuario", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCodigoLayout {
            get {
                return ResourceManager.GetString("SFinCaptionCodigoLayout", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCodigoLayoutCobranca {
            get {
                return ResourceManager.GetString("SFinCaptionCodigoLayoutCobranca", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCodigoLayoutCustodiaCheque {
            get {
                return ResourceManager.GetString("SFinCaptionCodigoLayoutCustodiaCheque", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCodigoLayoutDebitoAutomatico {
            get {
                return ResourceManager.GetString("SFinCaptionCodigoLayoutDebitoAutomatico", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCodigoLayoutPagamento {
            get {
                return ResourceManager.GetString("SFinCaptionCodigoLayoutPagamento", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODPROTESTO {
            get {
                return ResourceManager.GetString("SFinCaptionCODPROTESTO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCodRegistroDetalhe {
            get {
                return ResourceManager.GetString("SFinCaptionCodRegistroDetalhe", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODRESPONSAB {
            get {
                return ResourceManager.GetString("SFinCaptionCODRESPONSAB", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCodSegmentoObrigatorio {
            get {
                return ResourceManager.GetString("SFinCaptionCodSegmentoObrigatorio", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCodSegmentoOpcional {
            get {
                return ResourceManager.GetString("SFinCaptionCodSegmentoOpcional", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODSERVICO {
            get {
                return ResourceManager.GetString("SFinCaptionCODSERVICO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionColigada {
            get {
                return ResourceManager.GetString("SFinCaptionColigada", resourceCulture);
            }
        }
        
        internal static string SFinCaptionColigadaConta {
            get {
                return ResourceManager.GetString("SFinCaptionColigadaConta", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCOMPLEMENTO {
            get {
                return ResourceManager.GetString("SFinCaptionCOMPLEMENTO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCONTACOMPLEMENTAR {
            get {
                return ResourceManager.GetString("SFinCaptionCONTACOMPLEMENTAR", resourceCulture);
            }
        }
        
        internal static string SFinCaptionControlCODCOLIGADA {
            get {
                return ResourceManager.GetString("SFinCaptionControlCODCOLIGADA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCONVENIO {
            get {
                return ResourceManager.GetString("SFinCaptionCONVENIO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDATA {
            get {
                return ResourceManager.GetString("SFinCaptionDATA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDATACAPTURA {
            get {
                return ResourceManager.GetString("SFinCaptionDATACAPTURA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDATACONCILIACAO {
            get {
                return ResourceManager.GetString("SFinCaptionDATACONCILIACAO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDATAEMISSAO {
            get {
                return ResourceManager.GetString("SFinCaptionDATAEMISSAO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDATAINSTRUCAO1 {
            get {
                return ResourceManager.GetString("SFinCaptionDATAINSTRUCAO1", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDATAINSTRUCAO2 {
            get {
                return ResourceManager.GetString("SFinCaptionDATAINSTRUCAO2", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDATAINSTRUCAO3 {
            get {
                return ResourceManager.GetString("SFinCaptionDATAINSTRUCAO3", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDATALIMDESCONTO {
            get {
                return ResourceManager.GetString("SFinCaptionDATALIMDESCONTO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDATAVENCIMENTO {
            get {
                return ResourceManager.GetString("SFinCaptionDATAVENCIMENTO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDDACodRegistroDetalheIni {
            get {
                return ResourceManager.GetString("SFinCaptionDDACodRegistroDetalheIni", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDDACodSegIni {
            get {
                return ResourceManager.GetString("SFinCaptionDDACodSegIni", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDESCRICAO {
            get {
                return ResourceManager.GetString("SFinCaptionDESCRICAO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDESTINOREMESSACOB {
            get {
                return ResourceManager.GetString("SFinCaptionDESTINOREMESSACOB", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDESTINOREMESSADEBAUTO {
            get {
                return ResourceManager.GetString("SFinCaptionDESTINOREMESSADEBAUTO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDESTINOREMESSAPAG {
            get {
                return ResourceManager.GetString("SFinCaptionDESTINOREMESSAPAG", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDIGAG {
            get {
                return ResourceManager.GetString("SFinCaptionDIGAG", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDIGBANCO {
            get {
                return ResourceManager.GetString("SFinCaptionDIGBANCO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDIGCEDENTE {
            get {
                return ResourceManager.GetString("SFinCaptionDIGCEDENTE", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDIGCONTA {
            get {
                return ResourceManager.GetString("SFinCaptionDIGCONTA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDigitoAgenciaConta {
            get {
                return ResourceManager.GetString("SFinCaptionDigitoAgenciaConta", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDigitoCedente {
            get {
                return ResourceManager.GetString("SFinCaptionDigitoCedente", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDigitoConvenio {
            get {
                return ResourceManager.GetString("SFinCaptionDigitoConvenio", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDigitoVerificador {
            get {
                return ResourceManager.GetString("SFinCaptionDigitoVerificador", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDiretorioDestinoCobLote {
            get {
                return ResourceManager.GetString("SFinCaptionDiretorioDestinoCobLote", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDISTRIBBOLETO {
            get {
                return ResourceManager.GetString("SFinCaptionDISTRIBBOLETO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionEMISSAOBOLETO {
            get {
                return ResourceManager.GetString("SFinCaptionEMISSAOBOLETO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionEscopoSistemaAutorizador {
            get {
                return ResourceManager.GetString("SFinCaptionEscopoSistemaAutorizador", resourceCulture);
            }
        }
        
        internal static string SFinCaptionESPECIECNAB {
            get {
                return ResourceManager.GetString("SFinCaptionESPECIECNAB", resourceCulture);
            }
        }
        
        internal static string SFinCaptionESTADO {
            get {
                return ResourceManager.GetString("SFinCaptionESTADO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionEXTARQUIVOCOB {
            get {
                return ResourceManager.GetString("SFinCaptionEXTARQUIVOCOB", resourceCulture);
            }
        }
        
        internal static string SFinCaptionEXTARQUIVODEBAUTO {
            get {
                return ResourceManager.GetString("SFinCaptionEXTARQUIVODEBAUTO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionEXTARQUIVOPAG {
            get {
                return ResourceManager.GetString("SFinCaptionEXTARQUIVOPAG", resourceCulture);
            }
        }

        internal static string SFinCaptionFatorDeVencimento
        {
            get
            {
                return ResourceManager.GetString("SFinCaptionFatorDeVencimento", resourceCulture);
            }
        }

        internal static string SFinCaptionFBANCOLAYOUTS {
            get {
                return ResourceManager.GetString("SFinCaptionFBANCOLAYOUTS", resourceCulture);
            }
        }
        
        internal static string SFinCaptionFBANCOMSG {
            get {
                return ResourceManager.GetString("SFinCaptionFBANCOMSG", resourceCulture);
            }
        }
        
        internal static string SFinCaptionFCAPTURACOB {
            get {
                return ResourceManager.GetString("SFinCaptionFCAPTURACOB", resourceCulture);
            }
        }
        
        internal static string SFinCaptionFConta {
            get {
                return ResourceManager.GetString("SFinCaptionFConta", resourceCulture);
            }
        }
        
        internal static string SFinCaptionFConvenioCampoFormula {
            get {
                return ResourceManager.GetString("SFinCaptionFConvenioCampoFormula", resourceCulture);
            }
        }
        
        internal static string SFinCaptionFiltroRemessaCobLote {
            get {
                return ResourceManager.GetString("SFinCaptionFiltroRemessaCobLote", resourceCulture);
            }
        }
        
        internal static string SFinCaptionFORMACADASTRAM {
            get {
                return ResourceManager.GetString("SFinCaptionFORMACADASTRAM", resourceCulture);
            }
        }
        
        internal static string SFinCaptionFormatoDataDeEmissao {
            get {
                return ResourceManager.GetString("SFinCaptionFormatoDataDeEmissao", resourceCulture);
            }
        }
        
        internal static string SFinCaptionFormatoDataDeVencimento {
            get {
                return ResourceManager.GetString("SFinCaptionFormatoDataDeVencimento", resourceCulture);
            }
        }
        
        internal static string SFinCaptionFORMATODATARETBAIXA {
            get {
                return ResourceManager.GetString("SFinCaptionFORMATODATARETBAIXA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionFORMATODATARETCOMP {
            get {
                return ResourceManager.GetString("SFinCaptionFORMATODATARETCOMP", resourceCulture);
            }
        }
        
        internal static string SFinCaptionFORMATODATARETCOMPL {
            get {
                return ResourceManager.GetString("SFinCaptionFORMATODATARETCOMPL", resourceCulture);
            }
        }
        
        internal static string SFinCaptionFORMATODTDEPCUSTCH {
            get {
                return ResourceManager.GetString("SFinCaptionFORMATODTDEPCUSTCH", resourceCulture);
            }
        }
        
        internal static string SFinCaptionFornecedor {
            get {
                return ResourceManager.GetString("SFinCaptionFornecedor", resourceCulture);
            }
        }
        
        internal static string SFinCaptionFRECONCIL {
            get {
                return ResourceManager.GetString("SFinCaptionFRECONCIL", resourceCulture);
            }
        }
        
        internal static string SFinCaptionGAgencia {
            get {
                return ResourceManager.GetString("SFinCaptionGAgencia", resourceCulture);
            }
        }
        
        internal static string SFinCaptionGBANCO {
            get {
                return ResourceManager.GetString("SFinCaptionGBANCO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionGLayout {
            get {
                return ResourceManager.GetString("SFinCaptionGLayout", resourceCulture);
            }
        }
        
        internal static string SFinCaptionHISTORICO {
            get {
                return ResourceManager.GetString("SFinCaptionHISTORICO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionHISTORICOOP1 {
            get {
                return ResourceManager.GetString("SFinCaptionHISTORICOOP1", resourceCulture);
            }
        }
        
        internal static string SFinCaptionHISTORICOOP2 {
            get {
                return ResourceManager.GetString("SFinCaptionHISTORICOOP2", resourceCulture);
            }
        }
        
        internal static string SFinCaptionIDCAPTURACOB {
            get {
                return ResourceManager.GetString("SFinCaptionIDCAPTURACOB", resourceCulture);
            }
        }
        
        internal static string SFinCaptionIDCONVENIO {
            get {
                return ResourceManager.GetString("SFinCaptionIDCONVENIO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionIdentificador {
            get {
                return ResourceManager.GetString("SFinCaptionIdentificador", resourceCulture);
            }
        }
        
        internal static string SFinCaptionIdentificadorLayout {
            get {
                return ResourceManager.GetString("SFinCaptionIdentificadorLayout", resourceCulture);
            }
        }
        
        internal static string SFinCaptionIdentificadorRemessaDebitoAutomatico {
            get {
                return ResourceManager.GetString("SFinCaptionIdentificadorRemessaDebitoAutomatico", resourceCulture);
            }
        }
        
        internal static string SFinCaptionIdentificadorRemessaDeCobranca {
            get {
                return ResourceManager.GetString("SFinCaptionIdentificadorRemessaDeCobranca", resourceCulture);
            }
        }
        
        internal static string SFinCaptionIdentificadorRemessaDePagamento {
            get {
                return ResourceManager.GetString("SFinCaptionIdentificadorRemessaDePagamento", resourceCulture);
            }
        }
        
        internal static string SFinCaptionIDLANCONCILIADO {
            get {
                return ResourceManager.GetString("SFinCaptionIDLANCONCILIADO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionIDRECONCIL {
            get {
                return ResourceManager.GetString("SFinCaptionIDRECONCIL", resourceCulture);
            }
        }
        
        internal static string SFinCaptionIDRELATORIOBOLETO {
            get {
                return ResourceManager.GetString("SFinCaptionIDRELATORIOBOLETO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionIDREMCOB {
            get {
                return ResourceManager.GetString("SFinCaptionIDREMCOB", resourceCulture);
            }
        }
        
        internal static string SFinCaptionIDREMPAG {
            get {
                return ResourceManager.GetString("SFinCaptionIDREMPAG", resourceCulture);
            }
        }
        
        internal static string SFinCaptionIDRETORNO {
            get {
                return ResourceManager.GetString("SFinCaptionIDRETORNO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionINFORMACAO1 {
            get {
                return ResourceManager.GetString("SFinCaptionINFORMACAO1", resourceCulture);
            }
        }
        
        internal static string SFinCaptionINFORMACAO2 {
            get {
                return ResourceManager.GetString("SFinCaptionINFORMACAO2", resourceCulture);
            }
        }
        
        internal static string SFinCaptionINFORMACOESADICIONAIS {
            get {
                return ResourceManager.GetString("SFinCaptionINFORMACOESADICIONAIS", resourceCulture);
            }
        }
        
        internal static string SFinCaptionINSCRICAOCEDENTE {
            get {
                return ResourceManager.GetString("SFinCaptionINSCRICAOCEDENTE", resourceCulture);
            }
        }
        
        internal static string SFinCaptionInscricaoCedenteSegOpcional {
            get {
                return ResourceManager.GetString("SFinCaptionInscricaoCedenteSegOpcional", resourceCulture);
            }
        }
        
        internal static string SFinCaptionINSTRPAGCHEQUEOPMSGPARACOMPROMISSO {
            get {
                return ResourceManager.GetString("SFinCaptionINSTRPAGCHEQUEOPMSGPARACOMPROMISSO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionJurosaoDia {
            get {
                return ResourceManager.GetString("SFinCaptionJurosaoDia", resourceCulture);
            }
        }
        
        internal static string SFinCaptionLancamento {
            get {
                return ResourceManager.GetString("SFinCaptionLancamento", resourceCulture);
            }
        }
        
        internal static string SFinCaptionLayoutRegistroOnline {
            get {
                return ResourceManager.GetString("SFinCaptionLayoutRegistroOnline", resourceCulture);
            }
        }
        
        internal static string SFinCaptionLimiteInferior {
            get {
                return ResourceManager.GetString("SFinCaptionLimiteInferior", resourceCulture);
            }
        }
        
        internal static string SFinCaptionLimiteSuperior {
            get {
                return ResourceManager.GetString("SFinCaptionLimiteSuperior", resourceCulture);
            }
        }
        
        internal static string SFinCaptionlINSTRPAGCHEQUEOPINSTRUCAOCHEQUE {
            get {
                return ResourceManager.GetString("SFinCaptionlINSTRPAGCHEQUEOPINSTRUCAOCHEQUE", resourceCulture);
            }
        }
        
        internal static string SFinCaptionMASCCONTA {
            get {
                return ResourceManager.GetString("SFinCaptionMASCCONTA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionMENSAGEM140 {
            get {
                return ResourceManager.GetString("SFinCaptionMENSAGEM140", resourceCulture);
            }
        }
        
        internal static string SFinCaptionMENSAGEM3 {
            get {
                return ResourceManager.GetString("SFinCaptionMENSAGEM3", resourceCulture);
            }
        }
        
        internal static string SFinCaptionMENSAGEM4 {
            get {
                return ResourceManager.GetString("SFinCaptionMENSAGEM4", resourceCulture);
            }
        }
        
        internal static string SFinCaptionMENSAGEM5 {
            get {
                return ResourceManager.GetString("SFinCaptionMENSAGEM5", resourceCulture);
            }
        }
        
        internal static string SFinCaptionMENSAGEM6 {
            get {
                return ResourceManager.GetString("SFinCaptionMENSAGEM6", resourceCulture);
            }
        }
        
        internal static string SFinCaptionMENSAGEM7 {
            get {
                return ResourceManager.GetString("SFinCaptionMENSAGEM7", resourceCulture);
            }
        }
        
        internal static string SFinCaptionMENSAGEM8 {
            get {
                return ResourceManager.GetString("SFinCaptionMENSAGEM8", resourceCulture);
            }
        }
        
        internal static string SFinCaptionMENSAGEM9 {
            get {
                return ResourceManager.GetString("SFinCaptionMENSAGEM9", resourceCulture);
            }
        }
        
        internal static string SFinCaptionMultaaoDia {
            get {
                return ResourceManager.GetString("SFinCaptionMultaaoDia", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNDocumento {
            get {
                return ResourceManager.GetString("SFinCaptionNDocumento", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNOME {
            get {
                return ResourceManager.GetString("SFinCaptionNOME", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNOMEARQUIVO {
            get {
                return ResourceManager.GetString("SFinCaptionNOMEARQUIVO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNOMEARQUIVOCOB {
            get {
                return ResourceManager.GetString("SFinCaptionNOMEARQUIVOCOB", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNOMEARQUIVODEBAUTO {
            get {
                return ResourceManager.GetString("SFinCaptionNOMEARQUIVODEBAUTO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNOMEARQUIVOPAG {
            get {
                return ResourceManager.GetString("SFinCaptionNOMEARQUIVOPAG", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNOMEBANCOREMPAG {
            get {
                return ResourceManager.GetString("SFinCaptionNOMEBANCOREMPAG", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNOMEREDUZIDO {
            get {
                return ResourceManager.GetString("SFinCaptionNOMEREDUZIDO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNROCONTA {
            get {
                return ResourceManager.GetString("SFinCaptionNROCONTA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNROCONTATRANSITORIA {
            get {
                return ResourceManager.GetString("SFinCaptionNROCONTATRANSITORIA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNROOFICIALCONTA {
            get {
                return ResourceManager.GetString("SFinCaptionNROOFICIALCONTA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNSequencialRegistroDetalhe {
            get {
                return ResourceManager.GetString("SFinCaptionNSequencialRegistroDetalhe", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNUMAGENCIA {
            get {
                return ResourceManager.GetString("SFinCaptionNUMAGENCIA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNUMAGENCIAGAGENCIA {
            get {
                return ResourceManager.GetString("SFinCaptionNUMAGENCIAGAGENCIA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNUMAGENCIATRANSITORIA {
            get {
                return ResourceManager.GetString("SFinCaptionNUMAGENCIATRANSITORIA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNUMBANCO {
            get {
                return ResourceManager.GetString("SFinCaptionNUMBANCO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNUMBANCOGBANCO {
            get {
                return ResourceManager.GetString("SFinCaptionNUMBANCOGBANCO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNUMBANCOREMPAG {
            get {
                return ResourceManager.GetString("SFinCaptionNUMBANCOREMPAG", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNUMDIASBXADEVOL {
            get {
                return ResourceManager.GetString("SFinCaptionNUMDIASBXADEVOL", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNUMDIASPROTESTO {
            get {
                return ResourceManager.GetString("SFinCaptionNUMDIASPROTESTO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNUMERO {
            get {
                return ResourceManager.GetString("SFinCaptionNUMERO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNumeroContratoOperacao {
            get {
                return ResourceManager.GetString("SFinCaptionNumeroContratoOperacao", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNUMERODALINHA {
            get {
                return ResourceManager.GetString("SFinCaptionNUMERODALINHA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNumeroDaRemessa {
            get {
                return ResourceManager.GetString("SFinCaptionNumeroDaRemessa", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNUMERODOCUMENTO {
            get {
                return ResourceManager.GetString("SFinCaptionNUMERODOCUMENTO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNumeroDoDocumento {
            get {
                return ResourceManager.GetString("SFinCaptionNumeroDoDocumento", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNUMEROOFICIAL {
            get {
                return ResourceManager.GetString("SFinCaptionNUMEROOFICIAL", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNumeroRemessaCobranca {
            get {
                return ResourceManager.GetString("SFinCaptionNumeroRemessaCobranca", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNumeroRemessaCustodiaDeCheque {
            get {
                return ResourceManager.GetString("SFinCaptionNumeroRemessaCustodiaDeCheque", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNumeroRemessaDebito {
            get {
                return ResourceManager.GetString("SFinCaptionNumeroRemessaDebito", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNumeroRemessaPagamento {
            get {
                return ResourceManager.GetString("SFinCaptionNumeroRemessaPagamento", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNUMOFICIALAG {
            get {
                return ResourceManager.GetString("SFinCaptionNUMOFICIALAG", resourceCulture);
            }
        }
        
        internal static string SFinCaptionPAIS {
            get {
                return ResourceManager.GetString("SFinCaptionPAIS", resourceCulture);
            }
        }
        
        internal static string SFinCaptionParamLanBaixados {
            get {
                return ResourceManager.GetString("SFinCaptionParamLanBaixados", resourceCulture);
            }
        }
        
        internal static string SFinCaptionParamLanCancelados {
            get {
                return ResourceManager.GetString("SFinCaptionParamLanCancelados", resourceCulture);
            }
        }
        
        internal static string SFinCaptionParamLanInativos {
            get {
                return ResourceManager.GetString("SFinCaptionParamLanInativos", resourceCulture);
            }
        }
        
        internal static string SFinCaptionPastaLeitura {
            get {
                return ResourceManager.GetString("SFinCaptionPastaLeitura", resourceCulture);
            }
        }
        
        internal static string SFinCaptionPastaSalvarLog {
            get {
                return ResourceManager.GetString("SFinCaptionPastaSalvarLog", resourceCulture);
            }
        }
        
        internal static string SFinCaptionPermiteAgendamentoRemessa {
            get {
                return ResourceManager.GetString("SFinCaptionPermiteAgendamentoRemessa", resourceCulture);
            }
        }
        
        internal static string SFinCaptionPERMITEREGONLINEBOLETO {
            get {
                return ResourceManager.GetString("SFinCaptionPERMITEREGONLINEBOLETO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionPRACA {
            get {
                return ResourceManager.GetString("SFinCaptionPRACA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionProximoSequencial {
            get {
                return ResourceManager.GetString("SFinCaptionProximoSequencial", resourceCulture);
            }
        }
        
        internal static string SFinCaptionQTDEDIASINSTRUCAO1 {
            get {
                return ResourceManager.GetString("SFinCaptionQTDEDIASINSTRUCAO1", resourceCulture);
            }
        }
        
        internal static string SFinCaptionQTDEDIASINSTRUCAO2 {
            get {
                return ResourceManager.GetString("SFinCaptionQTDEDIASINSTRUCAO2", resourceCulture);
            }
        }
        
        internal static string SFinCaptionQTDEDIASINSTRUCAO3 {
            get {
                return ResourceManager.GetString("SFinCaptionQTDEDIASINSTRUCAO3", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRECONCILIADO {
            get {
                return ResourceManager.GetString("SFinCaptionRECONCILIADO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRefLanConciliado {
            get {
                return ResourceManager.GetString("SFinCaptionRefLanConciliado", resourceCulture);
            }
        }
        
        internal static string SFinCaptionREMCOB {
            get {
                return ResourceManager.GetString("SFinCaptionREMCOB", resourceCulture);
            }
        }
        
        internal static string SFinCaptionREMDEBAUT {
            get {
                return ResourceManager.GetString("SFinCaptionREMDEBAUT", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRemessaCobranca {
            get {
                return ResourceManager.GetString("SFinCaptionRemessaCobranca", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRemessaCustodiaDeCheque {
            get {
                return ResourceManager.GetString("SFinCaptionRemessaCustodiaDeCheque", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRemessaDebitoAutomatico {
            get {
                return ResourceManager.GetString("SFinCaptionRemessaDebitoAutomatico", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRemessaPagamento {
            get {
                return ResourceManager.GetString("SFinCaptionRemessaPagamento", resourceCulture);
            }
        }
        
        internal static string SFinCaptionREMPAG {
            get {
                return ResourceManager.GetString("SFinCaptionREMPAG", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRenomerArquivoProc {
            get {
                return ResourceManager.GetString("SFinCaptionRenomerArquivoProc", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBCAMPOCOMPLRET {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBCAMPOCOMPLRET", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBCAMPODTRETHEADER {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBCAMPODTRETHEADER", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBCODBAIXA {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBCODBAIXA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBCODCANCELAMENTO {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBCODCANCELAMENTO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBCODCXARETORNO {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBCODCXARETORNO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBCODRECUSADO {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBCODRECUSADO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBCODREGISTRADO {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBCODREGISTRADO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBDATACOMPLRET {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBDATACOMPLRET", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBFORMATODTBXHEADER {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBFORMATODTBXHEADER", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBFORMATODTCOMPLHEADER {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBFORMATODTCOMPLHEADER", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBFORMATODTRETHEADER {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBFORMATODTRETHEADER", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSCODBANCO {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSCODBANCO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMCAMPOCOMPL {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMCAMPOCOMPL", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMCHAVELAN {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMCHAVELAN", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMCHAVELAN2 {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMCHAVELAN2", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMCODRETORNO {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMCODRETORNO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMDATABAIXA {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMDATABAIXA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMDATACOMP {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMDATACOMP", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMDATACOMPL {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMDATACOMPL", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMDESCONTO {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMDESCONTO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMDTBXHEADER {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMDTBXHEADER", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMDTCOMPLHEADER {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMDTCOMPLHEADER", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMDTRETHEADER {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMDTRETHEADER", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMERROS {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMERROS", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMJUROS {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMJUROS", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMMULTA {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMMULTA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMNOSSONUM {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMNOSSONUM", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMNUMDOC {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMNUMDOC", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMVALORBAIXA {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMVALORBAIXA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMVALOROP1 {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMVALOROP1", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMVALOROP2 {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMVALOROP2", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMVALOROP3 {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMVALOROP3", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMVALOROP4 {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMVALOROP4", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMVALOROP5 {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMVALOROP5", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMVALOROP6 {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMVALOROP6", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMVALOROP7 {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMVALOROP7", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMVALOROP8 {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMVALOROP8", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSFIMVALORORIG {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSFIMVALORORIG", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSINICAMPOCOMPL {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSINICAMPOCOMPL", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSINICHAVELAN {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSINICHAVELAN", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSINICHAVELAN2 {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSINICHAVELAN2", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSINICODRETORNO {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSINICODRETORNO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSINIDATABAIXA {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSINIDATABAIXA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSINIDATACOMP {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSINIDATACOMP", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSINIDATACOMPL {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSINIDATACOMPL", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSINIDESCONTO {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSINIDESCONTO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSINIDTBXHEADER {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSINIDTBXHEADER", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSINIDTCOMPLHEADER {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSINIDTCOMPLHEADER", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSINIDTRETHEADER {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSINIDTRETHEADER", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSINIERROS {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSINIERROS", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSINIJUROS {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSINIJUROS", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSINIMULTA {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSINIMULTA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSININOSSONUM {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSININOSSONUM", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSININUMDOC {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSININUMDOC", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSINIVALORBAIXA {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSINIVALORBAIXA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSINIVALOROP1 {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSINIVALOROP1", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSINIVALOROP2 {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSINIVALOROP2", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSINIVALOROP3 {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSINIVALOROP3", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSINIVALOROP4 {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSINIVALOROP4", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSINIVALOROP5 {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSINIVALOROP5", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSINIVALOROP6 {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSINIVALOROP6", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSINIVALOROP7 {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSINIVALOROP7", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSINIVALOROP8 {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSINIVALOROP8", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBPOSINIVALORORIG {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBPOSINIVALORORIG", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCOBTAMERRO {
            get {
                return ResourceManager.GetString("SFinCaptionRETCOBTAMERRO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCUSTCODCOMP {
            get {
                return ResourceManager.GetString("SFinCaptionRETCUSTCODCOMP", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCUSTCODCUST {
            get {
                return ResourceManager.GetString("SFinCaptionRETCUSTCODCUST", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCUSTCODREC {
            get {
                return ResourceManager.GetString("SFinCaptionRETCUSTCODREC", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCUSTPOSFIMCAMPOCH {
            get {
                return ResourceManager.GetString("SFinCaptionRETCUSTPOSFIMCAMPOCH", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCUSTPOSFIMCODRET {
            get {
                return ResourceManager.GetString("SFinCaptionRETCUSTPOSFIMCODRET", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCUSTPOSFIMDTDEP {
            get {
                return ResourceManager.GetString("SFinCaptionRETCUSTPOSFIMDTDEP", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCUSTPOSFIMVALORCH {
            get {
                return ResourceManager.GetString("SFinCaptionRETCUSTPOSFIMVALORCH", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCUSTPOSINIBANCOHEADER {
            get {
                return ResourceManager.GetString("SFinCaptionRETCUSTPOSINIBANCOHEADER", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCUSTPOSINICAMPOCH {
            get {
                return ResourceManager.GetString("SFinCaptionRETCUSTPOSINICAMPOCH", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCUSTPOSINICODRET {
            get {
                return ResourceManager.GetString("SFinCaptionRETCUSTPOSINICODRET", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCUSTPOSINIDTDEP {
            get {
                return ResourceManager.GetString("SFinCaptionRETCUSTPOSINIDTDEP", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETCUSTPOSINIVALORCH {
            get {
                return ResourceManager.GetString("SFinCaptionRETCUSTPOSINIVALORCH", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRetornoBancario {
            get {
                return ResourceManager.GetString("SFinCaptionRetornoBancario", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECCODCATCRE {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECCODCATCRE", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECCODCATDEB {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECCODCATDEB", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECCODREGISTRO {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECCODREGISTRO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECCODREGISTROHEADE {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECCODREGISTROHEADE", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECCODREGISTROTRAILER {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECCODREGISTROTRAILER", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECCODREGLANC {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECCODREGLANC", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECCODREGSALDOANT {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECCODREGSALDOANT", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECCODREGSALDOATUAL {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECCODREGSALDOATUAL", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECCODSALDOCRE {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECCODSALDOCRE", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECCODSALDODEB {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECCODSALDODEB", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECCODTIPOINSCCNPJ {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECCODTIPOINSCCNPJ", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECCODTIPOINSCCPF {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECCODTIPOINSCCPF", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSCODBANCO {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSCODBANCO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSCODREGISTRODET {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSCODREGISTRODET", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSFIMAGENCIA {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSFIMAGENCIA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSFIMCATLANC {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSFIMCATLANC", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSFIMCONTAC {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSFIMCONTAC", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSFIMDTLANC {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSFIMDTLANC", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSFIMDTSALDOANT {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSFIMDTSALDOANT", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSFIMDTSALDOATUAL {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSFIMDTSALDOATUAL", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSFIMDV {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSFIMDV", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSFIMHIST {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSFIMHIST", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSFIMINSC {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSFIMINSC", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSFIMNUMDOCLANC {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSFIMNUMDOCLANC", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSFIMSALDOANT {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSFIMSALDOANT", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSFIMSALDOATUAL {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSFIMSALDOATUAL", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSFIMTIPOREGISTRO {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSFIMTIPOREGISTRO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSFIMVRLANC {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSFIMVRLANC", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSINIAGENCIA {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSINIAGENCIA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSINICATLANC {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSINICATLANC", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSINICONTAC {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSINICONTAC", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSINIDTLANC {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSINIDTLANC", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSINIDTSALDOANT {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSINIDTSALDOANT", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSINIDTSALDOATUAL {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSINIDTSALDOATUAL", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSINIDV {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSINIDV", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSINIHIST {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSINIHIST", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSINIINSC {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSINIINSC", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSININUMDOCLANC {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSININUMDOCLANC", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSINISALDOANT {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSINISALDOANT", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSINISALDOATUAL {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSINISALDOATUAL", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSINIVRLANC {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSINIVRLANC", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSSTATUSSALDOANT {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSSTATUSSALDOANT", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSSTATUSSALDOATUAL {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSSTATUSSALDOATUAL", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSTIPOINSC {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSTIPOINSC", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRETRECPOSTIPOREGISTRO {
            get {
                return ResourceManager.GetString("SFinCaptionRETRECPOSTIPOREGISTRO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionRUA {
            get {
                return ResourceManager.GetString("SFinCaptionRUA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionSTATUS {
            get {
                return ResourceManager.GetString("SFinCaptionSTATUS", resourceCulture);
            }
        }
        
        internal static string SFinCaptionTAMCHAVELANDEBAUT {
            get {
                return ResourceManager.GetString("SFinCaptionTAMCHAVELANDEBAUT", resourceCulture);
            }
        }
        
        internal static string SFinCaptionTELEFONE {
            get {
                return ResourceManager.GetString("SFinCaptionTELEFONE", resourceCulture);
            }
        }
        
        internal static string SFinCaptionTIPO {
            get {
                return ResourceManager.GetString("SFinCaptionTIPO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionTIPOAGENCIA {
            get {
                return ResourceManager.GetString("SFinCaptionTIPOAGENCIA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionTIPOCARTEIRA {
            get {
                return ResourceManager.GetString("SFinCaptionTIPOCARTEIRA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionTIPOCOB {
            get {
                return ResourceManager.GetString("SFinCaptionTIPOCOB", resourceCulture);
            }
        }
        
        internal static string SFinCaptionTIPOCONTA {
            get {
                return ResourceManager.GetString("SFinCaptionTIPOCONTA", resourceCulture);
            }
        }
        
        internal static string SFinCaptionTIPODEFONTE {
            get {
                return ResourceManager.GetString("SFinCaptionTIPODEFONTE", resourceCulture);
            }
        }
        
        internal static string SFinCaptionTipoDeRemessa {
            get {
                return ResourceManager.GetString("SFinCaptionTipoDeRemessa", resourceCulture);
            }
        }
        
        internal static string SFinCaptionTIPOIMPRESSAO {
            get {
                return ResourceManager.GetString("SFinCaptionTIPOIMPRESSAO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionTIPOINSCCEDENTE {
            get {
                return ResourceManager.GetString("SFinCaptionTIPOINSCCEDENTE", resourceCulture);
            }
        }
        
        internal static string SFinCaptionTipoJurosaoDia {
            get {
                return ResourceManager.GetString("SFinCaptionTipoJurosaoDia", resourceCulture);
            }
        }
        
        internal static string SFinCaptionTipoNossoNumero {
            get {
                return ResourceManager.GetString("SFinCaptionTipoNossoNumero", resourceCulture);
            }
        }
        
        internal static string SFinCaptionUSARARQRASTREAM {
            get {
                return ResourceManager.GetString("SFinCaptionUSARARQRASTREAM", resourceCulture);
            }
        }
        
        internal static string SFinCaptionVALOR {
            get {
                return ResourceManager.GetString("SFinCaptionVALOR", resourceCulture);
            }
        }
        
        internal static string SFinCaptionVALORCODBARRAS {
            get {
                return ResourceManager.GetString("SFinCaptionVALORCODBARRAS", resourceCulture);
            }
        }
        
        internal static string SFinCaptionValorCodigoDeBarras {
            get {
                return ResourceManager.GetString("SFinCaptionValorCodigoDeBarras", resourceCulture);
            }
        }
        
        internal static string SFinCaptionValorFixo {
            get {
                return ResourceManager.GetString("SFinCaptionValorFixo", resourceCulture);
            }
        }
        
        internal static string SFinCaptionVARIACAO {
            get {
                return ResourceManager.GetString("SFinCaptionVARIACAO", resourceCulture);
            }
        }
        
        internal static string SFinColigada0Extrato1 {
            get {
                return ResourceManager.GetString("SFinColigada0Extrato1", resourceCulture);
            }
        }
        
        internal static string SFinColigadaCodCxa {
            get {
                return ResourceManager.GetString("SFinColigadaCodCxa", resourceCulture);
            }
        }
        
        internal static string SFinColigadaIdLan {
            get {
                return ResourceManager.GetString("SFinColigadaIdLan", resourceCulture);
            }
        }
        
        internal static string SFinControlCaptionFornecedor {
            get {
                return ResourceManager.GetString("SFinControlCaptionFornecedor", resourceCulture);
            }
        }
        
        internal static string SFinControlDigitoVerificador {
            get {
                return ResourceManager.GetString("SFinControlDigitoVerificador", resourceCulture);
            }
        }
        
        internal static string SFinConvenioDefaultContaCaixa {
            get {
                return ResourceManager.GetString("SFinConvenioDefaultContaCaixa", resourceCulture);
            }
        }
        
        internal static string SFinErronoTipado {
            get {
                return ResourceManager.GetString("SFinErronoTipado", resourceCulture);
            }
        }
        
        internal static string SFinExtratoColigada0IdXcx1DeveSerDepositoCheque {
            get {
                return ResourceManager.GetString("SFinExtratoColigada0IdXcx1DeveSerDepositoCheque", resourceCulture);
            }
        }
        
        internal static string SFinExtratoColigada0IdXcx1EstaCompensado {
            get {
                return ResourceManager.GetString("SFinExtratoColigada0IdXcx1EstaCompensado", resourceCulture);
            }
        }
        
        internal static string SFinExtratoColigada0IdXcx1EstaCustodiado {
            get {
                return ResourceManager.GetString("SFinExtratoColigada0IdXcx1EstaCustodiado", resourceCulture);
            }
        }
        
        internal static string SFinExtratoColigada0IdXcx1EstaRemetido {
            get {
                return ResourceManager.GetString("SFinExtratoColigada0IdXcx1EstaRemetido", resourceCulture);
            }
        }
        
        internal static string SFinExtratoSerValidadoEstaNull {
            get {
                return ResourceManager.GetString("SFinExtratoSerValidadoEstaNull", resourceCulture);
            }
        }
        
        internal static string SFinLancamentosBaixadosNaoPodemSerRemetidos {
            get {
                return ResourceManager.GetString("SFinLancamentosBaixadosNaoPodemSerRemetidos", resourceCulture);
            }
        }
        
        internal static string SFinLancamentosBloqueadosNaoPodemSerRemetidos {
            get {
                return ResourceManager.GetString("SFinLancamentosBloqueadosNaoPodemSerRemetidos", resourceCulture);
            }
        }
        
        internal static string SFinLancamentosBoleto0DevemSerClienteFornecedor1 {
            get {
                return ResourceManager.GetString("SFinLancamentosBoleto0DevemSerClienteFornecedor1", resourceCulture);
            }
        }
        
        internal static string SFinLancamentosComBaixaPendenteNaoPodem {
            get {
                return ResourceManager.GetString("SFinLancamentosComBaixaPendenteNaoPodem", resourceCulture);
            }
        }
        
        internal static string SFinLancamentoSerValidadoEstaNull {
            get {
                return ResourceManager.GetString("SFinLancamentoSerValidadoEstaNull", resourceCulture);
            }
        }
        
        internal static string SFinLancamentosPagarNaoPodemSerRemetidos {
            get {
                return ResourceManager.GetString("SFinLancamentosPagarNaoPodemSerRemetidos", resourceCulture);
            }
        }
        
        internal static string SFinLancamentosPrevisaoNaoPodemSerRemetidos {
            get {
                return ResourceManager.GetString("SFinLancamentosPrevisaoNaoPodemSerRemetidos", resourceCulture);
            }
        }
        
        internal static string SFinLancamentosTipoCartaoCreditoNaoPodem {
            get {
                return ResourceManager.GetString("SFinLancamentosTipoCartaoCreditoNaoPodem", resourceCulture);
            }
        }
        
        internal static string SFinLancamentosTipoChequeNaoPodemSer {
            get {
                return ResourceManager.GetString("SFinLancamentosTipoChequeNaoPodemSer", resourceCulture);
            }
        }
        
        internal static string SFinMoeda {
            get {
                return ResourceManager.GetString("SFinMoeda", resourceCulture);
            }
        }
        
        internal static string SFinNaoExisteLancamentosBoleto {
            get {
                return ResourceManager.GetString("SFinNaoExisteLancamentosBoleto", resourceCulture);
            }
        }
        
        internal static string SFinNomeRemessa {
            get {
                return ResourceManager.GetString("SFinNomeRemessa", resourceCulture);
            }
        }
        
        internal static string SFinParamCodColigada {
            get {
                return ResourceManager.GetString("SFinParamCodColigada", resourceCulture);
            }
        }
        
        internal static string SFinParamCodFilial {
            get {
                return ResourceManager.GetString("SFinParamCodFilial", resourceCulture);
            }
        }
        
        internal static string SFinParamIdRemCob {
            get {
                return ResourceManager.GetString("SFinParamIdRemCob", resourceCulture);
            }
        }
        
        internal static string SFinParamIdRemPag {
            get {
                return ResourceManager.GetString("SFinParamIdRemPag", resourceCulture);
            }
        }
        
        internal static string SFinParamLanNaoRemetidos {
            get {
                return ResourceManager.GetString("SFinParamLanNaoRemetidos", resourceCulture);
            }
        }
        
        internal static string SFinParamLanPenAutorizacao {
            get {
                return ResourceManager.GetString("SFinParamLanPenAutorizacao", resourceCulture);
            }
        }
        
        internal static string SFinParamLanPenRemessa {
            get {
                return ResourceManager.GetString("SFinParamLanPenRemessa", resourceCulture);
            }
        }
        
        internal static string SFinParamLanRecusados {
            get {
                return ResourceManager.GetString("SFinParamLanRecusados", resourceCulture);
            }
        }
        
        internal static string SFinParamLanRegistrados {
            get {
                return ResourceManager.GetString("SFinParamLanRegistrados", resourceCulture);
            }
        }
        
        internal static string SFinParamLanRemetidos {
            get {
                return ResourceManager.GetString("SFinParamLanRemetidos", resourceCulture);
            }
        }
        
        internal static string SFinStatus {
            get {
                return ResourceManager.GetString("SFinStatus", resourceCulture);
            }
        }
        
        internal static string SFinValidLancamentoSGI {
            get {
                return ResourceManager.GetString("SFinValidLancamentoSGI", resourceCulture);
            }
        }
    }
}
