using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BusinessLogicLayer.Mapas3D;
using DataAccessLayer;

namespace BusinessLogicLayer
{
    /// <summary>
    /// Eye under test, as Dados.DadosExame.Olho holds it. NLoadNormalRef mirrors the stored normal
    /// table only for eye 0, and eye 1 keeps the blind spot at indices 35 and 45 of the 30-2
    /// layout. Constantes.Direito and Constantes.Esquerdo carry the opposite numbers and are not
    /// used for the eye.
    /// </summary>
    public enum OlhoPaciente
    {
        Direito = 0,
        Esquerdo = 1
    }

    /// <summary>
    /// Test programs that have a normal table, as Dados.DadosExame.Programa holds them. The values
    /// match Constantes.Central30 and Constantes.Central24.
    /// </summary>
    public enum TipoPrograma
    {
        Programa30_2 = 0,
        Programa24_2 = 1
    }

    /// <summary>
    /// Helpers shared by the exam strategies, the normal reference and the follow-up report. The
    /// dictionary compares translated texts in every language.
    /// </summary>
    public class Funcoes
    {
        private EvsaliaDictionary dictionary;

        public Funcoes(EvsaliaDictionary dictionary)
        {
            this.dictionary = dictionary;
        }

        /// <summary>
        /// Arms the false-negative catch trial on the point VerifyFalseNegative drew into
        /// Dados.gPontoFN. The exam loop presents the trial and clears the flag.
        /// </summary>
        public void EnableFalseNegative()
        {
            Dados.gFalseNegative = true;
        }

        /// <summary>
        /// Turns the 76-value Central 30 normal vector into the 54-value 24-2 vector. olho is an eye
        /// label in any language: "Olho Esquerdo" drops the left-eye list of ReduzBase24, any other
        /// label the right-eye list. The input array is not changed.
        /// </summary>
        public static short[] eliminaPontos(short[] vetor, string olho, EvsaliaDictionary dictionary)
        {
            return NormalRefClass.ReduzBase24(vetor, dictionary.compareAtEveryLanguage(olho, "Olho Esquerdo"));
        }

        /// <summary>
        /// Age in whole years on the exam date: one less while the birthday of that year has not
        /// come yet.
        /// </summary>
        public int CalculaIdadeNoExame(DateTime dataNascimento, DateTime dataExame)
        {
            int idade = dataExame.Year - dataNascimento.Year;
            if (dataNascimento.Date.AddYears(idade) > dataExame.Date)
                idade--;
            return idade;
        }

        /// <summary>
        /// Stored eye text in any language to OlhoPaciente; any other text gives Constantes.ERRO.
        /// </summary>
        public byte GetConstOlho(string olho)
        {
            if (dictionary.compareAtEveryLanguage(olho, "Olho Direito") || dictionary.compareAtEveryLanguage(olho, "Direito"))
                return (byte)OlhoPaciente.Direito;
            if (dictionary.compareAtEveryLanguage(olho, "Olho Esquerdo") || dictionary.compareAtEveryLanguage(olho, "Esquerdo"))
                return (byte)OlhoPaciente.Esquerdo;
            return (byte)Constantes.ERRO;
        }

        /// <summary>
        /// Program text of ExameClass.CarregarProgramas, in any language, to its Constantes code.
        /// </summary>
        public int GetConstPrograma(string programa)
        {
            return GetConst(programa, new Dictionary<string, int> { { "Central 30°", Constantes.Central30 },
                { "Central 24°", Constantes.Central24 }, { "Central 10°", Constantes.Central10 },
                { "Mácula", Constantes.Macula }, { "Periférico 30-60", Constantes.Peri3060 } });
        }

        /// <summary>
        /// Strategy text of ExameClass.CarregarEstrategias and CarregarEstrategiasScreening, in any
        /// language, to its Constantes code.
        /// </summary>
        public int GetConstEstrategia(string estrategia)
        {
            return GetConst(estrategia, new Dictionary<string, int> { { "Full Threshold", Constantes.FullThrs },
                { "Fast Threshold", Constantes.FastThrs }, { "Advanced", Constantes.Advanced },
                { "Screening", Constantes.Screening }, { "2-Zone", Constantes.Zone2 }, { "3-Zone", Constantes.Zone3 },
                { "Quantify Defect", Constantes.QD }, { "SatFast", Constantes.SatFast } });
        }

        private int GetConst(string texto, Dictionary<string, int> codigos)
        {
            foreach (var codigo in codigos)
                if (dictionary.compareAtEveryLanguage(texto, codigo.Key))
                    return codigo.Value;
            return Constantes.ERRO;
        }

