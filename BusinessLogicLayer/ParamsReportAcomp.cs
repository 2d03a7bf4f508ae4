/*
 * Gathers everything a patient follow-up report needs and converts it to byte arrays for binding.
 * The constructor translates the labels, copies patient and clinic fields, and keeps every exam
 * for the trend graphs but only the last four for the per-exam images. It then runs GenerateMaps,
 * TransformImagesToByte and GenerateTrendGraphs in that order. GenerateMaps loads each exam into
 * the static Dados state, one exam after another, before drawing its data panel, threshold map,
 * deviation maps and Bebie curve into five parallel bitmap lists. TransformImagesToByte copies
 * those lists into four fixed numbered slots.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DataAccessLayer;
using System.Windows.Forms;

namespace BusinessLogicLayer
{
    public class ParamsReportAcomp
    {
        /// <summary>
        /// Private, so a report can only be created through the constructor that takes all its
        /// data.
        /// </summary>
        private ParamsReportAcomp()
        {
        }

        

        /// <summary>
        /// Everything is generated here, so the finished object is ready to bind as soon as
        /// construction returns.
        /// </summary>
        public ParamsReportAcomp(PACIENTES _paciente, DADOSCLINICA _clinica,
            List<ExameDataClass> _listExames, TipoMapaLimiar _tipoMapaLimiar,
            TipoMapaEstatistico _tipoDesvPadr, TipoMapaEstatistico _tipoDesvTot, 
            EvsaliaDictionary dictionary)
        {
            /******************** Variables id*******************************/
            this.dictionary = dictionary;
            NomePaciente = _paciente.NOME;
            // Each label is looked up in the dictionary by its Portuguese text, so the keys must
            // match those dictionary entries exactly.
            acompanhamentoPaciente = dictionary.getTranslation("Prontuário do Paciente:");
            acompanhamentoNome = dictionary.getTranslation("Nome do Paciente:");
            acompanhamentoNascimento = dictionary.getTranslation("Data de Nascimento:");
            acompanhamentoClinica = dictionary.getTranslation("Clinica:");
            acompanhamentoTelefone = dictionary.getTranslation("Telefone:");
            acompanhamentoEndereco = dictionary.getTranslation("Endereço:");
            acompanhamentoDados = dictionary.getTranslation("Dados do exame");
            acompanhamentoLimiares = dictionary.getTranslation("Mapa limiares");
            acompanhamentoPadrao = dictionary.getTranslation("Desvio Padrão");
            acompanhamentoTotal = dictionary.getTranslation("Desvio Total");
            acompanhamentoBebie = dictionary.getTranslation("Curva de Bebie");
            acompanhamentoTendencia = dictionary.getTranslation("Gráficos de Tendência");
            /******************** Fim variáveis id*******************************/

            ProntuarioPaciente = _paciente.NUMFICHA.ToString();
            DataNascimento = _paciente.DATANASCIMENTO.ToShortDateString();
            NomeClinica = _clinica.NOME;
            EnderecoClinica = _clinica.ENDERECO + ", " + _clinica.CIDADEESTADO;
            TelefoneClinica = _clinica.TELEFONE;
            LogoClinica = _clinica.LOGOCLINICA.ToArray();

            // Both lists keep the caller's order. Trends use all exams, while maps are limited to
            // the final four. Example: with six exams the loop removes the first two, and the last
            // four are kept.
            todosExames = _listExames.ToList();
            examesExibidos = _listExames.ToList();
            while (examesExibidos.Count > 4)
                examesExibidos.RemoveAt(0);
            tipoDesvioPadrao = _tipoDesvPadr;
            tipoLimiar = _tipoMapaLimiar;
            tipoDesvioTotal = _tipoDesvTot;

            mapasDesvioPadrao = new List<Bitmap>();
            mapasDesvioTotal = new List<Bitmap>();
            mapasLimiares = new List<Bitmap>();
            curvasBebie = new List<Bitmap>();
            dadosExames = new List<Bitmap>();

            // Order matters: the byte conversion reads the bitmap lists that GenerateMaps fills,
            // and the list fields must already exist when GenerateMaps adds to them.
            GenerateMaps();
            TransformImagesToByte();
            GenerateTrendGraphs();
        }
        /// <summary>
        /// Translated captions for the report headings, set once in the constructor.
        /// </summary>
        public string acompanhamentoPaciente { get; set; }
        public string acompanhamentoNome { get; set; }
        public string acompanhamentoNascimento { get; set; }
        public string acompanhamentoClinica { get;set;}
        public string acompanhamentoEndereco { get; set; }
        public string acompanhamentoDados { get; set; }
        public string acompanhamentoTelefone { get; set; }
        public string acompanhamentoLimiares { get; set; }
        public string acompanhamentoPadrao { get; set; }
        public string acompanhamentoTotal { get; set; }
        public string acompanhamentoBebie { get; set; }
        public string acompanhamentoTendencia { get; set; }

        public string ProntuarioPaciente { get; set; }
        public string NomePaciente { get; set; }
        public string DataNascimento { get; set; }
        public string NomeClinica { get; set; }
        public string EnderecoClinica { get; set; }
        public string TelefoneClinica { get; set; }
        public Byte[] LogoClinica { get; set; }
        /// <summary>
        /// Slots 1 to 4 follow the order of the kept exams; a slot with no exam stays null.
        /// </summary>
        public Byte[] MapaLimiar1 { get; set; }
        public Byte[] MapaLimiar2 { get; set; }
        public Byte[] MapaLimiar3 { get; set; }
        public Byte[] MapaLimiar4 { get; set; }

        public Byte[] MapaDesvTotal1 { get; set; }
        public Byte[] MapaDesvTotal2 { get; set; }
        public Byte[] MapaDesvTotal3 { get; set; }
        public Byte[] MapaDesvTotal4 { get; set; }

        public Byte[] MapaDesvPadrao1 { get; set; }
        public Byte[] MapaDesvPadrao2 { get; set; }
        public Byte[] MapaDesvPadrao3 { get; set; }
        public Byte[] MapaDesvPadrao4 { get; set; }

        public Byte[] CurvaBebie1 { get; set; }
        public Byte[] CurvaBebie2 { get; set; }
        public Byte[] CurvaBebie3 { get; set; }
        public Byte[] CurvaBebie4 { get; set; }

        /// <summary>
        /// Trend graph images built from every exam; GraphLDMIME holds the CPSD trend.
        /// </summary>
        public Byte[] GraphMDMIME { get; set; }
        public Byte[] GraphPSDMIME { get; set; }
        public Byte[] GraphLDMIME { get; set; }

        /***************************************************************************/
        //Nova modificação do 5.1
        public Byte[] DadosExame1MIME { get; set; }
        public Byte[] DadosExame2MIME { get; set; }
        public Byte[] DadosExame3MIME { get; set; }
        public Byte[] DadosExame4MIME { get; set; }
        /***************************************************************************/

        private List<ExameDataClass> examesExibidos;
        /// <summary>
        /// All exams passed in, used only for the trend graphs.
        /// </summary>
        private List<ExameDataClass> todosExames;

        /// <summary>
        /// These four lists and dadosExames are appended once per kept exam in the same loop, so
        /// index i in each refers to the same exam.
        /// </summary>
        private List<Bitmap> mapasLimiares;
        private List<Bitmap> mapasDesvioPadrao;
        private List<Bitmap> mapasDesvioTotal;
        private List<Bitmap> curvasBebie;

        /***************************************************************************/
        //Nova modificação do 5.1
        private List<Bitmap> dadosExames;
        /***************************************************************************/

        private TipoMapaLimiar tipoLimiar;
        private TipoMapaEstatistico tipoDesvioTotal;
        private TipoMapaEstatistico tipoDesvioPadrao;

        /// <summary>
        /// Passed to every Funcoes, NormalRefClass, map and trend object so that they produce
        /// translated text.
        /// </summary>
        public EvsaliaDictionary dictionary; 

        /// <summary>
        /// Selects how the threshold map is drawn: numeric plot, grey scale, colour scale or dots.
        /// </summary>
        public enum TipoMapaLimiar
        {
            Numerico,
            EscalaCinza,
            EscalaColorida,
            Pontos
        };

        /// <summary>
        /// Selects whether a deviation map is drawn as numbers or as an image.
        /// </summary>
        public enum TipoMapaEstatistico
        {
            Numerico,
            Bitmap
        };

        /// <summary>
        /// For each kept exam, rebuilds the shared static exam state and draws five images from it.
        /// The map drawers read Dados, so that state must be set before any drawing in the same
        /// pass.
        /// </summary>
        public void GenerateMaps()
        {
            foreach (var exame in examesExibidos)
            {
                TExame exm;
                exm = new TExame();
                // A new Funcoes per exam, since its helpers work from the Dados state set further
                // down.
                Funcoes f = new Funcoes(dictionary);
                exm.Acuidade = exame.Acuidade;
                exm.CPSD = (float)exame.CPSD;
                exm.Duracao = exame.Duracao;
                exm.FN = exame.FN;
                exm.FP = exame.FP;
                // Age at exam comes from the patient's birth date and the exam date; the patient
                // is found by ID among all patients, and First throws if none matches. The
                // responsible doctor is found the same way.
                exm.Idade = f.CalculaIdadeNoExame((new PacienteClass().PSelectAll().Where(paciente => paciente.ID == exame.IDPaciente).Select(paciente => paciente.DATANASCIMENTO)).First(), exame.Data);
                exm.Olho = f.GetConstOlho(exame.Olho);
                exm.MD = (float)exame.MD;
                exm.PF = exame.PF;
                exm.PSD = (float)exame.PSD;
                exm.Resp =
                    (new MedicoClass().MSelectAll()
                        .Where(medico => medico.ID == exame.IDMedico)
                        .Select(medico => medico.NOME)).First();
                exm.SF = (float)exame.SF;
                exm.CorEstimulo = exame.CorEstimulo;
                exm.Programa = f.GetConstPrograma(exame.Programa);
                exm.Estrategia = f.GetConstEstrategia(exame.Estrategia);
                // Overwrites the static exam for the whole program, so after the loop Dados
                // describes the last kept exam.
                Dados.DadosExame = exm;
                NormalRefClass normais = new NormalRefClass(dictionary);
                // Normal reference thresholds are loaded for the exam age, narrowed to a byte, and
                // the stimulus colour.
                normais.NLoadNormalRef((byte)Dados.DadosExame.Idade, Dados.DadosExame.CorEstimulo);
                Dados.DadosExame.limiaresBaseRef = new short[normais.Arquivo.Length];
                Dados.DadosExame.limiaresBaseRef = normais.Arquivo;
                // The stored point file is unpacked into one string per test point; the first
                // comma-separated field is the measured threshold.
                List<String> list = exame.ConverterBinaryEmListString(exame.FileXYZ);
                Dados.listPontosExame = list;
                // The standard-deviation map data is computed from these points against the normal
                // values just loaded.
                Dados.DadosExame.vetDesvioPadrao = normais.CalculaDesvioPadrao(list);
                Dados.gExame = f.CarregaGExame();



                //
                //Formata os maps
                //

                /***************************************************************************/
                //Nova modificação do 5.1
                int w = 200;
                int h = 200;
                Bitmap bitmapDados = new Bitmap(w, h);
                // Integer division: 200 / 8 gives 25, so the eight text lines start at y = 0, 25,
                // ..., 175.
                float lineHeight = h / 8;
                Font myfont = new Font("Arial", 16, FontStyle.Regular);
                Graphics g = Graphics.FromImage(bitmapDados);
                g.Clear(Color.White);
                g.DrawString(dictionary.getTranslation("Data:") + " " + exame.Data.ToShortDateString(), myfont, Brushes.Black, new PointF(0, lineHeight * 0));
                g.DrawString(dictionary.getTranslation("F. Neg: ") + exame.FN, myfont, Brushes.Black, new PointF(0, lineHeight * 1));
                g.DrawString(dictionary.getTranslation("MD: ") + exame.MD, myfont, Brushes.Black, new PointF(0, lineHeight * 2));
                // A negative SF, or a CPSD of exactly -1, is printed as the translated "Não
                // aplicado" instead of a number.
                g.DrawString(dictionary.getTranslation("SF: ") + (exame.SF < 0 ? dictionary.getTranslation("Não aplicado") : exame.SF.ToString()), myfont, Brushes.Black, new PointF(0, lineHeight * 3));
                g.DrawString(dictionary.getTranslation("P. Fix: ") + exame.PF, myfont, Brushes.Black, new PointF(0, lineHeight * 4));
                g.DrawString(dictionary.getTranslation("F. Pos: ") + exame.FP, myfont, Brushes.Black, new PointF(0, lineHeight * 5));
                g.DrawString(dictionary.getTranslation("PSD: ")+ exame.PSD, myfont, Brushes.Black, new PointF(0, lineHeight * 6));
                g.DrawString(dictionary.getTranslation("CPSD: ") + (exame.CPSD == -1 ? dictionary.getTranslation("Não aplicado") : exame.CPSD.ToString()), myfont, Brushes.Black, new PointF(0, lineHeight * 7));
                g.Dispose();
                myfont.Dispose();
                
                dadosExames.Add(bitmapDados);
                /***************************************************************************/

                Bitmap bitmap = new Bitmap(w, h);
                // Each branch disposes the blank placeholder before replacing it. An enum value
                // not listed keeps the blank 200×200 bitmap.
                switch (tipoLimiar)
                {
                    case TipoMapaLimiar.Numerico:
                        PictureBox p = new PictureBox();
                        p.Size = new Size(w, h);
                        bitmap.Dispose();
                        // The numeric plot is drawn through a throwaway PictureBox sized to the
                        // map and cast to Bitmap.
                        bitmap = (Bitmap)f.plotamapas(ref p, Dados.pontos, exame.Programa, true, list, Dados.DadosExame.limiaresBaseRef, exame.Estrategia, "Exame");
                        break;
                    case TipoMapaLimiar.EscalaCinza:
                        Mapa2d mapa = new MapaCinza(bitmap.Size, exm, list);
                        bitmap.Dispose();
                        bitmap = mapa.DesenharMapa();
                        break;
                    case TipoMapaLimiar.EscalaColorida:
                        mapa = new MapaColorido(bitmap.Size, exm, list);
                        bitmap.Dispose();
                        bitmap = mapa.DesenharMapa();
                        break;
                    case TipoMapaLimiar.Pontos:
                        mapa = new MapaPontos(bitmap.Size, exm, list);
                        bitmap.Dispose();
                        bitmap = mapa.DesenharMapa();
                        break;
                }
                mapasLimiares.Add(bitmap);

                Bitmap bitmapPadr = new Bitmap(w,h);
                List<int> listPadr = new List<int>();
                switch (tipoDesvioPadrao)
                {
                    case TipoMapaEstatistico.Numerico:
                        PictureBox p = new PictureBox();
                        p.Size = new Size(w, h);
                        bitmapPadr.Dispose();
                        bitmapPadr = (Bitmap)f.plotamapas(ref p, Dados.pontos, exame.Programa, true, list, Dados.DadosExame.limiaresBaseRef, exame.Estrategia, dictionary.getTranslation("DesvioPadrao"));
                        break;
                    case TipoMapaEstatistico.Bitmap:
                        // The Bitmap branch widens the exam's standard-deviation vector to ints
                        // for MapaEstatistico.
                        foreach (var v in Dados.DadosExame.vetDesvioPadrao)
                            listPadr.Add(v);
                        Mapa2d mapa = new MapaEstatistico(bitmapPadr.Size, listPadr.ToArray(), exm, list,dictionary);
                        bitmapPadr.Dispose();
                        bitmapPadr = mapa.DesenharMapa();
                        break;
                }
                mapasDesvioPadrao.Add(bitmapPadr);

                // Total deviation per point is the measured threshold minus the normal value at
                // the same index. Example: "28,…" against a reference of 31 gives -3. The
                // reference array must be at least as long as the point list.
                var listTotal = new List<int>();
                for (int i = 0; i < list.Count; i++)
                    listTotal.Add(Convert.ToInt16(list[i].Split(',')[0]) - Dados.DadosExame.limiaresBaseRef[i]);

                Bitmap bitmapTotal = new Bitmap(w, h);
                switch (tipoDesvioTotal)
                {
                    case TipoMapaEstatistico.Numerico:
                        PictureBox p = new PictureBox();
                        p.Size = new Size(w, h);
                        bitmapTotal.Dispose();
                        bitmapTotal = (Bitmap)f.plotamapas(ref p, Dados.pontos, exame.Programa, true,
                           list, Dados.DadosExame.limiaresBaseRef, dictionary.getTranslation(exame.Estrategia), dictionary.getTranslation("DesvioTotal"));
                        break;
                    case TipoMapaEstatistico.Bitmap:
                        Mapa2d mapa = new MapaEstatistico(bitmapTotal.Size, listTotal.ToArray(), Dados.DadosExame, list,dictionary);
                        bitmapTotal.Dispose();
                        bitmapTotal = mapa.DesenharMapa();
                        break;
                }

                mapasDesvioTotal.Add(bitmapTotal);

                // The Bebie curve is drawn at size 180 and copied into a new Bitmap.
                curvasBebie.Add(new Bitmap(f.plotacurvabebie(180)));
            }
        }

        /// <summary>
        /// Slot k is filled only when at least k exams are kept. Since at most four are kept, every
        /// generated bitmap gets converted.
        /// </summary>
        public void TransformImagesToByte()
        {
            Funcoes f = new Funcoes(dictionary);
            if (examesExibidos.Count > 0)
            {
                MapaLimiar1 = f.ImageToByteArray(mapasLimiares[0]);
                MapaDesvPadrao1 = f.ImageToByteArray(mapasDesvioPadrao[0]);
                MapaDesvTotal1 = f.ImageToByteArray(mapasDesvioTotal[0]);
                CurvaBebie1 = f.ImageToByteArray(curvasBebie[0]);
                /***************************************************************************/
                //Nova modificação do 5.1
                DadosExame1MIME = f.ImageToByteArray(dadosExames[0]);
                /***************************************************************************/
            }
            if (examesExibidos.Count > 1)
            {
                MapaLimiar2 = f.ImageToByteArray(mapasLimiares[1]);
                MapaDesvPadrao2 = f.ImageToByteArray(mapasDesvioPadrao[1]);
                MapaDesvTotal2 = f.ImageToByteArray(mapasDesvioTotal[1]);
                CurvaBebie2 = f.ImageToByteArray(curvasBebie[1]);
                /***************************************************************************/
                //Nova modificação do 5.1
                DadosExame2MIME = f.ImageToByteArray(dadosExames[1]);
                /***************************************************************************/
            }

            if (examesExibidos.Count > 2)
            {
                MapaLimiar3 = f.ImageToByteArray(mapasLimiares[2]);
                MapaDesvPadrao3 = f.ImageToByteArray(mapasDesvioPadrao[2]);
                MapaDesvTotal3 = f.ImageToByteArray(mapasDesvioTotal[2]);
                CurvaBebie3 = f.ImageToByteArray(curvasBebie[2]);
                /***************************************************************************/
                //Nova modificação do 5.1
                DadosExame3MIME = f.ImageToByteArray(dadosExames[2]);
                /***************************************************************************/
            }

            if (examesExibidos.Count > 3)
            {
                MapaLimiar4 = f.ImageToByteArray(mapasLimiares[3]);
                MapaDesvPadrao4 = f.ImageToByteArray(mapasDesvioPadrao[3]);
                MapaDesvTotal4 = f.ImageToByteArray(mapasDesvioTotal[3]);
                CurvaBebie4 = f.ImageToByteArray(curvasBebie[3]);
                /***************************************************************************/
                //Nova modificação do 5.1
                DadosExame4MIME = f.ImageToByteArray(dadosExames[3]);
                /***************************************************************************/
            }

        }

        /// <summary>
        /// Draws the three trend graphs at 600×300 over all exams, each through its own PictureBox.
        /// </summary>
        public void GenerateTrendGraphs()
        {
            Funcoes f = new Funcoes(dictionary);
            //pictureBoxTrendMD
            int _height = 300;
            int _width = 600;

            PictureBox _picture = new PictureBox();
            _picture.Size = new Size(_width, _height);            
            TrendGraph tGraph = new TrendMD(_picture, todosExames, dictionary);
            GraphMDMIME = f.ImageToByteArray(tGraph.AddGraph());

            //pictureBoxTrendPSD
            _picture = new PictureBox();
            _picture.Size = new Size(_width, _height);
            tGraph = new TrendPSD(_picture, todosExames,dictionary);
            GraphPSDMIME = f.ImageToByteArray(tGraph.AddGraph());

            //pictureBoxTrendCPSD
            _picture = new PictureBox();
            _picture.Size = new Size(_width, _height);
            tGraph = new TrendCPSD(_picture, todosExames,dictionary);
            // The CPSD trend goes into GraphLDMIME; no separate CPSD property exists.
            GraphLDMIME = f.ImageToByteArray(tGraph.AddGraph());
        }
    }
}
