/*
 * Declares the shared data model for an exam. TMatExame is a mutable per-point record, TExame is
 * an exam-level record, and Dados is a set of static fields that the program reads and writes as
 * common state. Both records are structs, so a value read out of an array or variable is a copy.
 * Changes must therefore go through the element or static field itself, e.g.
 * Dados.gExame[i].Atenuacao = v. Most Dados fields start at their defaults (null, 0, false); only
 * the timing region gives initial values.
 */
using System;
using System.Collections.Generic;

namespace BusinessLogicLayer
{
    #region Estruturas
    /// <summary>
    /// Value type whose members are all public and mutable except fi and teta. In a default
    /// instance its numeric fields are 0, its flags false and Status is the null character.
    /// </summary>
    public struct TMatExame
    {
        public bool suspeito;

        public int X;
        public int Y;
        public int F;
        int fi;
        int teta;

        /// <summary>
        /// The only members backed by private fields; they read and write fi and teta directly,
        /// with no checks.
        /// </summary>
        public int Fi { get => fi; set => fi = value; }
        public int Teta { get => teta; set => teta = value; }

        public int indice;
        public int Delta;
        public short Quadrante;
        public int Atenuacao;
        public int UltAtenVista;
        public int UltAtenNaoVista;
        public int NCruzou;
        public bool Cruzou;
        public int TotalLim;
        public short NumLimOK;
        public int Lim1;
        public int Lim2;
        public int Lim3;
        public int limiarInicial;
        public int limiarBaseRef;
        public TPoint Canvas;
        public TPoint ponto;
        public char Status;
        public bool SF;
        public bool FN;
        public bool primeiro;
        public bool SFtested;
        public byte Regiao;
        public int MatTop;
        public int PtMatTop;
    }

    /// <summary>
    /// Mixes fields and auto-properties. The strings, arrays and lists are null in a default
    /// instance, so vetDesvioPadrao, ultimoExame and limiaresBaseRef must be created before use.
    /// </summary>
    public struct TExame
    {
        public double LimiarFoveal { get; set; }
        public string Resp;
        public int Estrategia;
        public int EstrategiaPlus;
        public string OrigemLimiar;
        public bool ThrRel { get; set; }
        public string TipoFixacao;
        public string Acuidade;
        /// <summary>
        /// Held as a DateTime, so a default instance carries DateTime.MinValue here.
        /// </summary>
        public DateTime Duracao;
        public string PF;
        public string FP;
        public string FN;
        public string MonitoramentoFixacao;
        public string TamEstimulo;
        public string CorEstimulo;
        public string CorCupula { get; set; }
        public int IntensidadeCupula { get; set; }
        public float RxEsf;
        public float RxCil;
        public float RxEixo;
        public double DiamPup;
        public float MD;
        public float PSD;
        public float CPSD;
        public float SF;
        public byte Olho;
        public int Idade;
        public int Programa;
        public byte ValLF;
        public int TotalPontos;
        public byte Flutuacao;
        public short[] vetDesvioPadrao { get; set; }
        public List<string> ultimoExame { get; set; }
        public short[] limiaresBaseRef;
        public bool LF;
    }
    #endregion

    /// <summary>
    /// Every member is static, so state kept here is shared by all callers in the process and lasts
    /// until it ends.
    /// </summary>
    public class Dados
    {
        #region variaveis do SAP
        public static TDadosPac DadosPaciente;
        public static TManchaCega MC;
        public static TManchaCega MC_Bkp;

        public static TExame DadosExame;
        /// <summary>
        /// Null until assigned; TMatExame elements are stored inline in the array, so a change must
        /// index the element in place.
        /// </summary>
        public static TMatExame[] gExame;
        public static TMatrizTop[] gMatTop;
        public static TPoint[] gMatXY;
        public static short[] gMatFN;
        public static int gPMatp;
        public static int OverTest;
        public static int gLimiarInicial;
        public static int gLin;
        public static int gMaxLin;
        public static int gLimTotal;        
        public static int gSuperLed;
        public static int gSLEDStage2;
        public static int gPtosExibidos;
        public static int gPtosVisualizados;
        public static int gTotalFP;
        public static int gFP;
        public static int gTotalPF;
        public static int gPF;
        public static int gTotalFN;
        public static int gFN;
        public static int gPontoFN;
        public static int gContFN;
        public static int gContG;
        public static int gContIgual;
        public static int gContFlutuacao;
        public static int ContErro;
        public static int gContPontos;
        public static int Apagar;
        public static int Cupula;
        public static int Sensor;
        public static int ContTimer;
        public static int NP;
        public static int gIntensidadeMC;
        public static int Passagem;
        public static int RFP;
        public static int RFN;
        public static int RPF;
        public static bool gRunExame;
        public static bool gMonitoraMC;
        public static bool gBlindSpot;
        public static bool gFalsePositive;
        public static bool LimQuad;
        public static bool gErroCom;
        public static bool Paused;
        public static bool gExameSalvo;
        public static bool gExameConcluido;
        public static bool gValidacao;
        public static bool CancelarExame;
        public static bool TestaLF;
        public static bool gFlutuacao;
        public static bool gFalseNegative;
        public static bool gBSFound;
        public static bool gKeepTrying;
        public static bool gOkToLED;
        public static bool gPrimeiro;
        public static bool stop;
        public static bool start_crono;
        public static bool start_Exame;
        public static bool validaExamePF;
        public static bool validaExameFP;
        public static bool validaExameFN;
        public static bool limiaresSuspeitos;
        public static bool geyetrackativo;
        public static int[] validos;
        /// <summary>
        /// Jagged arrays: each inner row is allocated on its own and may differ in length.
        /// </summary>
        public static float[][] interp_mat;        
        public static float[][] mat_original;
        public static List<string> Comandos;
        public static List<string> PPlotados;
        public static List<string> Acompanhamento;
        public static List<string> listPontosExame;
        public static List<ParamsReport> lstParamReport;
        public static string gEnviado;
        public static string gLine;
        public static string gIniFile;
        public static string gDirPadrao;
        public static string sTipoExame;        
        #endregion
        #region variaveis GHT
        public static int[] minDB;
        public static int[] maxDB;
        public static byte step;
        #endregion
        #region timing
        /// <summary>
        /// pontos is 10 by 10 and canvas has 100 slots, the same count. Both arrays are created at
        /// type initialization, with elements at their type's default.
        /// </summary>
        public static Ponto[,] pontos = new Ponto[10, 10];        
        public static TPoint[] canvas = new TPoint[100];
        public static int gSLEDMC = 10;
        public static int centerX = 0;
        public static int centerY = 0;
        public static int fatortrack = 10;
        public static bool gFimsat = false;
        public static bool gEsperaHardware = false;

        #endregion
    }
}