        /// <summary>
        /// One entry per point of Dados.listPontosExame, in the same order: the threshold (first
        /// comma field) as Atenuacao and the normal value of Dados.DadosExame.limiaresBaseRef.
        /// </summary>
        public TMatExame[] CarregaGExame()
        {
            TMatExame[] matExame = new TMatExame[Dados.listPontosExame.Count];
            for (int i = 0; i < matExame.Length; i++)
            {
                matExame[i].indice = i;
                matExame[i].Atenuacao = Convert.ToInt32(Dados.listPontosExame[i].Split(',')[0]);
                matExame[i].limiarBaseRef = Dados.DadosExame.limiaresBaseRef[i];
                matExame[i].Status = '=';
            }
            return matExame;
        }

        /// <summary>
        /// Numeric map the size of p: each point's value written in its cell of the 10 x 10 grid
        /// of the maps (FactoryMapa3D.IndicesNulos for the program and Dados.DadosExame.Olho).
        /// titulo picks the value: "DesvioPadrao" the pattern deviation of
        /// Dados.DadosExame.vetDesvioPadrao, "DesvioTotal" the threshold less limiaresBaseRef,
        /// anything else the threshold. The blind spot, -99 in vetDesvioPadrao, stays blank.
        /// </summary>
        public Image plotamapas(ref PictureBox p, Ponto[,] pontos, string programa, bool flag, List<string> limiares,
            short[] limiaresBaseRef, string estrategia, string titulo)
        {
            bool padrao = dictionary.compareAtEveryLanguage(titulo, "DesvioPadrao");
            bool total = dictionary.compareAtEveryLanguage(titulo, "DesvioTotal");
            short[] desvioPadrao = Dados.DadosExame.vetDesvioPadrao;
            int[] nulos = FactoryMapa3D.IndicesNulos(GetConstPrograma(programa), Dados.DadosExame.Olho);

            Bitmap bmp = new Bitmap(p.Width, p.Height);
            Graphics g = Graphics.FromImage(bmp);
            g.Clear(Color.White);
            Font fonte = new Font("Arial", p.Width / 30f);
            StringFormat centro = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            float largura = p.Width / 10f;
            float altura = p.Height / 10f;
            int i = 0;
            for (int celula = 0; celula < 100; celula++)
            {
                if (nulos.Contains(celula))
                    continue;
                if (desvioPadrao[i] != -99)
                {
                    int limiar = Convert.ToInt32(limiares[i].Split(',')[0]);
                    int valor = padrao ? desvioPadrao[i] : total ? limiar - limiaresBaseRef[i] : limiar;
                    g.DrawString(valor.ToString(), fonte, Brushes.Black,
                        new RectangleF(celula % 10 * largura, celula / 10 * altura, largura, altura), centro);
                }
                i++;
            }
            // Eixos como MapaEstatistico.DesenharEixos
            g.DrawLine(Pens.Black, new Point(bmp.Width / 2, 0), new Point(bmp.Width / 2, bmp.Height));
            g.DrawLine(Pens.Black, new Point(0, bmp.Height / 2), new Point(bmp.Width, bmp.Height / 2));
            g.Dispose();
            return bmp;
        }

        /// <summary>
        /// Bebie curve of the exam in Dados.gExame, tamanho x tamanho: the defect (limiarBaseRef
        /// less Atenuacao) of each point but the blind spot, sorted from the smallest, against its
        /// rank. Fixed scale: -10 dB at the top to 40 dB of loss at the bottom; grey 0 dB line.
        /// </summary>
        public Image plotacurvabebie(int tamanho)
        {
            List<int> defeitos = new List<int>();
            for (int i = 0; i < Dados.gExame.Length; i++)
                if (Dados.DadosExame.vetDesvioPadrao[i] != -99)
                    defeitos.Add(Dados.gExame[i].limiarBaseRef - Dados.gExame[i].Atenuacao);
            defeitos.Sort();

            float dB = tamanho / 50f;
            PointF[] curva = new PointF[defeitos.Count];
            for (int k = 0; k < curva.Length; k++)
                curva[k] = new PointF(k * (tamanho - 1f) / (curva.Length - 1), (defeitos[k] + 10) * dB);

            Bitmap bmp = new Bitmap(tamanho, tamanho);
            Graphics g = Graphics.FromImage(bmp);
            g.Clear(Color.White);
            g.DrawLine(Pens.Gray, 0, 10 * dB, tamanho, 10 * dB);
            g.DrawLine(Pens.Black, 0, 0, 0, tamanho);
            g.DrawLines(Pens.Blue, curva);
            g.Dispose();
            return bmp;
        }

        /// <summary>
        /// The image as PNG bytes; the image itself is kept.
        /// </summary>
        public byte[] ImageToByteArray(Image imagem)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                imagem.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }
}
