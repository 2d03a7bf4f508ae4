using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BusinessLogicLayer.Mapas3D;

namespace BusinessLogicLayer
{
    /// <summary>
    /// One cell of a map grid: its threshold in dB, and whether it lies outside the field.
    /// </summary>
    public struct CelulaMapa
    {
        public double Limiar;
        public bool IsNull;
    }

    /// <summary>
    /// Base of the 2D maps. The exam's thresholds go into a 10 x 10 grid (MatrizOriginal, indexed
    /// [x, y]), one per cell that holds a test point, in row order; MatrizInterpolada is a finer
    /// square grid over the whole image, interpolated from it.
    /// </summary>
    public abstract class Mapa2d
    {
        // The no-value marker, as in the 3D map.
        private const double SemValor = -100;
        private const int TamanhoInterpolada = 64;

        protected Size TamanhoImagem { get; private set; }
        protected TExame dadosExame;
        protected List<int> indicesNulos;
        protected CelulaMapa[,] MatrizOriginal;
        protected CelulaMapa[,] MatrizInterpolada;

        //Construtor
        protected Mapa2d(Size tamanhoImagem, TExame dadosExame, List<string> limiares)
        {
            TamanhoImagem = tamanhoImagem;
            this.dadosExame = dadosExame;
            indicesNulos = FactoryMapa3D.IndicesNulos(dadosExame.Programa, dadosExame.Olho).ToList();
            MatrizOriginal = new CelulaMapa[10, 10];

            // The threshold is the number before the first comma of each entry; one entry per
            // cell that holds a point.
            int[] valores = new int[MatrizOriginal.Length - indicesNulos.Count];
            for (int i = 0; i < valores.Length; i++)
                valores[i] = Convert.ToInt32(limiares[i].Split(',')[0]);

            InicializarMatrizOriginal(valores);
            InterpolarMatriz();
        }

        public abstract Bitmap DesenharMapa();

        public abstract Bitmap DesenharLegenda(Size tamanhoLegenda);

        //Inicializar a Matriz de valores
        protected virtual void InicializarMatrizOriginal(int[] valores)
        {
            int j = 0;
            int counter = 0;
            for (int y = 0; y < MatrizOriginal.GetLongLength(1); y++)
            {
                for (int x = 0; x < MatrizOriginal.GetLongLength(0); x++)
                {
                    if (!indicesNulos.Contains(counter))
                    {
                        MatrizOriginal[x, y].Limiar = valores[j];
                        MatrizOriginal[x, y].IsNull = false;
                        j++;
                    }
                    else
                    {
                        MatrizOriginal[x, y].Limiar = SemValor;
                        MatrizOriginal[x, y].IsNull = true;
                    }
                    counter++;
                }
            }
        }

        /// <summary>
        /// Each fine cell takes the bilinear blend of the four original cells around its centre
        /// (original cell centres at i + 0.5). Neighbours outside the field are left out and the
        /// weights of the others renormalised, so the edge is not pulled toward -100. A fine cell
        /// whose centre falls in an original cell without a point is null.
        /// </summary>
        private void InterpolarMatriz()
        {
            int colunas = MatrizOriginal.GetLength(0);
            int linhas = MatrizOriginal.GetLength(1);
            int n = TamanhoInterpolada;
            MatrizInterpolada = new CelulaMapa[n, n];

            for (int y = 0; y < n; y++)
            {
                for (int x = 0; x < n; x++)
                {
                    double u = (x + 0.5) * colunas / n;
                    double v = (y + 0.5) * linhas / n;

                    if (MatrizOriginal[(int)u, (int)v].IsNull)
                    {
                        MatrizInterpolada[x, y].Limiar = SemValor;
                        MatrizInterpolada[x, y].IsNull = true;
                        continue;
                    }

                    int x0 = (int)Math.Floor(u - 0.5);
                    int y0 = (int)Math.Floor(v - 0.5);
                    double fx = u - 0.5 - x0;
                    double fy = v - 0.5 - y0;
                    double soma = 0, pesos = 0;
                    for (int i = 0; i < 2; i++)
                    {
                        for (int k = 0; k < 2; k++)
                        {
                            int cx = x0 + i, cy = y0 + k;
                            if (cx < 0 || cy < 0 || cx >= colunas || cy >= linhas || MatrizOriginal[cx, cy].IsNull)
                                continue;
                            double peso = (i == 0 ? 1 - fx : fx) * (k == 0 ? 1 - fy : fy);
                            soma += peso * MatrizOriginal[cx, cy].Limiar;
                            pesos += peso;
                        }
                    }
                    MatrizInterpolada[x, y].Limiar = soma / pesos;
                    MatrizInterpolada[x, y].IsNull = false;
                }
            }
        }

        /// <summary>
        /// Paints the cells outside the field white, then draws the centre axes as
        /// MapaEstatistico.DesenharEixos does.
        /// </summary>
        protected void FinalizaDesenho(ref Bitmap bmp)
        {
            Graphics grafico = Graphics.FromImage(bmp);
            int n = MatrizInterpolada.GetLength(0);
            int m = MatrizInterpolada.GetLength(1);
            for (int y = 0; y < m; y++)
            {
                for (int x = 0; x < n; x++)
                {
                    if (MatrizInterpolada[x, y].IsNull)
                        grafico.FillRectangle(Brushes.White, Rectangle.FromLTRB(x * bmp.Width / n, y * bmp.Height / m,
                                                                               (x + 1) * bmp.Width / n, (y + 1) * bmp.Height / m));
                }
            }
            grafico.DrawLine(Pens.Black, new Point(bmp.Width / 2, 0), new Point(bmp.Width / 2, bmp.Height));
            grafico.DrawLine(Pens.Black, new Point(0, bmp.Height / 2), new Point(bmp.Width, bmp.Height / 2));
            grafico.Dispose();
        }
    }
}
