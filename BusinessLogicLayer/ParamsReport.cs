/*
 * Carries the values a report is filled from: clinic, patient, exam and free-text fields as
 * strings, plus binary content as byte arrays. It only stores data. No property formats, parses or
 * validates, so numbers such as MD or PSD arrive already turned into text by whoever fills it.
 * Dados.lstParamReport keeps a list of these objects. Several groups repeat the same item under
 * different names, and each is a separate auto-property with no link to the others.
 */
namespace BusinessLogicLayer
{
    public class ParamsReport
    {
        #region Variaveis da clinica

        /// <summary>
        /// Every property starts as null because the constructor assigns nothing, so an unset
        /// report field is null rather than empty.
        /// </summary>
        public string reportClincaNome { get; set; }
        public string reportClinicaEndereco { get; set; }
        public string reportClinicaTelefone { get; set; }
        public string reportClinicaCidade { get; set; }
        public string reportClinicaUF { get; set; }
        /// <summary>
        /// Byte-array members store the reference the caller hands in; nothing here copies or
        /// checks the bytes.
        /// </summary>
        public byte[] reportClinicaLogo { get; set; }

        #endregion

        #region Variaveis paciente

        /// <summary>
        /// Birth date is kept as a string, so any date arithmetic needs parsing first.
        /// </summary>
        public string reportPacienteNome { get; set; }
        public string reportPacienteNascimento { get; set; }

        #endregion

        #region variaveis exame

        public string reportExameResponsavel { get; set; }
        /// <summary>
        /// Date and time sit in separate strings; nothing keeps them consistent.
        /// </summary>
        public string reportExameData { get; set; }
        public string reportExameHora { get; set; }
        public string reportExamePrograma { get; set; }
        public string reportExameEstrategia { get; set; }
        public string reportExameFlutuacao { get; set; }
        public string reportExamePF { get; set; }
        public string reportExameFP { get; set; }
        public string reportExameFN { get; set; }
        public string reportExameToPtos { get; set; }
        public string reportExameDuracao { get; set; }
        public string reportExameOlho { get; set; }
        public string reportExameAcuidade { get; set; }
        public string reportExameCorEstimulo { get; set; }
        public string reportExameTamEstimulo { get; set; }
        public string reportExameMD { get; set; }
        public string reportExameSF { get; set; }
        public string reportExamePSD { get; set; }
        public string reportExameCPSD { get; set; }
        public string reportExameRxEsf { get; set; }
        public string reportExameRxCil { get; set; }
        public string reportExameRxEixo { get; set; }
        public string reportExameLuzdeFundo { get; set; }
        public string reportExameTipoMapa { get; set; }
        public string reportExameTipoMapaNumerico { get; set; }
        public string reportExameTipoMapa1 { get; set; }
        public string reportExameTipoMapa2 { get; set; }
        public string reportExameTipoMapa3 { get; set; }
        public string reportExameTipoMapa4 { get; set; }
        /// <summary>
        /// These byte arrays sit beside string properties with similar names, such as
        /// reportExameTipoMapa, and the two kinds are set independently.
        /// </summary>
        public byte[] reportExameMapa { get; set; }
        public byte[] reportExameMapaNumerico { get; set; }
        public byte[] reportExameLegenda { get; set; }
        public byte[] reportExameDesvioPadrao { get; set; }
        public byte[] reportExameDesvioTotal { get; set; }
        public byte[] reportExameDesvioPadraoPtos { get; set; }
        public byte[] reportExameDesviototalPtos { get; set; }
        public byte[] reportExameBebieCurve { get; set; }
        public byte[] reportExameReferencia { get; set; }
        public string reportExameDiagnostico { get; set; }
        public string reportExameObservacoes { get; set; }
        public string reportExameFixacao { get; set; }
        public string reportExameVersionInfo { get; set; }
        public string reportExameVersionHardware { get; set; }
        public string reportExameLimiarFoveal { get; set; }
        public string reportExameDiamPupilar { get; set; }

        #endregion

        #region variaveis ght

        /// <summary>
        /// The only member in its region.
        /// </summary>
        public string reportGHTLaudo { get; set; }

        #endregion

        #region Variaveis do Relatorio
        //Variaveis da clinica
        public string reportIdadeNoExame { get; set; }
        /// <summary>
        /// These report* properties parallel the reportExame* ones above, e.g. reportOlho and
        /// reportExameOlho, or reportData and reportExameData; setting one never updates its twin.
        /// </summary>
        public string reportPaciente { get; set; }
        public string reportDataNascimento { get; set; }

        //Variaveis dos responsaveis

        public string reportResponsavel { get; set; }
        public string reportIdade { get; set; }

        //Variaveis do Exame
        public string reportPositivo { get; set; }
        public string reportNegativo { get; set; }
        public string reportPerdaFixacao { get; set; }
        public string reportDuracao { get; set; }
        public string reportOlho { get; set; }
        public string reportData { get; set; }
        public string reportHora { get; set; }
        public string reportCorEstimulo { get; set; }
        public string reportTamanhoEstimulo { get; set; }
        public string reportLuzFundo { get; set; }
        public string reportFixacao { get; set; }
        public string reportTotalPontos { get; set; }
        public string reportLimiarFoveal { get; set; }
        public string reportEsferico { get; set; }
        public string reportCilindrico { get; set; }
        public string reportEixo { get; set; }

        //comentarios
        public string reportAcuidade { get; set; }
        public string reportDPupilar { get; set; }

        //Mapa e Legenda
        public string reportNumerico { get; set; }
        /// <summary>
        /// reportLegenda is a string, while reportExameLegenda above is a byte array; the two are
        /// independent.
        /// </summary>
        public string reportLegenda { get; set; }

        //Curva de Bibie
        public string curvaBebie { get; set; }
        public string reportLaudo { get; set; }
        public string reportObservacoes { get; set; }
        public string reportVersion { get; set; }
        public string reportClinica { get; set; }
        public string reportEndereco { get; set; }
        public string reportTelefone { get; set; }
        public string reportCidade { get; set; }

        #endregion
        #region listas e variaveis intermediarias

        /// <summary>
        /// The constructor is empty, so a new object has every property null.
        /// </summary>
        public ParamsReport()
        {

        }

        #endregion
    }
}
