/*
 * Holds one exam record in public properties and sends nearly every operation to a private
 * ExameDataClass instance, DExame, which does the data work. Values come in through EFillData or
 * EFillDataAll, which copy their arguments into the properties and pass them on to DExame. They go
 * out through EInsert, EUpdateAllById and the many ESelect readers, which return what DExame
 * reports. ESelectByIDExame builds a new ExameClass from a data-layer record, decoding its binary
 * fields on the way. The lists of programs and strategies are built from fixed strings, and
 * strategies are matched through an EvsaliaDictionary that loadDictionary must supply first.
 */
using System;
using System.Collections.Generic;
using DataAccessLayer;

namespace BusinessLogicLayer
{
    public class ExameClass
    {
        public int ID { get; set; }
        public int IDPaciente { get; set; }
        public int IDMedico { get; set; }
        public int NumFicha { get; set; }
        public string NomePaciente { get; set; }
        public string NomeResponsavel { get; set; }
        public string BookMark { get; set; }
        public DateTime Data { get; set; }
        public DateTime Hora { get; set; }
        public string Programa { get; set; }
        public string Estrategia { get; set; }
        public string Olho { get; set; }
        public string MonitoraMC { get; set; }
        public string TamEstimulo { get; set; }
        public string CorEstimulo { get; set; }
        public string TipoFixacao { get; set; }
        public string LimiarFoveal { get; set; }
        public string Acuidade { get; set; }
        public double RxEsf { get; set; }
        public double RxCil { get; set; }
        public double RxEixo { get; set; }
        public double DiamPup { get; set; }
        public DateTime Duracao { get; set; }
        public string PF { get; set; }
        public string FN { get; set; }
        public string FP { get; set; }
        public int TotalPonto { get; set; }
        public string Flutuacao { get; set; }
        public double MD { get; set; }
        public double PSD { get; set; }
        public double SF { get; set; }
        public double CPSD { get; set; }
        public string Background { get; set; }
        public int Idade { get; set; }
        public string GHT { get; set; }
        public string Diagnostico { get; set; }
        public string Observacao { get; set; }
        /// <summary>
        /// Filled by EFillDataAll from the caller's list, or by ConverterObjetoExameClass, which
        /// decodes it from the data record's binary form.
        /// </summary>
        public List<string> FileXYZ { get; set; }
        /// <summary>
        /// Only EFillDataAll sets this. EFillDataAll does not pass it on to DExame, and no other
        /// method here sends it to the data layer either.
        /// </summary>
        public TManchaCega ManchaCega { get; set; }

        
        /// <summary>
        /// Each ExameClass creates its own data-layer object, so ESelect calls on one instance
        /// never see the state set up through another instance's DExame.
        /// </summary>
        private ExameDataClass DExame = new ExameDataClass();

        /// <summary>
        /// Stays null until loadDictionary is called. CarregarEstrategias reads it, so calling that
        /// method earlier throws a NullReferenceException.
        /// </summary>
        private EvsaliaDictionary dictionary;


        public ExameClass()
        {
        }

        /// <summary>
        /// The finalizer and Dispose share one body. Both only ask for a garbage collection, and
        /// neither does anything with DExame.
        /// </summary>
        ~ExameClass()
        {
            Dispose();
        }

