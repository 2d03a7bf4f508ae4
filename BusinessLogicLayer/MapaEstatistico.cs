/*
 * Draws a statistical deviation map: each used point's deviation from vetorDesvio is compared with
 * four age-specific cutoffs read from a text base, and the point gets the symbol for the band it
 * falls in. The constructor fills MatrizOriginal and then loads the cutoffs, so both are ready
 * before DesenharMapa runs. While drawing, each point's band is written into GHT.probabilidadeGHT.
 * Loading the base also replaces GHT's static baseEstatistica arrays, and these are the inputs the
 * GHT grade reads. All of these share one numbering: non-null cells counted row by row, left to
 * right.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace BusinessLogicLayer
{
    public class MapaEstatistico : Mapa2d
    {
        /// <summary>
        /// One entry of four cutoffs (5%, 2%, 1%, 0.5%) per drawn point, in drawing order. For the
        /// 24-2 program only the 54 kept points are stored, so the list lines up with the point
        /// counter rather than with the 76-position layout.
        /// </summary>
        private List<int[]> indicesEstatisticos;
        private int[] vetorDesvio;
        private DataAccessLayer.EvsaliaDictionary dictionary;
        
        //Construtor
        public MapaEstatistico(Size tamanhoImagem, int[] vetorDesvio, TExame dadosExame, List<string> limiares, DataAccessLayer.EvsaliaDictionary dictionary) : base(tamanhoImagem, dadosExame, limiares)
        {
            this.dictionary = dictionary;
            this.vetorDesvio = vetorDesvio;
            indicesEstatisticos = new List<int[]>();
            // Both steps run here, so a finished instance has a filled matrix and a filled cutoff
            // list. DesenharMapa indexes into both.
            InicializarMatrizOriginal(vetorDesvio);
            CarregarEstatistica();
        }

        //Desenhar o Mapa
        public override Bitmap DesenharMapa()
        {
            Bitmap bmpDesenho = new Bitmap(TamanhoImagem.Width, TamanhoImagem.Height);
            Graphics bmpDesenhoGraphics = Graphics.FromImage(bmpDesenho);
            bmpDesenhoGraphics.Clear(Color.White);

            // The four band symbols are loaded once per drawing and shared by every point in the
            // same band.
            List<Bitmap> listaBmp = new List<Bitmap>();
            // Files 1 to 4 are the symbols for the 5%, 2%, 1% and 0.5% bands, in that order. The
            // legend relies on the same order.
            for (int i = 1; i < 5; i++)
                listaBmp.Add(new Bitmap(Path.Combine("Imagens", "BitmapsEstatisticos", i.ToString() + ".bmp")));

            int counter = 0;
            // counter advances only for non-null cells, in the same row-major order used by
            // InicializarMatrizOriginal. This keeps it aligned with indicesEstatisticos and
            // probabilidadeGHT.
            for (int y = 0; y < MatrizOriginal.GetLength(1); y++)
            {
                for (int x = 0; x < MatrizOriginal.GetLength(0); x++)
                {
                    if (MatrizOriginal[x, y].IsNull == false)
                    {
                        Point ponto = new Point();
                        // Cell size is the image size divided by the grid's column or row count,
                        // in integer arithmetic. For a 400-pixel width and 10 columns each cell is
                        // 40 pixels, so x = 3 starts at 120.
                        ponto.X = x * (TamanhoImagem.Width / MatrizOriginal.GetLength(0));
                        ponto.Y = y * (TamanhoImagem.Height / MatrizOriginal.GetLength(1));

                        // The symbol is about half a cell wide: with 40-pixel cells, 40 / 4 * 2
                        // gives 20. The height uses the image height with the same divisor, so 400
                        // / 10 / 6 * 4 gives 24.
                        Size tamanho = new Size((TamanhoImagem.Width / MatrizOriginal.GetLength(0) / 4) * 2,
                                                (TamanhoImagem.Height / MatrizOriginal.GetLength(0) / 6) * 4);

                        // Only the magnitude is compared with the cutoffs. The sign is checked
                        // separately below, and any positive value is treated as no loss.
                        double valorIndice = Math.Abs(MatrizOriginal[x, y].Limiar);

                        Bitmap printBmp;
                        #region referente ao ponto cego substituição do quadradinho preto pelo bmp repetido
                        // Blind-spot points for each program and eye are drawn blank and forced to
                        // 1.0, so they add nothing to any zone score.
                        if (dadosExame.Programa == Constantes.Central30 && 
                               ((dadosExame.Olho == (int)OlhoPaciente.Esquerdo && (counter == 35 || counter == 45))  //OE
                            || (dadosExame.Olho == (int)OlhoPaciente.Direito && (counter == 30 || counter == 40)))) //OD
                        {
                            printBmp = new Bitmap(tamanho.Width, tamanho.Height);
                            GHT.probabilidadeGHT[counter] = 1.0f;
                        }
                        else if (dadosExame.Programa == Constantes.Central24 && 
                                    ((dadosExame.Olho == (int)OlhoPaciente.Esquerdo && (counter == 25 || counter == 34)) //OE
                                 || (dadosExame.Olho == (int)OlhoPaciente.Direito && (counter == 19 || counter == 28)))) //OD
                        {
                            printBmp = new Bitmap(tamanho.Width, tamanho.Height);
                            GHT.probabilidadeGHT[counter] = 1.0f;
                        }
            #endregion
                         else if (valorIndice < indicesEstatisticos[counter][0] || ((MatrizOriginal[x, y].Limiar) > 0))
                        {
                            // A deviation below the first cutoff, or any positive deviation, is
                            // drawn as a small dot and given 1.0, which GHT scores as zero.
                            printBmp = new Bitmap(tamanho.Width, tamanho.Height);
                            Graphics graphicsAux = Graphics.FromImage(printBmp);

                            // The 3-by-3 dot's corner, not its middle, sits on the center of the
                            // symbol area.
                            graphicsAux.FillEllipse(Brushes.Black, new Rectangle(new Point(tamanho.Width / 2, tamanho.Height / 2), new Size(3, 3)));
                            graphicsAux.Dispose();
                           
                            GHT.probabilidadeGHT[counter] = 1.0f;
                        }
                        else if (valorIndice >= indicesEstatisticos[counter][0] && valorIndice < indicesEstatisticos[counter][1])
                        {
                            // Each band lies between two consecutive cutoffs, so the cutoffs must
                            // rise from the 5% column to the 0.5% column. With cutoffs 5, 7, 9 and
                            // 12, a deviation of -8 has magnitude 8, fails the first two tests and
                            // lands in the 2% band with 0.02.
                            printBmp = listaBmp[0];
                            GHT.probabilidadeGHT[counter] = 0.05f;
                        }
                        else if (valorIndice >= indicesEstatisticos[counter][1] && valorIndice < indicesEstatisticos[counter][2])
                        {
                            printBmp = listaBmp[1];
                            GHT.probabilidadeGHT[counter] = 0.02f;
                        }
                        else if (valorIndice >= indicesEstatisticos[counter][2] && valorIndice < indicesEstatisticos[counter][3])
                        {
                            printBmp = listaBmp[2];
                            GHT.probabilidadeGHT[counter] = 0.01f;
                        }
                        else
                        {
                            printBmp = listaBmp[3];
                            // Anything at or above the fourth cutoff falls in the 0.5% band, the
                            // only band with no upper bound.
                            GHT.probabilidadeGHT[counter] = 0.005f;
                        }

                        // The symbol is shifted a quarter cell right and down. With a 40-pixel
                        // cell and a 20-pixel symbol it spans 10 to 30, centered across the cell.
                        bmpDesenhoGraphics.DrawImage(printBmp, new Rectangle(ponto.X + (TamanhoImagem.Width / MatrizOriginal.GetLength(0) / 4), ponto.Y + (TamanhoImagem.Height / MatrizOriginal.GetLength(1) / 4), tamanho.Width, tamanho.Height));
                        // Shared symbol bitmaps stay loaded for later points and are freed after
                        // the loop. Only the per-point blank or dot bitmaps are disposed here.
                        if (!listaBmp.Contains(printBmp)) printBmp.Dispose();
                        counter++;
                    }
                }
            }

            foreach (Bitmap simbolo in listaBmp)
                simbolo.Dispose();

            // The axes are drawn after the symbols, so they lie on top of them.
            DesenharEixos(ref bmpDesenho);
            bmpDesenhoGraphics.Dispose();
            return bmpDesenho;
        }

        //Desenhar a Legenda
        public override Bitmap DesenharLegenda(Size tamanhoLegenda)
        {
            // Text starts one seventh of the width in, to the right of the symbols, which are
            // drawn half a row height wide at x = 0.
            int posicaoX = tamanhoLegenda.Width / 7;
            // The legend height is split into fifteen row heights. With a 150-pixel height,
            // tamanhoY is 150 / 15 - 1 = 9, so after truncation the symbol rows fall at 0, 13, 27
            // and 40.
            int tamanhoY = (tamanhoLegenda.Height / 15) - 1;

            Bitmap bmpLegenda = new Bitmap(tamanhoLegenda.Width, tamanhoLegenda.Height);
            Graphics gLegenda = Graphics.FromImage(bmpLegenda);
            gLegenda.Clear(Color.White);

            for (int i = 0; i < 4; i++)
            {
                Bitmap bmp = new Bitmap(Path.Combine("Imagens", "BitmapsEstatisticos", (i + 1).ToString() + ".bmp"));
                // Each row is 1.5 row heights apart. This must stay in step with the text offsets
                // 0, 1.5, 3 and 4.5 used below.
                gLegenda.DrawImage(bmp, new Rectangle(new Point(0, (int)(i * tamanhoY * 1.5)), new Size(tamanhoY / 2, tamanhoY - 3)));
                bmp.Dispose();
            }

            // The font size is a tenth of the legend width, in the font's default unit of points.
            Font fonte = new Font("Arial", tamanhoLegenda.Width / 10);
            // Each label sits a third of a row height below its symbol row, less three pixels. The
            // labels follow the same order as files 1 to 4.
            gLegenda.DrawString("< 5% ", fonte, Brushes.Black, new PointF(posicaoX, (tamanhoY / 3) - 3));
            gLegenda.DrawString("< 2%", fonte, Brushes.Black, new PointF(posicaoX, (tamanhoY * 1.5f) + (tamanhoY / 3) - 3));
            gLegenda.DrawString("< 1%", fonte, Brushes.Black, new PointF(posicaoX, (tamanhoY * 3f) + (tamanhoY / 3) - 3));
            gLegenda.DrawString("< 0.5%", fonte, Brushes.Black, new PointF(posicaoX, (tamanhoY * 4.5f) + (tamanhoY / 3) - 3));
            fonte.Dispose();
            gLegenda.Dispose();
            return bmpLegenda;
        }

        //Desenhar os eixos do Mapa
        public void DesenharEixos(ref Bitmap bmp)
        {
            Graphics grafico = Graphics.FromImage(bmp);
            // A vertical and a horizontal line through the image center split the map into four
            // quadrants. The bitmap passed in is drawn on in place.
            grafico.DrawLine(Pens.Black, new Point(bmp.Width / 2, 0), new Point(bmp.Width / 2, bmp.Height));
            grafico.DrawLine(Pens.Black, new Point(0, bmp.Height / 2), new Point(bmp.Width, bmp.Height / 2));
            grafico.Dispose();
        }

        //Inicializar a Matriz de valores
        protected override void InicializarMatrizOriginal(int[] vetorDesvio)
        {
            int j = 0;
            int counter = 0;
            // counter walks every cell, used or not, because indicesNulos is checked against
            // positions in the full grid.
            for (int y = 0; y < MatrizOriginal.GetLongLength(1); y++)
            {
                for (int x = 0; x < MatrizOriginal.GetLongLength(0); x++)
                {
                    // j counts only the points that are actually used, so vetorDesvio holds one
                    // value per non-null cell, in row-major order.
                    if (!indicesNulos.Contains(counter))
                    {
                        // vetorDesvio must hold at least one value per non-null cell. A shorter
                        // array throws here.
                        MatrizOriginal[x, y].Limiar = vetorDesvio[j];
                        MatrizOriginal[x, y].IsNull = false;
                        j++;
                    }
                    else
                        MatrizOriginal[x, y].IsNull = true;
                    counter++;
                }
            }
        }

        //Carregar os valores para comparação estatistica
        private void CarregarEstatistica()
        {
            NormalRefClass reference = new NormalRefClass(dictionary);
            string path = "";
            // Chooses the normal base by age decade: under 40, 40s, 50s, 60s, and 70 or over.
            if (this.dadosExame.Idade < 40)
                path = @"Bases_estatisticas\base_30.txt";
            else
                if (this.dadosExame.Idade < 50)
                path = @"Bases_estatisticas\base_40.txt";

            else
                    if (this.dadosExame.Idade < 60)
                path = @"Bases_estatisticas\base_50.txt";

            else
                        if (this.dadosExame.Idade < 70)
                path = @"Bases_estatisticas\base_60.txt";

            else
                            path = @"Bases_estatisticas\base_70.txt";

            // The path is relative, so the base folder must be reachable from the working
            // directory. A missing file throws when the reader opens it.
            using (StreamReader theReader = new StreamReader(path))
            {
                string line;
                List<string> dados = new List<string>();
                List<int> basemenor5pp = new List<int>();
                List<int> basemenor2pp = new List<int>();
                List<int> basemenor1pp = new List<int>();
                List<int> basemenorpp5 = new List<int>();

                int cont = 0;
                int[] indicesDeAreasNulas;

                // Positions of the 30-2 layout outside the 24-2 field. They differ between eyes
                // because the two sides of the field swap with the eye.
                if (this.dadosExame.Programa == Constantes.Central24)
                     indicesDeAreasNulas = this.dadosExame.Olho == (int)OlhoPaciente.Esquerdo ? new int[]{ 0,1,2,3,4,9,10,17,18,27,37,47,48,57,58,65,66,71,72,73,74,75}
                                                                     : new int[]{ 0,1,2,3,4,9,10,17,18,27,28,38,48,57,58,65,66,71,72,73,74,75};
                else 
                    indicesDeAreasNulas = null;

                // The whole file is read first, so each block can be reached by its offset.
                while ((line = theReader.ReadLine()) != null)
                {
                    dados.Add(line);
                }

                // The file is read as four consecutive blocks of 76 values: the 5%, 2%, 1% and
                // 0.5% cutoffs. At least 304 lines are required.
                for (int i = 0; i < 76; i++)
                {
                    // For point i, the four cutoffs come from lines i, i + 76, i + 152 and i +
                    // 228. Convert.ToInt32 throws on a line that is not an integer.
                    basemenor5pp.Add(Convert.ToInt32(dados[i]));
                    basemenor2pp.Add(Convert.ToInt32(dados[i + 76]));
                    basemenor1pp.Add(Convert.ToInt32(dados[i + 152]));
                    basemenorpp5.Add(Convert.ToInt32(dados[i + 228]));
                }

                // The base is stored for eye 1. For eye 0, each row is mirrored left to right.
                if (this.dadosExame.Olho == (int)OlhoPaciente.Direito)
                {
                    // Mirroring happens before points are dropped, so the 24-2 null positions for
                    // this eye refer to the mirrored layout.
                    basemenor5pp = EspelharLimiaresBase(basemenor5pp.ToArray());
                    basemenor2pp = EspelharLimiaresBase(basemenor2pp.ToArray());
                    basemenor1pp = EspelharLimiaresBase(basemenor1pp.ToArray());
                    basemenorpp5 = EspelharLimiaresBase(basemenorpp5.ToArray());
                }

                for (int i = 0; i < 76; i++)
                {
                    // The copies are taken inside the loop and include values appended on earlier
                    // passes. Because i stays below 76, they always read values from the file.
                    int[] menor5 = basemenor5pp.ToArray();
                    int[] menor2 = basemenor2pp.ToArray();
                    int[] menor1 = basemenor1pp.ToArray();
                    int[] menorPP5 = basemenorpp5.ToArray();

                    // Any program other than Central24 keeps all 76 points.
                    if (indicesDeAreasNulas == null) // programa = 30-2
                    {
                        indicesEstatisticos.Add(new int[] { menor5[i], menor2[i],
                                                            menor1[i], menorPP5[i] });
                        // Appending to the same lists leaves the file values at positions 0 to 75,
                        // and the kept values follow from 76 on.
                        basemenor5pp.Add(menor5[i]);
                        basemenor2pp.Add(menor2[i]);
                        basemenor1pp.Add(menor1[i]);
                        basemenorpp5.Add(menorPP5[i]);
                    }
                    else if (!indicesDeAreasNulas.Contains(cont)) // se nao é NULO..
                    {
                        indicesEstatisticos.Add(new int[] { menor5[i], menor2[i],
                                                            menor1[i], menorPP5[i] });
                        basemenor5pp.Add(menor5[i]);
                        basemenor2pp.Add(menor2[i]);
                        basemenor1pp.Add(menor1[i]);
                        basemenorpp5.Add(menorPP5[i]);
                    }
                    // cont advances with i, so it names the same layout position the null list
                    // uses. With 22 null positions, 54 points remain for 24-2.
                    cont++;
                }
                // The loop appended the kept values after the 76 read from the file: only those
                // are published, one per drawn point.
                GHT.baseEstatistica50Porcento = basemenor5pp.Skip(76).ToArray();
                GHT.baseEstatistica20Porcento = basemenor2pp.Skip(76).ToArray();
                // baseEstatistica10Porcento receives the third block, the 1% cutoffs.
                // GHT.SumLimBase01 multiplies these by 10 to build its reference score.
                GHT.baseEstatistica10Porcento = basemenor1pp.Skip(76).ToArray();
                GHT.baseEstatistica05Porcento = basemenorpp5.Skip(76).ToArray();
            }
        }

        //Espelhar os valores da base de acordo com o Olho
        private List<int> EspelharLimiaresBase(int[] vetor)
        {
            // Reverses each row of the 76-position layout, whose rows hold 4, 6, 8, 10, 10, 10,
            // 10, 8, 6 and 4 points from top to bottom. The start offsets 0, 4, 10, 18, 28, 38,
            // 48, 58, 66 and 72 are these row lengths added up.
            int total = vetor.Count();
            int[] aux = new int[total];
            int[] vetor1 = new int[4];
            // Each row is copied out, reversed and copied back at the same offset, so a first row
            // of a, b, c, d becomes d, c, b, a.
            Array.Copy(vetor, 0, vetor1, 0, 4);
            Array.Reverse(vetor1);
            Array.Copy(vetor1, 0, aux, 0, 4);
            int[] vetor2 = new int[6];
            Array.Copy(vetor, 4, vetor2, 0, 6);
            Array.Reverse(vetor2);
            Array.Copy(vetor2, 0, aux, 4, 6);
            int[] vetor3 = new int[8];
            Array.Copy(vetor, 10, vetor3, 0, 8);
            Array.Reverse(vetor3);
            Array.Copy(vetor3, 0, aux, 10, 8);
            int[] vetor4 = new int[10];
            Array.Copy(vetor, 18, vetor4, 0, 10);
            Array.Reverse(vetor4);
            Array.Copy(vetor4, 0, aux, 18, 10);
            int[] vetor5 = new int[10];
            Array.Copy(vetor, 28, vetor5, 0, 10);
            Array.Reverse(vetor5);
            Array.Copy(vetor5, 0, aux, 28, 10);
            int[] vetor6 = new int[10];
            Array.Copy(vetor, 38, vetor6, 0, 10);
            Array.Reverse(vetor6);
            Array.Copy(vetor6, 0, aux, 38, 10);
            int[] vetor7 = new int[10];
            Array.Copy(vetor, 48, vetor7, 0, 10);
            Array.Reverse(vetor7);
            Array.Copy(vetor7, 0, aux, 48, 10);
            int[] vetor8 = new int[8];
            Array.Copy(vetor, 58, vetor8, 0, 8);
            Array.Reverse(vetor8);
            Array.Copy(vetor8, 0, aux, 58, 8);
            int[] vetor9 = new int[6];
            Array.Copy(vetor, 66, vetor9, 0, 6);
            Array.Reverse(vetor9);
            Array.Copy(vetor9, 0, aux, 66, 6);
            int[] vetor10 = new int[4];
            Array.Copy(vetor, 72, vetor10, 0, 4);
            Array.Reverse(vetor10);
            Array.Copy(vetor10, 0, aux, 72, 4);
            // aux has as many entries as the input. With fewer than 76 values the copies throw,
            // and any positions past 75 stay zero.
            return aux.ToList();
        }
    }
}
