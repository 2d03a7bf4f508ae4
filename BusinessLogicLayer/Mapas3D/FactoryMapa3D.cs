/*
 * Builds a 3D surface bitmap and a colour-bar legend of one exam's thresholds on a 10×10 grid. The
 * constructor reads the shared static exam state in Dados, turns it into a 100-cell value array,
 * and configures the chart objects. DesenharMapa then sets the axis ranges and view angles, fills
 * the data series from that array and draws it. Dados.DadosExame and Dados.listPontosExame must
 * describe the wanted exam before construction, because the values are read only once, there.
 */
using System;
using System.Drawing;
using System.Linq;

namespace BusinessLogicLayer.Mapas3D
{
    public class FactoryMapa3D
    {
        private ChartStyle cs;
        private DataSeries ds;
        private DrawChart dc;
        private ChartFunctions cf;
        private ColorMap cm;

        /// <summary>
        /// Azimuth and Elevation read and write the chart style directly, but DesenharMapa
        /// overwrites both with its own arguments on each call.
        /// </summary>
        public Single Azimuth
        {
            get
            {
                return cs.Azimuth;
            }
            set
            {
                cs.Azimuth = value;
            }
        }
        public Single Elevation
        {
            get
            {
                return cs.Elevation;
            }
            set
            {
                cs.Elevation = value;
            }
        }

        /// <summary>
        /// One value per grid cell in row-major order (index y * 10 + x); cells with no test point
        /// hold -100.
        /// </summary>
        private int[] values = new int[100];

        public FactoryMapa3D(Size sizePictureBox)
        {
            //Verifica os valores não existentes nos pontos
            VerificarNulos();

            //Configuração do plot 3D
            cs = new ChartStyle();
            ds = new DataSeries();
            dc = new DrawChart();
            cf = new ChartFunctions();
            cm = new ColorMap();

            cs.TitleColor = Color.Black;
            cs.TitleFont = new Font("Arial", 20);
            cs.AxisStyle.IsVisible = true;
            cs.XMin = 20;
            dc.IsColorMap = true;
            dc.IsHiddenLine = true;
            ds.LineStyle.IsVisible = false;
            cs.AxisStyle.IsVisible = true;
            cs.IsColorBar = true;
            dc.NumberInterp = 20;
            dc.CMap = cm.Jet();                      
        }

        private void VerificarNulos()
        {
            // Picks the empty-cell table for the current exam's program and eye from the shared
            // static exam data.
            int[] matNull = IndicesNulos(Dados.DadosExame.Programa, Dados.DadosExame.Olho);

            int j = 0;
            // Walks all 100 cells in ascending order and gives each non-empty cell the next exam
            // entry, so listPontosExame must list points in that same order and hold at least one
            // entry per non-empty cell, or the indexer throws. Example: Central30 has 24 empty
            // cells, so 76 entries are consumed.
            for (int i=0;i<100;i++)
            {
                if (!matNull.Contains(i))
                {
                    // Only the first comma-separated field of each entry is used, parsed as Int16.
                    values[i] = Convert.ToInt16(Dados.listPontosExame[j].Split(',')[0]);
                    j++;
                }
                else
                    values[i] = -100;
            }
        }

        /// <summary>
        /// Grid cells (y * 10 + x) of the program and eye that hold no test point. The one copy of
        /// these tables, shared with Mapa2d.
        /// </summary>
        internal static int[] IndicesNulos(int programa, byte olho)
        {
            //Verificar qual forma do grafo 3D
            int[] matNull = new int[1];
            // For a program without a case, or a Central24 exam whose eye is neither Esquerdo nor
            // Direito, the default one-element array {0} is returned, so only cell 0 counts as
            // empty.
            switch (programa)
            {
                case Constantes.Central30:
                    matNull = new int[24] 
                                { 0,1,2,7,8,9,
                                  10,11,18,19,20,
                                  29,70,79,80,81,88,89,
                                  90,91,92,97,98,99 };
                    break;
                case Constantes.Central24:
                    // The two Central24 tables differ only in the left column of rows 4 and 5 (49,
                    // 59 for one eye; 40, 50 for the other), which mirrors the blind-spot gap.
                    if (olho == (int)OlhoPaciente.Esquerdo)
                        matNull = new int[46] 
                                { 0,1,2,3,4,5,6,
                                  7,8,9,10,11,12,17,
                                  18,19,20,21,28,29,30,
                                  39,49,59,60,69,70,71,
                                  78,79,80,81,82,87,88,
                                  89,90,91,92,93,94,95,
                                  96,97,98,99};
                    else if (olho == (int)OlhoPaciente.Direito)
                        matNull = new int[46]
                                { 0,1,2,3,4,5,6,
                                  7,8,9,10,11,12,17,
                                  18,19,20,21,28,29,30,
                                  39,40,50,60,69,70,71,
                                  78,79,80,81,82,87,88,
                                  89,90,91,92,93,94,95,
                                  96,97,98,99};
                    break;
                case Constantes.Central10:
                    matNull = new int[32]
                                {0,1,2,3,6,7,8,9,10,11,
                                 18,19,20,29,30,39,60,69,
                                 70,79,80,81,88,89,90,91,
                                 92,93,96,97,98,99 };
                    break;
            }
            return matNull;
        }

        public Bitmap DesenharLegenda(Size sizeLegenda)
        {
            Bitmap bitmap = new Bitmap(sizeLegenda.Width, sizeLegenda.Height);
            Graphics g = Graphics.FromImage(bitmap);
            g.Dispose();
            bitmap.Dispose();
            // The legend comes from the colour bar of the chart's current data series and style.
            return dc.AddColorBar(ds, cs, sizeLegenda);
        }

        public Bitmap DesenharMapa(Size sizeMapa, float azimuth, float elevation)
        {
            Bitmap bitmap = new Bitmap(sizeMapa.Width, sizeMapa.Height);
            Graphics g = Graphics.FromImage(bitmap);
            g.Clear(Color.White);

            cs.Azimuth = azimuth;
            cs.Elevation = elevation;
            // These fixed ranges (±30 on X and Y, 0 to 45 on Z, ticks every 6) replace whatever
            // the constructor set, so each call draws with the same axes.
            cs.XMin = -30;
            cs.XMax = 30;
            cs.YMin = -30;
            cs.YMax = 30;
            cs.ZMin = 0;
            cs.ZMax = 45;
            cs.XTick = 6;
            cs.YTick = 6;
            // The data series starts at the axis minimum, so the 10 grid columns and rows are laid
            // out from -30.
            ds.XDataMin = cs.XMin;
            ds.YDataMin = cs.YMin;
            cf.DataFill(ds, cs, values);
            dc.AddChart(g, ds, cs, sizeMapa);
            g.Dispose();

            return bitmap;
        }
    }
}