        public void Dispose()
        {
            GC.Collect();
        }

        
        /// <summary>
        /// Stores the four patient values both here and in DExame, so later data-layer calls on
        /// this instance can use them. It then calls ELoadData.
        /// </summary>
        public void EFillData(int idPaciente, int numFicha, string nomePaciente, int idade)
        {
            IDPaciente = idPaciente;
            NumFicha = numFicha;
            NomePaciente = nomePaciente;
            Idade = idade;

            DExame.EFillData(idPaciente, numFicha, nomePaciente, idade);
            ELoadData();
        }
        
        
        /// <summary>
        /// Every parameter is copied into its property before the data-layer call, because that
        /// call reads the properties. Acuidade has no parameter here, so the current value of the
        /// Acuidade property is what gets sent. The arguments go to DExame in the order FP then FN.
        /// </summary>
        public void EFillDataAll(int id, int idMedico, int numFicha, string nomePaciente, string nomeResponsavel, int idPaciente, DateTime data, DateTime hora,
                                string programa, string estrategia, string olho, TManchaCega manchaCega, string monitoraMC, string tamEstimulo, string corEstimulo,
                                string tipoFixacao, string limiarFoveal, double rxEsf, double rxCil, double rxEixo, double diamPup, DateTime duracao,
                                string pf, string fp, string fn, int totalPonto, string flutuacao, double md, double psd, double sf, double cpsd, 
                                string background, int idade, string ght, string diagnostico, string observacao, List<string> fileXYZ)
        {
            ID = id;
            IDMedico = idMedico;
            IDPaciente = idPaciente;
            NumFicha = numFicha;
            NomePaciente = nomePaciente;
            NomeResponsavel = nomeResponsavel;
            Data = data;
            Hora = hora;
            Programa = programa;
            Estrategia = estrategia;
            Olho = olho;
            Estrategia = estrategia;
            ManchaCega = manchaCega;
            MonitoraMC = monitoraMC;    
            TamEstimulo = tamEstimulo;
            CorEstimulo = corEstimulo;
            TipoFixacao = tipoFixacao;
            LimiarFoveal = limiarFoveal;
            RxEsf = rxEsf;
            RxCil = rxCil;
            RxEixo = rxEixo;
            DiamPup = diamPup;
            Duracao = duracao;
            PF = pf;
            FP = fp;
            FN = fn;
            TotalPonto = totalPonto;
            Flutuacao = flutuacao;
            MD = md;
            PSD = psd;
            SF = sf;
            CPSD = cpsd;
            Background = background;
            Idade = idade;
            GHT = ght;
            Diagnostico = diagnostico;
            Observacao = observacao;
            FileXYZ = fileXYZ;

            DExame.EFillDataAll(ID, IDMedico, NumFicha, NomePaciente, NomeResponsavel, IDPaciente, Data, Hora,
                                    Programa, Estrategia, Olho, MonitoraMC, TamEstimulo, CorEstimulo,
                                    TipoFixacao, LimiarFoveal, Acuidade, RxEsf, RxCil, RxEixo, DiamPup, Duracao,
                                    PF, FP, FN, TotalPonto, Flutuacao, MD, PSD, SF, CPSD,
                                    Background, Idade, GHT, Diagnostico, Observacao, FileXYZ);
        }

        /// <summary>
        /// Sends the current property values, so fill them first, for example through EFillDataAll.
        /// ID, IDMedico, NumFicha, NomePaciente and ManchaCega are not part of this call.
        /// </summary>
        public void EInsert()
        {
            DExame.EInsert(NomeResponsavel, IDPaciente, Data, Hora,
                            Programa, Estrategia, Olho, MonitoraMC, TamEstimulo, CorEstimulo,
                            TipoFixacao, LimiarFoveal, Acuidade, RxEsf, RxCil, RxEixo, DiamPup, Duracao,
                            PF, FN, FP, TotalPonto, Flutuacao, MD, PSD, SF, CPSD,
                            Background, Idade, GHT, Diagnostico, Observacao, FileXYZ);
        }

        public void EUpdate()
        {
            DExame.EUpDate();
        }

        /// <summary>
        /// Deletes the row keyed by the ID property, so set ID before calling. It then calls
        /// ERefresh on the same data object.
        /// </summary>
        public void EDeleteByID()
        {
            DExame.EDeleteByID(ID);
            ERefresh();
        }

        public void ERefresh()
        {
            DExame.ERefresh();
        }

        public bool ECanDeletePaciente()
        {
            bool pode = DExame.ECanDeletePaciente();

            return pode;
        }

        /// <summary>
        /// Here and in EInsert FN comes before FP, while EFillDataAll passes FP first. Each call
        /// matches its own data-layer signature, so do not align them by position.
        /// NomeResponsavel, IDMedico, Background and Idade are not sent.
        /// </summary>
        public void EUpdateAllById()
        {
            DExame.EUpdateAllById(ID, IDPaciente, Data, Hora, Programa, Estrategia, Olho, MonitoraMC, TamEstimulo,
                                    CorEstimulo, TipoFixacao, LimiarFoveal, Acuidade, RxEsf, RxCil, RxEixo, DiamPup,
                                    Duracao, PF, FN, FP, TotalPonto, Flutuacao, MD, PSD, SF, CPSD, GHT, FileXYZ, 
                                    Diagnostico, Observacao);
        }

        public void EUpdateDiagnosticoObsByID(int id, string diagnostico, string observacao)
        {
            DExame.EUpdateDiagnosticoObsByID(id, diagnostico, observacao);
        }

        // SELECT
        public int ESelectID()
        {
            int valor = DExame.ESelectID();
            return valor;
        }

        public int ESelectIDPaciente()
        {
            int valor = DExame.ESelectPacienteID();
            return valor;
        }

        public string ESelectNomeResponsavel()
        {
            string nome = DExame.ESelectNomeResponsavel();
            return nome;
        }

