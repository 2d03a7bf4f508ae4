using System;

namespace BusinessLogicLayer
{
    /// <summary>
    /// Tabelas de cores do gráfico 3D, uma linha por cor com as colunas alfa, vermelho, verde e
    /// azul (0 a 255).
    /// </summary>
    public class ColorMap
    {
        public ColorMap()
        {
        }

        /// <summary>
        /// Escala jet: do azul escuro (linha 0, valor mais baixo) ao vermelho escuro (última linha).
        /// </summary>
        public int[,] Jet()
        {
            //64 cores opacas, como AddColorBar lê
            int[,] cmap = new int[64, 4];
            for (int i = 0; i < 64; i++)
            {
                float t = 4.0f * (i + 1) / 64;
                cmap[i, 0] = 255;
                cmap[i, 1] = Canal(1.5f - Math.Abs(t - 3));
                cmap[i, 2] = Canal(1.5f - Math.Abs(t - 2));
                cmap[i, 3] = Canal(1.5f - Math.Abs(t - 1));
            }
            return cmap;
        }

        //Limita o canal entre 0 e 1 e converte para 0 a 255
        private int Canal(float v)
        {
            return (int)Math.Round(255 * Math.Min(1, Math.Max(0, v)));
        }
    }
}