        public DateTime ESelectData()
        {
            DateTime data = DExame.ESelectData();
            return data;
        }

        public DateTime ESelectHora()
        {
            DateTime valorHora = DExame.ESelectHora();
            return valorHora;
        }

        public string ESelectPrograma()
        {
            string programa = DExame.ESelectPrograma();
            return programa;
        }

        public string ESelectEstrategia()
        {
            string estrategia = DExame.ESelectEstrategia();
            return estrategia;
        }

        public string ESelectOlho()
        {
            string olho = DExame.ESelectOlho();
            return olho;
        }

        /// <summary>
        /// Returns a char, while the MonitoraMC property is a string. Convert between them when
        /// copying one into the other.
        /// </summary>
        public char ESelectMonitoraMC()
        {
            char monitoraMC = DExame.ESelectMonitoraMC();
            return monitoraMC;
        }

        public string ESelectTamEstimulo()
        {
            string tamEstimulo = DExame.ESelectTamEstimulo();
            return tamEstimulo;
        }

        public string ESelectCorEstimulo()
        {
            string corEstimulo = DExame.ESelectCorEstimulo();
            return corEstimulo;
        }

        public string ESelectTipoFixacao()
        {
            string tipoFixacao = DExame.ESelectTipoFixacao();
            return tipoFixacao;
        }

        public string ESelectLimiarFoveal()
        {
            string limiarFoveal = DExame.ESelectLimiarFoveal();
            return limiarFoveal;
        }

        public string ESelectAcuidade()
        {
            string acuidade = DExame.ESelectAcuidade();
            return acuidade;
        }

        public double ESelectRxEsf()
        {
            double rxEsf = DExame.ESelectRxEsf();
            return rxEsf;
        }

        public double ESelectRxCil()
        {
            double rxCil = DExame.ESelectRxCil();
            return rxCil;
        }

        public double ESelectRxEixo()
        {
            double rxEixo = DExame.ESelectRxEixo();
            return rxEixo;
        }

        public double ESelectDiamPup()
        {
            double diamPup = DExame.ESelectDiamPup();
            return diamPup;
        }

        public DateTime ESelectDuracao()
        {
            DateTime duracao = DExame.ESelectDuracao();
            return duracao;
        }

        public string ESelectPF()
        {
            string pf = DExame.ESelectPF();
            return pf;
        }

        public string ESelectFP()
        {
            string fp = DExame.ESelectFP();
            return fp;
        }

        public string ESelectFN()
        {
            string fn = DExame.ESelectFN();
            return fn;
        }

        public int ESelectTotalPonto()
        {
            int totalPonto = DExame.ESelectTotalPonto();
            return totalPonto;
        }

        public string ESelectFlutuacao()
        {
            string flutuacao = DExame.ESelectFlutuacao();
            return flutuacao;
        }

        /// <summary>
        /// Unlike the double MD property, this returns the data-layer value as text produced by
        /// ToString.
        /// </summary>
        public string ESelectMD()
        {
            string md = DExame.ESelectMD().ToString();
            return md;
        }

        public double ESelectPSD()
        {
            double psd = DExame.ESelectPSD();
            return psd;
        }

        public double ESelectSF()
        {
            double sf = DExame.ESelectSF();
            return sf;
        }

        public double ESelectCPSD()
        {
            double cpsd = DExame.ESelectCPSD();
            return cpsd;
        }

        public string ESelectBackGround()
        {
            string background = DExame.ESelectBackGround();
            return background;
        }

        public int ESelectIdade()
        {
            int idade = DExame.ESelectIdade();
            return idade;
        }

        public string ESelectGHT()
        {
            string ght = DExame.ESelectGHT();
            return ght;
        }

        public List<string> ESelectFileXYZ()
        {
            List<string> fileXYZ = DExame.ESelectFileXYZ();
            return fileXYZ;
        }

        public string ESelectDiagnostico()
        {
            string diagnostico = DExame.ESelectDiagnostico();
            return diagnostico;
        }

        public string ESelectObservacao()
        {
            string observacao = DExame.ESelectObservacao();
            return observacao;
        }

        public int ESelectNumFichaByPacienteID()
        {
            int numFicha = DExame.ESelectNumFichaByPacienteID();
            return numFicha;
        }

        public string ESelectNomeByPacienteID()
        {
            string nome = DExame.ESelectNomeByPacienteID();
            return nome;
        }

        /// <summary>
        /// Takes a patient id and passes it to the data layer. It returns nothing, so read the
        /// results afterwards through the ESelect readers.
        /// </summary>
        public void ESelectRefresf(int idPaciente)
        {
            DExame.ESelectRefresf(idPaciente);
        }

        public void ESelectExame()
        {
            DExame.ESelectExame();
        }

        /// <summary>
        /// The search key is passed to the data layer as a short array, not as a string. The bool
        /// result is DExame's answer.
        /// </summary>
        public bool ELocalizarExameByDiagnostico(short[] diagnostico)
        {
            bool achou = DExame.ELocalizarExameByDiagnostico(diagnostico);

            return achou;
        }

        public bool ELocalizaExameByObservacao(short[] observacao)
        {
            bool achou = DExame.ELocalizarExameByObservacao(observacao);
            return achou;
        }

        public bool ELocalizaExameByData(DateTime data)
        {
            bool achou = DExame.ElocalizarExameByData(data);
            return achou;
        }

        public int ESelectLast()
        {
            return DExame.ESelectLast();
        }

        /// <summary>
        /// The returned exam comes from ConverterObjetoExameClass, which gives it this instance's
        /// dictionary. CarregarEstrategias therefore works on the result only if loadDictionary was
        /// called here first.
        /// </summary>
        public ExameClass ESelectByIDExame(int idExame)
        {
            ExameClass exame = new ExameClass();
            exame.loadDictionary(dictionary);
            exame = ConverterObjetoExameClass(DExame.ESelectByIDExame(idExame));

            return exame;
        }

        /// <summary>
        /// Copies the record field by field into a new ExameClass. FileXYZ, Observacao and
        /// Diagnostico are stored in binary form and are decoded through the data class's
        /// converters. NumFicha, NomePaciente, Idade and ManchaCega are not copied, so on the
        /// result they keep their defaults of 0 or null.
        /// </summary>
        private ExameClass ConverterObjetoExameClass(ExameDataClass exameDataClass)
        {
            ExameClass exame = new ExameClass();
            exame.loadDictionary(dictionary);

            exame.ID = exameDataClass.ID;
            exame.IDPaciente = exameDataClass.IDPaciente;
            exame.Data = exameDataClass.Data;
            exame.Hora = exameDataClass.Hora;
            exame.Programa = exameDataClass.Programa;
            exame.Estrategia = exameDataClass.Estrategia;
            exame.Olho = exameDataClass.Olho;
            exame.MonitoraMC = exameDataClass.MonitoraMC;
            exame.TamEstimulo = exameDataClass.TamEstimulo;
            exame.CorEstimulo = exameDataClass.CorEstimulo;
            exame.TipoFixacao = exameDataClass.TipoFixacao;
            exame.LimiarFoveal = exameDataClass.LimiarFoveal;
            exame.Acuidade = exameDataClass.Acuidade;
            exame.RxEsf = exameDataClass.RxEsf;
            exame.RxCil = exameDataClass.RxCil;
            exame.RxEixo = exameDataClass.RxEixo;
            exame.DiamPup = exameDataClass.DiamPup;
            exame.Duracao = exameDataClass.Duracao;
            exame.PF = exameDataClass.PF;
            exame.FN = exameDataClass.FN;
            exame.FP = exameDataClass.FP;
            exame.TotalPonto = exameDataClass.TotalPonto;
            exame.Flutuacao = exameDataClass.Flutuacao;
            exame.MD = exameDataClass.MD;
            exame.PSD = exameDataClass.PSD;
            exame.SF = exameDataClass.SF;
            exame.CPSD = exameDataClass.CPSD;
            exame.GHT = exameDataClass.GHT;
            exame.Background = exameDataClass.Background;
            exame.FileXYZ = exameDataClass.ConverterBinaryEmListString(exameDataClass.FileXYZ);
            exame.Observacao = exameDataClass.ConverterBinaryEmString(exameDataClass.Observacao);
            exame.Diagnostico = exameDataClass.ConverterBinaryEmString(exameDataClass.Diagnostico);
            exame.NomeResponsavel = exameDataClass.NomeResponsavel;
            exame.IDMedico = exameDataClass.IDMedico;

            return exame;
        }

        /// <summary>
        /// Returns the data layer's EXAMES entities directly rather than ExameClass objects, so the
        /// binary fields are not decoded here.
        /// </summary>
        public List<EXAMES> ESelectExameByIDPaciente(int idPaciente)
        {
            return DExame.ESelectExameByIDPaciente(idPaciente);
        }

        public List<EXAMES> ESelectAll()
        {
            return DExame.ESelectAll();
        }

        public bool EExistData()
        {
            bool achou = DExame.EExistData();

            return achou;
        }

        /// <summary>
        /// The patient, program, strategy and eye are passed unchanged, and the answer depends
        /// entirely on the data layer.
        /// </summary>
        public bool ECanDoFastThreshold(int idPaciente, string programa, string estrategia, string olho)
        {
            bool pode = DExame.ECanDoFastThreshold(idPaciente, programa, estrategia, olho);

            return pode;
        }

        public List<string> ESelectMedicoByComboBox()
        {
            List<string> combo = DExame.ESelectMedicoByComboBox();

            return combo;
        }

        public string ESelectResponsavelNome(int idExame)
        {
            string nome = DExame.ESelectResponsavelNome(idExame);

            return nome;
        }
        
        /// <summary>
        /// Takes the same four keys as ECanDoFastThreshold and returns the data layer's list of
        /// strings for the matching earlier exam.
        /// </summary>
        public List<string> ELastExaminationToFastThreshold(int idPaciente, string programa, string estrategia, string olho)
        {
            List<string> ultimoExame = DExame.ELastExaminationToFastThreshold(idPaciente, programa, estrategia, olho);

            return ultimoExame;
        }

        /// <summary>
        /// Returns the raw System.Data.Linq.Binary value without converting it.
        /// </summary>
        public System.Data.Linq.Binary ESelectDataUpd()
        {
            return DExame.ESelectDataUpd();
        }

        /// <summary>
        /// Keeps a reference to the caller's dictionary rather than a copy. Call this before
        /// CarregarEstrategias or before creating exams through ESelectByIDExame.
        /// </summary>
        public void loadDictionary(EvsaliaDictionary dictionary)
        {
            this.dictionary = dictionary;
        }

        private void ELoadData()
        {

        }

        /// <summary>
        /// Builds a new list on every call, so callers may change it freely. Its entries are the
        /// program names that CarregarEstrategias knows.
        /// </summary>
        public List<string> CarregarProgramas()
        {
            List<string> programas = new List<string>
                {"Central 24°", "Central 30°","Central 10°", "Mácula", "Periférico 30-60"};

            return programas;
        }

        /// <summary>
        /// The branches are tested in order and the first match wins. If nothing matches, the
        /// result is an empty list, not null. For example, "Central 10°" gives four strategies
        /// without SatFast, while "Mácula" gives only Full Threshold and Advanced.
        /// </summary>
        public List<string> CarregarEstrategias(string programa)
        {
            List<string> estrategia = new List<string>();

            // Matches go through dictionary.compareAtEveryLanguage rather than through ==, so the
            // program argument does not need to be byte-for-byte equal to the literal.
            if (dictionary.compareAtEveryLanguage(programa, "Central 30°"))
            {
                estrategia = new List<string>
                    {"Full Threshold", "Fast Threshold", "Advanced", "Screening", "SatFast"};
            }

            else if (dictionary.compareAtEveryLanguage(programa, "Central 24°"))
            {
                estrategia = new List<string>
                    {"Full Threshold", "Fast Threshold", "Advanced", "Screening", "SatFast"};
            }

            else if (dictionary.compareAtEveryLanguage(programa, "Central 10°"))
            {
                estrategia = new List<string>
                    {"Full Threshold", "Fast Threshold", "Advanced", "Screening"};
            }

            else if (dictionary.compareAtEveryLanguage(programa, "Periférico 30-60"))
            {
                estrategia = new List<string>
                    {"Full Threshold", "Advanced", "Screening"};
            }

            else if (dictionary.compareAtEveryLanguage(programa, "Mácula"))
            {
                estrategia = new List<string>
                    {"Full Threshold", "Advanced"};
            }


            return estrategia;
        }

        /// <summary>
        /// Returns the same three options whatever program is chosen.
        /// </summary>
        public List<string> CarregarEstrategiasScreening()
        {
            List<string> estrategiaScreening = new List<string>
                    {"2-Zone", "3-Zone", "Quantify Defect"};
            return estrategiaScreening;

        }

        #region Translate GetBytes and GetString
        /// <summary>
        /// Copies the string's UTF-16 code units as raw memory, two bytes per char. For example,
        /// "ab" becomes a 4-byte array.
        /// </summary>
        static byte[] GetBytes(string str)
        {
            byte[] bytes = new byte[str.Length * sizeof(char)];
            System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        /// <summary>
        /// Reverses GetBytes by reading two bytes per char. A 4-byte array gives back a 2-character
        /// string.
        /// </summary>
        static string GetString(byte[] bytes)
        {
            char[] chars = new char[bytes.Length / sizeof(char)];
            System.Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);
        }
        #endregion
    }
}
